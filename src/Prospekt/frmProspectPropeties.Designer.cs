namespace Prospekt
{
    partial class frmProspectPropeties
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
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lblNazivIzdavaoca = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.lblVrstaInformatora = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.lblDatumKreiranja = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.lblDatumIzmene = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.lblPutanja = new DevExpress.XtraEditors.LabelControl();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            ( (System.ComponentModel.ISupportInitialize)( this.groupControl1 ) ).BeginInit();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add( this.labelControl1 );
            this.groupControl1.Controls.Add( this.lblNazivIzdavaoca );
            this.groupControl1.Controls.Add( this.labelControl2 );
            this.groupControl1.Controls.Add( this.lblVrstaInformatora );
            this.groupControl1.Controls.Add( this.labelControl3 );
            this.groupControl1.Controls.Add( this.lblDatumKreiranja );
            this.groupControl1.Controls.Add( this.labelControl4 );
            this.groupControl1.Controls.Add( this.lblDatumIzmene );
            this.groupControl1.Controls.Add( this.labelControl5 );
            this.groupControl1.Controls.Add( this.lblPutanja );
            this.groupControl1.Location = new System.Drawing.Point( 12, 12 );
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size( 560, 150 );
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "Informator";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point( 7, 30 );
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size( 110, 13 );
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Naziv izdavaoca:";
            // 
            // lblNazivIzdavaoca
            // 
            this.lblNazivIzdavaoca.Location = new System.Drawing.Point( 130, 30 );
            this.lblNazivIzdavaoca.Name = "lblNazivIzdavaoca";
            this.lblNazivIzdavaoca.Size = new System.Drawing.Size( 420, 13 );
            this.lblNazivIzdavaoca.TabIndex = 1;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point( 7, 52 );
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size( 110, 13 );
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "Vrsta informatora:";
            // 
            // lblVrstaInformatora
            // 
            this.lblVrstaInformatora.Location = new System.Drawing.Point( 130, 52 );
            this.lblVrstaInformatora.Name = "lblVrstaInformatora";
            this.lblVrstaInformatora.Size = new System.Drawing.Size( 420, 13 );
            this.lblVrstaInformatora.TabIndex = 3;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point( 7, 74 );
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size( 110, 13 );
            this.labelControl3.TabIndex = 4;
            this.labelControl3.Text = "Datum kreiranja:";
            // 
            // lblDatumKreiranja
            // 
            this.lblDatumKreiranja.Location = new System.Drawing.Point( 130, 74 );
            this.lblDatumKreiranja.Name = "lblDatumKreiranja";
            this.lblDatumKreiranja.Size = new System.Drawing.Size( 420, 13 );
            this.lblDatumKreiranja.TabIndex = 5;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point( 7, 96 );
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size( 110, 13 );
            this.labelControl4.TabIndex = 6;
            this.labelControl4.Text = "Datum izmene:";
            // 
            // lblDatumIzmene
            // 
            this.lblDatumIzmene.Location = new System.Drawing.Point( 130, 96 );
            this.lblDatumIzmene.Name = "lblDatumIzmene";
            this.lblDatumIzmene.Size = new System.Drawing.Size( 420, 13 );
            this.lblDatumIzmene.TabIndex = 7;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point( 7, 118 );
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size( 110, 13 );
            this.labelControl5.TabIndex = 8;
            this.labelControl5.Text = "Fajl:";
            // 
            // lblPutanja
            // 
            this.lblPutanja.Location = new System.Drawing.Point( 130, 118 );
            this.lblPutanja.Name = "lblPutanja";
            this.lblPutanja.Size = new System.Drawing.Size( 420, 13 );
            this.lblPutanja.TabIndex = 9;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point( 497, 172 );
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size( 75, 23 );
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "Zatvori";
            this.btnClose.Click += new System.EventHandler( this.btnClose_Click );
            // 
            // frmProspectPropeties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 584, 207 );
            this.Controls.Add( this.btnClose );
            this.Controls.Add( this.groupControl1 );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmProspectPropeties";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Info";
            ( (System.ComponentModel.ISupportInitialize)( this.groupControl1 ) ).EndInit();
            this.groupControl1.ResumeLayout( false );
            this.groupControl1.PerformLayout();
            this.ResumeLayout( false );
        }

        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl lblNazivIzdavaoca;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl lblVrstaInformatora;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl lblDatumKreiranja;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl lblDatumIzmene;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl lblPutanja;
        private DevExpress.XtraEditors.SimpleButton btnClose;
    }
}
