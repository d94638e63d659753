/*
 * Ribbon and grid event handlers for the prospect editor form. They create, validate, save and
 * print the prospect held in the shared dsProspect DataSet, attach balance-sheet column rules read
 * from XSD files, manage rows in the vertical grids, and check for and download an application
 * update. Saving always follows one order: confirm that signatures will be lost, commit editor
 * values, pass ValidateProspect, require SetNonNullColumns to return nothing, then sign, write the
 * XML and reload. The update flow uses the shared progres form and the shared wc object: a
 * manifest string is compared with the product version, the installer is fetched asynchronously
 * into a temp path, and progress and completion events update the form until the installer is
 * started.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing.Imaging;
using System.IO;
using System.IO.IsolatedStorage;
using System.IO.Pipes;
using System.IO.Ports;
using System.IO.Compression;
using System.Resources;
using System.Net;
using System.Net.Cache;
using System.Net.Security;
using System.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;
using System.Security.Cryptography.X509Certificates;
using System.Runtime.CompilerServices;
using System.Timers;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;
using DevExpress.XtraVerticalGrid.Events;
using Microsoft.Win32;
using System.Linq;

namespace WindowsApplication1
{
    public partial class frmProspect : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        #region Save
        /// <summary>
        /// Only validates the open prospect and reports success; nothing is written here. An
        /// IOException gets its own message about temp-file access and permissions, and any other
        /// exception gets a generic message.
        /// </summary>
        private void barButtonItem3_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                // Nothing is loaded yet, so there is nothing to validate.
                if (dsProspect == null || dsProspect.Tables.Count == 0)
                    return;
                if (ValidateProspect())
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("        Informator je validan.        ", "Validacija informatora", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

            }
            catch (System.IO.IOException ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Došlo je do greške u validaciji informatora. \nGreška u pristupu tmp fajlu. Proverite ovlašćenja na sistemu. \nDetalji:(" + ex.Message + ")");
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Došlo je do greške u validaciji informatora. \nDetalji:(" + ex.Message + ")");
            }
        }

        /// <summary>
        /// Recursively walks the XML tree below nod and normalises date text for output. Child
        /// nodes that match DateTime.MinValue are emptied and flagged with xsi:nil="true" on nod.
        /// Midnight timestamps are shortened to a date.
        /// </summary>
        private void ClearDate(XmlNode nod)
        {
            XmlAttribute att;
            foreach (XmlNode node in nod.ChildNodes)
            {
                // Element nodes have a null Value, so only text-bearing children reach these
                // checks.
                if (node.Value != null)
                {
                    // The comparison uses the current culture's DateTime.MinValue.ToString() form.
                    // A match clears the value and marks the parent element nil instead of writing
                    // the minimum date.
                    if (node.Value.ToString() == DateTime.MinValue.ToString())
                    {
                        node.Value = null;
                        att = nod.OwnerDocument.CreateAttribute("xsi:nil");
                        att.Value = "true";
                        nod.Attributes.Append(att);
                    }
                }
                // Example: "2020-05-01T00:00:00" parses and becomes "2020-05-01". A value that
                // does not parse is left as it was.
                if (node.Value != null && node.Value.Contains("T00:00:00"))
                {
                    System.DateTime dateOut;
                    if (System.DateTime.TryParse(node.Value, out dateOut))
                        node.Value = dateOut.ToString("yyyy-MM-dd");
                }
                // Leaf nodes stop the recursion. Anything with children is descended into, so
                // dates are handled at every depth.
                if (!node.HasChildNodes)
                    continue;
                else
                    ClearDate(node);
            }
        }

        /// <summary>
        /// Matches the XmlSchema ValidationEventHandler signature and opens one message box for
        /// each schema validation message.
        /// </summary>
        private void v_ValidationEventHandler(object sender, ValidationEventArgs e)
        {
            MessageBox.Show(e.Message);
        }
        #endregion

        #region New item
        /// <summary>
        /// Each "new" button passes its prospect type to CreateNewProspect, which builds the empty
        /// prospect for that type.
        /// </summary>
        private void Firma_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CreateNewProspect(ProspectType.prospekt_preduzece);
        }

        private void Broker_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CreateNewProspect(ProspectType.prospekt_bdd);
        }

        private void Osiguranje_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CreateNewProspect(ProspectType.prospekt_od);
        }

        private void Banka_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CreateNewProspect(ProspectType.prospekt_banka);
        }

        #endregion

        #region Save /Save As

        /// <summary>
        /// Save command. With a known ProspectFile it writes in place. Otherwise it opens the Save
        /// As dialog, whose FileOk handler does the writing.
        /// </summary>
        private void barButtonItem5_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                if (dsProspect == null || dsProspect.Tables.Count == 0)
                    return;
                // A signed prospect loses its signatures on save, so the user must agree before
                // anything is changed.
                if (containsSignature)
                    if (!ShowQuestion("Informator je potpisan, ako ga snimite potpisi će biti obrisani.\n Da li želite da nastavite sa snimanjem?", "Snimanje Informatora"))
                        return;
                // Pushes pending editor values into the data before validation, so the last edit
                // is not missed.
                AcceptChanges(this.Controls);
                if (!ValidateProspect())
                    return;
                // Any column reported by SetNonNullColumns blocks the save.
                if (SetNonNullColumns().Count != 0)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("Informator ne moze biti sacuvan dok postoje greske!");
                    return;
                }
                if (!string.IsNullOrEmpty(ProspectFile))
                {
                    // Signs first, then rebuilds the data set from the header, writes it to
                    // ProspectFile and reloads it, so the form shows what is actually on disk.
                    CreateSignature(GetProspectType(dsProspect.DataSetName));
                    dsProspect = CreateFromHeader(dsProspect, false);
                    Prospekt.DSserialize.DataSetToXML(dsProspect, ProspectFile, false);
                    LoadProspect();
                }
                else
                {
                    // No file path yet. dialogSaveAs_FileOk runs when the user confirms a name and
                    // performs the save.
                    dialogSaveAs.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, "Upozorenje");
            }
        }

        private void barBtnSaveAs_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SaveAs();
        }
        /// <summary>
        /// Runs the same checks as Save and then opens the dialog. It returns true only when the
        /// dialog closes with OK. The file itself is written in dialogSaveAs_FileOk, which the
        /// dialog raises before it closes.
        /// </summary>
        private bool SaveAs()
        {
            try
            {
                if (dsProspect == null || dsProspect.Tables.Count == 0)
                    return false;
                if (containsSignature)
                    if (!ShowQuestion("Informator je potpisan, ako ga snimite potpisi će biti obrisani.\n Da li želite da nastavite sa snimanjem?", "Snimanje Informatora"))
                        return false;
                if (!ValidateProspect())
                    return false;
                // Any reported column returns false before the dialog is shown. Otherwise the
                // dialog result decides the return value.
                if (SetNonNullColumns().Count != 0)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("Informator ne moze biti sacuvan dok postoje greske !");
                    return false;

                }
                else
                    if (dialogSaveAs.ShowDialog() == DialogResult.OK)
                    return true;
                else
                    return false;


            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, "Upozorenje");
                return false;
            }
        }
        /// <summary>
        /// Performs the Save As write after the user picks a file name. It rebuilds the data set
        /// from the header and accepts its changes before checking for errors.
        /// </summary>
        private void dialogSaveAs_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                dsProspect = CreateFromHeader(dsProspect, false);
                // Marks every row Unchanged after the rebuild, so the row states written later
                // start clean.
                dsProspect.AcceptChanges();
                if (SetNonNullColumns().Count != 0)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("Informator ne moze biti sacuvan dok postoje greske !");
                    return;
                }
                // ProspectFile takes the chosen name before validation, so a failed validation
                // still leaves the new path as the current file.
                ProspectFile = dialogSaveAs.FileName;

                if (!ValidateProspect())
                    return;
                else
                {
                    // Writes only with a non-empty name: sign, write to the new path, then reload
                    // from it.
                    if (!string.IsNullOrEmpty(dialogSaveAs.FileName))
                    {
                        CreateSignature(GetProspectType(dsProspect.DataSetName));
                        Prospekt.DSserialize.DataSetToXML(dsProspect, ProspectFile, false);
                        LoadProspect();
                    }

                }
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, "Upozorenje");
            }

        }
        #endregion

        #region Print

        /// <summary>
        /// UpdateEditors runs first so values still being edited reach dsProspect before the print
        /// form receives the data set.
        /// </summary>
        private void barBtnPrint_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            UpdateEditors();
            Prospekt.frmPrint frp = new Prospekt.frmPrint(dsProspect);
            frp.Show();
        }
        #endregion


        /// <summary>
        /// Maps a balance table name to the stem of its schema file name. Each accounting standard
        /// shares the same four stems, and the standard suffix is added by the caller. Example:
        /// "bilans_uspeha_kont2018" gives "incomestatement".
        /// </summary>
        string MappBilans(string tableName)
        {
            switch (tableName)
            {
                case "bilans_stanja_aktiva_msfi":
                    return "activecapital";
                case "bilans_stanja_pasiva_msfi":
                    return "inactivecapital";
                case "bilans_uspeha_msfi":
                    return "incomestatement";
                case "bilans_stanja_msfi":
                    return "capital";
                case "bilans_stanja_aktiva_mse":
                    return "activecapital";
                case "bilans_stanja_pasiva_mse":
                    return "inactivecapital";
                case "bilans_uspeha_mse":
                    return "incomestatement";
                case "bilans_stanja_mse":
                    return "capital";
                case "bilans_stanja_aktiva_kont2014":
                    return "activecapital";
                case "bilans_stanja_pasiva_kont2014":
                    return "inactivecapital";
                case "bilans_uspeha_kont2014":
                    return "incomestatement";
                case "bilans_stanja_kont2014":
                    return "capital";
                case "bilans_stanja_aktiva_kont2018":
                    return "activecapital";
                case "bilans_stanja_pasiva_kont2018":
                    return "inactivecapital";
                case "bilans_uspeha_kont2018":
                    return "incomestatement";
                case "bilans_stanja_kont2018":
                    return "capital";
                case "bilans_stanja_aktiva_kont2021":
                    return "activecapital";
                case "bilans_stanja_pasiva_kont2021":
                    return "inactivecapital";
                case "bilans_uspeha_kont2021":
                    return "incomestatement";
                // Names without a case, including any not listed, give an empty stem. The
                // resulting schema path then normally matches no file.
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Chooses the balance tables that get schema-driven rules for a prospect type, then binds
        /// each one through BindExpressionsForTable. Tables absent from dsProspect are skipped
        /// inside that method.
        /// </summary>
        private void BindTables(ProspectType prospectType)
        {
            // All types other than prospekt_zif get split assets/liabilities tables for the msfi
            // and mse standards. The zif type gets the combined bilans_stanja tables instead.
            if (prospectType != ProspectType.prospekt_zif)
            {
                BindExpressionsForTable(prospectType, "bilans_uspeha_msfi");
                BindExpressionsForTable(prospectType, "bilans_stanja_aktiva_msfi");
                BindExpressionsForTable(prospectType, "bilans_stanja_pasiva_msfi");
                BindExpressionsForTable(prospectType, "bilans_uspeha_mse");
                BindExpressionsForTable(prospectType, "bilans_stanja_aktiva_mse");
                BindExpressionsForTable(prospectType, "bilans_stanja_pasiva_mse");
                // kont2014 tables are bound when the argument is company or bank, or when the
                // form's currentProspectType is municipal or insurance.
                if (prospectType == ProspectType.prospekt_preduzece || this.currentProspectType == ProspectType.prospekt_municipal || prospectType == ProspectType.prospekt_banka || this.currentProspectType == ProspectType.prospekt_od)
                {               
                    BindExpressionsForTable(prospectType, "bilans_uspeha_kont2014");
                    BindExpressionsForTable(prospectType, "bilans_stanja_aktiva_kont2014");
                    BindExpressionsForTable(prospectType, "bilans_stanja_pasiva_kont2014");
                }
                // Only bank prospects use the kont2018 tables.
                if (prospectType == ProspectType.prospekt_banka)
                {
                    BindExpressionsForTable(prospectType, "bilans_uspeha_kont2018");
                    BindExpressionsForTable(prospectType, "bilans_stanja_aktiva_kont2018");
                    BindExpressionsForTable(prospectType, "bilans_stanja_pasiva_kont2018");
                }
            }
            else
            {
                // The zif type binds combined balance tables for mse and kont2014 only.
                BindExpressionsForTable(prospectType, "bilans_uspeha_mse");
                BindExpressionsForTable(prospectType, "bilans_stanja_mse");
                BindExpressionsForTable(prospectType, "bilans_uspeha_kont2014");
                BindExpressionsForTable(prospectType, "bilans_stanja_kont2014");
            }

            // kont2021 tables are bound only for company prospects, and this runs after either
            // branch above.
            if (prospectType == ProspectType.prospekt_preduzece)
            {
                BindExpressionsForTable(prospectType, "bilans_stanja_aktiva_kont2021");
                BindExpressionsForTable(prospectType, "bilans_stanja_pasiva_kont2021");
                BindExpressionsForTable(prospectType, "bilans_uspeha_kont2021");
            }
        }

        /// <summary>
        /// Reads the XSD for one table and applies its custom attributes to dsProspect.
        /// zalvitro:readonly makes a column read-only, and zalvitro:sum becomes the column's
        /// computed Expression. Errors are shown in a message box, not thrown.
        /// </summary>
        private void BindExpressionsForTable(ProspectType prospectType, String table_name)
        {
            try
            {
                String schemaName = "";
                switch (prospectType)
                {
                    case ProspectType.prospekt_banka:
                        schemaName = "Bank";
                        break;
                    case ProspectType.prospekt_bdd:
                        schemaName = "Broker";
                        break;
                    case ProspectType.prospekt_od:
                        schemaName = "Insurance";
                        break;
                    case ProspectType.prospekt_preduzece:
                        schemaName = "Company";
                        break;
                    case ProspectType.prospekt_zif:
                        schemaName = "Zif";
                        break;
                    case ProspectType.prospekt_municipal:
                        schemaName = "Municipal";
                        break;
                    default:
                        break;
                }
                // Checks run in this order, and the first match wins. A name containing "msfi" is
                // never tested for the later keys.
                String standardType = "";
                if (table_name.Contains("msfi") == true)
                    standardType = "-msfi";
                else if (table_name.Contains("mse"))
                    standardType = "-mse";
                else if (table_name.Contains("2014"))
                    standardType = "-kont2014";
                else if (table_name.Contains("2018"))
                    standardType = "-kont2018";
                else if (table_name.Contains("2021"))
                    standardType = "-kont2021";

                // Example: a bank prospect and "bilans_uspeha_kont2018" give "Bank" and
                // "-kont2018", so this becomes "bank-kont2018".
                standardType = schemaName.ToLower() + standardType;

                // Continuing the example:
                // StartupPath\schema\Bank\incomestatement-bank-kont2018.xsd.
                String path = Application.StartupPath + "\\schema\\" + schemaName + "\\" + MappBilans(table_name) + "-" + standardType + ".xsd";


                XmlDocument xmlBinding = new XmlDocument();
                // If the schema file is missing, the table keeps its current column settings.
                if (File.Exists(path))
                {
                    xmlBinding.Load(path);
                    XmlNodeList xmlList = xmlBinding.GetElementsByTagName("xs:element");
                    if (xmlList != null)
                    {
                        foreach (XmlNode node in xmlList)
                        {
                            // Read-only is applied only when both the table and the column exist
                            // in the data set.
                            if (node.Attributes["zalvitro:readonly"] != null)
                            {
                                var column_name = node.Attributes["name"].Value;
                                if (dsProspect.Tables.Contains(table_name) && dsProspect.Tables[table_name].Columns.Contains(column_name))
                                    dsProspect.Tables[table_name].Columns[column_name].ReadOnly = true;
                            }
                            // The sum text is a DataColumn expression over other columns. Setting
                            // it makes the column computed and recalculated by the DataTable.
                            if (node.Attributes["zalvitro:sum"] != null)
                            {
                                var expression = node.Attributes["zalvitro:sum"].Value;
                                var column_name = node.Attributes["name"].Value;
                                String negativeReplacement = null;
                                if (node.Attributes["zalvitro:negativereplacement"] != null)
                                    negativeReplacement = node.Attributes["zalvitro:negativereplacement"].Value;
                                if (!String.IsNullOrEmpty(expression))
                                {
                                    // Example: sum "A+B" with replacement "0" becomes
                                    // "IIF(A+B>=0,A+B,0)", so a negative result shows the
                                    // replacement value instead.
                                    if (!String.IsNullOrEmpty(negativeReplacement))
                                    { expression = String.Format("IIF({0}>=0,{0},{1})", expression, negativeReplacement); }
                                    // Only the table is checked here. A column missing from the
                                    // table raises an exception, which the catch below shows.
                                    if (dsProspect.Tables.Contains(table_name))
                                        dsProspect.Tables[table_name].Columns[column_name].Expression = expression;
                                }

                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Refreshes the three balance grids after a row change, so computed columns show their new
        /// values.
        /// </summary>
        private void frmProspect_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            vBilansPasiva.Update();
            vBilansPasiva.Refresh();
            vBilansUspeha.Update();
            vBilansUspeha.Refresh();
            vBilansAktiva.Update();
            vBilansAktiva.Refresh();
        }
        private void barButtonItem2_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Help.ShowHelp(this, helpfile);
        }

        /// <summary>
        /// Shows file and issuer details for the saved prospect. It does nothing when no file path
        /// is set. Row 0 of maticni_podaci must exist, or the exception is rethrown to the caller.
        /// </summary>
        private void btnProspectProp_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                if (!String.IsNullOrEmpty(ProspectFile))
                {
                    FileInfo fi = new FileInfo(ProspectFile);
                    String vrstaInformatora = dsProspect.DataSetName;
                    String nazivIzdavaoca;
                    // zif prospects keep the name in pun_naziv_fonda, and all other types use
                    // pun_naziv_izdavaoca.
                    if (dsProspect.DataSetName == "prospekt_zif")
                        nazivIzdavaoca = dsProspect.Tables["maticni_podaci"].Rows[0]["pun_naziv_fonda"].ToString();
                    else
                        nazivIzdavaoca = dsProspect.Tables["maticni_podaci"].Rows[0]["pun_naziv_izdavaoca"].ToString();
                    String modifyDate = fi.LastWriteTime.ToString();
                    String createDate = fi.CreationTime.ToString();
                    Prospekt.frmProspectPropeties propForm = new Prospekt.frmProspectPropeties(nazivIzdavaoca, createDate, modifyDate, vrstaInformatora, ProspectFile);
                    propForm.ShowDialog();
                }
            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// Recursively visits every control and appends one trailing "Delete" button row to each
        /// vertical grid bound to a DataTable, except maticni_podaci and zaglavlje. It assumes
        /// every VGridControl's DataSource is a DataTable or null.
        /// </summary>
        private void AddDeleteRow(System.Windows.Forms.Control.ControlCollection obj)
        {
            foreach (System.Windows.Forms.Control item in obj)
            {
                if (item.GetType() == typeof(VGridControl))
                {
                    VGridControl vetemp = (VGridControl)item;
                    DataTable dtt = (DataTable)vetemp.DataSource;
                    // Grids with one row or fewer get no delete row.
                    if (dtt != null && dtt.TableName != "maticni_podaci" && dtt.TableName != "zaglavlje")
                        if (vetemp.Rows.Count > 1)
                        {
                            // The caption check keeps repeated calls from adding a second Delete
                            // row.
                            if (vetemp.Rows[vetemp.Rows.Count - 1].Properties.Caption != "Delete")
                            {
                                vetemp.Rows.Add(new EditorRow());
                                // The row ends up using repositoryItemButtonEdit1, whose Click
                                // handler asks for confirmation and deletes the focused record.
                                vetemp.Rows[vetemp.Rows.Count - 1].Properties.RowEdit = new DevExpress.XtraEditors.Repository.RepositoryItem();
                                vetemp.Rows[vetemp.Rows.Count - 1].Properties.Caption = "Delete";
                                vetemp.Rows[vetemp.Rows.Count - 1].Properties.RowEdit = repositoryItemButtonEdit1;
                            }
                        }
                }
                // Descends into child controls, so grids nested in panels and tabs are reached.
                if (item.Controls != null)
                    AddDeleteRow(item.Controls);
                else
                    return;

            }
        }

        /// <summary>
        /// Accepts changes on the msfi assets table whenever focus moves between rows. Its rows
        /// then read as Unchanged. A null dsProspect is reported through the message box.
        /// </summary>
        private void vBilansAktiva_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            try
            {

                if (dsProspect == null)
                    throw new Exception("Informator ne postoji ili nije validan");
                if (dsProspect.Tables.Contains("bilans_stanja_aktiva_msfi"))
                {
                    dsProspect.Tables["bilans_stanja_aktiva_msfi"].AcceptChanges();

                }
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Deletes the focused record of the active vertical grid unless that would leave too few
        /// rows.
        /// </summary>
        private void btnDeleteRow_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // While a cell is being edited, focus sits in the in-place TextBoxMaskBox. Its
            // grandparent is the grid, so focus is moved there first.
            if (this.ActiveControl.GetType() == typeof(DevExpress.XtraEditors.TextBoxMaskBox))
                this.ActiveControl = this.ActiveControl.Parent.Parent;
            if (this.ActiveControl.GetType() == typeof(DevExpress.XtraVerticalGrid.VGridControl))
            {
                DataTable dt = (DataTable)((DevExpress.XtraVerticalGrid.VGridControl)this.ActiveControl).DataSource;
                int count = dt.Rows.Count;

               
                // maticni_podaci and zaglavlje must keep their single record, so a count of 1
                // blocks deletion.
                switch (dt.TableName)
                {
                    case "maticni_podaci":
                        if (count == 1)
                            return;
                        break;
                    case "zaglavlje":
                        if (count == 1)
                            return;
                        break;
                    default:
                        break;
                }
                // A balance table with exactly three rows refuses deletion. Example: with four
                // rows, one delete leaves three and the next delete is refused.
                if (dt.TableName.Contains("bilans") == true && count == 3)
                    return;
                ((DevExpress.XtraVerticalGrid.VGridControl)this.ActiveControl).DeleteRecord(((DevExpress.XtraVerticalGrid.VGridControl)this.ActiveControl).FocusedRecord);
            }
        }

        /// <summary>
        /// The button editor's Parent is the grid hosting it. Cancel is the default button, so
        /// deleting the focused record needs an explicit OK.
        /// </summary>
        private void repositoryItemButtonEdit1_Click(object sender, EventArgs e)
        {
            if (DevExpress.XtraEditors.XtraMessageBox.Show("Da li sigurno želite da obrišete ovaj red?", "Brisanje reda", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.OK)
                ((DevExpress.XtraVerticalGrid.VGridControl)((DevExpress.XtraEditors.ButtonEdit)sender).Parent).DeleteRecord(((DevExpress.XtraVerticalGrid.VGridControl)((DevExpress.XtraEditors.ButtonEdit)sender).Parent).FocusedRecord);
        }

        private void repositoryItemButtonEdit1_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {

        }

        /// <summary>
        /// Always returns false. Both flags are ignored.
        /// </summary>
        private bool IsNeedUpdate(bool useProxy, bool usePassword)
        {
            return false;
        }

        /// <summary>
        /// Handles the result of an asynchronous manifest download. It reports errors, reports an
        /// up-to-date app, or offers to start the installer download.
        /// </summary>
        private void wc_DownloadStringCompleted(object sender, DownloadStringCompletedEventArgs e)
        {
            try
            {

                if (e.Error != null)
                {

                    DevExpress.XtraEditors.XtraMessageBox.Show(e.Error.Message);
                    return;
                }

                // Exact string equality with ProductVersion. Any difference, not only a higher
                // version, leads to the update offer.
                if (e.Result == Application.ProductVersion)
                {

                    DevExpress.XtraEditors.XtraMessageBox.Show("Aplikacija je ažurna", "Update", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }


                // On Yes, hooks the progress form's close and proxy events, starts the download
                // without a proxy, and shows the form modally. The proxy event can restart the
                // download with user settings.
                if (DevExpress.XtraEditors.XtraMessageBox.Show("Nova verzija aplikacije je dostupna, da li želite da ažurirate aplikaciju", "Update", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {

                    progres.FormClosed += progres_FormClosed;
                    progres.ProxySetEvent += progres_ProxySetEvent;
                    UpdateApp(false, false);
                    progres.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);

            }

        }

        /// <summary>
        /// Restarts UpdateApp with the proxy options from the progress form. Both editors must hold
        /// bool values for the casts to succeed.
        /// </summary>
        private void progres_ProxySetEvent(object sender, EventArgs e)
        {
            UpdateApp((bool)progres.UseProxy.EditValue, (bool)progres.UsePassword.EditValue);
        }

        /// <summary>
        /// Closing the progress form cancels any pending wc operation, so the download stops with
        /// the form.
        /// </summary>
        private void progres_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                wc.CancelAsync();
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Reads proxy settings from the progres form, synchronously fetches manifest.dat from the
        /// configured updateURL, and returns when the version matches. Otherwise it starts an
        /// asynchronous download of the installer into tempInstallFile. progres must already exist.
        /// </summary>
        public void UpdateApp(bool useProxy, bool usePassword)
        {
            try
            {
                progres.progresBar.EditValue = 0;
                // The proxy address comes straight from tbProxy. Credentials are added only when a
                // password is requested.
                if (useProxy)
                {
                    WebProxy myProxy = new WebProxy(progres.tbProxy.Text);
                    if (usePassword)
                    {
                        // A "DOMAIN/user" entry is split into domain and user name for
                        // NetworkCredential(user, password, domain).
                        if (progres.tbUsername.Text.Contains("/"))
                        {
                            string[] ss = progres.tbUsername.Text.Split('/');
                            string username1 = "";
                            string username = "";
                            // Any other number of parts, as in "a/b/c", sets no credentials on the
                            // proxy.
                            if (ss.Length == 2)
                            {
                                username1 = ss[0].Replace("/", "");
                                username = ss[1].Replace("/", "");
                                myProxy.Credentials = new NetworkCredential(username, progres.tbPassword.Text, username1);
                            }
                        }
                        else
                            myProxy.Credentials = new NetworkCredential(progres.tbUsername.Text, progres.tbPassword.Text);
                    }
                    wc.Proxy = myProxy;
                }
                // updateURL must end with a separator, because file names are appended directly.
                string manifest = System.Configuration.ConfigurationManager.AppSettings["updateURL"].ToString() + "manifest.dat";
                string ss1 = wc.DownloadString(new Uri(manifest));
                if (ss1 == Application.ProductVersion)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("Aplikacija je ažurna.", "Ažuriranje aplikacije", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // Removing before adding leaves exactly one subscription of each handler, even
                // when UpdateApp runs again after a proxy change.
                wc.DownloadFileCompleted -= new AsyncCompletedEventHandler(wc_DownloadFileCompleted);
                wc.DownloadFileCompleted += new AsyncCompletedEventHandler(wc_DownloadFileCompleted);
                wc.DownloadProgressChanged -= new DownloadProgressChangedEventHandler(wc_DownloadProgressChanged);
                wc.DownloadProgressChanged += new DownloadProgressChangedEventHandler(wc_DownloadProgressChanged);
                string installationFile = System.Configuration.ConfigurationManager.AppSettings["updateURL"].ToString() + "SetupZALVITROInformator.msi";
                try
                {
                    // Creates the temp folder if needed and removes an older installer, so the new
                    // download starts from a fresh file.
                    if (!Directory.Exists(tempInstallDirectory))
                    {
                        Directory.CreateDirectory(tempInstallDirectory);
                    }
                    if (File.Exists(tempInstallFile))
                    {
                        GC.Collect();
                        File.Delete(tempInstallFile);
                    }
                    // Returns at once. Progress and completion arrive through the two handlers
                    // above.
                    wc.DownloadFileAsync(new Uri(installationFile, UriKind.Absolute), tempInstallFile);

                }
                catch (Exception ex)
                {
                    // Errors go to the outer catch, which shows the message.
                    throw ex;
                }

            }
            catch (Exception ex)
            {

                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Completes the update. On success the user can launch the installer and quit, or keep
        /// working and close the progress form. The Cancelled branch is reached only when Error is
        /// set.
        /// </summary>
        private void wc_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            try
            {
                if (e.Error == null)
                {

                    if (DevExpress.XtraEditors.XtraMessageBox.Show("Nova verzija je uspešno preuzeta, da li želite da zatvorite trenutnu aplikaciju i instalirate novu verziju", "Update", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                    {
                        // Process.Start hands the .msi path to the shell, which opens it with its
                        // associated installer. The application then exits.
                        Process.Start(tempInstallFile);
                        Application.Exit();
                    }
                    else
                        progres.Close();
                }
                else if (e.Cancelled)
                    DevExpress.XtraEditors.XtraMessageBox.Show("         Preuzimanje nove verzije je odkazano, molimo Vas preuzmite novu verziju programa.    ", "Preuzimanje nove verzije", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                else
                    DevExpress.XtraEditors.XtraMessageBox.Show(e.Error.Message);
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Updates the progress bar and the "downloaded/total Kb" label.
        /// </summary>
        private void wc_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {

            progres.progresBar.EditValue = e.ProgressPercentage;
            // Integer division by 1000 after adding 1. Example: 2,499,999 bytes becomes 2500. An
            // unknown total of -1 becomes 0.
            Int64 totalSize = (e.TotalBytesToReceive + 1) / 1000;
            Int64 downloadedSize = (e.BytesReceived + 1) / 1000;
            // The inputs are already whole numbers, so rounding to two places leaves them
            // unchanged.
            Decimal totalSizeD = Math.Round(Convert.ToDecimal(totalSize), 2);
            Decimal downloadedSizeD = Math.Round(Convert.ToDecimal(downloadedSize), 2);
            progres.labelControl1.Text = "Preuzeto: " + downloadedSizeD.ToString() + "/" + totalSizeD.ToString() + "Kb  (" + e.ProgressPercentage.ToString() + "%)";
        }

        /// <summary>
        /// Opens a fresh progress form for the update dialog and keeps it in the shared progres
        /// field, which UpdateApp and the download handlers read.
        /// </summary>
        private void barButtonItem4_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                progres = new Prospekt.frmProgresBar(this);
                progres.FormClosed += progres_FormClosed;
                progres.ShowDialog();
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);

            }
        }

        /// <summary>
        /// Accepts changes on the msfi liabilities table on each row focus change. dsProspect must
        /// not be null here.
        /// </summary>
        private void vBilansPasiva_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            if (dsProspect.Tables.Contains("bilans_stanja_pasiva_msfi"))
            {
                dsProspect.Tables["bilans_stanja_pasiva_msfi"].AcceptChanges();
            }
        }

        /// <summary>
        /// Same for the msfi income statement table.
        /// </summary>
        private void vBilansUspeha_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            if (dsProspect.Tables.Contains("bilans_uspeha_msfi"))
            {
                dsProspect.Tables["bilans_uspeha_msfi"].AcceptChanges();
            }
        }

        /// <summary>
        /// Opens the file chosen in openFileDialog1 in place of the current prospect. The dialog
        /// must already have been shown.
        /// </summary>
        private void RunLoadProspect()
        {
            try
            {
                // A loaded prospect is closed only after the user confirms with OK.
                if (dsProspect.Tables.Count > 0)
                    if (DevExpress.XtraEditors.XtraMessageBox.Show("        Trenutni informator ce biti zatvoren       ", "Zatvaranje informatora", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) != DialogResult.OK)
                        return;
                // Starts from an empty DataSet, so LoadProspect fills fresh tables and no old ones
                // remain.
                dsProspect = null;
                dsProspect = new DataSet();
                ProspectFile = openFileDialog1.FileName;
                LoadProspect();

            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
        }

        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {

        }

        /// <summary>
        /// Commits the open cell editor and writes the focused record, so note text reaches the
        /// data source when focus leaves the grid.
        /// </summary>
        private void vNapomenaIzdavaoca_Leave(object sender, EventArgs e)
        {
            this.vNapomenaIzdavaoca.CloseEditor();
            this.vNapomenaIzdavaoca.UpdateFocusedRecord();
        }

        /// <summary>
        /// Asks for confirmation only while a prospect is loaded. Any answer other than Yes cancels
        /// the close.
        /// </summary>
        private void frmProspect_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (dsProspect == null || dsProspect.Tables.Count == 0)
                return;
            if (DevExpress.XtraEditors.XtraMessageBox.Show("Da li ste sigurni da želite da zatvorite aplikaciju ?", "Zatvaranje aplikacije", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                e.Cancel = true;
        }

        private void barButtonItem6_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CreateNewProspect(ProspectType.prospekt_zif);
        }

        /// <summary>
        /// Custom footer summary for summary items tagged "1". Valid values are added into the
        /// shared totals field and shown as a percentage. Example: 40, 35.5 and an empty cell give
        /// "Ukupno: 75.5%".
        /// </summary>
        private void vZifUscece_CustomSummaryCalculate(object sender, DevExpress.Data.CustomSummaryEventArgs e)
        {
            //Summary item.
            try
            {
                if ((e.Item as DevExpress.XtraGrid.GridSummaryItem).Tag != null && (e.Item as DevExpress.XtraGrid.GridSummaryItem).Tag.ToString() == "1")
                {

                    // Start publishes the current running total, which is 0 after the previous
                    // Finalize reset it.
                    if (e.SummaryProcess == DevExpress.Data.CustomSummaryProcess.Start)
                    {
                        e.TotalValue = totals;
                    }

                    // Values that fail IsValid, such as empty cells, are skipped and do not stop
                    // the sum.
                    if (e.SummaryProcess == DevExpress.Data.CustomSummaryProcess.Calculate)
                        if (IsValid(e.FieldValue))
                            totals += double.Parse(e.FieldValue.ToString());

                    // Finalize formats the total, then resets totals so the next group or
                    // recalculation starts at zero.
                    if (e.SummaryProcess == DevExpress.Data.CustomSummaryProcess.Finalize)
                    {

                        e.TotalValue = string.Format("Ukupno: {0}%", totals);
                        // reset the variable for next group
                        totals = 0;

                    }
                }

            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("vZifUscece_CustomSummaryCalculate " + ex.Message);
            }

        }

        /// <summary>
        /// Returns true only for a non-null value whose text is non-empty and parses as a double.
        /// Examples: null gives false, "" gives false, "abc" gives false, "12.5" gives true.
        /// </summary>
        private bool IsValid(object val)
        {
            try
            {
                if (val == null)
                    return false;
                if (String.IsNullOrEmpty(val.ToString()))
                    return false;
                // Uses the same double.Parse as the summary, with the current culture, so any
                // value accepted here also parses there.
                double.Parse(val.ToString());
                return true;

            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Widens the footer cell of the gcprocenat column to the whole footer, so its summary text
        /// can use the full footer width.
        /// </summary>
        private void vZifUscece_CustomDrawFooterCell(object sender, DevExpress.XtraGrid.Views.Grid.FooterCellCustomDrawEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView gridView = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridViewInfo gridViewInfo = gridView.GetViewInfo() as DevExpress.XtraGrid.Views.Grid.ViewInfo.GridViewInfo;
            if (e.Column.Name == "gcprocenat")
                e.Info.Bounds = gridViewInfo.FooterInfo.Bounds;

        }
    }
}
