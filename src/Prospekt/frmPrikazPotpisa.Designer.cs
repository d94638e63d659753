namespace Prospekt
{
    partial class frmPrikazPotpisa
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( frmPrikazPotpisa ) );
            this.lbxCertificates = new DevExpress.XtraEditors.ListBoxControl();
            this.txeStatus = new DevExpress.XtraEditors.MemoEdit();
            this.barManager = new DevExpress.XtraBars.BarManager( this.components );
            this.barMain = new DevExpress.XtraBars.Bar();
            this.bbtnSave = new DevExpress.XtraBars.BarButtonItem();
            this.bbtnDelete = new DevExpress.XtraBars.BarButtonItem();
            this.bbtnSign = new DevExpress.XtraBars.BarButtonItem();
            this.bbtnVerify = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.ilbSignatures = new DevExpress.XtraEditors.ImageListBoxControl();
            this.imageListValidOrNot = new System.Windows.Forms.ImageList( this.components );
            this.ppWaitPanel = new DevExpress.XtraWaitForm.ProgressPanel();
            ( (System.ComponentModel.ISupportInitialize)( this.lbxCertificates ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.txeStatus.Properties ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.barManager ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.ilbSignatures ) ).BeginInit();
            this.SuspendLayout();
            // 
            // lbxCertificates
            // 
            this.lbxCertificates.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbxCertificates.HorizontalScrollbar = true;
            this.lbxCertificates.Location = new System.Drawing.Point( 700, 24 );
            this.lbxCertificates.Name = "lbxCertificates";
            this.lbxCertificates.Size = new System.Drawing.Size( 434, 587 );
            this.lbxCertificates.TabIndex = 3;
            this.lbxCertificates.DoubleClick += new System.EventHandler( this.lbxCertificates_DoubleClick );
            // 
            // txeStatus
            // 
            this.txeStatus.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txeStatus.EditValue = "";
            this.txeStatus.Location = new System.Drawing.Point( 0, 611 );
            this.txeStatus.Name = "txeStatus";
            this.txeStatus.Properties.ReadOnly = true;
            this.txeStatus.Size = new System.Drawing.Size( 1134, 98 );
            this.txeStatus.TabIndex = 6;
            // 
            // barManager
            // 
            this.barManager.Bars.AddRange( new DevExpress.XtraBars.Bar[] {
            this.barMain} );
            this.barManager.DockControls.Add( this.barDockControlTop );
            this.barManager.DockControls.Add( this.barDockControlBottom );
            this.barManager.DockControls.Add( this.barDockControlLeft );
            this.barManager.DockControls.Add( this.barDockControlRight );
            this.barManager.Form = this;
            this.barManager.Items.AddRange( new DevExpress.XtraBars.BarItem[] {
            this.bbtnSave,
            this.bbtnDelete,
            this.bbtnSign,
            this.bbtnVerify} );
            this.barManager.MainMenu = this.barMain;
            this.barManager.MaxItemId = 4;
            // 
            // barMain
            // 
            this.barMain.BarName = "Main menu";
            this.barMain.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
            this.barMain.DockCol = 0;
            this.barMain.DockRow = 0;
            this.barMain.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barMain.LinksPersistInfo.AddRange( new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbtnSave),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbtnDelete),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbtnSign),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbtnVerify)} );
            this.barMain.OptionsBar.AllowQuickCustomization = false;
            this.barMain.OptionsBar.DisableClose = true;
            this.barMain.OptionsBar.DisableCustomization = true;
            this.barMain.OptionsBar.MultiLine = true;
            this.barMain.OptionsBar.UseWholeRow = true;
            this.barMain.Text = "Main menu";
            // 
            // bbtnSave
            // 
            this.bbtnSave.Caption = "Snimi sve potpise";
            this.bbtnSave.Id = 0;
            this.bbtnSave.Name = "bbtnSave";
            this.bbtnSave.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.bbtnSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler( this.bbtnSave_ItemClick );
            // 
            // bbtnDelete
            // 
            this.bbtnDelete.Caption = "Obriši potpis";
            this.bbtnDelete.Id = 1;
            this.bbtnDelete.Name = "bbtnDelete";
            this.bbtnDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler( this.bbtnDelete_ItemClick );
            // 
            // bbtnSign
            // 
            this.bbtnSign.Caption = "Potpiši";
            this.bbtnSign.Id = 2;
            this.bbtnSign.Name = "bbtnSign";
            this.bbtnSign.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler( this.bbtnSign_ItemClick );
            // 
            // bbtnVerify
            // 
            this.bbtnVerify.Caption = "Validiraj";
            this.bbtnVerify.Id = 3;
            this.bbtnVerify.Name = "bbtnVerify";
            this.bbtnVerify.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler( this.bbtnVerify_ItemClick );
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point( 0, 0 );
            this.barDockControlTop.Size = new System.Drawing.Size( 1134, 24 );
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point( 0, 709 );
            this.barDockControlBottom.Size = new System.Drawing.Size( 1134, 0 );
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point( 0, 24 );
            this.barDockControlLeft.Size = new System.Drawing.Size( 0, 685 );
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point( 1134, 24 );
            this.barDockControlRight.Size = new System.Drawing.Size( 0, 685 );
            // 
            // ilbSignatures
            // 
            this.ilbSignatures.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ilbSignatures.HorizontalScrollbar = true;
            this.ilbSignatures.ImageIndexMember = "(None)";
            this.ilbSignatures.ImageList = this.imageListValidOrNot;
            this.ilbSignatures.ItemHeight = 50;
            this.ilbSignatures.Location = new System.Drawing.Point( 0, 24 );
            this.ilbSignatures.Name = "ilbSignatures";
            this.ilbSignatures.Size = new System.Drawing.Size( 700, 587 );
            this.ilbSignatures.TabIndex = 12;
            this.ilbSignatures.SelectedIndexChanged += new System.EventHandler( this.ilbSignatures_SelectedIndexChanged );
            // 
            // imageListValidOrNot
            // 
            this.imageListValidOrNot.ImageStream = ( (System.Windows.Forms.ImageListStreamer)( resources.GetObject( "imageListValidOrNot.ImageStream" ) ) );
            this.imageListValidOrNot.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListValidOrNot.Images.SetKeyName( 0, "Apply.png" );
            this.imageListValidOrNot.Images.SetKeyName( 1, "wrong-01-512.png" );
            this.imageListValidOrNot.Images.SetKeyName( 2, "question-mark-icon-Question-Mark-Icon.jpg" );
            // 
            // ppWaitPanel
            // 
            this.ppWaitPanel.Appearance.BackColor = System.Drawing.Color.White;
            this.ppWaitPanel.Appearance.Options.UseBackColor = true;
            this.ppWaitPanel.AppearanceCaption.Font = new System.Drawing.Font( "Microsoft Sans Serif", 12F );
            this.ppWaitPanel.AppearanceCaption.Options.UseFont = true;
            this.ppWaitPanel.AppearanceDescription.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F );
            this.ppWaitPanel.AppearanceDescription.Options.UseFont = true;
            this.ppWaitPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.ppWaitPanel.Caption = "Molimo vas da sačekate";
            this.ppWaitPanel.Description = "Validacija potpisa...";
            this.ppWaitPanel.Location = new System.Drawing.Point( 437, 243 );
            this.ppWaitPanel.Name = "ppWaitPanel";
            this.ppWaitPanel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ppWaitPanel.Size = new System.Drawing.Size( 321, 82 );
            this.ppWaitPanel.TabIndex = 17;
            this.ppWaitPanel.UseWaitCursor = true;
            this.ppWaitPanel.Visible = false;
            // 
            // frmPrikazPotpisa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 1134, 709 );
            this.Controls.Add( this.ppWaitPanel );
            this.Controls.Add( this.ilbSignatures );
            this.Controls.Add( this.lbxCertificates );
            this.Controls.Add( this.txeStatus );
            this.Controls.Add( this.barDockControlLeft );
            this.Controls.Add( this.barDockControlRight );
            this.Controls.Add( this.barDockControlBottom );
            this.Controls.Add( this.barDockControlTop );
            this.Name = "frmPrikazPotpisa";
            this.Text = "Elektronski potpisi";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler( this.frmPrikazPotpisa_FormClosing );
            this.Load += new System.EventHandler( this.frmPotpis_Load );
            this.Resize += new System.EventHandler( this.frmPrikazPotpisa_Resize );
            ( (System.ComponentModel.ISupportInitialize)( this.lbxCertificates ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.txeStatus.Properties ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.barManager ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.ilbSignatures ) ).EndInit();
            this.ResumeLayout( false );
        }

        private DevExpress.XtraEditors.ListBoxControl lbxCertificates;
        private DevExpress.XtraEditors.MemoEdit txeStatus;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.Bar barMain;
        private DevExpress.XtraBars.BarButtonItem bbtnSave;
        private DevExpress.XtraBars.BarButtonItem bbtnDelete;
        private DevExpress.XtraBars.BarButtonItem bbtnSign;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem bbtnVerify;
        private DevExpress.XtraEditors.ImageListBoxControl ilbSignatures;
        private System.Windows.Forms.ImageList imageListValidOrNot;
        private DevExpress.XtraWaitForm.ProgressPanel ppWaitPanel;
    }
}
