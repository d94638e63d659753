/*
 * Opens a prospectus XML file and loads it into the form's bound DataSet. CanLoad does a trial
 * read and returns false, after showing an error box, if any step throws. LoadProspect does the
 * real load. It patches a temporary copy with header columns the schema expects, builds dsProspect
 * from the schema first, and then pours the patched data into it through a memory stream. After
 * that it runs the UI steps (bind, tabs, tables, columns, status) through Invoke on the form's
 * thread. Both paths locate the XSD in the same way and add the same header columns, so a change
 * to one usually needs the same change in the other.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Prospekt;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;


namespace WindowsApplication1
{
    public partial class frmProspect : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Trial load whose DataSet is thrown away; the result only says whether reading the file,
        /// finding the schema and merging it all succeeded. It repeats the column patching of
        /// AddCompatibilityFields rather than calling it.
        /// </summary>
        private bool CanLoad(string prospectusFile)
        {
            try
            {
                DataSet ds = new DataSet();
                // With no schema loaded, ReadXml infers tables and string columns from the file
                // itself, and DataSetName comes from the file's root element.
                ds.ReadXml(prospectusFile);


                // The schema file is chosen by the data set name with underscores turned into
                // hyphens; for example, a root named "a_b" resolves to StartupPath\schema\a-b.xsd.
                // A missing file throws and lands in the catch below.
                string xsdPath = Application.StartupPath + @"\schema\" + ds.DataSetName.Replace("_", "-") + ".xsd";
                DataSet dsXSD = new DataSet();
                dsXSD.ReadXmlSchema(xsdPath);

                // Each block adds a boolean header column only when the file lacks it and the
                // schema defines it, so older files gain the fields newer schemas require. The
                // blocks assume both sets have a "zaglavlje" table and the file's table has a row
                // 0; otherwise the exception makes CanLoad return false. Only row 0 receives the
                // value; any other rows stay DBNull.
                if (!ds.Tables["zaglavlje"].Columns.Contains("bilans_stanja_aktiva_mse") && dsXSD.Tables["zaglavlje"].Columns.Contains("bilans_stanja_aktiva_mse"))
                {
                    ds.Tables["zaglavlje"].Columns.Add("bilans_stanja_aktiva_mse", typeof(bool));
                    // The string "false" is converted by the bool-typed column, so the stored
                    // value is the boolean false.
                    ds.Tables["zaglavlje"].Rows[0]["bilans_stanja_aktiva_mse"] = "false";
                }
                if (!ds.Tables["zaglavlje"].Columns.Contains("bilans_stanja_pasiva_mse") && dsXSD.Tables["zaglavlje"].Columns.Contains("bilans_stanja_pasiva_mse"))
                {
                    ds.Tables["zaglavlje"].Columns.Add("bilans_stanja_pasiva_mse", typeof(bool));
                    ds.Tables["zaglavlje"].Rows[0]["bilans_stanja_pasiva_mse"] = "false";
                }
                if (!ds.Tables["zaglavlje"].Columns.Contains("bilans_uspeha_mse") && dsXSD.Tables["zaglavlje"].Columns.Contains("bilans_uspeha_mse"))
                {
                    ds.Tables["zaglavlje"].Columns.Add("bilans_uspeha_mse", typeof(bool));
                    ds.Tables["zaglavlje"].Rows[0]["bilans_uspeha_mse"] = "false";
                }

                if (!ds.Tables["zaglavlje"].Columns.Contains("bilans_stanja_aktiva_kont2014") && dsXSD.Tables["zaglavlje"].Columns.Contains("bilans_stanja_aktiva_kont2014"))
                {
                    ds.Tables["zaglavlje"].Columns.Add("bilans_stanja_aktiva_kont2014", typeof(bool));
                    ds.Tables["zaglavlje"].Rows[0]["bilans_stanja_aktiva_kont2014"] = "false";
                }
                if (!ds.Tables["zaglavlje"].Columns.Contains("bilans_stanja_pasiva_kont2014") && dsXSD.Tables["zaglavlje"].Columns.Contains("bilans_stanja_pasiva_kont2014"))
                {
                    ds.Tables["zaglavlje"].Columns.Add("bilans_stanja_pasiva_kont2014", typeof(bool));
                    ds.Tables["zaglavlje"].Rows[0]["bilans_stanja_pasiva_kont2014"] = "false";
                }
                if (!ds.Tables["zaglavlje"].Columns.Contains("bilans_uspeha_kont2014") && dsXSD.Tables["zaglavlje"].Columns.Contains("bilans_uspeha_kont2014"))
                {
                    ds.Tables["zaglavlje"].Columns.Add("bilans_uspeha_kont2014", typeof(bool));
                    ds.Tables["zaglavlje"].Rows[0]["bilans_uspeha_kont2014"] = "false";
                }
                if (!ds.Tables["zaglavlje"].Columns.Contains("bilans_stanja_kont2014") && dsXSD.Tables["zaglavlje"].Columns.Contains("bilans_stanja_kont2014"))
                {
                    ds.Tables["zaglavlje"].Columns.Add("bilans_stanja_kont2014", typeof(bool));
                    ds.Tables["zaglavlje"].Rows[0]["bilans_stanja_kont2014"] = "false";
                }
                // 2018
                if (!ds.Tables["zaglavlje"].Columns.Contains("bilans_stanja_aktiva_kont2018") && dsXSD.Tables["zaglavlje"].Columns.Contains("bilans_stanja_aktiva_kont2018"))
                {
                    ds.Tables["zaglavlje"].Columns.Add("bilans_stanja_aktiva_kont2018", typeof(bool));
                    ds.Tables["zaglavlje"].Rows[0]["bilans_stanja_aktiva_kont2018"] = "false";
                }
                if (!ds.Tables["zaglavlje"].Columns.Contains("bilans_stanja_pasiva_kont2018") && dsXSD.Tables["zaglavlje"].Columns.Contains("bilans_stanja_pasiva_kont2018"))
                {
                    ds.Tables["zaglavlje"].Columns.Add("bilans_stanja_pasiva_kont2018", typeof(bool));
                    ds.Tables["zaglavlje"].Rows[0]["bilans_stanja_pasiva_kont2018"] = "false";
                }
                if (!ds.Tables["zaglavlje"].Columns.Contains("bilans_uspeha_kont2018") && dsXSD.Tables["zaglavlje"].Columns.Contains("bilans_uspeha_kont2018"))
                {
                    ds.Tables["zaglavlje"].Columns.Add("bilans_uspeha_kont2018", typeof(bool));
                    ds.Tables["zaglavlje"].Rows[0]["bilans_uspeha_kont2018"] = "false";
                }
                if (!ds.Tables["zaglavlje"].Columns.Contains("bilans_stanja_kont2018") && dsXSD.Tables["zaglavlje"].Columns.Contains("bilans_stanja_kont2018"))
                {
                    ds.Tables["zaglavlje"].Columns.Add("bilans_stanja_kont2018", typeof(bool));
                    ds.Tables["zaglavlje"].Rows[0]["bilans_stanja_kont2018"] = "false";
                }
                
                // 2021
                if (!ds.Tables["zaglavlje"].Columns.Contains("bilans_stanja_aktiva_kont2021") && dsXSD.Tables["zaglavlje"].Columns.Contains("bilans_stanja_aktiva_kont2021"))
                {
                    ds.Tables["zaglavlje"].Columns.Add("bilans_stanja_aktiva_kont2021", typeof(bool));
                    ds.Tables["zaglavlje"].Rows[0]["bilans_stanja_aktiva_kont2021"] = "false";
                }
                if (!ds.Tables["zaglavlje"].Columns.Contains("bilans_stanja_pasiva_kont2021") && dsXSD.Tables["zaglavlje"].Columns.Contains("bilans_stanja_pasiva_kont2021"))
                {
                    ds.Tables["zaglavlje"].Columns.Add("bilans_stanja_pasiva_kont2021", typeof(bool));
                    ds.Tables["zaglavlje"].Rows[0]["bilans_stanja_pasiva_kont2021"] = "false";
                }
                if (!ds.Tables["zaglavlje"].Columns.Contains("bilans_uspeha_kont2021") && dsXSD.Tables["zaglavlje"].Columns.Contains("bilans_uspeha_kont2021"))
                {
                    ds.Tables["zaglavlje"].Columns.Add("bilans_uspeha_kont2021", typeof(bool));
                    ds.Tables["zaglavlje"].Rows[0]["bilans_uspeha_kont2021"] = "false";
                }
                
                // Merging the schema into the already filled DataSet is the actual compatibility
                // test: any exception raised here, such as from a conflict with the inferred
                // structure, makes CanLoad return false.
                ds.ReadXmlSchema(xsdPath);
                
            }
            catch (Exception e1) {
                XtraMessageBox.Show("Informator ne može biti učitan :" + e1.Message, "Greška u učitavanju informatora",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Exceptions from the load are shown in a message box and not rethrown, so the caller
        /// cannot tell that the load failed. The grid initialisation opened at the start is always
        /// closed in the finally block, even after a failure part-way through.
        /// </summary>
        private void LoadProspect()
        {
            try
            {
                // BeginGridInit runs before the DataSet is replaced; its matching EndGridInit is
                // in the finally block.
                this.Invoke(new MethodInvoker(() =>
                {
                    this.BeginGridInit();
                }
                ));
                // The bound set always carries the name "Prospekt", whatever the file's root is
                // called. The file's own name is kept only in dsTmp, which is why the type lookups
                // below use dsTmp.DataSetName.
                this.dsProspect = new DataSet();
                this.dsProspect.DataSetName = "Prospekt";
                DataSet dsTmp = new DataSet();
                dsTmp.ReadXml(this.ProspectFile);

                var xsdPath = Application.StartupPath + @"\schema\" + dsTmp.DataSetName.Replace("_", "-") + ".xsd";
                // The missing columns are added to the temporary copy so that the serialised XML
                // read into dsProspect already contains them.
                this.AddCompatibilityFields(dsTmp, xsdPath);
                // The schema must be loaded before the data. If it were not, ReadXml would infer
                // untyped columns instead of filling the schema's tables and types.
                this.LoadProspectusStructure(xsdPath);
                var ms = new MemoryStream();
                dsTmp.WriteXml(ms);
                // The stream must be rewound after WriteXml; otherwise ReadXml would start reading
                // at the end of the written data.
                ms.Position = 0;
                this.dsProspect.ReadXml(ms);
                // Only the first row whose "total" is 'true' is removed; if several rows match,
                // the rest stay. The check and the removal each run the same Select.
                if (this.dsProspect.Tables.Contains("procentualno_ucesce_hov") && (this.dsProspect.Tables["procentualno_ucesce_hov"].Select("total='true'").Length != 0))
                {
                    DataRow dToRemove = this.dsProspect.Tables["procentualno_ucesce_hov"].Select("total='true'")[0];
                    this.dsProspect.Tables["procentualno_ucesce_hov"].Rows.Remove(dToRemove);
                }
                // The statement row is added before BindData so the bound controls see it.
                LoadStatement();
                this.Invoke(new MethodInvoker(() =>
                {
                    this.BindData(this.dsProspect);
                }
                ));

                // The prospect type has to be set before SetTabs and BindTables run, since they
                // follow it. BindTables gets the type recomputed from the same name.
                this.currentProspectType = GetProspectType(dsTmp.DataSetName);
                this.Invoke(new MethodInvoker(() =>
                {
                    this.SetTabs();
                }
                ));

                
                this.Invoke(new MethodInvoker(() =>
                {
                    this.BindTables(GetProspectType(dsTmp.DataSetName));
                }
                ));
                // PrikaziMRS reads the grid data sources, so it must run after BindTables has
                // assigned them.
                this.Invoke(new MethodInvoker(() =>
                {
                    PrikaziMRS();
                }
                ));
                this.Invoke(new MethodInvoker(() =>
                {                    
                    SetControls(true);
                }
                ));
                this.Invoke(new MethodInvoker(() =>
                {
                    FormatColumns();
                }
                ));
                
                // The "+=" on the caption only runs on the UI-thread branch, and SetStatusFilename
                // right after replaces the whole caption in both branches.
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        this.AddDeleteRow(this.Controls);
                    }
                    ));
                }
                else
                {
                    this.AddDeleteRow(this.Controls);
                    this.statusLabel.Caption += this.ProspectFile;
                }
                this.SetStatusFilename();

                if(dsProspect.Tables.Contains("zaglavlje"))
                {
                    // Assumes "zaglavlje" has a row 0. Any exception here is caught below after
                    // binding has already happened. The value is written before the column is made
                    // read-only, because ReadOnly blocks later writes to it.
                    this.dsProspect.Tables["zaglavlje"].Rows[0]["napomene_berze"] = false.ToString().ToLower();
                    this.dsProspect.Tables["zaglavlje"].Columns["napomene_berze"].ReadOnly = true;
                }

                // Every column of every table is opened to DBNull after loading, so rows with
                // empty cells can be added or edited without null-constraint errors.
                foreach (DataTable table in this.dsProspect.Tables)
                {
                    foreach (DataColumn column in table.Columns)
                    {
                        column.AllowDBNull = true;
                    }
                }

                // Checked against the file on disk, not the loaded DataSet.
                containsSignature = ContainsSignature(this.ProspectFile);
               
            }
            catch (Exception e2)
            {
                // The raw exception text is all the user sees, and the form may stay partly bound.
                XtraMessageBox.Show(e2.Message);
            }
            finally
            {
                // EndGridInit has its own guard so a failure here cannot escape the finally. The
                // user is instead asked to save their data and restart.
                try
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        this.EndGridInit();
                    }
                  ));
                }
                catch (Exception)
                {
                    XtraMessageBox.Show("Došlo je do problema prilikom rada u aplikaciji, \n molimo Vas sačuvajte podatke i restartuje aplikaciju.", "Greška", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
        }
        /// <summary>
        /// Can be called from any thread: off the UI thread the caption update is sent through
        /// Invoke, on it the caption is set directly. Either way it replaces the whole caption with
        /// prospectFile.
        /// </summary>
        private void SetStatusFilename()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    this.statusLabel.Caption = prospectFile;
                }
                ));
            }
            else
            {
                this.statusLabel.Caption = prospectFile;
            }
        }

        /// <summary>
        /// Loads the schema into dsProspect through an XmlFilterReader rather than straight from
        /// the path. LoadProspect calls it after creating dsProspect and before reading data into
        /// it.
        /// </summary>
        private void LoadProspectusStructure(String schemaPath)
        {           

            XmlFilterReader reader = new XmlFilterReader(schemaPath);
            this.dsProspect.ReadXmlSchema(reader);
        }
        /// <summary>
        /// Seeds the "izjave" table with the text of Izjava.txt from the startup folder, but only
        /// when that table exists and is empty, so a statement already in the file is kept. The
        /// text file is read before the table check, so a missing Izjava.txt throws even when no
        /// "izjave" table exists.
        /// </summary>
        private void LoadStatement()
        {

            if (this.dsProspect == null)
                return;

            string statement = File.ReadAllText(Application.StartupPath + @"\Izjava.txt");
            if (!this.dsProspect.Tables.Contains("izjave"))
                return;
            if (this.dsProspect.Tables["izjave"].Rows.Count == 0)
            {
                // The one-element array fills only the first column of the new row.
                dsProspect.Tables["izjave"].Rows.Add(new object[] { statement });
            }
        }
        /// <summary>
        /// Adds to the header table of the given set any of the listed boolean columns that the
        /// schema at schemaPath defines but the set lacks. Each new column gets the value false in
        /// row 0. Unlike CanLoad it does not catch: a missing "zaglavlje" table or an empty one
        /// throws into LoadProspect's catch.
        /// </summary>
        private void AddCompatibilityFields(DataSet dsTmpProspect,String schemaPath)
        {
            DataSet dsSchema = new DataSet();
            dsSchema.ReadXmlSchema(schemaPath);
            if (!dsTmpProspect.Tables["zaglavlje"].Columns.Contains("bilans_stanja_aktiva_mse") && dsSchema.Tables["zaglavlje"].Columns.Contains("bilans_stanja_aktiva_mse"))
            {
                dsTmpProspect.Tables["zaglavlje"].Columns.Add("bilans_stanja_aktiva_mse", typeof(bool));
                // The first three blocks store the boolean false and the later ones the string
                // "false"; both become false in a bool column.
                dsTmpProspect.Tables["zaglavlje"].Rows[0]["bilans_stanja_aktiva_mse"] = false;
            }
            if (!dsTmpProspect.Tables["zaglavlje"].Columns.Contains("bilans_stanja_pasiva_mse") && dsSchema.Tables["zaglavlje"].Columns.Contains("bilans_stanja_pasiva_mse"))
            {
                dsTmpProspect.Tables["zaglavlje"].Columns.Add("bilans_stanja_pasiva_mse", typeof(bool));
                dsTmpProspect.Tables["zaglavlje"].Rows[0]["bilans_stanja_pasiva_mse"] = false;
            }
            if (!dsTmpProspect.Tables["zaglavlje"].Columns.Contains("bilans_uspeha_mse") && dsSchema.Tables["zaglavlje"].Columns.Contains("bilans_uspeha_mse"))
            {
                dsTmpProspect.Tables["zaglavlje"].Columns.Add("bilans_uspeha_mse", typeof(bool));
                dsTmpProspect.Tables["zaglavlje"].Rows[0]["bilans_uspeha_mse"] = false;
            }
            if (!dsTmpProspect.Tables["zaglavlje"].Columns.Contains("bilans_stanja_aktiva_kont2014") && dsSchema.Tables["zaglavlje"].Columns.Contains("bilans_stanja_aktiva_kont2014"))
            {
                dsTmpProspect.Tables["zaglavlje"].Columns.Add("bilans_stanja_aktiva_kont2014", typeof(bool));
                dsTmpProspect.Tables["zaglavlje"].Rows[0]["bilans_stanja_aktiva_kont2014"] = "false";
            }
            if (!dsTmpProspect.Tables["zaglavlje"].Columns.Contains("bilans_stanja_pasiva_kont2014") && dsSchema.Tables["zaglavlje"].Columns.Contains("bilans_stanja_pasiva_kont2014"))
            {
                dsTmpProspect.Tables["zaglavlje"].Columns.Add("bilans_stanja_pasiva_kont2014", typeof(bool));
                dsTmpProspect.Tables["zaglavlje"].Rows[0]["bilans_stanja_pasiva_kont2014"] = "false";
            }
            if (!dsTmpProspect.Tables["zaglavlje"].Columns.Contains("bilans_uspeha_kont2014") && dsSchema.Tables["zaglavlje"].Columns.Contains("bilans_uspeha_kont2014"))
            {
                dsTmpProspect.Tables["zaglavlje"].Columns.Add("bilans_uspeha_kont2014", typeof(bool));
                dsTmpProspect.Tables["zaglavlje"].Rows[0]["bilans_uspeha_kont2014"] = "false";
            }
            if (!dsTmpProspect.Tables["zaglavlje"].Columns.Contains("bilans_stanja_kont2014") && dsSchema.Tables["zaglavlje"].Columns.Contains("bilans_stanja_kont2014"))
            {
                dsTmpProspect.Tables["zaglavlje"].Columns.Add("bilans_stanja_kont2014", typeof(bool));
                dsTmpProspect.Tables["zaglavlje"].Rows[0]["bilans_stanja_kont2014"] = "false";
            }
            // 2018
            if (!dsTmpProspect.Tables["zaglavlje"].Columns.Contains("bilans_stanja_aktiva_kont2018") && dsSchema.Tables["zaglavlje"].Columns.Contains("bilans_stanja_aktiva_kont2018"))
            {
                dsTmpProspect.Tables["zaglavlje"].Columns.Add("bilans_stanja_aktiva_kont2018", typeof(bool));
                dsTmpProspect.Tables["zaglavlje"].Rows[0]["bilans_stanja_aktiva_kont2018"] = "false";
            }
            if (!dsTmpProspect.Tables["zaglavlje"].Columns.Contains("bilans_stanja_pasiva_kont2018") && dsSchema.Tables["zaglavlje"].Columns.Contains("bilans_stanja_pasiva_kont2018"))
            {
                dsTmpProspect.Tables["zaglavlje"].Columns.Add("bilans_stanja_pasiva_kont2018", typeof(bool));
                dsTmpProspect.Tables["zaglavlje"].Rows[0]["bilans_stanja_pasiva_kont2018"] = "false";
            }
            if (!dsTmpProspect.Tables["zaglavlje"].Columns.Contains("bilans_uspeha_kont2018") && dsSchema.Tables["zaglavlje"].Columns.Contains("bilans_uspeha_kont2018"))
            {
                dsTmpProspect.Tables["zaglavlje"].Columns.Add("bilans_uspeha_kont2018", typeof(bool));
                dsTmpProspect.Tables["zaglavlje"].Rows[0]["bilans_uspeha_kont2018"] = "false";
            }
            if (!dsTmpProspect.Tables["zaglavlje"].Columns.Contains("bilans_stanja_kont2018") && dsSchema.Tables["zaglavlje"].Columns.Contains("bilans_stanja_kont2018"))
            {
                dsTmpProspect.Tables["zaglavlje"].Columns.Add("bilans_stanja_kont2018", typeof(bool));
                dsTmpProspect.Tables["zaglavlje"].Rows[0]["bilans_stanja_kont2018"] = "false";
            }

            // 2021
            if (!dsTmpProspect.Tables["zaglavlje"].Columns.Contains("bilans_stanja_aktiva_kont2021") && dsSchema.Tables["zaglavlje"].Columns.Contains("bilans_stanja_aktiva_kont2021"))
            {
                dsTmpProspect.Tables["zaglavlje"].Columns.Add("bilans_stanja_aktiva_kont2021", typeof(bool));
                dsTmpProspect.Tables["zaglavlje"].Rows[0]["bilans_stanja_aktiva_kont2021"] = "false";
            }
            if (!dsTmpProspect.Tables["zaglavlje"].Columns.Contains("bilans_stanja_pasiva_kont2021") && dsSchema.Tables["zaglavlje"].Columns.Contains("bilans_stanja_pasiva_kont2021"))
            {
                dsTmpProspect.Tables["zaglavlje"].Columns.Add("bilans_stanja_pasiva_kont2021", typeof(bool));
                dsTmpProspect.Tables["zaglavlje"].Rows[0]["bilans_stanja_pasiva_kont2021"] = "false";
            }
            if (!dsTmpProspect.Tables["zaglavlje"].Columns.Contains("bilans_uspeha_kont2021") && dsSchema.Tables["zaglavlje"].Columns.Contains("bilans_uspeha_kont2021"))
            {
                dsTmpProspect.Tables["zaglavlje"].Columns.Add("bilans_uspeha_kont2021", typeof(bool));
                dsTmpProspect.Tables["zaglavlje"].Rows[0]["bilans_uspeha_kont2021"] = "false";
            }

        }
        /// <summary>
        /// Shows each financial-statement tab page only when at least one of its four grids is
        /// bound to a DataTable that has rows. A data source that is null or not a DataTable counts
        /// as empty, so the page is hidden.
        /// </summary>
        private void PrikaziMRS()
        {
            xtraTabPage28.PageVisible = (vBilansAktiva.DataSource is DataTable && ((DataTable)vBilansAktiva.DataSource).Rows.Count > 0 ||
                vBilansPasiva.DataSource is DataTable && ((DataTable)vBilansPasiva.DataSource).Rows.Count > 0 ||
                vBilansUspeha.DataSource is DataTable && ((DataTable)vBilansUspeha.DataSource).Rows.Count > 0 ||
                vBilansStanja.DataSource is DataTable && ((DataTable)vBilansStanja.DataSource).Rows.Count > 0);
            // Same rule for the second page's four grids; each page's visibility is worked out on
            // its own.
            xtraTabPage27.PageVisible = (vBilansStanjaMSE.DataSource is DataTable && ((DataTable)vBilansStanjaMSE.DataSource).Rows.Count > 0 ||
                vBilansUspehaMSE.DataSource is DataTable && ((DataTable)vBilansUspehaMSE.DataSource).Rows.Count > 0 ||
                vBilansStanjaAktivaMSE.DataSource is DataTable && ((DataTable)vBilansStanjaAktivaMSE.DataSource).Rows.Count > 0 ||
                vBilansStanjaPasivaMSE.DataSource is DataTable && ((DataTable)vBilansStanjaPasivaMSE.DataSource).Rows.Count > 0);

        }

    }
}
