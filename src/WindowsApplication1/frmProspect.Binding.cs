/*
 * Loads a prospect document's tables into the form's grids and text boxes, then walks the control
 * tree to set captions, number formats, row heights and editability. BindData clears each editor
 * and rebinds it to its table in dsProspect when that table exists. SetControls(bool) sets the
 * toolbar buttons and recurses through every control, asking GetCaption, GetFieldType and
 * CheckIsCalculatedColumn about each row or column. Its formatting needs the grids already bound
 * to tables, so it follows BindData. AcceptChanges walks the same tree to commit pending grid
 * edits, and CreateSignature copies the schema version from an XSD into the signature and metadata
 * tables.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraVerticalGrid.Rows;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace WindowsApplication1
{
    public partial class frmProspect
    {

        /// <summary>
        /// BindAllData prosledjenog dataset-a
        /// </summary>
        /// <param name="ds"></param>
        void BindData(DataSet ds)
        {
            // Opened here and closed by the EndInit on the method's last line; every binding in
            // between reads the form's dsProspect field rather than ds.
            ds.BeginInit();
            // Setting DataSource to null and clearing Rows before rebinding keeps rows built for
            // the previous document's columns from carrying over to the new table; the same steps
            // repeat for every vertical grid below.
            vGridMaticniPodaci.DataSource = null;
            vGridMaticniPodaci.Rows.Clear();
            // Bound without a check: for a table the dataset lacks, the indexer returns null and
            // the grid is simply left without a source.
            vGridMaticniPodaci.DataSource = dsProspect.Tables["maticni_podaci"];
            vBilansPasiva.DataSource = null;
            vBilansPasiva.Rows.Clear();

            // The table indexer returns null for a name the dataset lacks, so this test decides
            // whether the grid is bound or stays empty after the clear above.
            if (dsProspect.Tables["bilans_stanja_pasiva_msfi"] != null)
            {
                vBilansPasiva.Rows.Clear();
                vBilansPasiva.DataSource = dsProspect.Tables["bilans_stanja_pasiva_msfi"];
            }

            //bilans aktiva
            vBilansAktiva.DataSource = null;
            vBilansAktiva.Rows.Clear();
            if (dsProspect.Tables["bilans_stanja_aktiva_msfi"] != null)
            {
                vBilansAktiva.Rows.Clear();
                vBilansAktiva.DataSource = dsProspect.Tables["bilans_stanja_aktiva_msfi"];
            }
            vBilansUspeha.DataSource = null;
            vBilansUspeha.Rows.Clear();
            if (dsProspect.Tables["bilans_uspeha_msfi"] != null)
            {
                vBilansUspeha.Rows.Clear();
                vBilansUspeha.DataSource = dsProspect.Tables["bilans_uspeha_msfi"];
            }
            vBilansStanja.DataSource = null;
            vBilansStanja.Rows.Clear();

            if (dsProspect.Tables["bilans_stanja_msfi"] != null)
            {
                vBilansStanja.Rows.Clear();
                vBilansStanja.DataSource = dsProspect.Tables["bilans_stanja_msfi"];
            }

            // Each statement family (mse, kont2014, kont2018, kont2021) has its own set of grids;
            // any grid whose table is missing from dsProspect stays cleared and empty.
            vBilansStanjaPasivaMSE.DataSource = null;
            vBilansStanjaPasivaMSE.Rows.Clear();

            if ((dsProspect.Tables.Contains("bilans_stanja_pasiva_mse")) && (dsProspect.Tables["bilans_stanja_pasiva_mse"] != null))
            {
                vBilansStanjaPasivaMSE.Rows.Clear();
                vBilansStanjaPasivaMSE.DataSource = dsProspect.Tables["bilans_stanja_pasiva_mse"];
            }

            //bilans aktiva
            vBilansStanjaAktivaMSE.DataSource = null;
            vBilansStanjaAktivaMSE.Rows.Clear();
            if ((dsProspect.Tables.Contains("bilans_stanja_aktiva_mse")) && (dsProspect.Tables["bilans_stanja_aktiva_mse"] != null))
            {
                vBilansStanjaAktivaMSE.Rows.Clear();
                vBilansStanjaAktivaMSE.DataSource = dsProspect.Tables["bilans_stanja_aktiva_mse"];
            }
            vBilansUspehaMSE.DataSource = null;
            vBilansUspehaMSE.Rows.Clear();
            if ((dsProspect.Tables.Contains("bilans_uspeha_mse")) && (dsProspect.Tables["bilans_uspeha_mse"] != null))
            {
                vBilansUspehaMSE.Rows.Clear();
                vBilansUspehaMSE.DataSource = dsProspect.Tables["bilans_uspeha_mse"];
            }
            vBilansStanjaMSE.DataSource = null;
            vBilansStanjaMSE.Rows.Clear();
            if ((dsProspect.Tables.Contains("bilans_stanja_mse")) && (dsProspect.Tables["bilans_stanja_mse"] != null))
            {
                vBilansStanjaMSE.Rows.Clear();
                vBilansStanjaMSE.DataSource = dsProspect.Tables["bilans_stanja_mse"];
            }
            vBilansStanjaKont2014.DataSource = null;
            vBilansStanjaKont2014.Rows.Clear();
            if ((dsProspect.Tables.Contains("bilans_stanja_kont2014")) && (dsProspect.Tables["bilans_stanja_kont2014"] != null))
            {
                vBilansStanjaKont2014.Rows.Clear();
                vBilansStanjaKont2014.DataSource = dsProspect.Tables["bilans_stanja_kont2014"];
            }

            //bilans pasiva
            vBilansStanjaPasivaKont2014.DataSource = null;
            vBilansStanjaPasivaKont2014.Rows.Clear();
            if ((dsProspect.Tables.Contains("bilans_stanja_pasiva_kont2014")) && (dsProspect.Tables["bilans_stanja_pasiva_kont2014"] != null))
            {
                vBilansStanjaPasivaKont2014.Rows.Clear();
                vBilansStanjaPasivaKont2014.DataSource = dsProspect.Tables["bilans_stanja_pasiva_kont2014"];
            }

            //bilans aktiva
            vBilansStanjaAktivaKont2014.DataSource = null;
            vBilansStanjaAktivaKont2014.Rows.Clear();
            if ((dsProspect.Tables.Contains("bilans_stanja_aktiva_kont2014")) && (dsProspect.Tables["bilans_stanja_aktiva_kont2014"] != null))
            {
                vBilansStanjaAktivaKont2014.Rows.Clear();
                vBilansStanjaAktivaKont2014.DataSource = dsProspect.Tables["bilans_stanja_aktiva_kont2014"];
            }

            vBilansUspehaKont2014.DataSource = null;
            vBilansUspehaKont2014.Rows.Clear();
            if ((dsProspect.Tables.Contains("bilans_uspeha_kont2014")) && (dsProspect.Tables["bilans_uspeha_kont2014"] != null))
            {
                vBilansUspehaKont2014.Rows.Clear();
                vBilansUspehaKont2014.DataSource = dsProspect.Tables["bilans_uspeha_kont2014"];
            }

            vBilansStanjaKont2018.DataSource = null;
            vBilansStanjaKont2018.Rows.Clear();
            if ((dsProspect.Tables.Contains("bilans_stanja_kont2018")) && (dsProspect.Tables["bilans_stanja_kont2018"] != null))
            {
                vBilansStanjaKont2018.Rows.Clear();
                vBilansStanjaKont2018.DataSource = dsProspect.Tables["bilans_stanja_kont2018"];
            }

            //bilans pasiva
            vBilansStanjaPasivaKont2018.DataSource = null;
            vBilansStanjaPasivaKont2018.Rows.Clear();
            if ((dsProspect.Tables.Contains("bilans_stanja_pasiva_kont2018")) && (dsProspect.Tables["bilans_stanja_pasiva_kont2018"] != null))
            {
                vBilansStanjaPasivaKont2018.Rows.Clear();
                vBilansStanjaPasivaKont2018.DataSource = dsProspect.Tables["bilans_stanja_pasiva_kont2018"];
            }

            //bilans aktiva
            vBilansStanjaAktivaKont2018.DataSource = null;
            vBilansStanjaAktivaKont2018.Rows.Clear();
            if ((dsProspect.Tables.Contains("bilans_stanja_aktiva_kont2018")) && (dsProspect.Tables["bilans_stanja_aktiva_kont2018"] != null))
            {
                vBilansStanjaAktivaKont2018.Rows.Clear();
                vBilansStanjaAktivaKont2018.DataSource = dsProspect.Tables["bilans_stanja_aktiva_kont2018"];
            }

            vBilansUspehaKont2018.DataSource = null;
            vBilansUspehaKont2018.Rows.Clear();
            if ((dsProspect.Tables.Contains("bilans_uspeha_kont2018")) && (dsProspect.Tables["bilans_uspeha_kont2018"] != null))
            {
                vBilansUspehaKont2018.Rows.Clear();
                vBilansUspehaKont2018.DataSource = dsProspect.Tables["bilans_uspeha_kont2018"];
            }

            vBilansStanjaPasivaKont2021.DataSource = null;
            vBilansStanjaPasivaKont2021.Rows.Clear();
            if ((dsProspect.Tables.Contains("bilans_stanja_pasiva_kont2021")) && (dsProspect.Tables["bilans_stanja_pasiva_kont2021"] != null))
            {
                vBilansStanjaPasivaKont2021.Rows.Clear();
                vBilansStanjaPasivaKont2021.DataSource = dsProspect.Tables["bilans_stanja_pasiva_kont2021"];
            }

            //bilans aktiva
            vBilansStanjaAktivaKont2021.DataSource = null;
            vBilansStanjaAktivaKont2021.Rows.Clear();
            if ((dsProspect.Tables.Contains("bilans_stanja_aktiva_kont2021")) && (dsProspect.Tables["bilans_stanja_aktiva_kont2021"] != null))
            {
                vBilansStanjaAktivaKont2021.Rows.Clear();
                vBilansStanjaAktivaKont2021.DataSource = dsProspect.Tables["bilans_stanja_aktiva_kont2021"];
            }

            vBilansUspehaKont2021.DataSource = null;
            vBilansUspehaKont2021.Rows.Clear();
            if ((dsProspect.Tables.Contains("bilans_uspeha_kont2021")) && (dsProspect.Tables["bilans_uspeha_kont2021"] != null))
            {
                vBilansUspehaKont2021.Rows.Clear();
                vBilansUspehaKont2021.DataSource = dsProspect.Tables["bilans_uspeha_kont2021"];
            }

            vStrukturaImovineFondaVrednost.DataSource = null;
            vStrukturaImovineFondaVrednost.Rows.Clear();
            if (dsProspect.Tables["struktura_imovine_vrednost_rsd"] != null)
            {
                vStrukturaImovineFondaVrednost.Rows.Clear();
                vStrukturaImovineFondaVrednost.DataSource = dsProspect.Tables["struktura_imovine_vrednost_rsd"];
            }
            vStrukturaImovineFondaProcenat.DataSource = null;
            vStrukturaImovineFondaProcenat.Rows.Clear();
            if (dsProspect.Tables["struktura_imovine_procenat"] != null)
            {
                vStrukturaImovineFondaProcenat.Rows.Clear();
                vStrukturaImovineFondaProcenat.DataSource = dsProspect.Tables["struktura_imovine_procenat"];
            }
            vZemljiste.DataSource = null;
            vZemljiste.Rows.Clear();
            if (dsProspect.Tables["zemljiste"] != null)
            {
                vZemljiste.DataSource = dsProspect.Tables["zemljiste"];
            }

            // Reset first so a previous document's note does not stay visible; the row-count test
            // keeps Rows[0] from throwing on an empty table, and only the first cell of the first
            // row is shown.
            memoEdit1.Text = null;
            if ((dsProspect.Tables["napomene_berze"] != null) &&
                (dsProspect.Tables["napomene_berze"].Rows.Count != 0))
            {
                memoEdit1.Text = dsProspect.Tables["napomene_berze"].Rows[0][0].ToString();
            }

            vStatement.DataSource = null;
            vStatement.Rows.Clear();
            if (dsProspect.Tables["izjave"] != null)
            {
                vStatement.DataSource = dsProspect.Tables["izjave"];
            }
            vNapomenaIzdavaoca.DataSource = null;
            vNapomenaIzdavaoca.Rows.Clear();
            if (dsProspect.Tables["napomena_izdavaoca"] != null)
            {
                vNapomenaIzdavaoca.DataSource = dsProspect.Tables["napomena_izdavaoca"];
            }
            vGridControlZaglavlje.DataSource = null;
            vGridControlZaglavlje.Rows.Clear();
            if (dsProspect.Tables["zaglavlje"] != null)
            {
                vGridControlZaglavlje.DataSource = dsProspect.Tables["zaglavlje"];
            }
            // gridBanka is a GridControl, which has no Rows collection to clear, so only its
            // source is reset; gridZifHov, gridUporedniPregled and gridProcUcesceDrugeImovine are
            // handled the same way.
            gridBanka.DataSource = null;
            if (dsProspect.Tables["banka"] != null)
            {
                gridBanka.DataSource = dsProspect.Tables["banka"];
            }

            //izvedeni fin
            vDerivati.DataSource = null;
            // This grid may be bound twice: first to varanti here, then replaced further down if
            // finansijski_derivat exists, so that later table wins when both are present.
            vDerivati.Rows.Clear();
            //izvedeni fin
            if (dsProspect.Tables["varanti"] != null)
            {
                vDerivati.DataSource = dsProspect.Tables["varanti"];
            }

            //fabrika
            vFabrika.DataSource = null;
            vFabrika.Rows.Clear();
            if (dsProspect.Tables["fabrika"] != null)
            {
                vFabrika.DataSource = dsProspect.Tables["fabrika"];
            }

            vObveznice.DataSource = null;
            vObveznice.Rows.Clear();
            //obveznice
            if (dsProspect.Tables["obveznice"] != null)
            {
                vObveznice.DataSource = dsProspect.Tables["obveznice"];
            }
            vTeret.DataSource = null;
            vTeret.Rows.Clear();
            //teret
            if (dsProspect.Tables["teret"] != null)
            {
                vTeret.DataSource = dsProspect.Tables["teret"];
            }

            vAkcije.DataSource = null;
            vAkcije.Rows.Clear();
            if (dsProspect.Tables["akcija"] != null)
            {
                vAkcije.DataSource = dsProspect.Tables["akcija"];
            }

            vPredstavnistvo.DataSource = null;
            vPredstavnistvo.Rows.Clear();
            if (dsProspect.Tables["predstavnistvo"] != null)
            {
                vPredstavnistvo.DataSource = dsProspect.Tables["predstavnistvo"];
            }

            vOstaliObj.DataSource = null;
            vOstaliObj.Rows.Clear();
            if (dsProspect.Tables["objekat"] != null)
            {
                vOstaliObj.DataSource = dsProspect.Tables["objekat"];
            }

            // This grid was bound above to "obveznice". A document with "obveznica" shows that
            // table instead; otherwise the earlier binding stays.
            if (dsProspect.Tables["obveznica"] != null)
            {
                vObveznice.DataSource = null;
                vObveznice.Rows.Clear();
                vObveznice.DataSource = dsProspect.Tables["obveznica"];
            }

            //derivati
            if (dsProspect.Tables["finansijski_derivat"] != null)
            {
                // Like the obveznica case, finansijski_derivat replaces the varanti binding made
                // earlier; the null and Clear steps drop rows generated for the varanti columns.
                vDerivati.DataSource = null;
                vDerivati.Rows.Clear();
                vDerivati.DataSource = dsProspect.Tables["finansijski_derivat"];
            }
             
            // vVaranti is a separate grid for the singular varant table, independent of the
            // varanti binding on vDerivati.
            vVaranti.DataSource = null;
            vVaranti.Rows.Clear();
            if (dsProspect.Tables["varant"] != null)
            {
                vVaranti.DataSource = dsProspect.Tables["varant"];
            }
          
            gridZifHov.DataSource = null;
            //zif hov
            if (dsProspect.Tables["procentualno_ucesce_hov"] != null)
            {
                gridZifHov.DataSource = dsProspect.Tables["procentualno_ucesce_hov"];
            }
            //tabela sa  netoprinosom
            vNetoPrinosInvestFonda.DataSource = null;
            vNetoPrinosInvestFonda.Rows.Clear();
            //tabela sa netoprinosom
            if (dsProspect.Tables["neto_prinos_fonda"] != null)
            {
                vNetoPrinosInvestFonda.DataSource = dsProspect.Tables["neto_prinos_fonda"];
            }

            gridUporedniPregled.DataSource = null;
            if (dsProspect.Tables["vrednost_imovine"] != null)
            {
                gridUporedniPregled.DataSource = dsProspect.Tables["vrednost_imovine"];
            }

            gridProcUcesceDrugeImovine.DataSource = null;
            if (dsProspect.Tables["procentualno_ucesce_druge_imovine"] != null)
            {
                gridProcUcesceDrugeImovine.DataSource = dsProspect.Tables["procentualno_ucesce_druge_imovine"];
            }
            // Same single-cell pattern as the exchange note: the box is reset, then filled from
            // the first cell of the first row only when the table has rows.
            tbPokazateljUkupnihTroškova.Text = null;
            if ((dsProspect.Tables["pokazatelj_ukupnih_troskova"] != null) &&
                (dsProspect.Tables["pokazatelj_ukupnih_troskova"].Rows.Count != 0))
            {
                tbPokazateljUkupnihTroškova.Text = dsProspect.Tables["pokazatelj_ukupnih_troskova"].Rows[0][0].ToString();
            }

            // The fund description is held the same way; a table with no rows leaves the box
            // blank.
            tbFondDescription.Text = null;
            if ((dsProspect.Tables["kratak_opis_fonda"] != null) &&
               (dsProspect.Tables["kratak_opis_fonda"].Rows.Count > 0))
            {
                tbFondDescription.Text = dsProspect.Tables["kratak_opis_fonda"].Rows[0][0].ToString();
            }

            // Closes the BeginInit opened at the start, bracketing all the bindings above.
            ds.EndInit();
        }


        /// <summary>
        /// Recursively visits every control under obj, depth first, so vertical grids nested in tab
        /// pages or panels are reached as well as top-level ones.
        /// </summary>
        void AcceptChanges(System.Windows.Forms.Control.ControlCollection obj)
        {
            try
            {
                foreach (Control control in obj)
                {
                    // Compares exact runtime types, so a class derived from VGridControl is not
                    // matched. UpdateFocusedRecord saves the focused record's edited values to the
                    // bound table, and FocusFirst then moves focus to the first row.
                    if (control.GetType() == typeof(DevExpress.XtraVerticalGrid.VGridControl))
                    {
                        (control as DevExpress.XtraVerticalGrid.VGridControl).UpdateFocusedRecord();
                        (control as DevExpress.XtraVerticalGrid.VGridControl).FocusFirst();


                    }
                    // Each control's children are searched the same way, which is how grids inside
                    // containers get their edits committed.
                    if (control.Controls != null)
                    {


                        AcceptChanges(control.Controls);
                    }
                    else break;
                }
            }
            catch (Exception)
            {
                // The caller shows the error and stops instead of going on with stale data.
                throw;
            }
        }

        /// <summary>
        /// Proverava da li je izmena u polju ili se preuzima iz baze
        /// </summary>
        /// <param name="dtColumn"></param>
        /// <param name="dt"></param>
        /// <returns>true or false</returns>
        bool CheckIsCalculatedColumn(string dtColumn, DataTable dt)
        {
            // Returns false only when the column exists and has no Expression; a column with an
            // Expression, or a name the table lacks, gives true. Example: a column defined with
            // Expression a+b gives true, a plain stored column gives false. SetControls calls this
            // only after GetFieldType found the column, so there the answer means the column has
            // an Expression. A null dt throws.
            if ((dt.Columns[dtColumn]!= null) && string.IsNullOrEmpty(dt.Columns[dtColumn].Expression))
                return false;
            return true;
        }

        /// <summary>
        /// Preuzima captione iz app.config
        /// </summary>
        /// <param name="key"></param>
        /// <param name="tableName"></param>
        /// <returns>caption</returns>
        string  GetCaption(String key, string tableName, string prospectname)
        {
            try
            {
                // For prospekt_od documents neto_dobitak gets a fixed caption before any
                // configuration lookup, so app.config cannot change it for that type.
                if (currentProspectType == ProspectType.prospekt_od)
                    if (key == "neto_dobitak")
                        return "Neto dobitak";
               
                // Lookups go from most to least specific: prospect:table:key, then the bare key in
                // appSettings, then a caption derived from the key. Example: dataset prospekt,
                // table bilans_uspeha_msfi and key neto_dobitak give the setting name
                // prospekt:bilans_uspeha_msfi:neto_dobitak; a null table or dataset name formats
                // as an empty segment, as in prospekt::neto_dobitak.
                string caption = String.Format("{0}:{1}:{2}", prospectname, tableName, key);
                if (ConfigurationManager.AppSettings[caption] != null)
                    return ConfigurationManager.AppSettings[caption];

                if (ConfigurationManager.AppSettings[key] != null) return ConfigurationManager.AppSettings[key];


                // A null or empty key returns here, before key[0] below is read.
                if (String.IsNullOrEmpty(key))
                    return string.Empty;

                // Double underscores are replaced first so they become a comma and space rather
                // than two spaces. The first character is then upper-cased by inserting its
                // capital and removing the original: prihodi__rashodi_ukupno becomes prihodi,
                // rashodi ukupno, then Pprihodi, rashodi ukupno, then Prihodi, rashodi ukupno. An
                // already derived caption such as Neto dobitak passes through unchanged, so
                // repeated SetControls passes are stable unless a setting matches that text.
                key = key.Replace("__", ", ");
                key = key.Replace("_", " ");
                key = key.Insert(0, key[0].ToString().ToUpper());
                key = key.Remove(1, 1);
                return key;
            }
            catch (Exception ex)
            {
                // Any failure is reported in a message box and an empty caption is returned, which
                // then replaces the row or column caption.
                XtraMessageBox.Show(ex.Message);
            }
            return "";
        }

        /// <summary>
        /// tip polja u tabeli
        /// </summary>
        /// <param name="fieldName"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        Type GetFieldType(string fieldName, DataTable dt)
        {
            // Null both for a missing table and for a field the table lacks; SetControls treats
            // either as a row to skip for formatting.
            if (dt == null) return null;
            if (dt.Columns.Contains(fieldName))
                return dt.Columns[fieldName].DataType;
            return null;
        }

        /// <summary>
        /// Promenjena u bool vrednost
        /// </summary>
        private void SetControls(bool disableEdit)
        {
            // The set-editable button and the add and delete buttons are always in opposite
            // states: disabling edit enables the former and disables the latter.
            barSetEditable.Enabled = disableEdit;
            btnAddRow.Enabled = !disableEdit;
            btnDeleteRow.Enabled = !disableEdit;
            SetControls(this.Controls, disableEdit);
        }

        void CreateSignature(ProspectType prospectType)
        {
            try
            {
                // The enum name with underscores turned to hyphens names the schema file, so
                // prospekt_od resolves to prospekt-od.xsd in the schema folder under the startup
                // directory.
                string filePath = Application.StartupPath + "\\schema\\" + prospectType.ToString().Replace("_", "-") + ".xsd";
                XmlDocument xsd = new XmlDocument();
                xsd.Load(filePath);
                // Matches the qualified element name literally, so only appinfo elements written
                // with the xs prefix are found.
                XmlNodeList nlist = xsd.GetElementsByTagName("xs:appinfo");
                // With no appinfo element the user is told to get newer schemas and neither table
                // is touched.
                if (nlist.Count == 0)
                {
                    XtraMessageBox.Show("Koristite staru verziju šema, molimo Vas da preuzmete novu aplikaciju za informatore.");
                    return;

                }
                // The text of the first appinfo element is taken as the schema version.
                string schemaVersion = nlist[0].InnerText;

                if (dsProspect.Tables.Contains("signature"))
                {
                    // An empty signature table gets one new row whose values fill columns by
                    // position: version, today's date as ddMMyyyy text, then four empty strings;
                    // an existing first row only has schema_version updated, keeping its date.
                    if (dsProspect.Tables["signature"].Rows.Count == 0)
                    {
                        dsProspect.Tables["signature"].Rows.Add(schemaVersion, DateTime.Now.ToString("ddMMyyyy"), "", "", "", "");
                    }
                    else dsProspect.Tables["signature"].Rows[0]["schema_version"] = schemaVersion;

                }
                // metadata follows the same rule with two values; either table is skipped when the
                // dataset lacks it.
                if (dsProspect.Tables.Contains("metadata"))
                {
                    if (dsProspect.Tables["metadata"].Rows.Count == 0)
                    {
                        dsProspect.Tables["metadata"].Rows.Add(schemaVersion, DateTime.Now.ToString("ddMMyyyy"));
                    }
                    else dsProspect.Tables["metadata"].Rows[0]["schema_version"] = schemaVersion;

                }



            }
            catch (Exception ex)
            {

                // Errors from loading the schema or adding rows, such as a missing file or more
                // values than columns, are shown to the user and not rethrown.
                XtraMessageBox.Show("Greška u kreiranju potpisa informatora. \n\n Detalji: (" + ex.Message + ")");
            }

        }

        /// <summary>
        /// Podesava uredjujuce kontrole
        /// </summary>
        void SetControls(System.Windows.Forms.Control.ControlCollection obj, bool disableEdit)
        {
            // Visits every control depth first; vertical grids get per-row captions, number
            // formats, heights and highlighting, and plain grids get column captions.
            foreach (Control control in obj)
            {
                // Exact type match, as in AcceptChanges, so derived grid classes are skipped.
                if (control.GetType() == typeof(DevExpress.XtraVerticalGrid.VGridControl))
                {
                    DevExpress.XtraVerticalGrid.VGridControl vGrid = control as DevExpress.XtraVerticalGrid.VGridControl;
                    // Only a true argument changes anything here: it makes the grid read-only and
                    // clears editEnabled; false leaves each grid's Editable as it was.
                    if (disableEdit)
                    {
                        vGrid.OptionsBehavior.Editable = false;
                        editEnabled = false;
                    }
                      

                    foreach (BaseRow row in vGrid.Rows)
                    {
                        // Each row is wrapped on its own and the empty catch drops any exception,
                        // so one failing row does not stop the rest of the grid.
                        try
                        {
                            //----------------------------------------------------------------------------------------------------
                            DataTable dt = vGrid.DataSource as DataTable;
                            // Table and dataset names form the specific part of GetCaption's
                            // lookup key; both are null when the grid has no DataTable source.
                            string tableName = dt != null ? dt.TableName : null;
                            string prospectname = (dt != null && dt.DataSet != null) ? dt.DataSet.DataSetName : null;
                            //----------------------------------------------------------------------------------------------------
                            row.Properties.Caption = GetCaption(row.Properties.Caption, tableName, prospectname);
                            // The caption has already been replaced above, so rows whose table or
                            // field is unknown still get a caption but skip formatting, height and
                            // highlighting through the continue.
                            Type fieldType = GetFieldType(row.Properties.FieldName,
                                (DataTable)vGrid.DataSource);
                            if (fieldType == null) continue;
                            //----------------------------------------------------------------------------------------------------
                            if (fieldType != null)
                                if ((fieldType == typeof(double)) || (fieldType == typeof(decimal)))
                                {
                                    // Custom format with positive, negative and zero sections,
                                    // separators following the current culture: 1234.5 shows as
                                    // 1,234.5, -0.126 as -0.13, and 0 as 0.
                                    row.Properties.Format.FormatString = "#,##0.##;-#,##0.##;0";
                                    row.Properties.Format.FormatType = DevExpress.Utils.FormatType.Custom;
                                }
                            //-----------------------------------------------------------------------------------------------------
                            //podesavanje visine polja
                            row.Height = 20;
                            // Rows of these three grids get a multi-line memo editor, height 80
                            // and a record width of 500, except the row captioned Delete; the
                            // caption tested is the one GetCaption produced, so a field named
                            // delete also matches once capitalized.
                            if (vGrid.Name == "vNapomenaIzdavaoca" || vGrid.Name == "vTeret" || vGrid.Name == "vStatement")
                            {
                                if (row.Properties.Caption != "Delete")
                                {
                                    DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit reMemo = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
                                     row.Properties.RowEdit = reMemo;
                                    row.Height = 80;
                                    vGrid.RecordWidth = 500;

                                }
                            }
                            //-----------------------------------------------------------------------------------------------------
                            //podesavanje boje read only polja
                            if (!string.IsNullOrEmpty(row.Properties.FieldName) &&  CheckIsCalculatedColumn(row.Properties.FieldName, (DataTable)vGrid.DataSource))
                            {
                                // Rows bound to columns with an Expression are shown in light
                                // yellow and bold; the bold check avoids building a new font when
                                // the appearance is already bold.
                                row.Properties.Row.Appearance.BackColor = Color.LightYellow;
                                if (!row.Properties.Row.Appearance.Font.Bold)
                                {
                                    Font font = new Font(row.Properties.Row.Appearance.Font, FontStyle.Bold);
                                    row.Properties.Row.Appearance.Font = font;
                                }
                                // The row's Tag receives the column's Expression text; the lookup
                                // is guarded even though GetFieldType already found the column.
                                if (((DataTable)vGrid.DataSource).Columns[row.Properties.FieldName] != null)
                                    row.Tag = ((DataTable)vGrid.DataSource).Columns[row.Properties.FieldName].Expression;
                            }
                        }
                        catch (Exception ex) { }
                    }
                }
                if (control.GetType() == typeof(GridControl))
                {

                    GridControl grid = control as GridControl;
                    if (disableEdit)
                    {
                        
                        // Only the first view of the grid is made read-only and captioned, and it
                        // is cast to GridView.
                        GridView view = grid.ViewCollection[0] as GridView;
                        view.OptionsBehavior.Editable = false;



                    }

                    // Grid columns get captions from the same lookup but no number format or
                    // highlighting.
                    foreach (GridColumn column in ((GridView)grid.ViewCollection[0]).Columns)
                    {

                        //----------------------------------------------------------------------------------------------------
                        DataTable dt = grid.DataSource as DataTable;
                        string tableName = dt != null ? dt.TableName : null;
                        string prospectname = (dt != null && dt.DataSet != null) ? dt.DataSet.DataSetName : null;
                        //----------------------------------------------------------------------------------------------------
                        column.Caption = GetCaption(column.Caption, tableName, prospectname);
                    }
                }

                // Recursion into each control's children, as in AcceptChanges, reaches grids on
                // tab pages and panels.
                if (control.Controls != null)
                {
                    SetControls(control.Controls, disableEdit);
                }
                else break;
            }
        }

    }
}
