/*
 * Keeps the prospectus form's vertical grids and its dataset dsProspect in step, shows the tabs
 * that fit the prospectus type, and sizes grid row headers to their captions. UpdateEditors pushes
 * values still open in grid editors into the bound rows. It then copies two text boxes into
 * single-row tables and rewrites the total row of procentualno_ucesce_hov from SumProcUcesceRows.
 * BeginGridInit and EndGridInit bracket bulk changes and are meant to be called as a pair over the
 * same grids. SetTabs reads currentProspectType, and FormatColumns measures captions through
 * MinRowHeaderWidth.
 */
namespace WindowsApplication1
{
    using System;
    using DevExpress.XtraEditors;
    using DevExpress.Utils;
    using System.Security.Permissions;
    using System.Xml.Serialization;

    public partial class frmProspect : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Call this before reading or saving dsProspect. A value still in a grid's cell editor is
        /// not in the bound row until CloseEditor posts it and UpdateFocusedRecord ends the
        /// record's edit. Any exception stops all remaining steps and only shows a general message,
        /// so grids and tables after the failing step keep their previous state.
        /// </summary>
        private void UpdateEditors()
        {
            try
            {
                vGridMaticniPodaci.CloseEditor();
                vGridMaticniPodaci.UpdateFocusedRecord();

                vBilansPasiva.CloseEditor();
                vBilansPasiva.UpdateFocusedRecord();

                vBilansUspeha.CloseEditor();
                vBilansUspeha.UpdateFocusedRecord();

                vBilansAktiva.CloseEditor();
                vBilansAktiva.UpdateFocusedRecord();

                vBilansStanjaPasivaMSE.CloseEditor();
                vBilansStanjaPasivaMSE.UpdateFocusedRecord();

                vBilansStanjaAktivaMSE.CloseEditor();
                vBilansStanjaAktivaMSE.UpdateFocusedRecord();

                vBilansUspehaMSE.CloseEditor();
                vBilansUspehaMSE.UpdateFocusedRecord();

                vBilansStanjaMSE.CloseEditor();
                vBilansStanjaMSE.UpdateFocusedRecord();

                vBilansStanjaPasivaKont2014.CloseEditor();
                vBilansStanjaPasivaKont2014.UpdateFocusedRecord();

                vBilansStanjaAktivaKont2014.CloseEditor();
                vBilansStanjaAktivaKont2014.UpdateFocusedRecord();

                vBilansUspehaKont2014.CloseEditor();
                vBilansUspehaKont2014.UpdateFocusedRecord();

                vBilansStanjaKont2014.CloseEditor();
                vBilansStanjaKont2014.UpdateFocusedRecord();

                vBilansStanjaPasivaKont2018.CloseEditor();
                vBilansStanjaPasivaKont2018.UpdateFocusedRecord();

                vBilansStanjaAktivaKont2018.CloseEditor();
                vBilansStanjaAktivaKont2018.UpdateFocusedRecord();

                vBilansUspehaKont2018.CloseEditor();
                vBilansUspehaKont2018.UpdateFocusedRecord();

                vBilansStanjaKont2018.CloseEditor();
                vBilansStanjaKont2018.UpdateFocusedRecord();

                vBilansStanjaPasivaKont2021.CloseEditor();
                vBilansStanjaPasivaKont2021.UpdateFocusedRecord();

                vBilansStanjaAktivaKont2021.CloseEditor();
                vBilansStanjaAktivaKont2021.UpdateFocusedRecord();

                vBilansUspehaKont2021.CloseEditor();
                vBilansUspehaKont2021.UpdateFocusedRecord();

                vZemljiste.CloseEditor();
                vZemljiste.UpdateFocusedRecord();


                vNapomenaIzdavaoca.CloseEditor();
                vNapomenaIzdavaoca.UpdateFocusedRecord();


                vGridControlZaglavlje.CloseEditor();
                vGridControlZaglavlje.UpdateFocusedRecord();


                vTeret.CloseEditor();
                vTeret.UpdateFocusedRecord();

                vFabrika.CloseEditor();
                vFabrika.UpdateFocusedRecord();

                vDerivati.CloseEditor();
                vDerivati.UpdateFocusedRecord();

                vAkcije.CloseEditor();
                vAkcije.UpdateFocusedRecord();
                vObveznice.CloseEditor();
                vObveznice.UpdateFocusedRecord();

                vDerivati.CloseEditor();
                vDerivati.UpdateFocusedRecord();

                vVaranti.CloseEditor();
                vVaranti.UpdateFocusedRecord();

                // The trimmed text is written back to the box, so the table copy below receives it
                // without leading or trailing whitespace.
                if (!String.IsNullOrEmpty(tbPokazateljUkupnihTroškova.Text))
                    tbPokazateljUkupnihTroškova.Text = tbPokazateljUkupnihTroškova.Text.Trim();
                
                if (!String.IsNullOrEmpty(tbFondDescription.Text))
                    tbFondDescription.Text = tbFondDescription.Text.Trim();

                // This table holds a single value in column 0 of row 0. An empty table gets a new
                // row; otherwise row 0 is overwritten. Empty text leaves the table untouched, so
                // clearing the box does not clear a stored value.
                if (dsProspect.Tables.Contains("pokazatelj_ukupnih_troskova") && !String.IsNullOrEmpty(tbPokazateljUkupnihTroškova.Text))
                {
                    if (dsProspect.Tables["pokazatelj_ukupnih_troskova"].Rows.Count == 0)
                        dsProspect.Tables["pokazatelj_ukupnih_troskova"].Rows.Add(tbPokazateljUkupnihTroškova.Text);
                    else
                        dsProspect.Tables["pokazatelj_ukupnih_troskova"].Rows[0][0] = tbPokazateljUkupnihTroškova.Text;
                }
                // Unlike the block above, a description that already has a row is overwritten even
                // with empty text. A new row is added only for non-empty text.
                if (dsProspect.Tables.Contains("kratak_opis_fonda"))
                {
                    if (dsProspect.Tables["kratak_opis_fonda"].Rows.Count == 0 &&
                        !String.IsNullOrEmpty(tbFondDescription.Text))
                        dsProspect.Tables["kratak_opis_fonda"].Rows.Add(tbFondDescription.Text);
                    else if (dsProspect.Tables["kratak_opis_fonda"].Rows.Count > 0)
                        dsProspect.Tables["kratak_opis_fonda"].Rows[0][0] = tbFondDescription.Text;
                }


                // The percentage-share table keeps one total row marked total='true'. On each call
                // its procenat is recomputed from the other rows, or the row is created with the
                // name "Ukupno" and 0 for broj_akcija. Example: share rows of 40 and 35.5 give a
                // total of 75.5.
                if (dsProspect.Tables.Contains("procentualno_ucesce_hov"))
                {
                    if (dsProspect.Tables["procentualno_ucesce_hov"].Select("total='true'").Length > 0)
                        dsProspect.Tables["procentualno_ucesce_hov"].Select("total='true'")[0]["procenat"] =
                            SumProcUcesceRows(dsProspect.Tables["procentualno_ucesce_hov"]);
                    else
                    {
                        // The sum is taken before the new row is added to the table, so the total
                        // row never counts itself.
                        var dataRow = dsProspect.Tables["procentualno_ucesce_hov"].NewRow();
                        dataRow["procenat"] = SumProcUcesceRows(dsProspect.Tables["procentualno_ucesce_hov"]);
                        dataRow["total"] = true;
                        dataRow["broj_akcija"] = 0;
                        dataRow["naziv_i_sediste_izdavaoca"] = "Ukupno";
                        dsProspect.Tables["procentualno_ucesce_hov"].Rows.Add(dataRow);
                    }

                }

            }
            catch (Exception)
            {
                XtraMessageBox.Show("Greška u ažuriranju tabela, pokušajte ponovo.");
            }
        }

        /// <summary>
        /// Sums procenat over the rows not marked as total. As a side effect, it sets total to
        /// false on each such row, so rows that had no total value become explicit non-total rows.
        /// Example: rows of 40, DBNull and 35.5 give 75.5, and the DBNull row adds nothing.
        /// </summary>
        private double SumProcUcesceRows(System.Data.DataTable dataTable)
        {
            double total = 0;
            try
            {
                foreach (System.Data.DataRow drow in dataTable.Rows)
                {
                    // A boolean true converts to the string "True", so only rows flagged true are
                    // skipped. A DBNull flag converts to an empty string, so those rows are summed
                    // like false ones.
                    if (drow["total"] == null || drow["total"].ToString() != "True")
                    {
                        drow["total"] = false;
                        // A non-null procenat is parsed from its string form using the current
                        // culture.
                        if (drow["procenat"] != DBNull.Value)
                            total += double.Parse(drow["procenat"].ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                // A failing parse stops the loop and returns the sum gathered so far. Rows after
                // the failing one keep their old total flag.
                XtraMessageBox.Show("SumProcUcesceRows: " + ex.Message);
            }
            return total;
        }

        /// <summary>
        /// This pairs with EndGridInit. Each BeginUpdate suspends a grid's repainting until its
        /// matching EndUpdate, so both methods must list the same grids the same number of times.
        /// That includes vStatement and gridProcUcesceDrugeImovine, which UpdateEditors does not
        /// touch.
        /// </summary>
        private void BeginGridInit()
        {
            vGridMaticniPodaci.BeginUpdate();
            vBilansPasiva.BeginUpdate();
            vBilansUspeha.BeginUpdate();
            vBilansAktiva.BeginUpdate();
            vBilansStanjaMSE.BeginUpdate();
            vBilansStanjaPasivaMSE.BeginUpdate();
            vBilansUspehaMSE.BeginUpdate();
            vBilansStanjaAktivaMSE.BeginUpdate();
            vBilansUspehaKont2014.BeginUpdate();
            vBilansStanjaKont2014.BeginUpdate();
            vBilansStanjaPasivaKont2014.BeginUpdate();
            vBilansStanjaAktivaKont2014.BeginUpdate();
            vBilansUspehaKont2018.BeginUpdate();
            vBilansStanjaKont2018.BeginUpdate();
            vBilansStanjaPasivaKont2018.BeginUpdate();
            vBilansStanjaAktivaKont2018.BeginUpdate();
            vBilansUspehaKont2021.BeginUpdate();
            vBilansStanjaPasivaKont2021.BeginUpdate();
            vBilansStanjaAktivaKont2021.BeginUpdate();
            vZemljiste.BeginUpdate();
            vNapomenaIzdavaoca.BeginUpdate();
            vStatement.BeginUpdate();
            vGridControlZaglavlje.BeginUpdate();
            vTeret.BeginUpdate();
            vFabrika.BeginUpdate();
            vDerivati.BeginUpdate();
            vAkcije.BeginUpdate();
            vObveznice.BeginUpdate();
            vDerivati.BeginUpdate();
            vVaranti.BeginUpdate();
            gridProcUcesceDrugeImovine.BeginUpdate();

        }
        /// <summary>
        /// This resumes the grids locked by BeginGridInit. A grid with more BeginUpdate than
        /// EndUpdate calls stays locked and does not repaint.
        /// </summary>
        private void EndGridInit()
        {
            vGridMaticniPodaci.EndUpdate();
            vBilansPasiva.EndUpdate();
            vBilansUspeha.EndUpdate();
            vBilansAktiva.EndUpdate();
            vBilansStanjaMSE.EndUpdate();
            vBilansStanjaPasivaMSE.EndUpdate();
            vBilansUspehaMSE.EndUpdate();
            vBilansStanjaAktivaMSE.EndUpdate();
            vBilansUspehaKont2014.EndUpdate();
            vBilansStanjaPasivaKont2014.EndUpdate();
            vBilansStanjaAktivaKont2014.EndUpdate();
            vBilansStanjaKont2014.EndUpdate();
            vBilansUspehaKont2018.EndUpdate();
            vBilansStanjaPasivaKont2018.EndUpdate();
            vBilansStanjaAktivaKont2018.EndUpdate();
            vBilansStanjaKont2018.EndUpdate();
            vBilansUspehaKont2021.EndUpdate();
            vBilansStanjaPasivaKont2021.EndUpdate();
            vBilansStanjaAktivaKont2021.EndUpdate();
            vZemljiste.EndUpdate();
            vNapomenaIzdavaoca.EndUpdate();
            vStatement.EndUpdate();
            vGridControlZaglavlje.EndUpdate();
            vTeret.EndUpdate();
            vFabrika.EndUpdate();
            vDerivati.EndUpdate();
            vAkcije.EndUpdate();
            vObveznice.EndUpdate();
            vDerivati.EndUpdate();
            vVaranti.EndUpdate();
            gridProcUcesceDrugeImovine.EndUpdate();
        }

        /// <summary>
        /// Later assignments override earlier ones, so the order of the blocks decides each page's
        /// final visibility. First, pages of xtraTabControl3 tagged "fond" show only for
        /// prospekt_zif, and the untagged pages show for every other type. Next, named pages are
        /// toggled by the same split, and the municipal block runs last. Example: for
        /// prospekt_municipal, xtraTabPage17 ends visible and xtraTabPage18 and 19 end hidden,
        /// although the else branch before it showed all three.
        /// </summary>
        private void SetTabs()
        {
            foreach (DevExpress.XtraTab.XtraTabPage page in xtraTabControl3.TabPages)
            {
                if (currentProspectType == ProspectType.prospekt_zif)
                {
                    if (page.Tag != null && page.Tag.ToString() == "fond")
                        page.PageVisible = true;
                    else
                        page.PageVisible = false;
                }
                else
                {
                    if (page.Tag != null && page.Tag.ToString() == "fond")
                        page.PageVisible = false;
                    else
                        page.PageVisible = true;
                }
            }

            // ZIF prospects show the combined Kont2014 and Kont2018 balance pages and hide the
            // separate asset and liability pages. All other types get the reverse.
            if (currentProspectType == ProspectType.prospekt_zif)
            {

                xtraTabPage8.PageVisible = false;
                
                xtraTabPage9.PageVisible = false;
                
                xtraTabPage17.PageVisible = false;
                
                xtraTabPage18.PageVisible = false;
                
                xtraTabPage19.PageVisible = false;
                
                xtraTabPage13.PageVisible = true;
                
                xtraTabPage22.PageVisible = true;

                xtraTabPage31.PageVisible = true;
                xtraTabPage32.PageVisible = true;

                xtraTabPageBilansStanjaKont2014.PageVisible = true;
                xtraTabPageBilansStanjaKont2018.PageVisible = true;
                xtraTabPage29.PageVisible = false;
                xtraTabPage30.PageVisible = false;
                xtraTabPageBilansStanjaAktivaKont2014.PageVisible = false;
                xtraTabPageBilansStanjaPasivaKont2014.PageVisible = false;
                xtraTabPageBilansStanjaAktivaKont2018.PageVisible = false;
                xtraTabPageBilansStanjaPasivaKont2018.PageVisible = false;

            }
            else
            {
                xtraTabPage8.PageVisible = true;
                
                xtraTabPage9.PageVisible = true;
                
                xtraTabPage17.PageVisible = true;
                
                xtraTabPage18.PageVisible = true;
                
                xtraTabPage19.PageVisible = true;
                
                xtraTabPage13.PageVisible = false;
                
                xtraTabPage22.PageVisible = false;
                
                xtraTabPage31.PageVisible = true;

                xtraTabPage32.PageVisible = false;

                xtraTabPageBilansStanjaKont2014.PageVisible = false;
                xtraTabPageBilansStanjaKont2018.PageVisible = false;
                xtraTabPage29.PageVisible = false;

                xtraTabPage29.PageVisible = true;
                xtraTabPage30.PageVisible = true;
                xtraTabPageBilansStanjaAktivaKont2014.PageVisible = true;
                xtraTabPageBilansStanjaPasivaKont2014.PageVisible = true;
                xtraTabPageBilansStanjaAktivaKont2018.PageVisible = true;
                xtraTabPageBilansStanjaPasivaKont2018.PageVisible = true;
            }

            // The Kont2014 balance tab shows for five types, Kont2021 only for prospekt_preduzece
            // and Kont2018 only for prospekt_banka. A company prospectus therefore shows both the
            // 2014 and the 2021 tabs.
            if (currentProspectType == ProspectType.prospekt_preduzece || currentProspectType == ProspectType.prospekt_municipal || currentProspectType == ProspectType.prospekt_banka || currentProspectType == ProspectType.prospekt_od ||
                currentProspectType == ProspectType.prospekt_zif)
                xtraTabPageBilansiKont2014.PageVisible = true;
            else
                xtraTabPageBilansiKont2014.PageVisible = false;

            if (currentProspectType == ProspectType.prospekt_preduzece)
                xtraTabPageBilansiKont2021.PageVisible = true;
            else
                xtraTabPageBilansiKont2021.PageVisible = false;

            if(currentProspectType == ProspectType.prospekt_banka)
                xtraTabPageBilansiKont2018.PageVisible = true;
            else
                xtraTabPageBilansiKont2018.PageVisible = false;

            // Only the municipal type hides vFabrike and vPredstavnistva. Other types do not set
            // these two pages here, so they keep whatever visibility they already had.
            if (currentProspectType == ProspectType.prospekt_municipal)
            {
                xtraTabPage16.PageVisible = false;
                xtraTabPage17.PageVisible = true;
                xtraTabPage18.PageVisible = false;
                xtraTabPage19.PageVisible = false;
                vFabrike.PageVisible = false;
                vPredstavnistva.PageVisible = false;
            }
            else
                xtraTabPage16.PageVisible = true;
        }

        /// <summary>
        /// Returns the widest row caption, measured in the grid's own font, plus 12 pixels.
        /// Example: captions measuring 150 and 210 pixels give 222. A grid with no rows gives 12.
        /// </summary>
        internal static int MinRowHeaderWidth(DevExpress.XtraVerticalGrid.VGridControl grid)
        {
            int max = 0;
            foreach (DevExpress.XtraVerticalGrid.Rows.BaseRow row in grid.Rows)
            {
                // Graphics.FromHwnd needs a window handle, and reading grid.Handle creates the
                // grid's handle if it does not exist yet.
                using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromHwnd(grid.Handle))
                {
                    System.Drawing.Size size = graphics.MeasureString(row.Properties.Caption, grid.Font).ToSize();
                    if (max < size.Width)
                        max = size.Width;
                }
            }
            return max + 12;
        }
        /// <summary>
        /// Run this after the grids' rows and captions are set up, because header widths are
        /// measured from the current captions. vNapomenaIzdavaoca and vStatement get a fixed header
        /// width of 400 instead, and vGridMaticniPodaci and vTeret also get a fixed RecordWidth of
        /// 500.
        /// </summary>
        private void FormatColumns()
        {
            vGridMaticniPodaci.RowHeaderWidth = MinRowHeaderWidth(vGridMaticniPodaci);
            vGridMaticniPodaci.RecordWidth = 500;

            // Bilans stanja
            vBilansPasiva.RowHeaderWidth = MinRowHeaderWidth(vBilansPasiva);
            vBilansUspeha.RowHeaderWidth = MinRowHeaderWidth(vBilansUspeha);
            vBilansAktiva.RowHeaderWidth = MinRowHeaderWidth(vBilansAktiva);

            vBilansStanjaPasivaMSE.RowHeaderWidth = MinRowHeaderWidth(vBilansStanjaPasivaMSE);
            vBilansStanjaMSE.RowHeaderWidth = MinRowHeaderWidth(vBilansStanjaMSE);
            vBilansUspehaMSE.RowHeaderWidth = MinRowHeaderWidth(vBilansUspehaMSE);
            vBilansStanjaAktivaMSE.RowHeaderWidth = MinRowHeaderWidth(vBilansStanjaAktivaMSE);

            vBilansStanjaAktivaKont2014.RowHeaderWidth = MinRowHeaderWidth(vBilansStanjaAktivaKont2014);
            vBilansStanjaPasivaKont2014.RowHeaderWidth = MinRowHeaderWidth(vBilansStanjaPasivaKont2014);
            vBilansUspehaKont2014.RowHeaderWidth = MinRowHeaderWidth(vBilansUspehaKont2014);
            vBilansStanjaKont2014.RowHeaderWidth = MinRowHeaderWidth(vBilansStanjaKont2014);

            vBilansStanjaAktivaKont2021.RowHeaderWidth = MinRowHeaderWidth(vBilansStanjaAktivaKont2021);
            vBilansStanjaPasivaKont2021.RowHeaderWidth = MinRowHeaderWidth(vBilansStanjaPasivaKont2021);
            vBilansUspehaKont2021.RowHeaderWidth = MinRowHeaderWidth(vBilansUspehaKont2021);

            vBilansStanjaAktivaKont2018.RowHeaderWidth = MinRowHeaderWidth(vBilansStanjaAktivaKont2018);
            vBilansStanjaPasivaKont2018.RowHeaderWidth = MinRowHeaderWidth(vBilansStanjaPasivaKont2018);
            vBilansUspehaKont2018.RowHeaderWidth = MinRowHeaderWidth(vBilansUspehaKont2018);
            vBilansStanjaKont2018.RowHeaderWidth = MinRowHeaderWidth(vBilansStanjaKont2018);


            vZemljiste.RowHeaderWidth = MinRowHeaderWidth(vZemljiste);
            vNapomenaIzdavaoca.RowHeaderWidth = 400;
            vStatement.RowHeaderWidth = 400;
            vGridControlZaglavlje.RowHeaderWidth = MinRowHeaderWidth(vGridControlZaglavlje);



            vTeret.RowHeaderWidth = MinRowHeaderWidth(vTeret);
            vTeret.RecordWidth = 500;
            vFabrika.RowHeaderWidth = MinRowHeaderWidth(vFabrika);

            vDerivati.RowHeaderWidth = MinRowHeaderWidth(vDerivati);
            vAkcije.RowHeaderWidth = MinRowHeaderWidth(vAkcije);
            vObveznice.RowHeaderWidth = MinRowHeaderWidth(vObveznice);
            vDerivati.RowHeaderWidth = MinRowHeaderWidth(vDerivati);

            vVaranti.RowHeaderWidth = MinRowHeaderWidth(vVaranti);

            vBilansStanja.RowHeaderWidth = MinRowHeaderWidth(vBilansStanja);

            vStrukturaImovineFondaVrednost.RowHeaderWidth = MinRowHeaderWidth(vStrukturaImovineFondaVrednost);
            vStrukturaImovineFondaProcenat.RowHeaderWidth = MinRowHeaderWidth(vStrukturaImovineFondaProcenat);
        }
    }
}
