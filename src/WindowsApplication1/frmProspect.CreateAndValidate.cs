/*
 * Builds, binds and checks the in-memory prospectus held in dsProspect. CreateNewProspect loads
 * the XSD schema for the chosen prospectus type, makes every column nullable, seeds single rows in
 * the header and registry tables, and binds the grids. ValidateProspect commits pending edits,
 * merges grid-bound tables back through AddTables, sets the exchange-notes flag through
 * AddNapomenaBerze, and hands a serialized copy to the validator. dsProspect and
 * currentProspectType are the state most methods here share. CreateNewProspect must run first,
 * because later code indexes Rows[0] of the zaglavlje table without checking.
 */
namespace WindowsApplication1
{
    using DevExpress.Utils;
    using DevExpress.XtraBars.Ribbon;
    using DevExpress.XtraEditors;
    using DevExpress.XtraTab;
    using DevExpress.XtraVerticalGrid.Rows;
    using Prospekt;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.IO;    
    
    public partial class frmProspect : RibbonForm
    {
        /// <summary>
        /// Holds the open prospectus. A DataSet with no tables means nothing is open, and
        /// CreateNewProspect uses that to decide whether to ask before replacing it.
        /// ValidateProspect reassigns it to the result of AddTables.
        /// </summary>
        public DataSet dsProspect = new DataSet();

        /// <summary>
        /// Starts as prospekt_non. SetNonNullColumns reads it to choose the Zif schema folder for
        /// prospekt_zif.
        /// </summary>
        public frmProspect.ProspectType currentProspectType = ProspectType.prospekt_non;


        /// <summary>
        /// CreateNewProspect turns the member name into the schema file name by replacing
        /// underscores with hyphens. For example, prospekt_banka loads schema\prospekt-banka.xsd
        /// under the application startup folder.
        /// </summary>
        public enum ProspectType
        {
            prospekt_municipal,
            prospekt_banka,
            prospekt_fondovi,
            prospekt_privredna,
            prospekt_zif,
            prospekt_imovina,
            prospekt_non,
            prospekt_bdd,
            prospekt_preduzece,
            prospekt_od,
            nema
        }
        /// <summary>
        /// Metoda za kreiranje prospekta
        /// </summary>
        /// <param name="prospectType">Tip prospekta: municipal, banka, privredna, zif, fondovi i imovina</param>
        private void CreateNewProspect(ProspectType prospectType)
        {
            // Any exception thrown by the steps below is caught at the end, and only its message
            // is shown; steps already done are not undone.
            try
            {
                // A prospectus counts as open when dsProspect has any table. On Cancel the method
                // returns before changing any state, so the current work stays loaded.
                if (dsProspect.Tables.Count != 0)
                {
                    if (XtraMessageBox.Show("   Trenutni informator će biti zatvoren        ", " Zatvaranje informatora", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.OK)
                    {
                        // The old set is discarded here; a new empty DataSet is created further
                        // down, just before the schema is loaded into it.
                        dsProspect = null;
                    }
                    else
                    {
                        return;
                    }
                }

                currentProspectType = prospectType;
                
                SetTabs();

                xtraTabPage28.PageVisible = false;

                // Municipal and bank prospectuses hide xtraTabPage27, and every other type shows
                // it; xtraTabPage28 is hidden for all types.
                if( prospectType== ProspectType.prospekt_municipal || prospectType == ProspectType.prospekt_banka)
                {
                    xtraTabPage27.PageVisible = false;
                }
                else
                {
                    xtraTabPage27.PageVisible = true;
                }
                

                // ProspectFile is cleared so the new prospectus is tied to no file path.
                ProspectFile = "";
                this.Text = "ZALVITRO Kreiranje informatora v" + System.Windows.Forms.Application.ProductVersion + " ";

                dsProspect = new DataSet();
                // Example: for prospekt_zif the path is the startup folder followed by
                // \schema\prospekt-zif.xsd.
                String strPath = System.Windows.Forms.Application.StartupPath + "\\schema\\" + prospectType.ToString().Replace("_", "-") + ".xsd";
                LoadProspectusStructure(strPath);


                // Every column is made nullable so that blank rows from NewRow can be added before
                // the user fills them; adding a row with DBNull in a non-nullable column would
                // throw. Required values are checked later by SetNonNullColumns and the validator
                // instead.
                foreach (DataTable dt in dsProspect.Tables)
                {

                    foreach (DataColumn dc in dt.Columns)
                    {
                        
                        if (!dc.AllowDBNull)
                        {
                            dc.AllowDBNull = true;

                       }

                    }

                    // The header table gets exactly one row here. Later code reads and writes
                    // Rows[0] of zaglavlje without checking, so this row must exist before
                    // CreateSignature and the loop below.
                    if (dt.TableName == "zaglavlje")
                    {
                        dt.Rows.Add(dt.NewRow());
                    }

                    // maticni_podaci also starts with one row. btnAddRow_ItemClick refuses to add
                    // a second one.
                    if (dt.TableName == "maticni_podaci")
                    {
                        dt.Rows.Add(dt.NewRow());
                    }
                    
                }

                CreateSignature(prospectType);

                // Each boolean header column gets false rather than DBNull. SetNonNullColumns
                // treats a false or unparseable flag as a section left out and skips that
                // section's table.
                foreach (DataColumn dc in dsProspect.Tables["zaglavlje"].Columns)
                {
                    if (dc.DataType == typeof(bool))
                    {
                        dsProspect.Tables["zaglavlje"].Rows[0][dc] = false;
                    }
                }

                LoadStatement();


                // Every statement grid suspends redraw while data is bound and columns are
                // formatted. Each BeginUpdate here is matched by an EndUpdate below, so a new grid
                // must be added to both lists.
                vBilansPasiva.BeginUpdate();
                vBilansAktiva.BeginUpdate();
                vBilansUspeha.BeginUpdate();
                vBilansStanja.BeginUpdate();
                vBilansStanjaMSE.BeginUpdate();
                vBilansStanjaPasivaMSE.BeginUpdate();
                vBilansStanjaAktivaMSE.BeginUpdate();
                vBilansUspehaMSE.BeginUpdate();
                vBilansStanjaPasivaKont2014.BeginUpdate();
                vBilansStanjaAktivaKont2014.BeginUpdate();
                vBilansUspehaKont2014.BeginUpdate();
                vBilansStanjaKont2014.BeginUpdate();
                vBilansStanjaPasivaKont2018.BeginUpdate();
                vBilansStanjaAktivaKont2018.BeginUpdate();
                vBilansUspehaKont2018.BeginUpdate();
                vBilansStanjaKont2018.BeginUpdate();
                vBilansStanjaPasivaKont2021.BeginUpdate();
                vBilansStanjaAktivaKont2021.BeginUpdate();
                vBilansUspehaKont2021.BeginUpdate();

                // The type is set again just before binding, because BindTables and the code after
                // it read currentProspectType.
                currentProspectType = prospectType;
                BindData(dsProspect);
                BindTables(prospectType);
                SetControls(false);

                FormatColumns();
                
                AddDeleteRow(Controls);

                vBilansPasiva.EndUpdate();
                vBilansAktiva.EndUpdate();
                vBilansUspeha.EndUpdate();
                vBilansStanja.EndUpdate();
                vBilansStanjaMSE.EndUpdate();
                vBilansStanjaPasivaMSE.EndUpdate();
                vBilansStanjaAktivaMSE.EndUpdate();
                vBilansUspehaMSE.EndUpdate();
                vBilansStanjaAktivaKont2014.EndUpdate();
                vBilansStanjaPasivaKont2014.EndUpdate();
                vBilansUspehaKont2014.EndUpdate();
                vBilansStanjaKont2014.EndUpdate();
                vBilansStanjaAktivaKont2018.EndUpdate();
                vBilansStanjaPasivaKont2018.EndUpdate();
                vBilansUspehaKont2018.EndUpdate();
                vBilansStanjaKont2018.EndUpdate();
                vBilansStanjaAktivaKont2021.EndUpdate();
                vBilansStanjaPasivaKont2021.EndUpdate();
                vBilansUspehaKont2021.EndUpdate();

                // The exchange-notes flag is stored as the lowercase string "false" and locked
                // against editing. Only AddNapomenaBerze sets it, and it unlocks the column just
                // for that write.
                if (dsProspect.Tables.Contains("zaglavlje"))
                {
                    dsProspect.Tables["zaglavlje"].Rows[0]["napomene_berze"] = false.ToString().ToLower();
                    dsProspect.Tables["zaglavlje"].Columns["napomene_berze"].ReadOnly = true;
                }

                SetFormEditable(true);
            }
            catch (Exception e)
            {
                XtraMessageBox.Show(e.Message);
            }
        }


        #region privati medoti za pisanje u cs fajl

        /// <summary>
        /// Linear search using string equality, which is ordinal and case-sensitive. A null list
        /// counts as containing nothing, so without a nillable list every column is treated as
        /// required.
        /// </summary>
        private Boolean CheckIsExist(String name, List<string> str)
        {
            if (str == null)
            {
                return false;
            }

            foreach (string it in str)
            {
                if (it == name)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns one error message for each empty cell in a required column and marks the same
        /// cell in dsProspect with a column error. Columns named in the nillable list from
        /// DSserialize.GetNillAttributes are exempt. Tables for header sections whose flag is false
        /// are removed from a copy first, so their cells are not checked. An exception stops the
        /// scan, shows its message and returns the messages collected so far.
        /// </summary>
        private List<String> SetNonNullColumns()
        {
            List<string> str = new List<string>();
            try
            {
                List<string> dd;

                // Only a ZIF prospectus reads nillable attributes from the schema\Zif\ folder;
                // every other type calls GetNillAttributes with no argument.
                string ss = System.Windows.Forms.Application.StartupPath + "\\schema\\Zif\\";

                if (currentProspectType == ProspectType.prospekt_zif)
                {
                    dd = Prospekt.DSserialize.GetNillAttributes(ss);
                }
                else
                {
                    dd = Prospekt.DSserialize.GetNillAttributes();
                }

                // AcceptChanges runs before Copy so that deleted rows are gone from both sets. The
                // row positions in the copy then match dsProspect, which the loop below addresses
                // by the same index i.
                dsProspect.AcceptChanges();
                DataSet dsCopy = dsProspect.Copy();
                DataTable zaglavlje = dsProspect.Tables["zaglavlje"];

                // Each header value is parsed as a bool. "true" in any letter case gives true,
                // while false, DBNull (an empty string) or other text give false. The column
                // caption is mapped through MappHeaderToTable, and that table is removed from the
                // copy when the flag is false and the table exists.
                foreach (DataColumn dc in zaglavlje.Columns)
                {
                    bool t = false;
                    bool.TryParse(zaglavlje.Rows[0][dc].ToString(), out t);
                    String tableName = "";
                    if (zaglavlje.Rows[0][dc] != null || zaglavlje.Rows[0][dc] != DBNull.Value)
                    {
                        tableName = dc.Caption;
                    }

                    if (t == false && dsProspect.Tables.Contains(MappHeaderToTable(tableName)))
                    {
                        dsCopy.Tables.Remove(MappHeaderToTable(tableName));

                    }
                }

                // i is the row position inside the current table and is reset after each column,
                // so Rows[i] in dsProspect is the same row as dr in the copy. Example: a table
                // with 3 rows visits i = 0, 1, 2 for every column.
                int i = 0;
                foreach (DataTable table in dsCopy.Tables)
                {
                    foreach (DataColumn column in table.Columns)
                    {
                        foreach (DataRow dr in table.Rows)
                        {
                            // A cell counts as empty when its ToString is empty, which covers both
                            // DBNull and an empty string. A filled or exempt cell has any earlier
                            // error cleared by setting its error to an empty string.
                            if (!CheckIsExist(column.ColumnName, dd) && String.IsNullOrEmpty(dr[column].ToString()))
                            {
                                dsProspect.Tables[table.TableName].Rows[i].SetColumnError(column.ColumnName, "Vrednost nemoze biti null");
                                str.Add("Greska: " + column.ColumnName.Replace("_", " ") + " vrednost nemoze biti null");
                            }
                            else
                            {
                                dsProspect.Tables[table.TableName].Rows[i].SetColumnError(column.ColumnName, "");
                            }

                            i++;
                        }
                        i = 0;
                    }//end column

                }//end table
            }
            catch (Exception e)
            {
                XtraMessageBox.Show(e.Message);
            }

            return str;

        }

        #endregion

        #region KeyDown

        /// <summary>
        /// Returns the zero-based position of the first child whose exact type is VGridControl;
        /// subclasses do not match. With no match the result is Count - 1, and an empty collection
        /// gives -1.
        /// </summary>
        private int GetGridControlsIndex(System.Windows.Forms.Control.ControlCollection controls)
        {
            int index = -1;
            try
            {
                foreach (System.Windows.Forms.Control control in controls)
                {
                    index++;
                    if (control.GetType() == typeof(DevExpress.XtraVerticalGrid.VGridControl))
                    {
                        return index;
                    }
                }
            }
            catch (Exception)
            {

            }

            return index;
        }

        private void btnAddRow_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Resolves the focused control down to a vertical grid and appends one blank row to
            // its DataTable. Exceptions, for example when no grid is focused, are shown as a
            // message.
            try
            {

                // A focused tab control is followed to its selected page. When its first child is
                // a nested tab control, the first control on the nested control's selected page is
                // used; otherwise the page is searched for a grid.
                if (ActiveControl.GetType() == typeof(XtraTabControl))
                {
                    XtraTabControl xc = (XtraTabControl)ActiveControl;
                    if (xc.Controls[0].GetType() == typeof(XtraTabControl))
                    {
                        XtraTabPage pg = ((XtraTabControl)xc.Controls[0]).SelectedTabPage;
                        ActiveControl = pg.Controls[0];
                    }
                    else
                    {
                        XtraTabPage pg = ((XtraTabControl)ActiveControl).SelectedTabPage;
                        ActiveControl = pg.Controls[GetGridControlsIndex(pg.Controls)];
                    }

                }
                else if (ActiveControl.GetType() == typeof(XtraTabPage))
                {
                    XtraTabPage pg = (XtraTabPage)ActiveControl;
                    ActiveControl = pg.Controls[GetGridControlsIndex(pg.Controls)];
                }

                // A focused text editor inside a grid cell is climbed two parents up to reach the
                // grid itself.
                if (ActiveControl.GetType() == typeof(TextBoxMaskBox))
                {
                    ActiveControl = ActiveControl.Parent.Parent;
                }


                if (ActiveControl.GetType() == typeof(DevExpress.XtraVerticalGrid.VGridControl))
                {

                    DataTable dt = (DataTable)((DevExpress.XtraVerticalGrid.VGridControl)ActiveControl).DataSource;
                    // AcceptChanges removes rows marked as deleted, so the count below counts only
                    // rows still present.
                    dt.AcceptChanges();

                    int c = dt.Rows.Count;
                    
                    // Each of these five tables holds at most one row: when one row is present the
                    // click does nothing, and with zero rows a row is still added.
                    switch (dt.TableName)
                    {

                        case ("maticni_podaci"):
                            if (c == 1)
                                return;
                            break;

                        case ("zaglavlje"):
                            if (c == 1)
                                return;
                            break;

                        case ("napomene_izdavaoca"):
                            if (c == 1)
                                return;
                            break;


                        case ("teret"):
                            if (c == 1)
                                return;
                            break;


                        case ("napomena_izdavaoca"):
                            if (c == 1)
                                return;
                            break;

                    }

                    // Tables whose name contains "bilans" are capped at 20 rows. Example: with 19
                    // rows a click adds the 20th; with 20 rows the click returns without adding.
                    if (dt.TableName.Contains("bilans") && c == 20)
                        return;

                    DataRow row = dt.NewRow();

                    dt.Rows.Add(row);
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Delete removes the rows selected in gridView1. Any exception is swallowed, so a failed
        /// delete shows no message.
        /// </summary>
        private void gridBanka_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {

            try
            {

                if (e.KeyCode == System.Windows.Forms.Keys.Delete)
                {
                    gridView1.DeleteSelectedRows();
                }
            }
            catch (Exception)
            {

            }
        }

        #endregion

        #region Validacija XSD fajla, dodavanje tabela u dataset

        /// <summary>
        /// Ensures dsProspect has a napomene_berze table with one column, napomena, and at least
        /// one row, and sets the header flag to the string "true". The flag column stays read-only
        /// everywhere else, so it is unlocked only around this write. Any failure shows a fixed
        /// message instead of the exception text.
        /// </summary>
        private void AddNapomenaBerze()
        {
            try
            {
                if (dsProspect != null && !dsProspect.Tables.Contains("napomene_berze"))
                {
                    DataTable table = new DataTable();

                    table.TableName = "napomene_berze";
                    table.Columns.Add("napomena");
                    // A newly created table gets one row with an empty note.
                    table.Rows.Add("");

                    dsProspect.Tables.Add(table);

                }

                dsProspect.Tables["zaglavlje"].Columns["napomene_berze"].ReadOnly = false;
                dsProspect.Tables["zaglavlje"].Rows[0][dsProspect.Tables["zaglavlje"].Columns["napomene_berze"]] = true.ToString().ToLower();

                // An existing table left with no rows gets one empty row back.
                if (dsProspect.Tables["napomene_berze"].Rows.Count == 0)
                {
                    dsProspect.Tables["napomene_berze"].Rows.Add("");
                }

                dsProspect.Tables["zaglavlje"].Columns["napomene_berze"].ReadOnly = true;

            }
            catch (Exception)
            {

                XtraMessageBox.Show("Neuspešno dodavanje napomene berze");
            }
        }

        /// <summary>
        /// Metoda koja vrši pripremu podatka. 
        /// </summary>
        /// <returns></returns>
        private bool ValidateProspect()
        {
            // Checks the open prospectus by writing it to a temporary XML file and passing that
            // file to Validator. It returns true only when the validator returns null or an empty
            // list, and false when the temporary file cannot be created.
            string tempPath;
            try
            {

                // GetTempFileName creates an empty file in the user's temp folder. An IOException
                // here, for example when no unique name is left, ends validation with an error
                // box.
                tempPath = Path.GetTempFileName();
            }
            catch (IOException)
            {
                XtraMessageBox.Show("Došlo je do greške prilikom pravrenja privremenog fajla u %TEMP% direktorijumu", "Greška", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }

            FileInfo inptXml = new FileInfo(tempPath);
            // Setting Attributes replaces every other attribute of the file with Temporary.
            inptXml.Attributes = FileAttributes.Temporary;


            UpdateEditors();


            // Moving focus, closing the editor and updating the record push any value still being
            // typed in the header grid into its DataTable before the set is copied.
            vGridControlZaglavlje.FocusFirst();
            vGridControlZaglavlje.CloseEditor();
            vGridControlZaglavlje.UpdateFocusedRecord();

            // The return value is the same DataSet that was passed in, so dsProspect keeps its
            // reference.
            dsProspect = AddTables(dsProspect); //dodavanje tabela u dataset

            // Runs after AddTables, so zaglavlje is already in the set; every validation sets the
            // exchange-notes flag to "true".
            AddNapomenaBerze(); //dodavanje napomene berze

            dsProspect.AcceptChanges();

            // CreateFromHeader receives a deep copy, so nothing it changes reaches dsProspect or
            // the bound grids.
            DataSet dsCopy = CreateFromHeader(dsProspect.Copy(), true);

            DSserialize.DataSetToXML(dsCopy, tempPath, true);
            List<String> response = Validator.Instance().AnalyzeXmlDocument(inptXml);

            try
            {

                // A failed delete is ignored, because the validator has already returned its
                // result by this point.
                File.Delete(tempPath);
            }
            catch (Exception)
            {


            }

            // The error form opens whenever a list comes back, even an empty one; only a non-empty
            // list makes the result false.
            if (response != null)
            {
                frmErrors form = new frmErrors(response);
                form.ShowDialog();
            }

            if (response != null && response.Count > 0)
            {
                return false;
            }

            return true;
        }


        /// <summary>
        /// Uses the same result rule as the parameterless overload, but validates the given file as
        /// it is, with no grid commit, table merge or temporary file.
        /// </summary>
        private bool ValidateProspect(FileInfo prospectFile)
        {
            List<String> response = Validator.Instance().AnalyzeXmlDocument(prospectFile);
            if (response != null)
            {
                frmErrors form = new frmErrors(response);
                form.ShowDialog();
            }

            if (response != null && response.Count > 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// metoda koja dodaje tabele u dataset
        /// </summary>
        /// <param name="dsProspekt"></param>
        /// <returns></returns>
        private DataSet AddTables(DataSet dsProspekt)
        {

            // A grid's table is added to dsProspect when its DataSource is set, its name is not
            // yet in the set and it has at least one row; a grid bound to an empty table adds
            // nothing. The Contains check uses the parameter while tables are added to the field,
            // and ValidateProspect passes the field itself, so both refer to the same set.
            // DataTableCollection.Add throws when a table already belongs to another DataSet. The
            // first such exception stops all later grids and only its message is shown.
            try
            {

                if (vGridMaticniPodaci.DataSource != null && !dsProspekt.Tables.Contains((vGridMaticniPodaci.DataSource as DataTable).TableName) && (vGridMaticniPodaci.DataSource as DataTable).Rows.Count != 0)
                {
                    dsProspect.Tables.Add(vGridMaticniPodaci.DataSource as DataTable);
                }

                if (vBilansPasiva.DataSource != null && !dsProspekt.Tables.Contains((vBilansPasiva.DataSource as DataTable).TableName) && (vBilansPasiva.DataSource as DataTable).Rows.Count != 0)
                {
                    dsProspect.Tables.Add(vBilansPasiva.DataSource as DataTable);
                }


                if (vBilansUspeha.DataSource != null && !dsProspekt.Tables.Contains((vBilansUspeha.DataSource as DataTable).TableName) && (vBilansUspeha.DataSource as DataTable).Rows.Count != 0)
                {
                    dsProspect.Tables.Add(vBilansUspeha.DataSource as DataTable);
                }
                if (vBilansAktiva.DataSource != null && !dsProspekt.Tables.Contains((vBilansAktiva.DataSource as DataTable).TableName) && (vBilansAktiva.DataSource as DataTable).Rows.Count != 0)
                {
                    dsProspect.Tables.Add(vBilansAktiva.DataSource as DataTable);
                }
            

                if (vBilansStanjaPasivaMSE.DataSource != null && !dsProspekt.Tables.Contains((vBilansStanjaPasivaMSE.DataSource as DataTable).TableName) && (vBilansStanjaPasivaMSE.DataSource as DataTable).Rows.Count != 0)
                {
                    dsProspect.Tables.Add(vBilansStanjaPasivaMSE.DataSource as DataTable);
                }
                if (vBilansStanjaAktivaMSE.DataSource != null && !dsProspekt.Tables.Contains((vBilansStanjaAktivaMSE.DataSource as DataTable).TableName) && (vBilansStanjaAktivaMSE.DataSource as DataTable).Rows.Count != 0)
                {
                    dsProspect.Tables.Add(vBilansStanjaAktivaMSE.DataSource as DataTable);
                }


                if (vBilansStanjaMSE.DataSource != null && !dsProspekt.Tables.Contains((vBilansStanjaMSE.DataSource as DataTable).TableName) && (vBilansStanjaMSE.DataSource as DataTable).Rows.Count != 0)
                {
                    dsProspect.Tables.Add(vBilansStanjaMSE.DataSource as DataTable);
                }
                if (vBilansUspehaMSE.DataSource != null && !dsProspekt.Tables.Contains((vBilansUspehaMSE.DataSource as DataTable).TableName) && (vBilansUspehaMSE.DataSource as DataTable).Rows.Count != 0)
                {
                    dsProspect.Tables.Add(vBilansUspehaMSE.DataSource as DataTable);
                }

                if (vBilansStanjaPasivaKont2014.DataSource != null && !dsProspekt.Tables.Contains((vBilansStanjaPasivaKont2014.DataSource as DataTable).TableName) && (vBilansStanjaPasivaKont2014.DataSource as DataTable).Rows.Count != 0)
                {
                    dsProspect.Tables.Add(vBilansStanjaPasivaKont2014.DataSource as DataTable);
                }
                if (vBilansStanjaAktivaKont2014.DataSource != null && !dsProspekt.Tables.Contains((vBilansStanjaAktivaKont2014.DataSource as DataTable).TableName) && (vBilansStanjaAktivaKont2014.DataSource as DataTable).Rows.Count != 0)
                {
                    dsProspect.Tables.Add(vBilansStanjaAktivaKont2014.DataSource as DataTable);
                }


                if (vBilansStanjaKont2014.DataSource != null && !dsProspekt.Tables.Contains((vBilansStanjaKont2014.DataSource as DataTable).TableName) && (vBilansStanjaKont2014.DataSource as DataTable).Rows.Count != 0)
                {
                    dsProspect.Tables.Add(vBilansStanjaKont2014.DataSource as DataTable);
                }
                if (vBilansUspehaKont2014.DataSource != null && !dsProspekt.Tables.Contains((vBilansUspehaKont2014.DataSource as DataTable).TableName) && (vBilansUspehaKont2014.DataSource as DataTable).Rows.Count != 0)
                {
                    dsProspect.Tables.Add(vBilansUspehaKont2014.DataSource as DataTable);
                }
                if (vBilansStanjaPasivaKont2018.DataSource != null && !dsProspekt.Tables.Contains((vBilansStanjaPasivaKont2018.DataSource as DataTable).TableName) && (vBilansStanjaPasivaKont2018.DataSource as DataTable).Rows.Count != 0)
                {
                    dsProspect.Tables.Add(vBilansStanjaPasivaKont2018.DataSource as DataTable);
                }
                if (vBilansStanjaAktivaKont2018.DataSource != null && !dsProspekt.Tables.Contains((vBilansStanjaAktivaKont2018.DataSource as DataTable).TableName) && (vBilansStanjaAktivaKont2018.DataSource as DataTable).Rows.Count != 0)
                {
                    dsProspect.Tables.Add(vBilansStanjaAktivaKont2018.DataSource as DataTable);
                }


                if (vBilansStanjaKont2018.DataSource != null && !dsProspekt.Tables.Contains((vBilansStanjaKont2018.DataSource as DataTable).TableName) && (vBilansStanjaKont2018.DataSource as DataTable).Rows.Count != 0)
                {
                    dsProspect.Tables.Add(vBilansStanjaKont2018.DataSource as DataTable);
                }
                if (vBilansUspehaKont2018.DataSource != null && !dsProspekt.Tables.Contains((vBilansUspehaKont2018.DataSource as DataTable).TableName) && (vBilansUspehaKont2018.DataSource as DataTable).Rows.Count != 0)
                {
                    dsProspect.Tables.Add(vBilansUspehaKont2018.DataSource as DataTable);
                }



                if (vBilansStanjaPasivaKont2021.DataSource != null && !dsProspekt.Tables.Contains((vBilansStanjaPasivaKont2021.DataSource as DataTable).TableName) && (vBilansStanjaPasivaKont2021.DataSource as DataTable).Rows.Count != 0)
                {
                    dsProspect.Tables.Add(vBilansStanjaPasivaKont2021.DataSource as DataTable);
                }
                if (vBilansStanjaAktivaKont2021.DataSource != null && !dsProspekt.Tables.Contains((vBilansStanjaAktivaKont2021.DataSource as DataTable).TableName) && (vBilansStanjaAktivaKont2021.DataSource as DataTable).Rows.Count != 0)
                {
                    dsProspect.Tables.Add(vBilansStanjaAktivaKont2021.DataSource as DataTable);
                }

                if (vBilansUspehaKont2021.DataSource != null && !dsProspekt.Tables.Contains((vBilansUspehaKont2021.DataSource as DataTable).TableName) && (vBilansUspehaKont2021.DataSource as DataTable).Rows.Count != 0)
                {
                    dsProspect.Tables.Add(vBilansUspehaKont2021.DataSource as DataTable);
                }

                if (vZemljiste.DataSource != null && !dsProspekt.Tables.Contains((vZemljiste.DataSource as DataTable).TableName) && (vZemljiste.DataSource as DataTable).Rows.Count != 0)
                {
                    dsProspect.Tables.Add(vZemljiste.DataSource as DataTable);
                }
                if (vNapomenaIzdavaoca.DataSource != null && !dsProspekt.Tables.Contains((vNapomenaIzdavaoca.DataSource as DataTable).TableName) && (vNapomenaIzdavaoca.DataSource as DataTable).Rows.Count != 0)
                {
                    dsProspect.Tables.Add(vNapomenaIzdavaoca.DataSource as DataTable);
                }
                if (vStatement.DataSource != null && !dsProspekt.Tables.Contains((vStatement.DataSource as DataTable).TableName) && (vStatement.DataSource as DataTable).Rows.Count != 0)
                {
                    dsProspect.Tables.Add(vStatement.DataSource as DataTable);
                }
                if (vGridControlZaglavlje.DataSource != null && !dsProspekt.Tables.Contains((vGridControlZaglavlje.DataSource as DataTable).TableName) && (vGridControlZaglavlje.DataSource as DataTable).Rows.Count != 0)
                {
                    dsProspect.Tables.Add(vGridControlZaglavlje.DataSource as DataTable);
                }


                if (gridBanka.DataSource != null && !dsProspekt.Tables.Contains((gridBanka.DataSource as DataTable).TableName) && (gridBanka.DataSource as DataTable).Rows.Count != 0)
                {
                    dsProspect.Tables.Add(gridBanka.DataSource as DataTable);
                }



                if (vDerivati.DataSource != null && !dsProspekt.Tables.Contains((vDerivati.DataSource as DataTable).TableName) && (vDerivati.DataSource as DataTable).Rows.Count != 0)
                {
                    dsProspect.Tables.Add(vDerivati.DataSource as DataTable);
                }

                if (vFabrika.DataSource != null && !dsProspekt.Tables.Contains((vFabrika.DataSource as DataTable).TableName) && (vFabrika.DataSource as DataTable).Rows.Count != 0)
                {
                    dsProspect.Tables.Add(vFabrika.DataSource as DataTable);
                }

                if (vObveznice.DataSource != null && !dsProspekt.Tables.Contains((vObveznice.DataSource as DataTable).TableName) && (vObveznice.DataSource as DataTable).Rows.Count != 0)
                {
                    dsProspect.Tables.Add(vObveznice.DataSource as DataTable);
                }

                if (vTeret.DataSource != null && !dsProspekt.Tables.Contains((vTeret.DataSource as DataTable).TableName) && (vTeret.DataSource as DataTable).Rows.Count != 0)
                {
                    dsProspect.Tables.Add(vTeret.DataSource as DataTable);
                }

                if (vAkcije.DataSource != null && !dsProspekt.Tables.Contains((vAkcije.DataSource as DataTable).TableName) && (vAkcije.DataSource as DataTable).Rows.Count != 0)
                {
                    dsProspect.Tables.Add(vAkcije.DataSource as DataTable);
                }

                if (vPredstavnistvo.DataSource != null && !dsProspekt.Tables.Contains((vPredstavnistvo.DataSource as DataTable).TableName) && (vPredstavnistvo.DataSource as DataTable).Rows.Count != 0)
                {
                    dsProspect.Tables.Add(vPredstavnistvo.DataSource as DataTable);
                }

                if (vOstaliObj.DataSource != null && !dsProspekt.Tables.Contains((vOstaliObj.DataSource as DataTable).TableName) && (vOstaliObj.DataSource as DataTable).Rows.Count != 0)
                {
                    dsProspect.Tables.Add(vOstaliObj.DataSource as DataTable);
                }

                // vObveznice and vDerivati are checked again here. Once their tables are in the
                // set, Contains makes these repeat checks add nothing.
                if (vObveznice.DataSource != null && !dsProspekt.Tables.Contains((vObveznice.DataSource as DataTable).TableName) && (vObveznice.DataSource as DataTable).Rows.Count != 0)
                {
                    dsProspect.Tables.Add(vObveznice.DataSource as DataTable);
                }

                if (vDerivati.DataSource != null && !dsProspekt.Tables.Contains((vDerivati.DataSource as DataTable).TableName) && (vDerivati.DataSource as DataTable).Rows.Count != 0)
                {
                    dsProspect.Tables.Add(vDerivati.DataSource as DataTable);
                }

                if (vVaranti.DataSource != null && !dsProspekt.Tables.Contains((vVaranti.DataSource as DataTable).TableName) && (vVaranti.DataSource as DataTable).Rows.Count != 0)
                {
                    dsProspect.Tables.Add(vVaranti.DataSource as DataTable);
                }



            }
            catch (Exception e)
            {
                XtraMessageBox.Show(e.Message);
            }

            // The parameter is returned unchanged as a reference, whether or not any table was
            // added or an exception was caught.
            return dsProspekt;
        }

        #endregion
    }
}
