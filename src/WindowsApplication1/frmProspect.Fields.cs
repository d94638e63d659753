/*
 * Declares form state: a file path, empty until assigned, and editEnabled, which SetControls
 * clears when grids are locked.
 */
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;

namespace WindowsApplication1
{
    public partial class frmProspect : RibbonForm
    {
        #region defs
        /// <summary>
        /// path imena fajlova
        /// </summary>
        string filePath = string.Empty;

        bool editEnabled = false;
        #endregion


    }
}
