using System.Linq;
using System.Reflection;

namespace Informator.Tests
{
    /// <summary>
    /// Calls the forms' private handlers and reads their private fields, as the designer's
    /// wiring and the handlers themselves do.
    /// </summary>
    static class Private
    {
        public static object Call(object target, string method, params object[] arguments)
        {
            try
            {
                return target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic)
                    .Single(m => m.Name == method && m.GetParameters().Length == arguments.Length)
                    .Invoke(target, arguments);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        public static object Field(object target, string field)
        {
            return target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }
    }
}
