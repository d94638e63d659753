/*
 * Opens the main window and checks that it has a ribbon, a ribbon status bar and a tab control,
 * and that its title starts with the product version.
 */
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraTab;
using WindowsApplication1;
using Xunit;

namespace Informator.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowOpensWithRibbonTabsAndStatusBar()
        {
            using (var form = new frmProspect())
            {
                form.Show();
                // Only the form's direct children are searched.
                var controls = form.Controls.Cast<Control>().ToList();
                Assert.Contains(controls, c => c is RibbonControl);
                Assert.Contains(controls, c => c is RibbonStatusBar);
                Assert.Contains(controls, c => c is XtraTabControl);
                Assert.StartsWith("ZALVITRO Kreiranje informatora v" + Application.ProductVersion, form.Text);
            }
        }
    }
}
