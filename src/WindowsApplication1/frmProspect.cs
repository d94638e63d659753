/*
 * Hosts the main ribbon window for editing a prospectus held in the dsProspect DataSet and for
 * loading it from and saving it to XML. Saving is a chain of steps. The save button validates the
 * data and opens a header confirmation dialog. That dialog's confirm event opens the save dialog
 * with a generated file name. The save dialog's FileOk handler then drops sections left unchecked
 * in the zaglavlje header table, calls CreateSignature, writes the XML and calls LoadProspect.
 * Opening goes from the open button to the open dialog's FileOk handler, which asks before
 * replacing a loaded prospectus, and the two Mapp methods translate between table names and header
 * captions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;
using DevExpress.XtraEditors;
using System.Xml.Schema;
using System.Globalization;
using System.Linq;

using System.Xml.Serialization;
using Prospekt;
using System.Xml.XPath;
using System.Net;
using System.Security.Cryptography.Xml;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;
using System.Data.SqlClient;

namespace WindowsApplication1
{
    public partial class frmProspect : DevExpress.XtraBars.Ribbon.RibbonForm
    {
       
			private const string helpfile = "Informator.chm";
		private System.Threading.Thread updaterThread;
		/// <summary>
		/// Checked by the save button: when true, the user must confirm before saving, because the
		/// prompt states that saving removes the signatures.
		/// </summary>
		private bool containsSignature = false;
		/// <summary>
		/// Set in the constructor to a folder under the user's temp path; tempInstallFile is a file
		/// inside that folder.
		/// </summary>
		private string tempInstallDirectory = string.Empty;
		private string tempInstallFile = string.Empty;
		private Prospekt.frmProgresBar progres;
        /// <summary>
        /// Backing field for ProspectFile; assign through the property so the status bar follows
        /// the current file.
        /// </summary>
        private string prospectFile = "";
        /// <summary>
        /// Holds the header confirmation dialog only while it is shown modally from the save
        /// button. It is disposed right after ShowDialog returns.
        /// </summary>
        private Prospekt.frmConfirmZaglavlje frmZaglavlje;
        private double totals = 0;
        private WebClient wc = new WebClient();

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.BarButtonItem P;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarButtonItem Broker;
        private DevExpress.XtraBars.BarButtonItem Osiguranje;
        private DevExpress.XtraBars.BarButtonItem Banka;
        private DevExpress.XtraBars.BarButtonItem Firma;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage4;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage5;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage6;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage7;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl2;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage8;
        /// <summary>
        /// Each VGridControl and GridControl below shows one section of the prospectus; the table
        /// name it binds to is not visible in the code here.
        /// </summary>
        private DevExpress.XtraVerticalGrid.VGridControl vBilansAktiva;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage9;
        private DevExpress.XtraVerticalGrid.VGridControl vBilansPasiva;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage10;
        private DevExpress.XtraVerticalGrid.VGridControl vBilansUspeha;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl3;
        private DevExpress.XtraTab.XtraTabPage vFabrike;
        private DevExpress.XtraTab.XtraTabPage vOstaliObjekti;
        private DevExpress.XtraTab.XtraTabPage vPredstavnistva;
        private DevExpress.XtraTab.XtraTabPage vZemljista;
        private DevExpress.XtraTab.XtraTabPage vRealniTeret;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl4;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage16;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage17;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage18;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage19;
        private DevExpress.XtraBars.BarListItem barListItem1;
        private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private DevExpress.XtraEditors.MemoEdit memoEdit1;
        /// <summary>
        /// Its DataSource is handed to the header confirmation dialog, so the header flags edited
        /// there decide which tables survive the save.
        /// </summary>
        private DevExpress.XtraVerticalGrid.VGridControl vGridControlZaglavlje;
        private DevExpress.XtraVerticalGrid.VGridControl vZemljiste;
        private DevExpress.XtraVerticalGrid.VGridControl vNapomenaIzdavaoca;
        private DevExpress.XtraGrid.GridControl gridBanka;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.SplitterControl splitterControl1;
        private DevExpress.XtraVerticalGrid.VGridControl vGridMaticniPodaci;
        private DevExpress.XtraVerticalGrid.VGridControl vFabrika;
        private DevExpress.XtraVerticalGrid.VGridControl vOstaliObj;
        private DevExpress.XtraVerticalGrid.VGridControl vPredstavnistvo;
        private DevExpress.XtraVerticalGrid.VGridControl vTeret;
        private DevExpress.XtraVerticalGrid.VGridControl vAkcije;
        private DevExpress.XtraVerticalGrid.VGridControl vObveznice;
        private DevExpress.XtraVerticalGrid.VGridControl vVaranti;
        private DevExpress.XtraVerticalGrid.VGridControl vDerivati;
        private DevExpress.XtraBars.BarButtonItem btnAddRow;
        private DevExpress.XtraBars.BarButtonItem btnDeleteRow;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar1;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup4;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup3;
        private DevExpress.XtraBars.BarButtonItem barBtnPrint;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup5;
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.BarButtonItem barBtnSaveAs;
        private DevExpress.XtraBars.BarSubItem barSave;
        private DevExpress.XtraBars.PopupMenu popupMenu2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem5;
        /// <summary>
        /// Separate from saveFileDialog1, whose FileOk handler performs the normal save path.
        /// </summary>
        private System.Windows.Forms.SaveFileDialog dialogSaveAs;
        private DevExpress.XtraBars.BarButtonItem btnProspectProp;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow DeleteRow;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit memoEditor;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private DevExpress.XtraBars.BarStaticItem statusLabel;
        private DevExpress.XtraBars.BarButtonItem barButtonItem6;
        private DevExpress.XtraBars.PopupMenu popupMenu3;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage13;
        private DevExpress.XtraVerticalGrid.VGridControl vBilansStanja;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage14;
        private DevExpress.XtraEditors.MemoEdit tbFondDescription;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage15;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage11;
        private DevExpress.XtraGrid.GridControl gridZifHov;
        private DevExpress.XtraGrid.Views.Grid.GridView vZifUscece;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage12;
        private DevExpress.XtraVerticalGrid.VGridControl vNetoPrinosInvestFonda;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage20;
        private DevExpress.XtraGrid.GridControl gridUporedniPregled;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage21;
        private DevExpress.XtraEditors.MemoEdit tbPokazateljUkupnihTroškova;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraVerticalGrid.VGridControl vStrukturaImovineFondaProcenat;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraVerticalGrid.VGridControl vStrukturaImovineFondaVrednost;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage22;
        private DevExpress.XtraGrid.GridControl gridProcUcesceDrugeImovine;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraGrid.Columns.GridColumn gcnaziv_i_sediste_izdavaoca;
        private DevExpress.XtraGrid.Columns.GridColumn gcbroj_akcija;
        private DevExpress.XtraGrid.Columns.GridColumn gcprocenat;
        private DevExpress.XtraGrid.Columns.GridColumn gctrziste;
        private DevExpress.XtraGrid.Columns.GridColumn gctotal;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl5;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage27;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage28;
        private DevExpress.XtraVerticalGrid.VGridControl vGridControl2;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl6;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage29;
        private DevExpress.XtraVerticalGrid.VGridControl vBilansStanjaAktivaMSE;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage30;
        private DevExpress.XtraVerticalGrid.VGridControl vBilansStanjaPasivaMSE;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage31;
        private DevExpress.XtraVerticalGrid.VGridControl vBilansUspehaMSE;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage32;
        private DevExpress.XtraVerticalGrid.VGridControl vBilansStanjaMSE;
        private DevExpress.XtraBars.BarButtonItem btnCalculatedField;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageBilansiKont2014;
        private DevExpress.XtraTab.XtraTabControl xtraTabControlBilansiKont2014;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageBilansStanjaAktivaKont2014;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageBilansStanjaPasivaKont2014;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageBilansUspehaKont2014;
        private DevExpress.XtraVerticalGrid.VGridControl vBilansStanjaAktivaKont2014;
        private DevExpress.XtraVerticalGrid.VGridControl vBilansStanjaPasivaKont2014;
        private DevExpress.XtraVerticalGrid.VGridControl vBilansUspehaKont2014;
        private DevExpress.XtraBars.BarButtonItem barButtonItem7;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageBilansStanjaKont2014;
        private DevExpress.XtraVerticalGrid.VGridControl vBilansStanjaKont2014;
        private DevExpress.XtraBars.BarButtonItem barSetEditable;
        private DevExpress.XtraBars.BarButtonItem barSignature;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageIzjava;
        private DevExpress.XtraVerticalGrid.VGridControl vStatement;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageBilansiKont2018;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl7;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageBilansStanjaAktivaKont2018;
        private DevExpress.XtraVerticalGrid.VGridControl vBilansStanjaAktivaKont2018;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageBilansStanjaPasivaKont2018;
        private DevExpress.XtraVerticalGrid.VGridControl vBilansStanjaPasivaKont2018;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageBilansUspehaKont2018;
        private DevExpress.XtraVerticalGrid.VGridControl vBilansUspehaKont2018;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageBilansStanjaKont2018;
        private DevExpress.XtraVerticalGrid.VGridControl vBilansStanjaKont2018;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageBilansiKont2021;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl8;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage24;
        private DevExpress.XtraVerticalGrid.VGridControl vBilansStanjaAktivaKont2021;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage25;
        private DevExpress.XtraVerticalGrid.VGridControl vBilansStanjaPasivaKont2021;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage26;
        private DevExpress.XtraVerticalGrid.VGridControl vBilansUspehaKont2021;

        /// <summary>
        /// Setting this also calls SetStatusFilename. Both load and save assign it before calling
        /// LoadProspect, so the status shows the file being worked on.
        /// </summary>
        public string ProspectFile
        {
            get { return prospectFile; }
            set
            {
                prospectFile = value;
                SetStatusFilename();
            }
        }
        /// <summary>
        /// Sets up the controls, culture and number formats, and the temp install paths, and shows
        /// the product version in the window title.
        /// </summary>
        public frmProspect()
        {
            InitializeComponent();
            // Removing before adding keeps exactly one vAkcije_ValidatingEditor subscription, even
            // if InitializeComponent already attached it; otherwise validation would run twice per
            // edit.
            vAkcije.ValidatingEditor -= vAkcije_ValidatingEditor;
            vAkcije.ValidatingEditor += vAkcije_ValidatingEditor;
            DevExpress.UserSkins.BonusSkins.Register();
            DevExpress.Skins.SkinManager.EnableFormSkins();
            // The culture is set before the custom formats below, which are then applied to
            // Application.CurrentCulture.
            // Mono's Application.CurrentCulture leaves the thread's culture as it was, so both are set.
            System.Threading.Thread.CurrentThread.CurrentCulture = Application.CurrentCulture = new CultureInfo(9242);
            // GetInstance(null) returns the current culture's DateTimeFormatInfo, so it must run
            // after the culture is set above. Otherwise these patterns would be based on the
            // previous culture.
            DateTimeFormatInfo dtiNew = DateTimeFormatInfo.GetInstance(null);
            dtiNew.FullDateTimePattern = "dddd d MMMM yyyy HH:mm:ss";
            dtiNew.ShortDatePattern = "dd.MM.yyyy";
            dtiNew.LongDatePattern = "dd.MM.yyyy";
            dtiNew.ShortTimePattern = "dd.MM.yyyy";
            dtiNew.LongTimePattern = "";
            // With these separators the value 1234.5 is shown as "1.234,5", and the same form is
            // expected when the user types numbers.
            NumberFormatInfo numFormat = new NumberFormatInfo();
            numFormat.NumberGroupSeparator = ".";
            numFormat.NumberDecimalSeparator = ",";
            numFormat.CurrencyGroupSeparator = ".";
            numFormat.CurrencyDecimalSeparator = ",";
			tempInstallDirectory = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "ZALVITROInformatorInstall");
			tempInstallFile = System.IO.Path.Combine(tempInstallDirectory, "SetupZALVITROInformator.msi");
			// A CultureInfo created with new is writable, so its NumberFormat and DateTimeFormat
			// can be replaced here. The thread shares the same instance, so it picks up the change
			// too.
			Application.CurrentCulture.NumberFormat = numFormat;
            Application.CurrentCulture.DateTimeFormat = dtiNew;
            this.Text = "ZALVITRO Kreiranje informatora v" +  Application.ProductVersion + " ";
        }

        /// <summary>
        /// Save button: does nothing when no prospectus is loaded, then asks for confirmation if
        /// the file is signed. The actual writing happens later in saveFileDialog1_FileOk, reached
        /// through the header dialog's EventConfirm.
        /// </summary>
        private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                if (dsProspect == null || dsProspect.Tables.Count == 0) return;
                if (containsSignature)
                {
                    if (!ShowQuestion("Informator je potpisan, ako ga snimite potpisi će biti obrisani.\n Da li želite da nastavite sa snimanjem?", "Snimanje Informatora"))
                        return;
                }


                // Only a prospectus that passes ValidateProspect reaches the header dialog. If
                // validation fails, the save stops here silently, as far as this method is
                // concerned.
                if (ValidateProspect())
                {

                    frmZaglavlje = new Prospekt.frmConfirmZaglavlje(this.vGridControlZaglavlje.DataSource);
                    // A fresh dialog is created on each click, so this subscription never piles up
                    // handlers on one instance.
                    frmZaglavlje.EventConfirm += new EventHandler(frmZaglavlje_EventConfirm);
                    frmZaglavlje.ShowDialog();
                    // Forms shown with ShowDialog are not disposed when they close, so this
                    // releases the dialog explicitly.
                    frmZaglavlje.Dispose();
                }
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Raised by the header confirmation dialog. Only a sender whose ToString is "OK" continues
        /// to the save dialog; any other sender means the user backed out.
        /// </summary>
        void frmZaglavlje_EventConfirm(object sender, EventArgs e)
       {
           try
           {
               if ("OK" != sender.ToString()) return;
               string pan = "", nkap = "";
               // If maticni_podaci or its first row is missing, the exception is swallowed and
               // both name parts stay empty. The suggested name then starts with "__" before the
               // date.
               try
               {
                   pan = dsProspect.Tables["maticni_podaci"].Rows[0]["pun_naziv_izdavaoca"].ToString().Replace("\"", "").Trim();
                   nkap = dsProspect.Tables["maticni_podaci"].Rows[0]["naziv_korporativnog_agenta"].ToString().Replace("\"", "").Trim();
               }
               catch (System.Exception ex)
               { }
               saveFileDialog1.Title = "Generisani informator za slanje";
               // For example, an issuer name Alfa "Beta" ad loses its quotes, becoming Alfa Beta
               // ad and then Alfa_Beta_ad. It is followed by the agent name with underscores and
               // today's date in dd_MM_yyyy form.
               saveFileDialog1.FileName = pan.Replace(" ", "_") + "_" + nkap.Replace(" ", "_") + "_" + System.DateTime.Now.ToString("dd_MM_yyyy");
               saveFileDialog1.ShowDialog();

           }
           catch (Exception ex)
           {
               DevExpress.XtraEditors.XtraMessageBox.Show("Došlo je do greške prilikom generisanja snimanja informatora: " + ex.Message);

           }


       }
       /// <summary>
       /// Maps a DataSet table name to the matching column caption of the zaglavlje header.
       /// Balance-sheet tables keep their names, while singular item tables map to plural captions,
       /// e.g. fabrika to fabrike. Unknown names return an empty string.
       /// </summary>
       string MappTableToHeader(string table)
       {
           try
           {
               switch (table)
               {
                   case "bilans_uspeha_msfi":
                       return "bilans_uspeha_msfi";
                       
                   case "bilans_stanja_aktiva_msfi":
                       return "bilans_stanja_aktiva_msfi";
                      
                   case "bilans_stanja_pasiva_msfi":
                       return "bilans_stanja_pasiva_msfi";
                      
                   case "bilans_uspeha_mse":
                       return "bilans_uspeha_mse";
                       
                   case "bilans_stanja_aktiva_mse":
                       return "bilans_stanja_aktiva_mse";
                       
                   case "bilans_stanja_pasiva_mse":
                       return "bilans_stanja_pasiva_mse";
                      
                   case "bilans_stanja_pasiva_kont2014":
                       return "bilans_stanja_pasiva_kont2014";
                    
                   case "bilans_stanja_aktiva_kont2014":
                       return "bilans_stanja_aktiva_kont2014";
                       
                   case "bilans_uspeha_kont2014":
                       return "bilans_uspeha_kont2014";
                   case "bilans_stanja_kont2014":
                       return "bilans_stanja_kont2014";

                   case "bilans_stanja_pasiva_kont2018":
                       return "bilans_stanja_pasiva_kont2018";

                   case "bilans_stanja_aktiva_kont2018":
                       return "bilans_stanja_aktiva_kont2018";

                   case "bilans_uspeha_kont2018":
                       return "bilans_uspeha_kont2018";
                   case "bilans_stanja_kont2018":
                       return "bilans_stanja_kont2018";

                   case "bilans_stanja_pasiva_kont2021":
                       return "bilans_stanja_pasiva_kont2021";

                   case "bilans_stanja_aktiva_kont2021":
                       return "bilans_stanja_aktiva_kont2021";

                   case "bilans_uspeha_kont2021":
                       return "bilans_uspeha_kont2021";

                   case "fabrika":
                       return "fabrike";

                   case "objekat":
                       return "ostali_objekti";
                   case "predstavnistvo":
                       return "predstavnistva";
                   case "zemljiste":
                       return "zemljista";
                   case "banka":
                       return "banke";
                   case "teret":
                       return "tereti";
                   case "akcija":
                       return "akcije";
                   case "obveznica":
                       return "obveznice";
                   case "varant":
                       return "varanti";
                   case "finansijski_derivat":
                       return "finansijski_derivati";
                   case "napomena_izdavaoca":
                       return "napomena_izdavaoca";
                   case "izjave":
                       return "izjave";
                   case "napomene_berze":
                       return "napomene_berze";
                   
                   default: return "";
               }
           }
           catch (Exception)
           { 
           }
           return "";
       }

       /// <summary>
       /// Inverse of MappTableToHeader, used by CreateFromHeader to find the table behind a header
       /// caption, e.g. fabrike to fabrika. Unknown captions come back unchanged. Headers not
       /// listed, such as bilans_stanja_kont2014, therefore still resolve to the table of the same
       /// name.
       /// </summary>
       string MappHeaderToTable(string header)
       {
           try
           {
               switch (header)
               {
                   case "bilans_uspeha_msfi":
                       return "bilans_uspeha_msfi";
                   case "bilans_stanja_aktiva_msfi":
                       return "bilans_stanja_aktiva_msfi";
                   case "bilans_stanja_pasiva_msfi":
                       return "bilans_stanja_pasiva_msfi";
                   case "bilans_uspeha_mse":
                       return "bilans_uspeha_mse";
                   case "bilans_stanja_aktiva_mse":
                       return "bilans_stanja_aktiva_mse";
                   case "bilans_stanja_pasiva_mse":
                       return "bilans_stanja_pasiva_mse";
                   case "bilans_stanja_pasiva_kont2014":
                       return "bilans_stanja_pasiva_kont2014";
                   case "bilans_stanja_aktiva_kont2014":
                       return "bilans_stanja_aktiva_kont2014";
                   case "bilans_uspeha_kont2014":
                       return "bilans_uspeha_kont2014";
                   case "bilans_stanja_pasiva_kont2018":
                       return "bilans_stanja_pasiva_kont2018";
                   case "bilans_stanja_aktiva_kont2018":
                       return "bilans_stanja_aktiva_kont2018";
                   case "bilans_uspeha_kont2018":
                       return "bilans_uspeha_kont2018";
                   case "bilans_stanja_pasiva_kont2021":
                       return "bilans_stanja_pasiva_kont2021";
                   case "bilans_stanja_aktiva_kont2021":
                       return "bilans_stanja_aktiva_kont2021";
                   case "bilans_uspeha_kont2021":
                       return "bilans_uspeha_kont2021";


                   case "fabrike":
                       return "fabrika";
                   case "ostali_objekti":
                       return "objekat";
                   case "predstavnistva":
                       return "predstavnistvo";
                   case "zemljista":
                       return "zemljiste";
                   case "banke":
                       return "banka";
                   case "tereti":
                       return "teret";
                   case "akcije":
                       return "akcija";
                   case "obveznice":
                       return "obveznica";
                   case "varanti":
                       return "varant";
                   case "finansijski_derivati":
                       return "finansijski_derivat";
                   case "napomena_izdavaoca":
                       return "napomena_izdavaoca";
                   case "izjave":
                       return "izjave";
                   case "napomene_berze":
                       return "napomene_berze";
                   // Listed only in this direction; MappTableToHeader has no case for
                   // bilans_stanja_msfi and would return an empty string for it.
                   case "bilans_stanja_msfi":
                       return "bilans_stanja_msfi";

                   default: return header;
               }
           }
           catch (Exception)
           {
           }
           return "";
           
       }

       /// <summary>
       /// Treats the single zaglavlje row as a set of section flags and, unless allTables is true,
       /// removes each table whose flag does not parse as true. The DataSet passed in is changed in
       /// place and the same instance is returned. If zaglavlje or its first row is missing, the
       /// error is shown and the DataSet is returned as it is at that point.
       /// </summary>
       DataSet CreateFromHeader(System.Data.DataSet dsProsp, bool allTables)
       {
           try
           {
               DataTable zaglavlje = dsProsp.Tables["zaglavlje"];

               bool containsAndChecked = false;
               string header;
               foreach (DataColumn column in zaglavlje.Columns)
               {
                   containsAndChecked = false;
                   // TryParse accepts only "True" or "False" in any letter case. Empty, null or
                   // other text leaves containsAndChecked false, so that section counts as
                   // unchecked.
                   bool.TryParse(zaglavlje.Rows[0][column].ToString(), out containsAndChecked);
                   header = "";
                   if (zaglavlje.Rows[0][column] != null || zaglavlje.Rows[0][column] != DBNull.Value)
                   {
                       // The Caption, not the ColumnName, is used as the key; it equals ColumnName
                       // unless a caption was set explicitly.
                       header = column.Caption;
                   }

                   // Example: caption fabrike with value "False" maps to table fabrika, which is
                   // removed if present. A caption mapped to a table that does not exist is
                   // skipped by the Contains check.
                   if (!allTables && !containsAndChecked && dsProsp.Tables.Contains(MappHeaderToTable(header)))
                   {
                       dsProsp.Tables.Remove(MappHeaderToTable(header));
                   }

               }

             
               return dsProsp;
           }
           catch (Exception ex)
           {
               DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
               return dsProsp;
           }
            
          
       }
       /// <summary>
       /// Performs the save once the user accepts a file name. The steps run in order:
       /// AcceptChanges on the form's controls, recording the new path, dropping unchecked
       /// sections, CreateSignature for the type taken from DataSetName, writing the XML, then
       /// LoadProspect. If any step throws, the error is shown, but e.Cancel is not set, so the
       /// dialog still closes.
       /// </summary>
       private void saveFileDialog1_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
       {
           try
           {
               if (string.IsNullOrEmpty(saveFileDialog1.FileName))
               {
                   throw new Exception("Unesite naziv fajla");
               }
               // Runs before anything is read from dsProspect, so values the controls hold are
               // handled before the header filter and serialization see the data.
               AcceptChanges(base.Controls);
               ProspectFile = saveFileDialog1.FileName;
               // Unchecked sections are removed from the live dsProspect, not from a copy, so they
               // are gone from the form as well as from the file.
               dsProspect = CreateFromHeader(dsProspect, false);
               CreateSignature(GetProspectType(dsProspect.DataSetName));

               Prospekt.DSserialize.DataSetToXML(dsProspect, saveFileDialog1.FileName, false);
               // Runs with ProspectFile already pointing at the file just written.
               LoadProspect();

           }
           catch (Exception ex)
           {
               DevExpress.XtraEditors.XtraMessageBox.Show("Došlo je do greške prilikom snimanja informatora: " + ex.Message);
           }
        }
     
        /// <summary>
        /// Only shows the open dialog; the loading itself happens in openFileDialog1_FileOk. Any
        /// exception from showing the dialog is ignored.
        /// </summary>
        private void P_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                    openFileDialog1.ShowDialog();
            }
            catch (Exception ex)
            {
            }

        }
        /// <summary>
        /// Loads the chosen file. If a prospectus is already loaded, the user must agree to close
        /// it first. CanLoad can veto the file, and ProspectFile is set before LoadProspect so the
        /// load and the status bar use the new path.
        /// </summary>
        private void openFileDialog1_FileOk(object sender, CancelEventArgs e)
        {
            try
            {
                if (dsProspect != null)
                {
                    if (DevExpress.XtraEditors.XtraMessageBox.Show("  Postojeći informator će biti zatvoren, \n da li želite da nastavite sa učitavanjem novog informatora?", "Učitavnaje novog informatora", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        return;
                }
                if (CanLoad(openFileDialog1.FileName) == false) return;
                ProspectFile = openFileDialog1.FileName;
                LoadProspect();
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Returns true when the root element of the XML file has a direct child named Signature in
        /// any namespace. local-name() ignores the prefix, and the relative path "*" does not
        /// search deeper. A missing file or malformed XML throws to the caller.
        /// </summary>
        private bool ContainsSignature(string prospectusFile)
        {

            XmlDocument xmldoc = new XmlDocument();
            xmldoc.Load(prospectusFile);
            XmlNodeList nodeList = xmldoc.DocumentElement.SelectNodes("*[local-name() = 'Signature']");
         
            return (nodeList.Count > 0);
        }
        

        /// <summary>
        /// Passed to XmlSchema.Read so that problems found while reading the schema are reported
        /// here instead of being thrown. The empty body therefore lets reading continue.
        /// </summary>
        private void ValidationEventHandler(object sender, ValidationEventArgs e)
        {
        }
        /// <summary>
        /// Reads the schema at schemaPath and loads dsProspectTmp's XML through a validating
        /// reader, so each element carries its schema declaration. It then copies the non-schema
        /// attributes of each declaration into ExtendedProperties on dsProspect, its tables or its
        /// columns. Any error, including a validation failure, is shown in a message box.
        /// </summary>
        private void BindExpressionsFromSchema(System.Data.DataSet dsProspectTmp, string schemaPath)
        {
            try
            {
                XmlSchema schema;
                using (System.Xml.XmlReader reader = XmlReader.Create(schemaPath))
                {
                    ValidationEventHandler eventHandler = new ValidationEventHandler(ValidationEventHandler);
                    schema = XmlSchema.Read(reader, eventHandler);
                }

                System.Xml.XmlDocument xdoc = new System.Xml.XmlDocument();
                XmlReaderSettings settings = new XmlReaderSettings();
                // No ValidationEventHandler is set on these settings, so a document that breaks
                // the schema throws while loading and ends in the catch block.
                settings.ValidationType = ValidationType.Schema;
                settings.Schemas.Add(schema);
                XmlReader documentReader = XmlReader.Create(new StringReader(dsProspectTmp.GetXml()), settings);
                xdoc.Load(documentReader);

                XPathNavigator navigator = xdoc.CreateNavigator();
                // Visits every element in document order; the same declaration can be seen many
                // times, so the same keys may be written again.
                while (navigator.MoveToFollowing(XPathNodeType.Element))
                {
                    XmlSchemaElement schemaElement = navigator.SchemaInfo.SchemaElement;
                    // UnhandledAttributes holds the attributes on the xs:element declaration that
                    // are outside the schema namespace. It is null when there are none, and then
                    // the element is skipped.
                    XmlAttribute[] attributes = schemaElement.UnhandledAttributes;

                    if (attributes != null)
                    {
                        System.Data.DataSet totalAttributes = null;
                        System.Data.DataTable tableSchemaAttributes = null;
                        System.Data.DataColumn control = null;
                        // The root element matches dsProspect's DataSetName, and its attributes go
                        // on the DataSet itself. Other elements are matched to a table first, then
                        // to a column.
                        if (dsProspect.DataSetName.Equals(navigator.Name))
                        {
                            totalAttributes = dsProspect;
                        }
                        else
                        {

                            foreach (System.Data.DataTable table in dsProspect.Tables)
                            {
                                // A column found while scanning the previous table ends the search
                                // here at the start of the next pass.
                                if (control != null)
                                {
                                    break;
                                }
                                else if (table.TableName.Equals(navigator.Name))
                                {
                                    tableSchemaAttributes = table;
                                    break;
                                }
                                else
                                {
                                    foreach (DataColumn column in table.Columns)
                                    {
                                        XPathNavigator navigatorTXT = navigator.CreateNavigator();
                                        // A column matches only when its element's parent is that
                                        // table's element. For example, element naziv under
                                        // maticni_podaci binds to column naziv of table
                                        // maticni_podaci, not to a naziv column in another table.
                                        string typeAttribut = navigatorTXT.MoveToParent() == true ? navigatorTXT.Name : string.Empty;
                                        if (column.ColumnName.Equals(navigator.Name) && table.TableName.Equals(typeAttribut))
                                        {
                                            control = column;
                                            break;

                                        }

                                    }

                                }



                            }

                        }
                        // At most one of the three targets is set for a given element. Each
                        // attribute is stored under its qualified name, and a later write to the
                        // same key replaces the earlier value.
                        foreach (System.Xml.XmlAttribute attr in attributes)
                        {

                            if (totalAttributes != null)
                            {
                                totalAttributes.ExtendedProperties[attr.Name] = attr.Value;
                            }
                            if (tableSchemaAttributes != null)
                            {
                                tableSchemaAttributes.ExtendedProperties[attr.Name] = attr.Value;
                            }
                            if (control != null)
                            {
                                control.ExtendedProperties[attr.Name] = attr.Value;
                            }

                        }
                    }
                }



            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
        }
        
        /// <summary>
        /// Converts a DataSet name into a ProspectType; the save uses it to choose what
        /// CreateSignature receives. Any name not listed, including empty, gives ProspectType.nema.
        /// A null value also ends in nema, because switching on null simply takes the default
        /// branch.
        /// </summary>
        private ProspectType GetProspectType(string value)
        {
            try
            {


                switch (value)
                {
                    case "prospekt_bdd":
                        return ProspectType.prospekt_bdd;
                    case "prospekt_preduzece":
                        return ProspectType.prospekt_preduzece;
                    case "prospekt_od":
                        return ProspectType.prospekt_od;
                    case "prospekt_banka":
                        return ProspectType.prospekt_banka;
                    case "prospekt_zif":
                        return ProspectType.prospekt_zif;
                    case "prospekt_municipal":
                        return ProspectType.prospekt_municipal;
                    default: return ProspectType.nema;
                }
            }   
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Tip informatora nije prepoznat.");
            }
             return ProspectType.nema;
        }
		
    }
}
