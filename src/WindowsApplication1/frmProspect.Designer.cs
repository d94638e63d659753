namespace WindowsApplication1
{
    partial class frmProspect
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WindowsApplication1.frmProspect));
            this.barListItem1 = new DevExpress.XtraBars.BarListItem();
            this.P = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.Broker = new DevExpress.XtraBars.BarButtonItem();
            this.Osiguranje = new DevExpress.XtraBars.BarButtonItem();
            this.Banka = new DevExpress.XtraBars.BarButtonItem();
            this.Firma = new DevExpress.XtraBars.BarButtonItem();
            this.btnAddRow = new DevExpress.XtraBars.BarButtonItem();
            this.btnDeleteRow = new DevExpress.XtraBars.BarButtonItem();
            this.vBilansAktiva = new DevExpress.XtraVerticalGrid.VGridControl();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.btnCalculatedField = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.barBtnPrint = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem6 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem7 = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnSaveAs = new DevExpress.XtraBars.BarButtonItem();
            this.barSave = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem5 = new DevExpress.XtraBars.BarButtonItem();
            this.btnProspectProp = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem4 = new DevExpress.XtraBars.BarButtonItem();
            this.statusLabel = new DevExpress.XtraBars.BarStaticItem();
            this.barSetEditable = new DevExpress.XtraBars.BarButtonItem();
            this.barSignature = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup5 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup4 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonStatusBar1 = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.vBilansPasiva = new DevExpress.XtraVerticalGrid.VGridControl();
            this.vBilansUspeha = new DevExpress.XtraVerticalGrid.VGridControl();
            this.vFabrika = new DevExpress.XtraVerticalGrid.VGridControl();
            this.vOstaliObj = new DevExpress.XtraVerticalGrid.VGridControl();
            this.vPredstavnistvo = new DevExpress.XtraVerticalGrid.VGridControl();
            this.vZemljiste = new DevExpress.XtraVerticalGrid.VGridControl();
            this.vTeret = new DevExpress.XtraVerticalGrid.VGridControl();
            this.vAkcije = new DevExpress.XtraVerticalGrid.VGridControl();
            this.vObveznice = new DevExpress.XtraVerticalGrid.VGridControl();
            this.vVaranti = new DevExpress.XtraVerticalGrid.VGridControl();
            this.vDerivati = new DevExpress.XtraVerticalGrid.VGridControl();
            this.memoEdit1 = new DevExpress.XtraEditors.MemoEdit();
            this.vNapomenaIzdavaoca = new DevExpress.XtraVerticalGrid.VGridControl();
            this.memoEditor = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.vBilansStanja = new DevExpress.XtraVerticalGrid.VGridControl();
            this.vNetoPrinosInvestFonda = new DevExpress.XtraVerticalGrid.VGridControl();
            this.tbPokazateljUkupnihTroškova = new DevExpress.XtraEditors.MemoEdit();
            this.vStrukturaImovineFondaVrednost = new DevExpress.XtraVerticalGrid.VGridControl();
            this.vStrukturaImovineFondaProcenat = new DevExpress.XtraVerticalGrid.VGridControl();
            this.vGridControl2 = new DevExpress.XtraVerticalGrid.VGridControl();
            this.vBilansStanjaAktivaMSE = new DevExpress.XtraVerticalGrid.VGridControl();
            this.vBilansStanjaPasivaMSE = new DevExpress.XtraVerticalGrid.VGridControl();
            this.vBilansUspehaMSE = new DevExpress.XtraVerticalGrid.VGridControl();
            this.vBilansStanjaMSE = new DevExpress.XtraVerticalGrid.VGridControl();
            this.xtraTabControlBilansiKont2014 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPageBilansStanjaAktivaKont2014 = new DevExpress.XtraTab.XtraTabPage();
            this.vBilansStanjaAktivaKont2014 = new DevExpress.XtraVerticalGrid.VGridControl();
            this.xtraTabPageBilansStanjaPasivaKont2014 = new DevExpress.XtraTab.XtraTabPage();
            this.vBilansStanjaPasivaKont2014 = new DevExpress.XtraVerticalGrid.VGridControl();
            this.xtraTabPageBilansUspehaKont2014 = new DevExpress.XtraTab.XtraTabPage();
            this.vBilansUspehaKont2014 = new DevExpress.XtraVerticalGrid.VGridControl();
            this.xtraTabPageBilansStanjaKont2014 = new DevExpress.XtraTab.XtraTabPage();
            this.vBilansStanjaKont2014 = new DevExpress.XtraVerticalGrid.VGridControl();
            this.xtraTabControl7 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPageBilansStanjaAktivaKont2018 = new DevExpress.XtraTab.XtraTabPage();
            this.vBilansStanjaAktivaKont2018 = new DevExpress.XtraVerticalGrid.VGridControl();
            this.xtraTabPageBilansStanjaPasivaKont2018 = new DevExpress.XtraTab.XtraTabPage();
            this.vBilansStanjaPasivaKont2018 = new DevExpress.XtraVerticalGrid.VGridControl();
            this.xtraTabPageBilansUspehaKont2018 = new DevExpress.XtraTab.XtraTabPage();
            this.vBilansUspehaKont2018 = new DevExpress.XtraVerticalGrid.VGridControl();
            this.xtraTabPageBilansStanjaKont2018 = new DevExpress.XtraTab.XtraTabPage();
            this.vBilansStanjaKont2018 = new DevExpress.XtraVerticalGrid.VGridControl();
            this.xtraTabControl8 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage24 = new DevExpress.XtraTab.XtraTabPage();
            this.vBilansStanjaAktivaKont2021 = new DevExpress.XtraVerticalGrid.VGridControl();
            this.xtraTabPage25 = new DevExpress.XtraTab.XtraTabPage();
            this.vBilansStanjaPasivaKont2021 = new DevExpress.XtraVerticalGrid.VGridControl();
            this.xtraTabPage26 = new DevExpress.XtraTab.XtraTabPage();
            this.vBilansUspehaKont2021 = new DevExpress.XtraVerticalGrid.VGridControl();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.vGridMaticniPodaci = new DevExpress.XtraVerticalGrid.VGridControl();
            this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.splitterControl1 = new DevExpress.XtraEditors.SplitterControl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.gridBanka = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabControl5 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage27 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabControl6 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage29 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage30 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage31 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage32 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage28 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabControl2 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage8 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage9 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage10 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage13 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPageBilansiKont2014 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPageBilansiKont2018 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPageBilansiKont2021 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabControl3 = new DevExpress.XtraTab.XtraTabControl();
            this.vFabrike = new DevExpress.XtraTab.XtraTabPage();
            this.vOstaliObjekti = new DevExpress.XtraTab.XtraTabPage();
            this.vPredstavnistva = new DevExpress.XtraTab.XtraTabPage();
            this.vZemljista = new DevExpress.XtraTab.XtraTabPage();
            this.vRealniTeret = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage14 = new DevExpress.XtraTab.XtraTabPage();
            this.tbFondDescription = new DevExpress.XtraEditors.MemoEdit();
            this.xtraTabPage15 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage11 = new DevExpress.XtraTab.XtraTabPage();
            this.gridZifHov = new DevExpress.XtraGrid.GridControl();
            this.vZifUscece = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcnaziv_i_sediste_izdavaoca = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcbroj_akcija = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcprocenat = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gctrziste = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gctotal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.xtraTabPage22 = new DevExpress.XtraTab.XtraTabPage();
            this.gridProcUcesceDrugeImovine = new DevExpress.XtraGrid.GridControl();
            this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.xtraTabPage12 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage20 = new DevExpress.XtraTab.XtraTabPage();
            this.gridUporedniPregled = new DevExpress.XtraGrid.GridControl();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.xtraTabPage21 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage4 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabControl4 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage16 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage17 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage18 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage19 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage5 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage6 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPageIzjava = new DevExpress.XtraTab.XtraTabPage();
            this.vStatement = new DevExpress.XtraVerticalGrid.VGridControl();
            this.xtraTabPage7 = new DevExpress.XtraTab.XtraTabPage();
            this.vGridControlZaglavlje = new DevExpress.XtraVerticalGrid.VGridControl();
            this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.popupMenu2 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.dialogSaveAs = new System.Windows.Forms.SaveFileDialog();
            this.DeleteRow = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.popupMenu3 = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.vBilansAktiva)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vBilansPasiva)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vBilansUspeha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vFabrika)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vOstaliObj)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vPredstavnistvo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vZemljiste)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vTeret)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vAkcije)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vObveznice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vVaranti)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vDerivati)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vNapomenaIzdavaoca)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vBilansStanja)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vNetoPrinosInvestFonda)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPokazateljUkupnihTroškova.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vStrukturaImovineFondaVrednost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vStrukturaImovineFondaProcenat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vGridControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vBilansStanjaAktivaMSE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vBilansStanjaPasivaMSE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vBilansUspehaMSE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vBilansStanjaMSE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlBilansiKont2014)).BeginInit();
            this.xtraTabControlBilansiKont2014.SuspendLayout();
            this.xtraTabPageBilansStanjaAktivaKont2014.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.vBilansStanjaAktivaKont2014)).BeginInit();
            this.xtraTabPageBilansStanjaPasivaKont2014.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.vBilansStanjaPasivaKont2014)).BeginInit();
            this.xtraTabPageBilansUspehaKont2014.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.vBilansUspehaKont2014)).BeginInit();
            this.xtraTabPageBilansStanjaKont2014.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.vBilansStanjaKont2014)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl7)).BeginInit();
            this.xtraTabControl7.SuspendLayout();
            this.xtraTabPageBilansStanjaAktivaKont2018.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.vBilansStanjaAktivaKont2018)).BeginInit();
            this.xtraTabPageBilansStanjaPasivaKont2018.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.vBilansStanjaPasivaKont2018)).BeginInit();
            this.xtraTabPageBilansUspehaKont2018.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.vBilansUspehaKont2018)).BeginInit();
            this.xtraTabPageBilansStanjaKont2018.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.vBilansStanjaKont2018)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl8)).BeginInit();
            this.xtraTabControl8.SuspendLayout();
            this.xtraTabPage24.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.vBilansStanjaAktivaKont2021)).BeginInit();
            this.xtraTabPage25.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.vBilansStanjaPasivaKont2021)).BeginInit();
            this.xtraTabPage26.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.vBilansUspehaKont2021)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.vGridMaticniPodaci)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridBanka)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl5)).BeginInit();
            this.xtraTabControl5.SuspendLayout();
            this.xtraTabPage27.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl6)).BeginInit();
            this.xtraTabControl6.SuspendLayout();
            this.xtraTabPage29.SuspendLayout();
            this.xtraTabPage30.SuspendLayout();
            this.xtraTabPage31.SuspendLayout();
            this.xtraTabPage32.SuspendLayout();
            this.xtraTabPage28.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl2)).BeginInit();
            this.xtraTabControl2.SuspendLayout();
            this.xtraTabPage8.SuspendLayout();
            this.xtraTabPage9.SuspendLayout();
            this.xtraTabPage10.SuspendLayout();
            this.xtraTabPage13.SuspendLayout();
            this.xtraTabPageBilansiKont2014.SuspendLayout();
            this.xtraTabPageBilansiKont2018.SuspendLayout();
            this.xtraTabPageBilansiKont2021.SuspendLayout();
            this.xtraTabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl3)).BeginInit();
            this.xtraTabControl3.SuspendLayout();
            this.vFabrike.SuspendLayout();
            this.vOstaliObjekti.SuspendLayout();
            this.vPredstavnistva.SuspendLayout();
            this.vZemljista.SuspendLayout();
            this.vRealniTeret.SuspendLayout();
            this.xtraTabPage14.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbFondDescription.Properties)).BeginInit();
            this.xtraTabPage15.SuspendLayout();
            this.xtraTabPage11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridZifHov)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vZifUscece)).BeginInit();
            this.xtraTabPage22.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridProcUcesceDrugeImovine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).BeginInit();
            this.xtraTabPage12.SuspendLayout();
            this.xtraTabPage20.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridUporedniPregled)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            this.xtraTabPage21.SuspendLayout();
            this.xtraTabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl4)).BeginInit();
            this.xtraTabControl4.SuspendLayout();
            this.xtraTabPage16.SuspendLayout();
            this.xtraTabPage17.SuspendLayout();
            this.xtraTabPage18.SuspendLayout();
            this.xtraTabPage19.SuspendLayout();
            this.xtraTabPage5.SuspendLayout();
            this.xtraTabPage6.SuspendLayout();
            this.xtraTabPageIzjava.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.vStatement)).BeginInit();
            this.xtraTabPage7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.vGridControlZaglavlje)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu3)).BeginInit();
            this.SuspendLayout();
            // 
            // barListItem1
            // 
            this.barListItem1.Caption = "Novi informator";
            this.barListItem1.Id = 10;
            this.barListItem1.Name = "barListItem1";
            this.barListItem1.Strings.AddRange(new object[] {
            "Broker",
            "Osiguranje",
            "Konpanija",
            "Banka"});
            // 
            // P
            // 
            this.P.Caption = "Učitavanje informatora";
            this.P.Id = 7;
            this.P.LargeImageIndex = 8;
            this.P.Name = "P";
            this.P.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.P_ItemClick);
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "Export informatora";
            this.barButtonItem1.Id = 8;
            this.barButtonItem1.LargeImageIndex = 9;
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_ItemClick);
            // 
            // barButtonItem3
            // 
            this.barButtonItem3.Caption = "Validacija informatora";
            this.barButtonItem3.Id = 13;
            this.barButtonItem3.LargeImageIndex = 0;
            this.barButtonItem3.Name = "barButtonItem3";
            this.barButtonItem3.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem3_ItemClick);
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Caption = "Pomoć";
            this.barButtonItem2.Id = 9;
            this.barButtonItem2.LargeImageIndex = 2;
            this.barButtonItem2.Name = "barButtonItem2";
            this.barButtonItem2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem2_ItemClick);
            // 
            // Broker
            // 
            this.Broker.Caption = "Berzanski posrednici";
            this.Broker.Id = 3;
            this.Broker.LargeImageIndex = 4;
            this.Broker.Name = "Broker";
            this.Broker.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.Broker_ItemClick);
            // 
            // Osiguranje
            // 
            this.Osiguranje.Caption = "Osiguravajuća društva";
            this.Osiguranje.Id = 4;
            this.Osiguranje.LargeImageIndex = 4;
            this.Osiguranje.Name = "Osiguranje";
            this.Osiguranje.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.Osiguranje_ItemClick);
            // 
            // Banka
            // 
            this.Banka.Caption = "Banke";
            this.Banka.Id = 5;
            this.Banka.LargeImageIndex = 4;
            this.Banka.Name = "Banka";
            this.Banka.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.Banka_ItemClick);
            // 
            // Firma
            // 
            this.Firma.Caption = "Preduzeća";
            this.Firma.Id = 6;
            this.Firma.LargeImageIndex = 4;
            this.Firma.Name = "Firma";
            this.Firma.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.Firma_ItemClick);
            // 
            // btnAddRow
            // 
            this.btnAddRow.Caption = "Dodaj novu kolonu";
            this.btnAddRow.Id = 11;
            this.btnAddRow.Name = "btnAddRow";
            this.btnAddRow.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAddRow_ItemClick);
            // 
            // btnDeleteRow
            // 
            this.btnDeleteRow.Caption = "Izbriši kolonu";
            this.btnDeleteRow.Id = 12;
            this.btnDeleteRow.Name = "btnDeleteRow";
            this.btnDeleteRow.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDeleteRow_ItemClick);
            // 
            // vBilansAktiva
            // 
            this.vBilansAktiva.Appearance.RowHeaderPanel.Options.UseTextOptions = true;
            this.vBilansAktiva.Appearance.RowHeaderPanel.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.vBilansAktiva.Appearance.RowHeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.vBilansAktiva.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vBilansAktiva.Location = new System.Drawing.Point(0, 0);
            this.vBilansAktiva.Name = "vBilansAktiva";
            this.ribbonControl1.SetPopupContextMenu(this.vBilansAktiva, this.popupMenu1);
            this.vBilansAktiva.Size = new System.Drawing.Size(1220, 524);
            this.vBilansAktiva.TabIndex = 0;
            this.vBilansAktiva.FocusedRowChanged += new DevExpress.XtraVerticalGrid.Events.FocusedRowChangedEventHandler(this.vBilansAktiva_FocusedRowChanged);
            // 
            // popupMenu1
            // 
            this.popupMenu1.ItemLinks.Add(this.btnAddRow);
            this.popupMenu1.ItemLinks.Add(this.btnDeleteRow);
            this.popupMenu1.ItemLinks.Add(this.btnCalculatedField);
            this.popupMenu1.Name = "popupMenu1";
            this.popupMenu1.Ribbon = this.ribbonControl1;
            this.popupMenu1.BeforePopup += new System.ComponentModel.CancelEventHandler(this.popupMenu1_BeforePopup);
            // 
            // btnCalculatedField
            // 
            this.btnCalculatedField.Caption = "Računsko polje";
            this.btnCalculatedField.Id = 13;
            this.btnCalculatedField.Name = "btnCalculatedField";
            this.btnCalculatedField.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCalculatedField_ItemClick);
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.ApplicationIcon = ((System.Drawing.Bitmap)(resources.GetObject("ribbonControl1.ApplicationIcon")));
            this.ribbonControl1.ExpandCollapseItem.Id = 0;
            this.ribbonControl1.Images = this.imageCollection1;
            this.ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl1.ExpandCollapseItem,
            this.Broker,
            this.Osiguranje,
            this.Banka,
            this.Firma,
            this.P,
            this.barButtonItem1,
            this.barButtonItem2,
            this.barListItem1,
            this.btnAddRow,
            this.btnDeleteRow,
            this.barButtonItem3,
            this.barBtnPrint,
            this.barSubItem1,
            this.barBtnSaveAs,
            this.barSave,
            this.barButtonItem5,
            this.btnProspectProp,
            this.barButtonItem4,
            this.statusLabel,
            this.barButtonItem6,
            this.btnCalculatedField,
            this.barButtonItem7,
            this.barSetEditable,
            this.barSignature});
            this.ribbonControl1.LargeImages = this.imageCollection1;
            this.ribbonControl1.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl1.MaxItemId = 17;
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.ribbonControl1.Size = new System.Drawing.Size(1235, 146);
            this.ribbonControl1.StatusBar = this.ribbonStatusBar1;
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageSize = new System.Drawing.Size(48, 48);
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            // 
            // barBtnPrint
            // 
            this.barBtnPrint.Caption = "Štampa informatora";
            this.barBtnPrint.Id = 1;
            this.barBtnPrint.LargeImageIndex = 6;
            this.barBtnPrint.Name = "barBtnPrint";
            this.barBtnPrint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnPrint_ItemClick);
            // 
            // barSubItem1
            // 
            this.barSubItem1.Caption = "Novi informator";
            this.barSubItem1.Id = 2;
            this.barSubItem1.ImageIndex = 14;
            this.barSubItem1.LargeImageIndex = 14;
            this.barSubItem1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.Osiguranje),
            new DevExpress.XtraBars.LinkPersistInfo(this.Banka),
            new DevExpress.XtraBars.LinkPersistInfo(this.Firma),
            new DevExpress.XtraBars.LinkPersistInfo(this.Broker),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem6),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem7)});
            this.barSubItem1.Name = "barSubItem1";
            // 
            // barButtonItem6
            // 
            this.barButtonItem6.Caption = "Zatvoreni investicioni fondovi";
            this.barButtonItem6.Id = 12;
            this.barButtonItem6.Name = "barButtonItem6";
            this.barButtonItem6.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem6_ItemClick);
            // 
            // barButtonItem7
            // 
            this.barButtonItem7.Caption = "Lokalne samouprave";
            this.barButtonItem7.Id = 14;
            this.barButtonItem7.Name = "barButtonItem7";
            this.barButtonItem7.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem7_ItemClick);
            // 
            // barBtnSaveAs
            // 
            this.barBtnSaveAs.Caption = "Sačuvaj kao";
            this.barBtnSaveAs.Id = 4;
            this.barBtnSaveAs.Name = "barBtnSaveAs";
            this.barBtnSaveAs.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnSaveAs_ItemClick);
            // 
            // barSave
            // 
            this.barSave.Caption = "Sačuvaj";
            this.barSave.Id = 7;
            this.barSave.ImageIndex = 13;
            this.barSave.LargeImageIndex = 13;
            this.barSave.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem5),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnSaveAs)});
            this.barSave.Name = "barSave";
            // 
            // barButtonItem5
            // 
            this.barButtonItem5.Caption = "Sačuvaj";
            this.barButtonItem5.Id = 8;
            this.barButtonItem5.Name = "barButtonItem5";
            this.barButtonItem5.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem5_ItemClick);
            // 
            // btnProspectProp
            // 
            this.btnProspectProp.Caption = "Info";
            this.btnProspectProp.Id = 9;
            this.btnProspectProp.ImageIndex = 15;
            this.btnProspectProp.LargeImageIndex = 15;
            this.btnProspectProp.Name = "btnProspectProp";
            this.btnProspectProp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnProspectProp_ItemClick);
            // 
            // barButtonItem4
            // 
            this.barButtonItem4.Caption = "Update";
            this.barButtonItem4.Id = 10;
            this.barButtonItem4.ImageIndex = 1;
            this.barButtonItem4.LargeImageIndex = 1;
            this.barButtonItem4.Name = "barButtonItem4";
            this.barButtonItem4.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem4_ItemClick);
            // 
            // statusLabel
            // 
            this.statusLabel.Id = 11;
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barSetEditable
            // 
            this.barSetEditable.Caption = "Omogući promene";
            this.barSetEditable.Id = 15;
            this.barSetEditable.LargeImageIndex = 3;
            this.barSetEditable.Name = "barSetEditable";
            this.barSetEditable.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barSetEditable_ItemClick);
            // 
            // barSignature
            // 
            this.barSignature.Caption = "Potpisi";
            this.barSignature.Id = 16;
            this.barSignature.LargeImageIndex = 4;
            this.barSignature.Name = "barSignature";
            this.barSignature.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barSignature_ItemClick);
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1,
            this.ribbonPageGroup2,
            this.ribbonPageGroup5,
            this.ribbonPageGroup3,
            this.ribbonPageGroup4});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "Informator";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.barSubItem1);
            this.ribbonPageGroup1.ItemLinks.Add(this.barSave);
            this.ribbonPageGroup1.ItemLinks.Add(this.barSetEditable);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.ShowCaptionButton = false;
            this.ribbonPageGroup1.Text = "Informatori";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.AllowTextClipping = false;
            this.ribbonPageGroup2.ItemLinks.Add(this.P);
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem1);
            this.ribbonPageGroup2.ItemLinks.Add(this.btnProspectProp);
            this.ribbonPageGroup2.ItemLinks.Add(this.barSignature);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.ShowCaptionButton = false;
            this.ribbonPageGroup2.Text = "Export- import informatora";
            // 
            // ribbonPageGroup5
            // 
            this.ribbonPageGroup5.ItemLinks.Add(this.barBtnPrint);
            this.ribbonPageGroup5.Name = "ribbonPageGroup5";
            this.ribbonPageGroup5.ShowCaptionButton = false;
            this.ribbonPageGroup5.Text = "Print";
            // 
            // ribbonPageGroup3
            // 
            this.ribbonPageGroup3.AllowTextClipping = false;
            this.ribbonPageGroup3.ItemLinks.Add(this.barButtonItem3);
            this.ribbonPageGroup3.Name = "ribbonPageGroup3";
            this.ribbonPageGroup3.ShowCaptionButton = false;
            this.ribbonPageGroup3.Text = "Validacija";
            // 
            // ribbonPageGroup4
            // 
            this.ribbonPageGroup4.ItemLinks.Add(this.barButtonItem4);
            this.ribbonPageGroup4.ItemLinks.Add(this.barButtonItem2);
            this.ribbonPageGroup4.Name = "ribbonPageGroup4";
            this.ribbonPageGroup4.ShowCaptionButton = false;
            this.ribbonPageGroup4.Text = "Pomoć";
            // 
            // ribbonStatusBar1
            // 
            this.ribbonStatusBar1.ItemLinks.Add(this.statusLabel);
            this.ribbonStatusBar1.Location = new System.Drawing.Point(0, 748);
            this.ribbonStatusBar1.Name = "ribbonStatusBar1";
            this.ribbonStatusBar1.Ribbon = this.ribbonControl1;
            this.ribbonStatusBar1.Size = new System.Drawing.Size(1235, 23);
            // 
            // vBilansPasiva
            // 
            this.vBilansPasiva.Appearance.RowHeaderPanel.Options.UseTextOptions = true;
            this.vBilansPasiva.Appearance.RowHeaderPanel.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.vBilansPasiva.Appearance.RowHeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.vBilansPasiva.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vBilansPasiva.Location = new System.Drawing.Point(0, 0);
            this.vBilansPasiva.Name = "vBilansPasiva";
            this.ribbonControl1.SetPopupContextMenu(this.vBilansPasiva, this.popupMenu1);
            this.vBilansPasiva.Size = new System.Drawing.Size(1220, 524);
            this.vBilansPasiva.TabIndex = 0;
            this.vBilansPasiva.FocusedRowChanged += new DevExpress.XtraVerticalGrid.Events.FocusedRowChangedEventHandler(this.vBilansPasiva_FocusedRowChanged);
            // 
            // vBilansUspeha
            // 
            this.vBilansUspeha.Appearance.RowHeaderPanel.Options.UseTextOptions = true;
            this.vBilansUspeha.Appearance.RowHeaderPanel.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.vBilansUspeha.Appearance.RowHeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.vBilansUspeha.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vBilansUspeha.Location = new System.Drawing.Point(0, 0);
            this.vBilansUspeha.Name = "vBilansUspeha";
            this.ribbonControl1.SetPopupContextMenu(this.vBilansUspeha, this.popupMenu1);
            this.vBilansUspeha.Size = new System.Drawing.Size(1220, 524);
            this.vBilansUspeha.TabIndex = 0;
            this.vBilansUspeha.FocusedRowChanged += new DevExpress.XtraVerticalGrid.Events.FocusedRowChangedEventHandler(this.vBilansUspeha_FocusedRowChanged);
            // 
            // vFabrika
            // 
            this.vFabrika.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vFabrika.Location = new System.Drawing.Point(0, 0);
            this.vFabrika.Name = "vFabrika";
            this.ribbonControl1.SetPopupContextMenu(this.vFabrika, this.popupMenu1);
            this.vFabrika.Size = new System.Drawing.Size(1225, 550);
            this.vFabrika.TabIndex = 1;
            // 
            // vOstaliObj
            // 
            this.vOstaliObj.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vOstaliObj.Location = new System.Drawing.Point(0, 0);
            this.vOstaliObj.Name = "vOstaliObj";
            this.ribbonControl1.SetPopupContextMenu(this.vOstaliObj, this.popupMenu1);
            this.vOstaliObj.Size = new System.Drawing.Size(1225, 550);
            this.vOstaliObj.TabIndex = 1;
            // 
            // vPredstavnistvo
            // 
            this.vPredstavnistvo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vPredstavnistvo.Location = new System.Drawing.Point(0, 0);
            this.vPredstavnistvo.Name = "vPredstavnistvo";
            this.ribbonControl1.SetPopupContextMenu(this.vPredstavnistvo, this.popupMenu1);
            this.vPredstavnistvo.Size = new System.Drawing.Size(1225, 550);
            this.vPredstavnistvo.TabIndex = 0;
            // 
            // vZemljiste
            // 
            this.vZemljiste.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vZemljiste.Location = new System.Drawing.Point(0, 0);
            this.vZemljiste.Name = "vZemljiste";
            this.ribbonControl1.SetPopupContextMenu(this.vZemljiste, this.popupMenu1);
            this.vZemljiste.Size = new System.Drawing.Size(1225, 550);
            this.vZemljiste.TabIndex = 0;
            // 
            // vTeret
            // 
            this.vTeret.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vTeret.Location = new System.Drawing.Point(0, 0);
            this.vTeret.Name = "vTeret";
            this.ribbonControl1.SetPopupContextMenu(this.vTeret, this.popupMenu1);
            this.vTeret.Size = new System.Drawing.Size(1225, 550);
            this.vTeret.TabIndex = 0;
            // 
            // vAkcije
            // 
            this.vAkcije.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vAkcije.Location = new System.Drawing.Point(0, 0);
            this.vAkcije.Name = "vAkcije";
            this.ribbonControl1.SetPopupContextMenu(this.vAkcije, this.popupMenu1);
            this.vAkcije.Size = new System.Drawing.Size(1225, 550);
            this.vAkcije.TabIndex = 1;
            // 
            // vObveznice
            // 
            this.vObveznice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vObveznice.Location = new System.Drawing.Point(0, 0);
            this.vObveznice.Name = "vObveznice";
            this.ribbonControl1.SetPopupContextMenu(this.vObveznice, this.popupMenu1);
            this.vObveznice.Size = new System.Drawing.Size(1225, 550);
            this.vObveznice.TabIndex = 1;
            // 
            // vVaranti
            // 
            this.vVaranti.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vVaranti.Location = new System.Drawing.Point(0, 0);
            this.vVaranti.Name = "vVaranti";
            this.ribbonControl1.SetPopupContextMenu(this.vVaranti, this.popupMenu1);
            this.vVaranti.Size = new System.Drawing.Size(1225, 550);
            this.vVaranti.TabIndex = 1;
            // 
            // vDerivati
            // 
            this.vDerivati.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vDerivati.Location = new System.Drawing.Point(0, 0);
            this.vDerivati.Name = "vDerivati";
            this.ribbonControl1.SetPopupContextMenu(this.vDerivati, this.popupMenu1);
            this.vDerivati.Size = new System.Drawing.Size(1225, 550);
            this.vDerivati.TabIndex = 1;
            // 
            // memoEdit1
            // 
            this.memoEdit1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.memoEdit1.Location = new System.Drawing.Point(0, 0);
            this.memoEdit1.Name = "memoEdit1";
            this.ribbonControl1.SetPopupContextMenu(this.memoEdit1, this.popupMenu1);
            this.memoEdit1.Size = new System.Drawing.Size(1230, 576);
            this.memoEdit1.TabIndex = 0;
            // 
            // vNapomenaIzdavaoca
            // 
            this.vNapomenaIzdavaoca.Appearance.RowHeaderPanel.Options.UseTextOptions = true;
            this.vNapomenaIzdavaoca.Appearance.RowHeaderPanel.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.vNapomenaIzdavaoca.Appearance.RowHeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.vNapomenaIzdavaoca.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vNapomenaIzdavaoca.Location = new System.Drawing.Point(0, 0);
            this.vNapomenaIzdavaoca.Name = "vNapomenaIzdavaoca";
            this.ribbonControl1.SetPopupContextMenu(this.vNapomenaIzdavaoca, this.popupMenu1);
            this.vNapomenaIzdavaoca.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.memoEditor});
            this.vNapomenaIzdavaoca.Size = new System.Drawing.Size(1230, 576);
            this.vNapomenaIzdavaoca.TabIndex = 0;
            this.vNapomenaIzdavaoca.Leave += new System.EventHandler(this.vNapomenaIzdavaoca_Leave);
            // 
            // memoEditor
            // 
            this.memoEditor.Name = "memoEditor";
            // 
            // vBilansStanja
            // 
            this.vBilansStanja.Appearance.RowHeaderPanel.Options.UseTextOptions = true;
            this.vBilansStanja.Appearance.RowHeaderPanel.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.vBilansStanja.Appearance.RowHeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.vBilansStanja.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vBilansStanja.Location = new System.Drawing.Point(0, 0);
            this.vBilansStanja.Name = "vBilansStanja";
            this.ribbonControl1.SetPopupContextMenu(this.vBilansStanja, this.popupMenu1);
            this.vBilansStanja.Size = new System.Drawing.Size(1220, 524);
            this.vBilansStanja.TabIndex = 1;
            this.vBilansStanja.FocusedRowChanged += new DevExpress.XtraVerticalGrid.Events.FocusedRowChangedEventHandler(this.vBilansStanja_FocusedRowChanged);
            // 
            // vNetoPrinosInvestFonda
            // 
            this.vNetoPrinosInvestFonda.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vNetoPrinosInvestFonda.Location = new System.Drawing.Point(0, 0);
            this.vNetoPrinosInvestFonda.Name = "vNetoPrinosInvestFonda";
            this.ribbonControl1.SetPopupContextMenu(this.vNetoPrinosInvestFonda, this.popupMenu1);
            this.vNetoPrinosInvestFonda.Size = new System.Drawing.Size(1225, 550);
            this.vNetoPrinosInvestFonda.TabIndex = 1;
            // 
            // tbPokazateljUkupnihTroškova
            // 
            this.tbPokazateljUkupnihTroškova.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbPokazateljUkupnihTroškova.Location = new System.Drawing.Point(0, 0);
            this.tbPokazateljUkupnihTroškova.Name = "tbPokazateljUkupnihTroškova";
            this.ribbonControl1.SetPopupContextMenu(this.tbPokazateljUkupnihTroškova, this.popupMenu1);
            this.tbPokazateljUkupnihTroškova.Size = new System.Drawing.Size(1225, 550);
            this.tbPokazateljUkupnihTroškova.TabIndex = 1;
            // 
            // vStrukturaImovineFondaVrednost
            // 
            this.vStrukturaImovineFondaVrednost.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vStrukturaImovineFondaVrednost.Location = new System.Drawing.Point(0, 13);
            this.vStrukturaImovineFondaVrednost.Name = "vStrukturaImovineFondaVrednost";
            this.ribbonControl1.SetPopupContextMenu(this.vStrukturaImovineFondaVrednost, this.popupMenu1);
            this.vStrukturaImovineFondaVrednost.Size = new System.Drawing.Size(1225, 283);
            this.vStrukturaImovineFondaVrednost.TabIndex = 6;
            // 
            // vStrukturaImovineFondaProcenat
            // 
            this.vStrukturaImovineFondaProcenat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vStrukturaImovineFondaProcenat.Location = new System.Drawing.Point(0, 13);
            this.vStrukturaImovineFondaProcenat.Name = "vStrukturaImovineFondaProcenat";
            this.ribbonControl1.SetPopupContextMenu(this.vStrukturaImovineFondaProcenat, this.popupMenu1);
            this.vStrukturaImovineFondaProcenat.Size = new System.Drawing.Size(1225, 235);
            this.vStrukturaImovineFondaProcenat.TabIndex = 5;
            // 
            // vGridControl2
            // 
            this.vGridControl2.Appearance.RowHeaderPanel.Options.UseTextOptions = true;
            this.vGridControl2.Appearance.RowHeaderPanel.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.vGridControl2.Appearance.RowHeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.vGridControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vGridControl2.Location = new System.Drawing.Point(0, 0);
            this.vGridControl2.Name = "vGridControl2";
            this.ribbonControl1.SetPopupContextMenu(this.vGridControl2, this.popupMenu1);
            this.vGridControl2.Size = new System.Drawing.Size(1225, 550);
            this.vGridControl2.TabIndex = 0;
            // 
            // vBilansStanjaAktivaMSE
            // 
            this.vBilansStanjaAktivaMSE.Appearance.RowHeaderPanel.Options.UseTextOptions = true;
            this.vBilansStanjaAktivaMSE.Appearance.RowHeaderPanel.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.vBilansStanjaAktivaMSE.Appearance.RowHeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.vBilansStanjaAktivaMSE.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vBilansStanjaAktivaMSE.Location = new System.Drawing.Point(0, 0);
            this.vBilansStanjaAktivaMSE.Name = "vBilansStanjaAktivaMSE";
            this.ribbonControl1.SetPopupContextMenu(this.vBilansStanjaAktivaMSE, this.popupMenu1);
            this.vBilansStanjaAktivaMSE.Size = new System.Drawing.Size(1220, 524);
            this.vBilansStanjaAktivaMSE.TabIndex = 1;
            this.vBilansStanjaAktivaMSE.FocusedRowChanged += new DevExpress.XtraVerticalGrid.Events.FocusedRowChangedEventHandler(this.vBilansStanjaAktivaMSE_FocusedRowChanged);
            // 
            // vBilansStanjaPasivaMSE
            // 
            this.vBilansStanjaPasivaMSE.Appearance.RowHeaderPanel.Options.UseTextOptions = true;
            this.vBilansStanjaPasivaMSE.Appearance.RowHeaderPanel.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.vBilansStanjaPasivaMSE.Appearance.RowHeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.vBilansStanjaPasivaMSE.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vBilansStanjaPasivaMSE.Location = new System.Drawing.Point(0, 0);
            this.vBilansStanjaPasivaMSE.Name = "vBilansStanjaPasivaMSE";
            this.ribbonControl1.SetPopupContextMenu(this.vBilansStanjaPasivaMSE, this.popupMenu1);
            this.vBilansStanjaPasivaMSE.Size = new System.Drawing.Size(1220, 524);
            this.vBilansStanjaPasivaMSE.TabIndex = 1;
            this.vBilansStanjaPasivaMSE.FocusedRowChanged += new DevExpress.XtraVerticalGrid.Events.FocusedRowChangedEventHandler(this.vBilansStanjaPasivaMSE_FocusedRowChanged);
            // 
            // vBilansUspehaMSE
            // 
            this.vBilansUspehaMSE.Appearance.RowHeaderPanel.Options.UseTextOptions = true;
            this.vBilansUspehaMSE.Appearance.RowHeaderPanel.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.vBilansUspehaMSE.Appearance.RowHeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.vBilansUspehaMSE.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vBilansUspehaMSE.Location = new System.Drawing.Point(0, 0);
            this.vBilansUspehaMSE.Name = "vBilansUspehaMSE";
            this.ribbonControl1.SetPopupContextMenu(this.vBilansUspehaMSE, this.popupMenu1);
            this.vBilansUspehaMSE.Size = new System.Drawing.Size(1220, 524);
            this.vBilansUspehaMSE.TabIndex = 1;
            this.vBilansUspehaMSE.FocusedRowChanged += new DevExpress.XtraVerticalGrid.Events.FocusedRowChangedEventHandler(this.vBilansUspehaMSE_FocusedRowChanged);
            // 
            // vBilansStanjaMSE
            // 
            this.vBilansStanjaMSE.Appearance.RowHeaderPanel.Options.UseTextOptions = true;
            this.vBilansStanjaMSE.Appearance.RowHeaderPanel.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.vBilansStanjaMSE.Appearance.RowHeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.vBilansStanjaMSE.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vBilansStanjaMSE.Location = new System.Drawing.Point(0, 0);
            this.vBilansStanjaMSE.Name = "vBilansStanjaMSE";
            this.ribbonControl1.SetPopupContextMenu(this.vBilansStanjaMSE, this.popupMenu1);
            this.vBilansStanjaMSE.Size = new System.Drawing.Size(1220, 524);
            this.vBilansStanjaMSE.TabIndex = 1;
            this.vBilansStanjaMSE.FocusedRowChanged += new DevExpress.XtraVerticalGrid.Events.FocusedRowChangedEventHandler(this.vBilansStanjaMSE_FocusedRowChanged);
            // 
            // xtraTabControlBilansiKont2014
            // 
            this.xtraTabControlBilansiKont2014.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControlBilansiKont2014.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControlBilansiKont2014.Name = "xtraTabControlBilansiKont2014";
            this.ribbonControl1.SetPopupContextMenu(this.xtraTabControlBilansiKont2014, this.popupMenu1);
            this.xtraTabControlBilansiKont2014.SelectedTabPage = this.xtraTabPageBilansStanjaAktivaKont2014;
            this.xtraTabControlBilansiKont2014.Size = new System.Drawing.Size(1225, 550);
            this.xtraTabControlBilansiKont2014.TabIndex = 0;
            this.xtraTabControlBilansiKont2014.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageBilansStanjaAktivaKont2014,
            this.xtraTabPageBilansStanjaPasivaKont2014,
            this.xtraTabPageBilansUspehaKont2014,
            this.xtraTabPageBilansStanjaKont2014});
            // 
            // xtraTabPageBilansStanjaAktivaKont2014
            // 
            this.xtraTabPageBilansStanjaAktivaKont2014.Controls.Add(this.vBilansStanjaAktivaKont2014);
            this.xtraTabPageBilansStanjaAktivaKont2014.Name = "xtraTabPageBilansStanjaAktivaKont2014";
            this.xtraTabPageBilansStanjaAktivaKont2014.Size = new System.Drawing.Size(1220, 524);
            this.xtraTabPageBilansStanjaAktivaKont2014.Text = "Bilans stanja - Aktiva";
            // 
            // vBilansStanjaAktivaKont2014
            // 
            this.vBilansStanjaAktivaKont2014.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vBilansStanjaAktivaKont2014.Location = new System.Drawing.Point(0, 0);
            this.vBilansStanjaAktivaKont2014.Name = "vBilansStanjaAktivaKont2014";
            this.ribbonControl1.SetPopupContextMenu(this.vBilansStanjaAktivaKont2014, this.popupMenu1);
            this.vBilansStanjaAktivaKont2014.Size = new System.Drawing.Size(1220, 524);
            this.vBilansStanjaAktivaKont2014.TabIndex = 0;
            this.vBilansStanjaAktivaKont2014.FocusedRowChanged += new DevExpress.XtraVerticalGrid.Events.FocusedRowChangedEventHandler(this.vBilansStanjaAktivaKont2014_FocusedRowChanged);
            // 
            // xtraTabPageBilansStanjaPasivaKont2014
            // 
            this.xtraTabPageBilansStanjaPasivaKont2014.Controls.Add(this.vBilansStanjaPasivaKont2014);
            this.xtraTabPageBilansStanjaPasivaKont2014.Name = "xtraTabPageBilansStanjaPasivaKont2014";
            this.xtraTabPageBilansStanjaPasivaKont2014.Size = new System.Drawing.Size(1220, 524);
            this.xtraTabPageBilansStanjaPasivaKont2014.Text = "Bilans stanja - Pasiva";
            // 
            // vBilansStanjaPasivaKont2014
            // 
            this.vBilansStanjaPasivaKont2014.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vBilansStanjaPasivaKont2014.Location = new System.Drawing.Point(0, 0);
            this.vBilansStanjaPasivaKont2014.Name = "vBilansStanjaPasivaKont2014";
            this.vBilansStanjaPasivaKont2014.Size = new System.Drawing.Size(1220, 524);
            this.vBilansStanjaPasivaKont2014.TabIndex = 0;
            this.vBilansStanjaPasivaKont2014.FocusedRowChanged += new DevExpress.XtraVerticalGrid.Events.FocusedRowChangedEventHandler(this.vBilansStanjaPasivaKont2014_FocusedRowChanged);
            // 
            // xtraTabPageBilansUspehaKont2014
            // 
            this.xtraTabPageBilansUspehaKont2014.Controls.Add(this.vBilansUspehaKont2014);
            this.xtraTabPageBilansUspehaKont2014.Name = "xtraTabPageBilansUspehaKont2014";
            this.xtraTabPageBilansUspehaKont2014.Size = new System.Drawing.Size(1220, 524);
            this.xtraTabPageBilansUspehaKont2014.Text = "Bilans Uspeha";
            // 
            // vBilansUspehaKont2014
            // 
            this.vBilansUspehaKont2014.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vBilansUspehaKont2014.Location = new System.Drawing.Point(0, 0);
            this.vBilansUspehaKont2014.Name = "vBilansUspehaKont2014";
            this.ribbonControl1.SetPopupContextMenu(this.vBilansUspehaKont2014, this.popupMenu1);
            this.vBilansUspehaKont2014.Size = new System.Drawing.Size(1220, 524);
            this.vBilansUspehaKont2014.TabIndex = 0;
            this.vBilansUspehaKont2014.FocusedRowChanged += new DevExpress.XtraVerticalGrid.Events.FocusedRowChangedEventHandler(this.vBilansUspehaKont2014_FocusedRowChanged);
            // 
            // xtraTabPageBilansStanjaKont2014
            // 
            this.xtraTabPageBilansStanjaKont2014.Controls.Add(this.vBilansStanjaKont2014);
            this.xtraTabPageBilansStanjaKont2014.Name = "xtraTabPageBilansStanjaKont2014";
            this.xtraTabPageBilansStanjaKont2014.Size = new System.Drawing.Size(1220, 524);
            this.xtraTabPageBilansStanjaKont2014.Text = "Bilans Stanja";
            // 
            // vBilansStanjaKont2014
            // 
            this.vBilansStanjaKont2014.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vBilansStanjaKont2014.Location = new System.Drawing.Point(0, 0);
            this.vBilansStanjaKont2014.Name = "vBilansStanjaKont2014";
            this.vBilansStanjaKont2014.Size = new System.Drawing.Size(1220, 524);
            this.vBilansStanjaKont2014.TabIndex = 0;
            this.vBilansStanjaKont2014.FocusedRowChanged += new DevExpress.XtraVerticalGrid.Events.FocusedRowChangedEventHandler(this.vBilansStanjaKont2014_FocusedRowChanged);
            // 
            // xtraTabControl7
            // 
            this.xtraTabControl7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl7.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl7.Name = "xtraTabControl7";
            this.ribbonControl1.SetPopupContextMenu(this.xtraTabControl7, this.popupMenu1);
            this.xtraTabControl7.SelectedTabPage = this.xtraTabPageBilansStanjaAktivaKont2018;
            this.xtraTabControl7.Size = new System.Drawing.Size(1225, 550);
            this.xtraTabControl7.TabIndex = 1;
            this.xtraTabControl7.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageBilansStanjaAktivaKont2018,
            this.xtraTabPageBilansStanjaPasivaKont2018,
            this.xtraTabPageBilansUspehaKont2018,
            this.xtraTabPageBilansStanjaKont2018});
            // 
            // xtraTabPageBilansStanjaAktivaKont2018
            // 
            this.xtraTabPageBilansStanjaAktivaKont2018.Controls.Add(this.vBilansStanjaAktivaKont2018);
            this.xtraTabPageBilansStanjaAktivaKont2018.Name = "xtraTabPageBilansStanjaAktivaKont2018";
            this.xtraTabPageBilansStanjaAktivaKont2018.Size = new System.Drawing.Size(1220, 524);
            this.xtraTabPageBilansStanjaAktivaKont2018.Text = "Bilans stanja - Aktiva";
            // 
            // vBilansStanjaAktivaKont2018
            // 
            this.vBilansStanjaAktivaKont2018.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vBilansStanjaAktivaKont2018.Location = new System.Drawing.Point(0, 0);
            this.vBilansStanjaAktivaKont2018.Name = "vBilansStanjaAktivaKont2018";
            this.ribbonControl1.SetPopupContextMenu(this.vBilansStanjaAktivaKont2018, this.popupMenu1);
            this.vBilansStanjaAktivaKont2018.Size = new System.Drawing.Size(1220, 524);
            this.vBilansStanjaAktivaKont2018.TabIndex = 0;
            this.vBilansStanjaAktivaKont2018.FocusedRowChanged += new DevExpress.XtraVerticalGrid.Events.FocusedRowChangedEventHandler(this.vBilansStanjaAktivaKont2018_FocusedRowChanged);
            // 
            // xtraTabPageBilansStanjaPasivaKont2018
            // 
            this.xtraTabPageBilansStanjaPasivaKont2018.Controls.Add(this.vBilansStanjaPasivaKont2018);
            this.xtraTabPageBilansStanjaPasivaKont2018.Name = "xtraTabPageBilansStanjaPasivaKont2018";
            this.xtraTabPageBilansStanjaPasivaKont2018.Size = new System.Drawing.Size(1220, 524);
            this.xtraTabPageBilansStanjaPasivaKont2018.Text = "Bilans stanja - Pasiva";
            // 
            // vBilansStanjaPasivaKont2018
            // 
            this.vBilansStanjaPasivaKont2018.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vBilansStanjaPasivaKont2018.Location = new System.Drawing.Point(0, 0);
            this.vBilansStanjaPasivaKont2018.Name = "vBilansStanjaPasivaKont2018";
            this.vBilansStanjaPasivaKont2018.Size = new System.Drawing.Size(1220, 524);
            this.vBilansStanjaPasivaKont2018.TabIndex = 0;
            this.vBilansStanjaPasivaKont2018.FocusedRowChanged += new DevExpress.XtraVerticalGrid.Events.FocusedRowChangedEventHandler(this.vBilansStanjaPasivaKont2018_FocusedRowChanged);
            // 
            // xtraTabPageBilansUspehaKont2018
            // 
            this.xtraTabPageBilansUspehaKont2018.Controls.Add(this.vBilansUspehaKont2018);
            this.xtraTabPageBilansUspehaKont2018.Name = "xtraTabPageBilansUspehaKont2018";
            this.xtraTabPageBilansUspehaKont2018.Size = new System.Drawing.Size(1220, 524);
            this.xtraTabPageBilansUspehaKont2018.Text = "Bilans Uspeha";
            // 
            // vBilansUspehaKont2018
            // 
            this.vBilansUspehaKont2018.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vBilansUspehaKont2018.Location = new System.Drawing.Point(0, 0);
            this.vBilansUspehaKont2018.Name = "vBilansUspehaKont2018";
            this.ribbonControl1.SetPopupContextMenu(this.vBilansUspehaKont2018, this.popupMenu1);
            this.vBilansUspehaKont2018.Size = new System.Drawing.Size(1220, 524);
            this.vBilansUspehaKont2018.TabIndex = 0;
            this.vBilansUspehaKont2018.FocusedRowChanged += new DevExpress.XtraVerticalGrid.Events.FocusedRowChangedEventHandler(this.vBilansUspehaKont2018_FocusedRowChanged);
            // 
            // xtraTabPageBilansStanjaKont2018
            // 
            this.xtraTabPageBilansStanjaKont2018.Controls.Add(this.vBilansStanjaKont2018);
            this.xtraTabPageBilansStanjaKont2018.Name = "xtraTabPageBilansStanjaKont2018";
            this.xtraTabPageBilansStanjaKont2018.Size = new System.Drawing.Size(1220, 524);
            this.xtraTabPageBilansStanjaKont2018.Text = "Bilans Stanja";
            // 
            // vBilansStanjaKont2018
            // 
            this.vBilansStanjaKont2018.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vBilansStanjaKont2018.Location = new System.Drawing.Point(0, 0);
            this.vBilansStanjaKont2018.Name = "vBilansStanjaKont2018";
            this.vBilansStanjaKont2018.Size = new System.Drawing.Size(1220, 524);
            this.vBilansStanjaKont2018.TabIndex = 0;
            this.vBilansStanjaKont2018.FocusedRowChanged += new DevExpress.XtraVerticalGrid.Events.FocusedRowChangedEventHandler(this.vBilansStanjaKont2018_FocusedRowChanged);
            // 
            // xtraTabControl8
            // 
            this.xtraTabControl8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl8.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl8.Name = "xtraTabControl8";
            this.ribbonControl1.SetPopupContextMenu(this.xtraTabControl8, this.popupMenu1);
            this.xtraTabControl8.SelectedTabPage = this.xtraTabPage24;
            this.xtraTabControl8.Size = new System.Drawing.Size(1225, 550);
            this.xtraTabControl8.TabIndex = 1;
            this.xtraTabControl8.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage24,
            this.xtraTabPage25,
            this.xtraTabPage26});
            // 
            // xtraTabPage24
            // 
            this.xtraTabPage24.Controls.Add(this.vBilansStanjaAktivaKont2021);
            this.xtraTabPage24.Name = "xtraTabPage24";
            this.xtraTabPage24.Size = new System.Drawing.Size(1220, 524);
            this.xtraTabPage24.Text = "Bilans stanja - Aktiva";
            // 
            // vBilansStanjaAktivaKont2021
            // 
            this.vBilansStanjaAktivaKont2021.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vBilansStanjaAktivaKont2021.Location = new System.Drawing.Point(0, 0);
            this.vBilansStanjaAktivaKont2021.Name = "vBilansStanjaAktivaKont2021";
            this.ribbonControl1.SetPopupContextMenu(this.vBilansStanjaAktivaKont2021, this.popupMenu1);
            this.vBilansStanjaAktivaKont2021.Size = new System.Drawing.Size(1220, 524);
            this.vBilansStanjaAktivaKont2021.TabIndex = 0;
            this.vBilansStanjaAktivaKont2021.FocusedRowChanged += new DevExpress.XtraVerticalGrid.Events.FocusedRowChangedEventHandler(this.vBilansStanjaAktivaKont2021_FocusedRowChanged);
            // 
            // xtraTabPage25
            // 
            this.xtraTabPage25.Controls.Add(this.vBilansStanjaPasivaKont2021);
            this.xtraTabPage25.Name = "xtraTabPage25";
            this.xtraTabPage25.Size = new System.Drawing.Size(1220, 524);
            this.xtraTabPage25.Text = "Bilans stanja - Pasiva";
            // 
            // vBilansStanjaPasivaKont2021
            // 
            this.vBilansStanjaPasivaKont2021.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vBilansStanjaPasivaKont2021.Location = new System.Drawing.Point(0, 0);
            this.vBilansStanjaPasivaKont2021.Name = "vBilansStanjaPasivaKont2021";
            this.vBilansStanjaPasivaKont2021.Size = new System.Drawing.Size(1220, 524);
            this.vBilansStanjaPasivaKont2021.TabIndex = 0;
            this.vBilansStanjaPasivaKont2021.FocusedRowChanged += new DevExpress.XtraVerticalGrid.Events.FocusedRowChangedEventHandler(this.vBilansStanjaPasivaKont2021_FocusedRowChanged);
            // 
            // xtraTabPage26
            // 
            this.xtraTabPage26.Controls.Add(this.vBilansUspehaKont2021);
            this.xtraTabPage26.Name = "xtraTabPage26";
            this.xtraTabPage26.Size = new System.Drawing.Size(1220, 524);
            this.xtraTabPage26.Text = "Bilans Uspeha";
            // 
            // vBilansUspehaKont2021
            // 
            this.vBilansUspehaKont2021.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vBilansUspehaKont2021.Location = new System.Drawing.Point(0, 0);
            this.vBilansUspehaKont2021.Name = "vBilansUspehaKont2021";
            this.ribbonControl1.SetPopupContextMenu(this.vBilansUspehaKont2021, this.popupMenu1);
            this.vBilansUspehaKont2021.Size = new System.Drawing.Size(1220, 524);
            this.vBilansUspehaKont2021.TabIndex = 0;
            this.vBilansUspehaKont2021.FocusedRowChanged += new DevExpress.XtraVerticalGrid.Events.FocusedRowChangedEventHandler(this.vBilansUspehaKont2021_FocusedRowChanged);
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.Horizontal = false;
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Controls.Add(this.vStrukturaImovineFondaProcenat);
            this.splitContainerControl1.Panel1.Controls.Add(this.labelControl1);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            this.splitContainerControl1.Panel2.Controls.Add(this.vStrukturaImovineFondaVrednost);
            this.splitContainerControl1.Panel2.Controls.Add(this.labelControl2);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(1225, 550);
            this.splitContainerControl1.SplitterPosition = 248;
            this.splitContainerControl1.TabIndex = 7;
            this.splitContainerControl1.Text = "splitContainerControl1";
            // 
            // labelControl1
            // 
            this.labelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControl1.Location = new System.Drawing.Point(0, 0);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(99, 13);
            this.labelControl1.TabIndex = 6;
            this.labelControl1.Text = "Procentualno učešće";
            // 
            // labelControl2
            // 
            this.labelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControl2.Location = new System.Drawing.Point(0, 0);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(75, 13);
            this.labelControl2.TabIndex = 7;
            this.labelControl2.Text = "Vrednost u RSD";
            // 
            // vGridMaticniPodaci
            // 
            this.vGridMaticniPodaci.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vGridMaticniPodaci.Location = new System.Drawing.Point(0, 0);
            this.vGridMaticniPodaci.Name = "vGridMaticniPodaci";
            this.vGridMaticniPodaci.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemButtonEdit1});
            this.vGridMaticniPodaci.Size = new System.Drawing.Size(1230, 436);
            this.vGridMaticniPodaci.TabIndex = 0;
            // 
            // repositoryItemButtonEdit1
            // 
            this.repositoryItemButtonEdit1.AutoHeight = false;
            this.repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Right)});
            this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
            this.repositoryItemButtonEdit1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.repositoryItemButtonEdit1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemButtonEdit1_ButtonClick);
            this.repositoryItemButtonEdit1.Click += new System.EventHandler(this.repositoryItemButtonEdit1_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripMenuItem2});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.contextMenuStrip1.Size = new System.Drawing.Size(181, 48);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItem1.Text = "toolStripMenuItem1";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItem2.Text = "toolStripMenuItem2";
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.HeaderAutoFill = DevExpress.Utils.DefaultBoolean.True;
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 146);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl1.Size = new System.Drawing.Size(1235, 602);
            this.xtraTabControl1.TabIndex = 4;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2,
            this.xtraTabPage3,
            this.xtraTabPage4,
            this.xtraTabPage5,
            this.xtraTabPage6,
            this.xtraTabPageIzjava,
            this.xtraTabPage7});
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.splitterControl1);
            this.xtraTabPage1.Controls.Add(this.vGridMaticniPodaci);
            this.xtraTabPage1.Controls.Add(this.groupControl1);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(1230, 576);
            this.xtraTabPage1.Text = "1. Deo - Matični podaci";
            // 
            // splitterControl1
            // 
            this.splitterControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitterControl1.Location = new System.Drawing.Point(0, 430);
            this.splitterControl1.Name = "splitterControl1";
            this.splitterControl1.Size = new System.Drawing.Size(1230, 6);
            this.splitterControl1.TabIndex = 2;
            this.splitterControl1.TabStop = false;
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.gridBanka);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupControl1.Location = new System.Drawing.Point(0, 436);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(1230, 140);
            this.groupControl1.TabIndex = 3;
            this.groupControl1.Text = "Podaci o banci";
            // 
            // gridBanka
            // 
            this.gridBanka.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridBanka.Location = new System.Drawing.Point(2, 21);
            this.gridBanka.MainView = this.gridView1;
            this.gridBanka.Name = "gridBanka";
            this.gridBanka.Size = new System.Drawing.Size(1226, 117);
            this.gridBanka.TabIndex = 1;
            this.gridBanka.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            this.gridBanka.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridBanka_KeyUp);
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.gridBanka;
            this.gridView1.Name = "gridView1";
            this.gridView1.NewItemRowText = "Za dodavanje podataka o banci kliknite ovde";
            this.gridView1.OptionsCustomization.AllowFilter = false;
            this.gridView1.OptionsCustomization.AllowGroup = false;
            this.gridView1.OptionsFilter.AllowMRUFilterList = false;
            this.gridView1.OptionsMenu.EnableColumnMenu = false;
            this.gridView1.OptionsMenu.EnableFooterMenu = false;
            this.gridView1.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridView1.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Top;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.xtraTabControl5);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(1230, 576);
            this.xtraTabPage2.Text = "2. Deo - Bilansi";
            // 
            // xtraTabControl5
            // 
            this.xtraTabControl5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl5.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl5.Name = "xtraTabControl5";
            this.xtraTabControl5.SelectedTabPage = this.xtraTabPage27;
            this.xtraTabControl5.Size = new System.Drawing.Size(1230, 576);
            this.xtraTabControl5.TabIndex = 1;
            this.xtraTabControl5.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage28,
            this.xtraTabPage27,
            this.xtraTabPageBilansiKont2014,
            this.xtraTabPageBilansiKont2018,
            this.xtraTabPageBilansiKont2021});
            // 
            // xtraTabPage27
            // 
            this.xtraTabPage27.Controls.Add(this.xtraTabControl6);
            this.xtraTabPage27.Name = "xtraTabPage27";
            this.xtraTabPage27.Size = new System.Drawing.Size(1225, 550);
            this.xtraTabPage27.Text = "Bilansi";
            // 
            // xtraTabControl6
            // 
            this.xtraTabControl6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl6.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl6.Name = "xtraTabControl6";
            this.xtraTabControl6.SelectedTabPage = this.xtraTabPage29;
            this.xtraTabControl6.Size = new System.Drawing.Size(1225, 550);
            this.xtraTabControl6.TabIndex = 1;
            this.xtraTabControl6.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage29,
            this.xtraTabPage30,
            this.xtraTabPage31,
            this.xtraTabPage32});
            // 
            // xtraTabPage29
            // 
            this.xtraTabPage29.Controls.Add(this.vBilansStanjaAktivaMSE);
            this.xtraTabPage29.Name = "xtraTabPage29";
            this.xtraTabPage29.Size = new System.Drawing.Size(1220, 524);
            this.xtraTabPage29.Text = "Bilans stanja  - Aktiva";
            // 
            // xtraTabPage30
            // 
            this.xtraTabPage30.Controls.Add(this.vBilansStanjaPasivaMSE);
            this.xtraTabPage30.Name = "xtraTabPage30";
            this.xtraTabPage30.Size = new System.Drawing.Size(1220, 524);
            this.xtraTabPage30.Text = "Bilans stanja - Pasiva";
            // 
            // xtraTabPage31
            // 
            this.xtraTabPage31.Controls.Add(this.vBilansUspehaMSE);
            this.xtraTabPage31.Name = "xtraTabPage31";
            this.xtraTabPage31.Size = new System.Drawing.Size(1220, 524);
            this.xtraTabPage31.Text = "Bilans uspeha";
            // 
            // xtraTabPage32
            // 
            this.xtraTabPage32.Controls.Add(this.vBilansStanjaMSE);
            this.xtraTabPage32.Name = "xtraTabPage32";
            this.xtraTabPage32.Size = new System.Drawing.Size(1220, 524);
            this.xtraTabPage32.Text = "Bilans stanja";
            // 
            // xtraTabPage28
            // 
            this.xtraTabPage28.Controls.Add(this.xtraTabControl2);
            this.xtraTabPage28.Controls.Add(this.vGridControl2);
            this.xtraTabPage28.Name = "xtraTabPage28";
            this.xtraTabPage28.PageVisible = false;
            this.xtraTabPage28.Size = new System.Drawing.Size(1225, 550);
            this.xtraTabPage28.Text = "Bilansi MRS";
            // 
            // xtraTabControl2
            // 
            this.xtraTabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl2.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl2.Name = "xtraTabControl2";
            this.xtraTabControl2.SelectedTabPage = this.xtraTabPage8;
            this.xtraTabControl2.Size = new System.Drawing.Size(1225, 550);
            this.xtraTabControl2.TabIndex = 0;
            this.xtraTabControl2.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage8,
            this.xtraTabPage9,
            this.xtraTabPage10,
            this.xtraTabPage13});
            // 
            // xtraTabPage8
            // 
            this.xtraTabPage8.Controls.Add(this.vBilansAktiva);
            this.xtraTabPage8.Name = "xtraTabPage8";
            this.xtraTabPage8.Size = new System.Drawing.Size(1220, 524);
            this.xtraTabPage8.Text = "Bilans stanja  - Aktiva (MRS)";
            // 
            // xtraTabPage9
            // 
            this.xtraTabPage9.Controls.Add(this.vBilansPasiva);
            this.xtraTabPage9.Name = "xtraTabPage9";
            this.xtraTabPage9.Size = new System.Drawing.Size(1220, 524);
            this.xtraTabPage9.Text = "Bilans stanja - Pasiva (MRS)";
            // 
            // xtraTabPage10
            // 
            this.xtraTabPage10.Controls.Add(this.vBilansUspeha);
            this.xtraTabPage10.Name = "xtraTabPage10";
            this.xtraTabPage10.Size = new System.Drawing.Size(1220, 524);
            this.xtraTabPage10.Text = "Bilans uspeha (MRS)";
            // 
            // xtraTabPage13
            // 
            this.xtraTabPage13.Controls.Add(this.vBilansStanja);
            this.xtraTabPage13.Name = "xtraTabPage13";
            this.xtraTabPage13.Size = new System.Drawing.Size(1220, 524);
            this.xtraTabPage13.Text = "Bilans stanja (MRS)";
            // 
            // xtraTabPageBilansiKont2014
            // 
            this.xtraTabPageBilansiKont2014.Controls.Add(this.xtraTabControlBilansiKont2014);
            this.xtraTabPageBilansiKont2014.Name = "xtraTabPageBilansiKont2014";
            this.xtraTabPageBilansiKont2014.Size = new System.Drawing.Size(1225, 550);
            this.xtraTabPageBilansiKont2014.Text = "Bilansi - kontni okvir 2014";
            // 
            // xtraTabPageBilansiKont2018
            // 
            this.xtraTabPageBilansiKont2018.Controls.Add(this.xtraTabControl7);
            this.xtraTabPageBilansiKont2018.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.xtraTabPageBilansiKont2018.Name = "xtraTabPageBilansiKont2018";
            this.xtraTabPageBilansiKont2018.Size = new System.Drawing.Size(1225, 550);
            this.xtraTabPageBilansiKont2018.Text = "Bilansi - kontni okvir 2018";
            // 
            // xtraTabPageBilansiKont2021
            // 
            this.xtraTabPageBilansiKont2021.Controls.Add(this.xtraTabControl8);
            this.xtraTabPageBilansiKont2021.Name = "xtraTabPageBilansiKont2021";
            this.xtraTabPageBilansiKont2021.Size = new System.Drawing.Size(1225, 550);
            this.xtraTabPageBilansiKont2021.Text = "Bilansi - kontni okvir 2021";
            // 
            // xtraTabPage3
            // 
            this.xtraTabPage3.Controls.Add(this.xtraTabControl3);
            this.xtraTabPage3.Name = "xtraTabPage3";
            this.xtraTabPage3.Size = new System.Drawing.Size(1230, 576);
            this.xtraTabPage3.Text = "3. Deo -  Imovina";
            // 
            // xtraTabControl3
            // 
            this.xtraTabControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl3.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl3.Name = "xtraTabControl3";
            this.xtraTabControl3.SelectedTabPage = this.vFabrike;
            this.xtraTabControl3.Size = new System.Drawing.Size(1230, 576);
            this.xtraTabControl3.TabIndex = 0;
            this.xtraTabControl3.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.vFabrike,
            this.vOstaliObjekti,
            this.vPredstavnistva,
            this.vZemljista,
            this.vRealniTeret,
            this.xtraTabPage14,
            this.xtraTabPage15,
            this.xtraTabPage11,
            this.xtraTabPage22,
            this.xtraTabPage12,
            this.xtraTabPage20,
            this.xtraTabPage21});
            this.xtraTabControl3.Tag = "fond";
            // 
            // vFabrike
            // 
            this.vFabrike.Controls.Add(this.vFabrika);
            this.vFabrike.Name = "vFabrike";
            this.vFabrike.Size = new System.Drawing.Size(1225, 550);
            this.vFabrike.Text = "Fabrike";
            // 
            // vOstaliObjekti
            // 
            this.vOstaliObjekti.Controls.Add(this.vOstaliObj);
            this.vOstaliObjekti.Name = "vOstaliObjekti";
            this.vOstaliObjekti.Size = new System.Drawing.Size(1225, 550);
            this.vOstaliObjekti.Text = "Ostali objekti";
            // 
            // vPredstavnistva
            // 
            this.vPredstavnistva.Controls.Add(this.vPredstavnistvo);
            this.vPredstavnistva.Name = "vPredstavnistva";
            this.vPredstavnistva.Size = new System.Drawing.Size(1225, 550);
            this.vPredstavnistva.Text = "Predstavnistva";
            // 
            // vZemljista
            // 
            this.vZemljista.Controls.Add(this.vZemljiste);
            this.vZemljista.Name = "vZemljista";
            this.vZemljista.Size = new System.Drawing.Size(1225, 550);
            this.vZemljista.Text = "Zemljista";
            // 
            // vRealniTeret
            // 
            this.vRealniTeret.Controls.Add(this.vTeret);
            this.vRealniTeret.Name = "vRealniTeret";
            this.vRealniTeret.Size = new System.Drawing.Size(1225, 550);
            this.vRealniTeret.Text = "Realni teret na imovinu";
            // 
            // xtraTabPage14
            // 
            this.xtraTabPage14.Controls.Add(this.tbFondDescription);
            this.xtraTabPage14.Name = "xtraTabPage14";
            this.xtraTabPage14.Size = new System.Drawing.Size(1225, 550);
            this.xtraTabPage14.Tag = "fond";
            this.xtraTabPage14.Text = "Kratak opis fonda";
            // 
            // tbFondDescription
            // 
            this.tbFondDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbFondDescription.Location = new System.Drawing.Point(0, 0);
            this.tbFondDescription.Name = "tbFondDescription";
            this.tbFondDescription.Size = new System.Drawing.Size(1225, 550);
            this.tbFondDescription.TabIndex = 0;
            // 
            // xtraTabPage15
            // 
            this.xtraTabPage15.Controls.Add(this.splitContainerControl1);
            this.xtraTabPage15.Name = "xtraTabPage15";
            this.xtraTabPage15.Size = new System.Drawing.Size(1225, 550);
            this.xtraTabPage15.Tag = "fond";
            this.xtraTabPage15.Text = "Struktura imovine fonda";
            // 
            // xtraTabPage11
            // 
            this.xtraTabPage11.Controls.Add(this.gridZifHov);
            this.xtraTabPage11.Name = "xtraTabPage11";
            this.xtraTabPage11.Size = new System.Drawing.Size(1225, 550);
            this.xtraTabPage11.Tag = "fond";
            this.xtraTabPage11.Text = "Učešće hov, drugih fin.instrumenata i udela <1%";
            // 
            // gridZifHov
            // 
            this.gridZifHov.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridZifHov.Location = new System.Drawing.Point(0, 0);
            this.gridZifHov.MainView = this.vZifUscece;
            this.gridZifHov.Name = "gridZifHov";
            this.gridZifHov.Size = new System.Drawing.Size(1225, 550);
            this.gridZifHov.TabIndex = 3;
            this.gridZifHov.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.vZifUscece});
            // 
            // vZifUscece
            // 
            this.vZifUscece.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcnaziv_i_sediste_izdavaoca,
            this.gcbroj_akcija,
            this.gcprocenat,
            this.gctrziste,
            this.gctotal});
            this.vZifUscece.GridControl = this.gridZifHov;
            this.vZifUscece.Name = "vZifUscece";
            this.vZifUscece.NewItemRowText = "Nove podatke unesite ovde";
            this.vZifUscece.OptionsCustomization.AllowFilter = false;
            this.vZifUscece.OptionsCustomization.AllowGroup = false;
            this.vZifUscece.OptionsFilter.AllowMRUFilterList = false;
            this.vZifUscece.OptionsMenu.EnableColumnMenu = false;
            this.vZifUscece.OptionsMenu.EnableFooterMenu = false;
            this.vZifUscece.OptionsMenu.EnableGroupPanelMenu = false;
            this.vZifUscece.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Top;
            this.vZifUscece.OptionsView.ShowFooter = true;
            this.vZifUscece.OptionsView.ShowGroupPanel = false;
            this.vZifUscece.CustomDrawFooterCell += new DevExpress.XtraGrid.Views.Grid.FooterCellCustomDrawEventHandler(this.vZifUscece_CustomDrawFooterCell);
            this.vZifUscece.CustomSummaryCalculate += new DevExpress.Data.CustomSummaryEventHandler(this.vZifUscece_CustomSummaryCalculate);
            // 
            // gcnaziv_i_sediste_izdavaoca
            // 
            this.gcnaziv_i_sediste_izdavaoca.Caption = "Naziv i sedište izdavaoca";
            this.gcnaziv_i_sediste_izdavaoca.FieldName = "naziv_i_sediste_izdavaoca";
            this.gcnaziv_i_sediste_izdavaoca.Name = "gcnaziv_i_sediste_izdavaoca";
            this.gcnaziv_i_sediste_izdavaoca.Visible = true;
            this.gcnaziv_i_sediste_izdavaoca.VisibleIndex = 0;
            // 
            // gcbroj_akcija
            // 
            this.gcbroj_akcija.Caption = "Broj akcija";
            this.gcbroj_akcija.FieldName = "broj_akcija";
            this.gcbroj_akcija.Name = "gcbroj_akcija";
            this.gcbroj_akcija.Visible = true;
            this.gcbroj_akcija.VisibleIndex = 1;
            // 
            // gcprocenat
            // 
            this.gcprocenat.Caption = "Učešće u portfelju fonda";
            this.gcprocenat.FieldName = "procenat";
            this.gcprocenat.Name = "gcprocenat";
            this.gcprocenat.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Custom, "procenat", "", "1")});
            this.gcprocenat.Visible = true;
            this.gcprocenat.VisibleIndex = 2;
            // 
            // gctrziste
            // 
            this.gctrziste.Caption = "Tržiste";
            this.gctrziste.FieldName = "trziste";
            this.gctrziste.Name = "gctrziste";
            this.gctrziste.Visible = true;
            this.gctrziste.VisibleIndex = 3;
            // 
            // gctotal
            // 
            this.gctotal.Caption = "Total";
            this.gctotal.FieldName = "total";
            this.gctotal.Name = "gctotal";
            // 
            // xtraTabPage22
            // 
            this.xtraTabPage22.Controls.Add(this.gridProcUcesceDrugeImovine);
            this.xtraTabPage22.Name = "xtraTabPage22";
            this.xtraTabPage22.Size = new System.Drawing.Size(1225, 550);
            this.xtraTabPage22.Text = "Učešće nekretnina";
            // 
            // gridProcUcesceDrugeImovine
            // 
            this.gridProcUcesceDrugeImovine.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridProcUcesceDrugeImovine.Location = new System.Drawing.Point(0, 0);
            this.gridProcUcesceDrugeImovine.MainView = this.gridView3;
            this.gridProcUcesceDrugeImovine.Name = "gridProcUcesceDrugeImovine";
            this.gridProcUcesceDrugeImovine.Size = new System.Drawing.Size(1225, 550);
            this.gridProcUcesceDrugeImovine.TabIndex = 5;
            this.gridProcUcesceDrugeImovine.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView3});
            // 
            // gridView3
            // 
            this.gridView3.GridControl = this.gridProcUcesceDrugeImovine;
            this.gridView3.Name = "gridView3";
            this.gridView3.NewItemRowText = "Nove podatke unesite ovde";
            this.gridView3.OptionsCustomization.AllowFilter = false;
            this.gridView3.OptionsCustomization.AllowGroup = false;
            this.gridView3.OptionsFilter.AllowMRUFilterList = false;
            this.gridView3.OptionsMenu.EnableColumnMenu = false;
            this.gridView3.OptionsMenu.EnableFooterMenu = false;
            this.gridView3.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridView3.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Top;
            this.gridView3.OptionsView.ShowGroupPanel = false;
            // 
            // xtraTabPage12
            // 
            this.xtraTabPage12.Controls.Add(this.vNetoPrinosInvestFonda);
            this.xtraTabPage12.Name = "xtraTabPage12";
            this.xtraTabPage12.Size = new System.Drawing.Size(1225, 550);
            this.xtraTabPage12.Tag = "fond";
            this.xtraTabPage12.Text = "Neto prinos investicionog fonda";
            // 
            // xtraTabPage20
            // 
            this.xtraTabPage20.Controls.Add(this.gridUporedniPregled);
            this.xtraTabPage20.Name = "xtraTabPage20";
            this.xtraTabPage20.Size = new System.Drawing.Size(1225, 550);
            this.xtraTabPage20.Tag = "fond";
            this.xtraTabPage20.Text = "Uporedni pregled";
            // 
            // gridUporedniPregled
            // 
            this.gridUporedniPregled.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridUporedniPregled.Location = new System.Drawing.Point(0, 0);
            this.gridUporedniPregled.MainView = this.gridView2;
            this.gridUporedniPregled.Name = "gridUporedniPregled";
            this.gridUporedniPregled.Size = new System.Drawing.Size(1225, 550);
            this.gridUporedniPregled.TabIndex = 4;
            this.gridUporedniPregled.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView2});
            // 
            // gridView2
            // 
            this.gridView2.GridControl = this.gridUporedniPregled;
            this.gridView2.Name = "gridView2";
            this.gridView2.NewItemRowText = "Nove podatke unesite ovde";
            this.gridView2.OptionsCustomization.AllowFilter = false;
            this.gridView2.OptionsCustomization.AllowGroup = false;
            this.gridView2.OptionsFilter.AllowMRUFilterList = false;
            this.gridView2.OptionsMenu.EnableColumnMenu = false;
            this.gridView2.OptionsMenu.EnableFooterMenu = false;
            this.gridView2.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridView2.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Top;
            this.gridView2.OptionsView.ShowGroupPanel = false;
            // 
            // xtraTabPage21
            // 
            this.xtraTabPage21.Controls.Add(this.tbPokazateljUkupnihTroškova);
            this.xtraTabPage21.Name = "xtraTabPage21";
            this.xtraTabPage21.Size = new System.Drawing.Size(1225, 550);
            this.xtraTabPage21.Tag = "fond";
            this.xtraTabPage21.Text = "Pokazatelj ukupnih troškova";
            // 
            // xtraTabPage4
            // 
            this.xtraTabPage4.Controls.Add(this.xtraTabControl4);
            this.xtraTabPage4.Name = "xtraTabPage4";
            this.xtraTabPage4.Size = new System.Drawing.Size(1230, 576);
            this.xtraTabPage4.Text = "4. Deo - Hartije od vrednosti";
            // 
            // xtraTabControl4
            // 
            this.xtraTabControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl4.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl4.Name = "xtraTabControl4";
            this.xtraTabControl4.SelectedTabPage = this.xtraTabPage16;
            this.xtraTabControl4.Size = new System.Drawing.Size(1230, 576);
            this.xtraTabControl4.TabIndex = 0;
            this.xtraTabControl4.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage16,
            this.xtraTabPage17,
            this.xtraTabPage18,
            this.xtraTabPage19});
            // 
            // xtraTabPage16
            // 
            this.xtraTabPage16.Controls.Add(this.vAkcije);
            this.xtraTabPage16.Name = "xtraTabPage16";
            this.xtraTabPage16.Size = new System.Drawing.Size(1225, 550);
            this.xtraTabPage16.Text = "Akcije";
            // 
            // xtraTabPage17
            // 
            this.xtraTabPage17.Controls.Add(this.vObveznice);
            this.xtraTabPage17.Name = "xtraTabPage17";
            this.xtraTabPage17.Size = new System.Drawing.Size(1225, 550);
            this.xtraTabPage17.Text = "Obveznice";
            // 
            // xtraTabPage18
            // 
            this.xtraTabPage18.Controls.Add(this.vVaranti);
            this.xtraTabPage18.Name = "xtraTabPage18";
            this.xtraTabPage18.Size = new System.Drawing.Size(1225, 550);
            this.xtraTabPage18.Text = "Varanti";
            // 
            // xtraTabPage19
            // 
            this.xtraTabPage19.Controls.Add(this.vDerivati);
            this.xtraTabPage19.Name = "xtraTabPage19";
            this.xtraTabPage19.Size = new System.Drawing.Size(1225, 550);
            this.xtraTabPage19.Text = "Finasijski  derivati";
            // 
            // xtraTabPage5
            // 
            this.xtraTabPage5.Controls.Add(this.vNapomenaIzdavaoca);
            this.xtraTabPage5.Name = "xtraTabPage5";
            this.xtraTabPage5.Size = new System.Drawing.Size(1230, 576);
            this.xtraTabPage5.Text = "5. Deo - Napomena izdavaoca";
            // 
            // xtraTabPage6
            // 
            this.xtraTabPage6.Controls.Add(this.memoEdit1);
            this.xtraTabPage6.Name = "xtraTabPage6";
            this.xtraTabPage6.PageVisible = false;
            this.xtraTabPage6.Size = new System.Drawing.Size(1230, 576);
            this.xtraTabPage6.Text = "6. Deo - Napomena berze";
            // 
            // xtraTabPageIzjava
            // 
            this.xtraTabPageIzjava.Controls.Add(this.vStatement);
            this.xtraTabPageIzjava.Name = "xtraTabPageIzjava";
            this.xtraTabPageIzjava.Size = new System.Drawing.Size(1230, 576);
            this.xtraTabPageIzjava.Text = "Izjava";
            // 
            // vStatement
            // 
            this.vStatement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vStatement.Location = new System.Drawing.Point(0, 0);
            this.vStatement.Name = "vStatement";
            this.vStatement.Size = new System.Drawing.Size(1230, 576);
            this.vStatement.TabIndex = 0;
            // 
            // xtraTabPage7
            // 
            this.xtraTabPage7.Controls.Add(this.vGridControlZaglavlje);
            this.xtraTabPage7.Name = "xtraTabPage7";
            this.xtraTabPage7.Size = new System.Drawing.Size(1230, 576);
            this.xtraTabPage7.Text = "Zaglavlje za export";
            // 
            // vGridControlZaglavlje
            // 
            this.vGridControlZaglavlje.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vGridControlZaglavlje.Location = new System.Drawing.Point(0, 0);
            this.vGridControlZaglavlje.Name = "vGridControlZaglavlje";
            this.vGridControlZaglavlje.Size = new System.Drawing.Size(1230, 576);
            this.vGridControlZaglavlje.TabIndex = 0;
            // 
            // defaultLookAndFeel1
            // 
            this.defaultLookAndFeel1.LookAndFeel.SkinName = "Black";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "XML informator  | *.XML;*.xml";
            this.openFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(this.openFileDialog1_FileOk);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "XML ZALVITRO Informator | *.xml";
            this.saveFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(this.saveFileDialog1_FileOk);
            // 
            // popupMenu2
            // 
            this.popupMenu2.Name = "popupMenu2";
            this.popupMenu2.Ribbon = this.ribbonControl1;
            // 
            // dialogSaveAs
            // 
            this.dialogSaveAs.Filter = "XML informator | *.XML;*.xml";
            this.dialogSaveAs.FileOk += new System.ComponentModel.CancelEventHandler(this.dialogSaveAs_FileOk);
            // 
            // DeleteRow
            // 
            this.DeleteRow.Name = "DeleteRow";
            this.DeleteRow.Properties.Caption = "Delete";
            this.DeleteRow.Properties.RowEdit = this.repositoryItemButtonEdit1;
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            // 
            // popupMenu3
            // 
            this.popupMenu3.Name = "popupMenu3";
            this.popupMenu3.Ribbon = this.ribbonControl1;
            // 
            // frmProspect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1235, 771);
            this.Controls.Add(this.xtraTabControl1);
            this.Controls.Add(this.ribbonControl1);
            this.Controls.Add(this.ribbonStatusBar1);
            this.Name = "frmProspect";
            this.Ribbon = this.ribbonControl1;
            this.StatusBar = this.ribbonStatusBar1;
            this.Text = "ZALVITRO Kreiranje pospekta";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmProspect_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.vBilansAktiva)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vBilansPasiva)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vBilansUspeha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vFabrika)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vOstaliObj)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vPredstavnistvo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vZemljiste)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vTeret)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vAkcije)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vObveznice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vVaranti)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vDerivati)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vNapomenaIzdavaoca)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vBilansStanja)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vNetoPrinosInvestFonda)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPokazateljUkupnihTroškova.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vStrukturaImovineFondaVrednost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vStrukturaImovineFondaProcenat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vGridControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vBilansStanjaAktivaMSE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vBilansStanjaPasivaMSE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vBilansUspehaMSE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vBilansStanjaMSE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlBilansiKont2014)).EndInit();
            this.xtraTabControlBilansiKont2014.ResumeLayout(false);
            this.xtraTabPageBilansStanjaAktivaKont2014.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.vBilansStanjaAktivaKont2014)).EndInit();
            this.xtraTabPageBilansStanjaPasivaKont2014.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.vBilansStanjaPasivaKont2014)).EndInit();
            this.xtraTabPageBilansUspehaKont2014.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.vBilansUspehaKont2014)).EndInit();
            this.xtraTabPageBilansStanjaKont2014.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.vBilansStanjaKont2014)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl7)).EndInit();
            this.xtraTabControl7.ResumeLayout(false);
            this.xtraTabPageBilansStanjaAktivaKont2018.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.vBilansStanjaAktivaKont2018)).EndInit();
            this.xtraTabPageBilansStanjaPasivaKont2018.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.vBilansStanjaPasivaKont2018)).EndInit();
            this.xtraTabPageBilansUspehaKont2018.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.vBilansUspehaKont2018)).EndInit();
            this.xtraTabPageBilansStanjaKont2018.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.vBilansStanjaKont2018)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl8)).EndInit();
            this.xtraTabControl8.ResumeLayout(false);
            this.xtraTabPage24.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.vBilansStanjaAktivaKont2021)).EndInit();
            this.xtraTabPage25.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.vBilansStanjaPasivaKont2021)).EndInit();
            this.xtraTabPage26.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.vBilansUspehaKont2021)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.vGridMaticniPodaci)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridBanka)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.xtraTabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl5)).EndInit();
            this.xtraTabControl5.ResumeLayout(false);
            this.xtraTabPage27.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl6)).EndInit();
            this.xtraTabControl6.ResumeLayout(false);
            this.xtraTabPage29.ResumeLayout(false);
            this.xtraTabPage30.ResumeLayout(false);
            this.xtraTabPage31.ResumeLayout(false);
            this.xtraTabPage32.ResumeLayout(false);
            this.xtraTabPage28.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl2)).EndInit();
            this.xtraTabControl2.ResumeLayout(false);
            this.xtraTabPage8.ResumeLayout(false);
            this.xtraTabPage9.ResumeLayout(false);
            this.xtraTabPage10.ResumeLayout(false);
            this.xtraTabPage13.ResumeLayout(false);
            this.xtraTabPageBilansiKont2014.ResumeLayout(false);
            this.xtraTabPageBilansiKont2018.ResumeLayout(false);
            this.xtraTabPageBilansiKont2021.ResumeLayout(false);
            this.xtraTabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl3)).EndInit();
            this.xtraTabControl3.ResumeLayout(false);
            this.vFabrike.ResumeLayout(false);
            this.vOstaliObjekti.ResumeLayout(false);
            this.vPredstavnistva.ResumeLayout(false);
            this.vZemljista.ResumeLayout(false);
            this.vRealniTeret.ResumeLayout(false);
            this.xtraTabPage14.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tbFondDescription.Properties)).EndInit();
            this.xtraTabPage15.ResumeLayout(false);
            this.xtraTabPage11.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridZifHov)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vZifUscece)).EndInit();
            this.xtraTabPage22.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridProcUcesceDrugeImovine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).EndInit();
            this.xtraTabPage12.ResumeLayout(false);
            this.xtraTabPage20.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridUporedniPregled)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            this.xtraTabPage21.ResumeLayout(false);
            this.xtraTabPage4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl4)).EndInit();
            this.xtraTabControl4.ResumeLayout(false);
            this.xtraTabPage16.ResumeLayout(false);
            this.xtraTabPage17.ResumeLayout(false);
            this.xtraTabPage18.ResumeLayout(false);
            this.xtraTabPage19.ResumeLayout(false);
            this.xtraTabPage5.ResumeLayout(false);
            this.xtraTabPage6.ResumeLayout(false);
            this.xtraTabPageIzjava.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.vStatement)).EndInit();
            this.xtraTabPage7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.vGridControlZaglavlje)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu3)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
