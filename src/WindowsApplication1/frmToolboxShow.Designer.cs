namespace WindowsApplication1
{
    partial class frmToolboxShow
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
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.memoExpression = new DevExpress.XtraEditors.MemoEdit();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            ( (System.ComponentModel.ISupportInitialize)( this.memoExpression.Properties ) ).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point( 12, 12 );
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size( 200, 13 );
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "Formula računskog polja:";
            // 
            // memoExpression
            // 
            this.memoExpression.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
            | System.Windows.Forms.AnchorStyles.Left )
            | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.memoExpression.EditValue = "";
            this.memoExpression.Location = new System.Drawing.Point( 12, 31 );
            this.memoExpression.Name = "memoExpression";
            this.memoExpression.Properties.ReadOnly = true;
            this.memoExpression.Properties.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.memoExpression.Size = new System.Drawing.Size( 560, 150 );
            this.memoExpression.TabIndex = 2;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.btnClose.Location = new System.Drawing.Point( 497, 192 );
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size( 75, 23 );
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "Zatvori";
            this.btnClose.Click += new System.EventHandler( this.btnClose_Click );
            // 
            // frmToolboxShow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 584, 227 );
            this.Controls.Add( this.btnClose );
            this.Controls.Add( this.memoExpression );
            this.Controls.Add( this.labelControl1 );
            this.Name = "frmToolboxShow";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Računsko polje";
            ( (System.ComponentModel.ISupportInitialize)( this.memoExpression.Properties ) ).EndInit();
            this.ResumeLayout( false );
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.MemoEdit memoExpression;
        private DevExpress.XtraEditors.SimpleButton btnClose;
    }
}
