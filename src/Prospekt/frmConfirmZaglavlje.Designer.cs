namespace Prospekt
{
    partial class frmConfirmZaglavlje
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
            this.vGridZaglavlje = new DevExpress.XtraVerticalGrid.VGridControl();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            ( (System.ComponentModel.ISupportInitialize)( this.vGridZaglavlje ) ).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point( 12, 12 );
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size( 400, 13 );
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Označite delove informatora koji ulaze u export:";
            // 
            // vGridZaglavlje
            // 
            this.vGridZaglavlje.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
            | System.Windows.Forms.AnchorStyles.Left )
            | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.vGridZaglavlje.Location = new System.Drawing.Point( 12, 31 );
            this.vGridZaglavlje.Name = "vGridZaglavlje";
            this.vGridZaglavlje.OptionsBehavior.Editable = true;
            this.vGridZaglavlje.RecordWidth = 120;
            this.vGridZaglavlje.Size = new System.Drawing.Size( 460, 480 );
            this.vGridZaglavlje.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.btnOK.Location = new System.Drawing.Point( 316, 522 );
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size( 75, 23 );
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "Potvrdi";
            this.btnOK.Click += new System.EventHandler( this.btnOK_Click );
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.btnCancel.Location = new System.Drawing.Point( 397, 522 );
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size( 75, 23 );
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Otkaži";
            this.btnCancel.Click += new System.EventHandler( this.btnCancel_Click );
            // 
            // frmConfirmZaglavlje
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 484, 557 );
            this.Controls.Add( this.btnCancel );
            this.Controls.Add( this.btnOK );
            this.Controls.Add( this.vGridZaglavlje );
            this.Controls.Add( this.labelControl1 );
            this.Name = "frmConfirmZaglavlje";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Export informatora";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler( this.frmConfirmZaglavlje_FormClosed );
            ( (System.ComponentModel.ISupportInitialize)( this.vGridZaglavlje ) ).EndInit();
            this.ResumeLayout( false );
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraVerticalGrid.VGridControl vGridZaglavlje;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
    }
}
