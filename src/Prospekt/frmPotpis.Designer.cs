using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Prospekt
{
    partial class frmPotpis
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        internal SignedXmlWithAdditionalInfo SignedXml
        {
            get { return signedXml; }
            set { signedXml = value; }
        }

        public int EntityType
        {
            get { return entityType; }
            set { entityType = value; }
        }

        public string EntityName
        {
            get { return entityName; }
            set { entityName = value; }
        }

        public System.Security.Cryptography.X509Certificates.X509Certificate2 SelectedCertificate
        {
            get { return selectedCertificate; }
            set { selectedCertificate = value; }
        }

        public int NextID
        {
            get { return nextID; }
            set { nextID = value; }
        }
        private Dictionary<String, String> defaultSigners = new Dictionary<string, string>();
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code
        private class Signer
        {
            private int iD;

            public int ID
            {
                get { return iD; }
                set { iD = value; }
            }
            private string name;

            public string Name
            {
                get { return name; }
                set { name = value; }
            }

            private string defaultName;

            public string DefaultName
            {
                get { return defaultName; }
                set { defaultName = value; }
            }


            public Signer(int id, string name)
            {
                this.iD = id;
                this.name = name;
            }

            public override string ToString()
            {
                return this.name;
            }

            public override int GetHashCode()
            {
                return this.name.GetHashCode();
            }
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.btnSelectCertificate = new DevExpress.XtraEditors.SimpleButton();
            this.lblSubjekat = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.lblDatumIsteka = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.lblIzdavalac = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.lblSeriskiBroj = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnOtkazi = new DevExpress.XtraEditors.SimpleButton();
            this.cbeVrstaLica = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txeNaziv = new DevExpress.XtraEditors.TextEdit();
            this.memoEditStatement = new DevExpress.XtraEditors.MemoEdit();
            this.groupControlIzjava = new DevExpress.XtraEditors.GroupControl();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbeVrstaLica.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeNaziv.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditStatement.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlIzjava)).BeginInit();
            this.groupControlIzjava.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.btnSelectCertificate);
            this.groupControl1.Controls.Add(this.lblSubjekat);
            this.groupControl1.Controls.Add(this.labelControl7);
            this.groupControl1.Controls.Add(this.lblDatumIsteka);
            this.groupControl1.Controls.Add(this.labelControl4);
            this.groupControl1.Controls.Add(this.lblIzdavalac);
            this.groupControl1.Controls.Add(this.labelControl3);
            this.groupControl1.Controls.Add(this.lblSeriskiBroj);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Location = new System.Drawing.Point(12, 12);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(655, 141);
            this.groupControl1.TabIndex = 1;
            this.groupControl1.Text = "Sertifikat";
            // 
            // btnSelectCertificate
            // 
            this.btnSelectCertificate.Location = new System.Drawing.Point(7, 24);
            this.btnSelectCertificate.Name = "btnSelectCertificate";
            this.btnSelectCertificate.Size = new System.Drawing.Size(123, 23);
            this.btnSelectCertificate.TabIndex = 10;
            this.btnSelectCertificate.Text = "Odaberite sertifikat...";
            this.btnSelectCertificate.Click += new System.EventHandler(this.btnSelectCertificate_Click);
            // 
            // lblSubjekat
            // 
            this.lblSubjekat.Location = new System.Drawing.Point(110, 66);
            this.lblSubjekat.Name = "lblSubjekat";
            this.lblSubjekat.Size = new System.Drawing.Size(0, 13);
            this.lblSubjekat.TabIndex = 9;
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(7, 66);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(46, 13);
            this.labelControl7.TabIndex = 8;
            this.labelControl7.Text = "Subjekat:";
            // 
            // lblDatumIsteka
            // 
            this.lblDatumIsteka.Location = new System.Drawing.Point(110, 122);
            this.lblDatumIsteka.Name = "lblDatumIsteka";
            this.lblDatumIsteka.Size = new System.Drawing.Size(0, 13);
            this.lblDatumIsteka.TabIndex = 7;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(7, 123);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(66, 13);
            this.labelControl4.TabIndex = 6;
            this.labelControl4.Text = "Datum isteka:";
            // 
            // lblIzdavalac
            // 
            this.lblIzdavalac.Location = new System.Drawing.Point(110, 104);
            this.lblIzdavalac.Name = "lblIzdavalac";
            this.lblIzdavalac.Size = new System.Drawing.Size(0, 13);
            this.lblIzdavalac.TabIndex = 5;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(7, 105);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(50, 13);
            this.labelControl3.TabIndex = 4;
            this.labelControl3.Text = "Izdavalac:";
            // 
            // lblSeriskiBroj
            // 
            this.lblSeriskiBroj.Location = new System.Drawing.Point(110, 86);
            this.lblSeriskiBroj.Name = "lblSeriskiBroj";
            this.lblSeriskiBroj.Size = new System.Drawing.Size(0, 13);
            this.lblSeriskiBroj.TabIndex = 3;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(7, 86);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(56, 13);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "Seriski broj:";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(12, 169);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(43, 13);
            this.labelControl5.TabIndex = 2;
            this.labelControl5.Text = "Vrsta lica";
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(12, 201);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(26, 13);
            this.labelControl6.TabIndex = 3;
            this.labelControl6.Text = "Naziv";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(592, 301);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "Potpiši";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnOtkazi
            // 
            this.btnOtkazi.Location = new System.Drawing.Point(12, 301);
            this.btnOtkazi.Name = "btnOtkazi";
            this.btnOtkazi.Size = new System.Drawing.Size(75, 23);
            this.btnOtkazi.TabIndex = 5;
            this.btnOtkazi.Text = "Otkaži";
            this.btnOtkazi.Click += new System.EventHandler(this.btnOtkazi_Click);
            // 
            // cbeVrstaLica
            // 
            this.cbeVrstaLica.Location = new System.Drawing.Point(122, 169);
            this.cbeVrstaLica.Name = "cbeVrstaLica";
            this.cbeVrstaLica.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbeVrstaLica.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbeVrstaLica.Size = new System.Drawing.Size(545, 20);
            this.cbeVrstaLica.TabIndex = 6;
            this.cbeVrstaLica.SelectedIndexChanged += new System.EventHandler(this.cbeVrstaLica_SelectedIndexChanged);
            // 
            // txeNaziv
            // 
            this.txeNaziv.Enabled = false;
            this.txeNaziv.Location = new System.Drawing.Point(122, 201);
            this.txeNaziv.Name = "txeNaziv";
            this.txeNaziv.Size = new System.Drawing.Size(545, 20);
            this.txeNaziv.TabIndex = 7;
            // 
            // memoEditStatement
            // 
            this.memoEditStatement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.memoEditStatement.Enabled = false;
            this.memoEditStatement.Location = new System.Drawing.Point(2, 21);
            this.memoEditStatement.Name = "memoEditStatement";
            this.memoEditStatement.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.memoEditStatement.Size = new System.Drawing.Size(448, 74);
            this.memoEditStatement.TabIndex = 8;
            // 
            // groupControlIzjava
            // 
            this.groupControlIzjava.Controls.Add(this.memoEditStatement);
            this.groupControlIzjava.Location = new System.Drawing.Point(122, 227);
            this.groupControlIzjava.Name = "groupControlIzjava";
            this.groupControlIzjava.Size = new System.Drawing.Size(452, 97);
            this.groupControlIzjava.TabIndex = 9;
            this.groupControlIzjava.Text = "Izjava";
            this.groupControlIzjava.Visible = false;
            // 
            // frmPotpis
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(679, 331);
            this.Controls.Add(this.groupControlIzjava);
            this.Controls.Add(this.txeNaziv);
            this.Controls.Add(this.cbeVrstaLica);
            this.Controls.Add(this.btnOtkazi);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.groupControl1);
            this.Name = "frmPotpis";
            this.Text = "Potpis";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPotpis_FormClosing);
            this.Load += new System.EventHandler(this.frmPotpis_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbeVrstaLica.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeNaziv.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditStatement.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlIzjava)).EndInit();
            this.groupControlIzjava.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.LabelControl lblDatumIsteka;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl lblIzdavalac;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl lblSeriskiBroj;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnOtkazi;
        private DevExpress.XtraEditors.ComboBoxEdit cbeVrstaLica;
        private DevExpress.XtraEditors.TextEdit txeNaziv;
        private DevExpress.XtraEditors.LabelControl lblSubjekat;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.SimpleButton btnSelectCertificate;
        private DevExpress.XtraEditors.MemoEdit memoEditStatement;
        private DevExpress.XtraEditors.GroupControl groupControlIzjava;
    }
}
