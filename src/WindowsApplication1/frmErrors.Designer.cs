namespace WindowsApplication1
{
    partial class frmErrors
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
            this.memoErrors = new DevExpress.XtraEditors.MemoEdit();
            this.lblCount = new DevExpress.XtraEditors.LabelControl();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            ( (System.ComponentModel.ISupportInitialize)( this.memoErrors.Properties ) ).BeginInit();
            this.SuspendLayout();
            // 
            // memoErrors
            // 
            this.memoErrors.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
            | System.Windows.Forms.AnchorStyles.Left )
            | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.memoErrors.EditValue = "";
            this.memoErrors.Location = new System.Drawing.Point( 12, 12 );
            this.memoErrors.Name = "memoErrors";
            this.memoErrors.Properties.ReadOnly = true;
            this.memoErrors.Properties.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.memoErrors.Size = new System.Drawing.Size( 760, 400 );
            this.memoErrors.TabIndex = 1;
            // 
            // lblCount
            // 
            this.lblCount.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left ) ) );
            this.lblCount.Location = new System.Drawing.Point( 12, 427 );
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size( 200, 13 );
            this.lblCount.TabIndex = 2;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.btnClose.Location = new System.Drawing.Point( 697, 422 );
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size( 75, 23 );
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "Zatvori";
            this.btnClose.Click += new System.EventHandler( this.btnClose_Click );
            // 
            // frmErrors
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 784, 457 );
            this.Controls.Add( this.btnClose );
            this.Controls.Add( this.lblCount );
            this.Controls.Add( this.memoErrors );
            this.Name = "frmErrors";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Greške u informatoru";
            ( (System.ComponentModel.ISupportInitialize)( this.memoErrors.Properties ) ).EndInit();
            this.ResumeLayout( false );
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.MemoEdit memoErrors;
        private DevExpress.XtraEditors.LabelControl lblCount;
        private DevExpress.XtraEditors.SimpleButton btnClose;
    }
}
