/*
 * Names the two directions an operator can associate: left or right.
 */
using System.CodeDom.Compiler;
using System.CodeDom;

namespace Prospekt {
  enum OperatorAssociation {Left,Right};
}
