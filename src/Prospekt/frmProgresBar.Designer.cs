namespace Prospekt
{
    partial class frmProgresBar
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
            this.UseProxy = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.tbProxy = new DevExpress.XtraEditors.TextEdit();
            this.UsePassword = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.tbUsername = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.tbPassword = new DevExpress.XtraEditors.TextEdit();
            this.progresBar = new DevExpress.XtraEditors.ProgressBarControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.btnStart = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            ( (System.ComponentModel.ISupportInitialize)( this.groupControl1 ) ).BeginInit();
            this.groupControl1.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.UseProxy.Properties ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.tbProxy.Properties ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.UsePassword.Properties ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.tbUsername.Properties ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.tbPassword.Properties ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.progresBar.Properties ) ).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add( this.UseProxy );
            this.groupControl1.Controls.Add( this.labelControl2 );
            this.groupControl1.Controls.Add( this.tbProxy );
            this.groupControl1.Controls.Add( this.UsePassword );
            this.groupControl1.Controls.Add( this.labelControl3 );
            this.groupControl1.Controls.Add( this.tbUsername );
            this.groupControl1.Controls.Add( this.labelControl4 );
            this.groupControl1.Controls.Add( this.tbPassword );
            this.groupControl1.Location = new System.Drawing.Point( 12, 12 );
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size( 460, 160 );
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "Proxy server (opciono)";
            // 
            // UseProxy
            // 
            this.UseProxy.EditValue = false;
            this.UseProxy.Location = new System.Drawing.Point( 7, 28 );
            this.UseProxy.Name = "UseProxy";
            this.UseProxy.Properties.Caption = "Koristi proxy server";
            this.UseProxy.Size = new System.Drawing.Size( 300, 19 );
            this.UseProxy.TabIndex = 0;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point( 9, 56 );
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size( 120, 13 );
            this.labelControl2.TabIndex = 1;
            this.labelControl2.Text = "Adresa (http://host:port):";
            // 
            // tbProxy
            // 
            this.tbProxy.Location = new System.Drawing.Point( 170, 53 );
            this.tbProxy.Name = "tbProxy";
            this.tbProxy.Size = new System.Drawing.Size( 280, 20 );
            this.tbProxy.TabIndex = 2;
            // 
            // UsePassword
            // 
            this.UsePassword.EditValue = false;
            this.UsePassword.Location = new System.Drawing.Point( 7, 80 );
            this.UsePassword.Name = "UsePassword";
            this.UsePassword.Properties.Caption = "Proxy traži korisničko ime i lozinku";
            this.UsePassword.Size = new System.Drawing.Size( 300, 19 );
            this.UsePassword.TabIndex = 3;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point( 9, 108 );
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size( 150, 13 );
            this.labelControl3.TabIndex = 4;
            this.labelControl3.Text = "Korisnik (domen/korisnik):";
            // 
            // tbUsername
            // 
            this.tbUsername.Location = new System.Drawing.Point( 170, 105 );
            this.tbUsername.Name = "tbUsername";
            this.tbUsername.Size = new System.Drawing.Size( 280, 20 );
            this.tbUsername.TabIndex = 5;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point( 9, 134 );
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size( 150, 13 );
            this.labelControl4.TabIndex = 6;
            this.labelControl4.Text = "Lozinka:";
            // 
            // tbPassword
            // 
            this.tbPassword.Location = new System.Drawing.Point( 170, 131 );
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.Properties.PasswordChar = '*';
            this.tbPassword.Size = new System.Drawing.Size( 280, 20 );
            this.tbPassword.TabIndex = 7;
            // 
            // progresBar
            // 
            this.progresBar.Location = new System.Drawing.Point( 12, 184 );
            this.progresBar.Name = "progresBar";
            this.progresBar.Size = new System.Drawing.Size( 460, 18 );
            this.progresBar.TabIndex = 1;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point( 12, 210 );
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size( 300, 13 );
            this.labelControl1.TabIndex = 2;
            // 
            // btnStart
            // 
            this.btnStart.Location = new System.Drawing.Point( 276, 234 );
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size( 115, 23 );
            this.btnStart.TabIndex = 3;
            this.btnStart.Text = "Proveri ažuriranje";
            this.btnStart.Click += new System.EventHandler( this.btnStart_Click );
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point( 397, 234 );
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size( 75, 23 );
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "Zatvori";
            this.btnClose.Click += new System.EventHandler( this.btnClose_Click );
            // 
            // frmProgresBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 484, 269 );
            this.Controls.Add( this.btnClose );
            this.Controls.Add( this.btnStart );
            this.Controls.Add( this.labelControl1 );
            this.Controls.Add( this.progresBar );
            this.Controls.Add( this.groupControl1 );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmProgresBar";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Ažuriranje aplikacije";
            ( (System.ComponentModel.ISupportInitialize)( this.groupControl1 ) ).EndInit();
            this.groupControl1.ResumeLayout( false );
            this.groupControl1.PerformLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.UseProxy.Properties ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.tbProxy.Properties ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.UsePassword.Properties ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.tbUsername.Properties ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.tbPassword.Properties ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.progresBar.Properties ) ).EndInit();
            this.ResumeLayout( false );
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.GroupControl groupControl1;
        public DevExpress.XtraEditors.CheckEdit UseProxy;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        public DevExpress.XtraEditors.TextEdit tbProxy;
        public DevExpress.XtraEditors.CheckEdit UsePassword;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        public DevExpress.XtraEditors.TextEdit tbUsername;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        public DevExpress.XtraEditors.TextEdit tbPassword;
        public DevExpress.XtraEditors.ProgressBarControl progresBar;
        public DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton btnStart;
        private DevExpress.XtraEditors.SimpleButton btnClose;
    }
}
