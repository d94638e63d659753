namespace Prospekt
{
    partial class frmPrint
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
            this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.lblPages = new DevExpress.XtraEditors.LabelControl();
            this.pnlPreview = new System.Windows.Forms.Panel();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.SuspendLayout();
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point( 12, 8 );
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size( 90, 23 );
            this.btnPrint.TabIndex = 0;
            this.btnPrint.Text = "Štampaj...";
            this.btnPrint.Click += new System.EventHandler( this.btnPrint_Click );
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point( 108, 8 );
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size( 75, 23 );
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "Zatvori";
            this.btnClose.Click += new System.EventHandler( this.btnClose_Click );
            // 
            // lblPages
            // 
            this.lblPages.Location = new System.Drawing.Point( 200, 13 );
            this.lblPages.Name = "lblPages";
            this.lblPages.Size = new System.Drawing.Size( 150, 13 );
            this.lblPages.TabIndex = 2;
            // 
            // pnlPreview
            // 
            this.pnlPreview.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
            | System.Windows.Forms.AnchorStyles.Left )
            | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.pnlPreview.AutoScroll = true;
            this.pnlPreview.BackColor = System.Drawing.Color.DarkGray;
            this.pnlPreview.Location = new System.Drawing.Point( 0, 40 );
            this.pnlPreview.Name = "pnlPreview";
            this.pnlPreview.Size = new System.Drawing.Size( 870, 660 );
            this.pnlPreview.TabIndex = 3;
            // 
            // printDocument1
            // 
            this.printDocument1.DocumentName = "Informator";
            this.printDocument1.BeginPrint += new System.Drawing.Printing.PrintEventHandler( this.printDocument1_BeginPrint );
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler( this.printDocument1_PrintPage );
            // 
            // printDialog1
            // 
            this.printDialog1.Document = this.printDocument1;
            this.printDialog1.UseEXDialog = true;
            // 
            // frmPrint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 870, 700 );
            this.Controls.Add( this.pnlPreview );
            this.Controls.Add( this.lblPages );
            this.Controls.Add( this.btnClose );
            this.Controls.Add( this.btnPrint );
            this.Name = "frmPrint";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Štampa informatora";
            this.ResumeLayout( false );
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.SimpleButton btnPrint;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraEditors.LabelControl lblPages;
        private System.Windows.Forms.Panel pnlPreview;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.PrintDialog printDialog1;
    }
}
