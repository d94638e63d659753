/*
 * Creates every type of prospectus through frmProspect's toolbar handlers and checks its tables,
 * computed columns, tab pages and header rows against the schemas and files beside the exe. Fill
 * and FillMasterData build consistent data; the form's save handler writes and reloads it;
 * Validate hands a written file to Validator.Instance().AnalyzeXmlDocument, for which a null
 * result means no errors. Broken copies a valid file with a few values changed, so that each rule
 * can be broken alone. Fill and Set are also used by the other test classes, and each test
 * instance works in its own temporary folder, removed in Dispose.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using DevExpress.XtraTab;
using Prospekt;
using WindowsApplication1;
using Xunit;
using static Informator.Tests.Private;

namespace Informator.Tests
{
    /// <summary>
    /// The schemas, formula files, restrictions and statement next to the exe, exercised through
    /// frmProspect's own create, save and load paths and through Validator.
    /// </summary>
    public class SchemaTests : IDisposable
    {
        readonly string folder = Path.Combine(Path.GetTempPath(), "schema-tests-" + Guid.NewGuid().ToString("N"));

        public SchemaTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// Tables every type has; a fund (zif) gets the Fund tables instead of the Lists tables.
        /// </summary>
        static readonly string[] Common = { "zaglavlje", "maticni_podaci", "signature", "metadata", "izjave", "napomena_izdavaoca", "napomene_berze" };
        static readonly string[] Lists = { "fabrika", "objekat", "predstavnistvo", "zemljiste", "banka", "teret", "akcija", "obveznica", "varant", "finansijski_derivat" };
        static readonly string[] Fund = { "bilans_stanja_msfi", "procentualno_ucesce_hov", "procentualno_ucesce_druge_imovine", "vrednost_imovine", "neto_prinos_fonda",
            "struktura_imovine_vrednost_rsd", "struktura_imovine_procenat", "pokazatelj_ukupnih_troskova", "kratak_opis_fonda" };

        /// <summary>
        /// Table names of one statement set: Set("preduzece", "mse") gives
        /// bilans_stanja_aktiva_mse, bilans_stanja_pasiva_mse and bilans_uspeha_mse, while a zif
        /// set has only bilans_uspeha_X and bilans_stanja_X.
        /// </summary>
        static IEnumerable<string> Set(string type, string set)
        {
            return type == "zif"
                ? new[] { "bilans_uspeha_" + set, "bilans_stanja_" + set }
                : new[] { "bilans_stanja_aktiva_" + set, "bilans_stanja_pasiva_" + set, "bilans_uspeha_" + set };
        }

        /// <summary>
        /// Each case gives the handler, the suffix of the DataSet name and the statement sets; for
        /// Firma_ItemClick that is 7 common, 10 list and 4 × 3 balance tables, 29 in all, and for a
        /// fund 7 + 9 + 2 × 2 = 20.
        /// </summary>
        [Theory]
        [InlineData("Broker_ItemClick", "bdd", "msfi,mse")]
        [InlineData("Firma_ItemClick", "preduzece", "msfi,mse,kont2014,kont2021")]
        [InlineData("Osiguranje_ItemClick", "od", "msfi,mse,kont2014")]
        [InlineData("Banka_ItemClick", "banka", "msfi,mse,kont2014,kont2018")]
        [InlineData("barButtonItem6_ItemClick", "zif", "mse,kont2014")]
        [InlineData("barButtonItem7_ItemClick", "municipal", "msfi,mse,kont2014")]
        public void NewProspectusOfEveryTypeHasItsTablesAndComputedItems(string handler, string type, string sets)
        {
            using (frmProspect form = new frmProspect())
            {
                form.Show();
                Call(form, handler, null, null);
                DataSet ds = form.dsProspect;

                Assert.Equal("prospekt_" + type, ds.DataSetName);
                List<string> balances = sets.Split(',').SelectMany(s => Set(type, s)).ToList();
                IEnumerable<string> expected = Common.Concat(type == "zif" ? Fund : Lists).Concat(balances);
                // Both lists are sorted before comparing, so only the names count, yet a missing,
                // extra or duplicated table still fails.
                Assert.Equal(expected.OrderBy(n => n), ds.Tables.Cast<DataTable>().Select(t => t.TableName).OrderBy(n => n));
                Assert.Equal(1, ds.Tables["zaglavlje"].Rows.Count);
                // The signature row stores the schema version as the string "1.0".
                Assert.Equal("1.0", ds.Tables["signature"].Rows[0]["schema_version"]);
                Assert.Equal(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Izjava.txt")), ds.Tables["izjave"].Rows[0]["izjava"]);
                // DataSource is read through reflection from the grid's runtime type, and
                // Assert.Same requires the very table object of the DataSet.
                Assert.Same(ds.Tables["maticni_podaci"], Field(form, "vGridMaticniPodaci").GetType().GetProperty("DataSource").GetValue(Field(form, "vGridMaticniPodaci")));

                // Every bound balance table has a computed item.
                foreach (string table in balances)
                {
                    // An empty Expression marks a plain column, so each balance table needs at
                    // least one computed column.
                    Assert.Contains(ds.Tables[table].Columns.Cast<DataColumn>(), c => c.Expression != "");
                }

                // The computed item follows its inputs.
                DataTable assets = ds.Tables[balances[0]];
                string first = type == "zif" ? "poslovni_prihodi" : "stalna_imovina";
                string second = type == "zif" ? "poslovni_rashodi" : "obrtna_imovina";
                string result = type == "zif" ? "neto_dobitak" : "ukupna_aktiva";
                DataRow row = assets.NewRow();
                row["datum_bilansa"] = new DateTime(2023, 12, 31);
                row[first] = 100m;
                row[second] = 40m;
                assets.Rows.Add(row);
                // A fund's result is income minus expenses, 100 − 40 = 60; the other types add,
                // 100 + 40 = 140; after the change to 50 they give 50 and 150 without the row
                // being added again.
                Assert.Equal(type == "zif" ? 60m : 140m, row[result]);
                row[second] = 50m;
                Assert.Equal(type == "zif" ? 50m : 150m, row[result]);
            }
        }

        [Fact]
        public void CancelledNewProspectusKeepsTheOpenOneAndTheNextTypeGetsItsTabsBack()
        {
            using (frmProspect form = new frmProspect())
            {
                form.Show();
                Call(form, "barButtonItem7_ItemClick", null, null);
                DataSet municipal = form.dsProspect;
                municipal.Tables["maticni_podaci"].Rows[0]["pun_naziv_izdavaoca"] = "Opština";
                XtraTabPage akcije = (XtraTabPage)Field(form, "xtraTabPage16");
                // A municipal prospectus hides the shares tab page.
                Assert.False(akcije.PageVisible);

                // The answer is armed before the call because the handler shows a modal message
                // box and does not return until the box is closed; Cancel must keep the open
                // DataSet and its edit.
                Answer(" Zatvaranje informatora", DialogResult.Cancel);
                Call(form, "Firma_ItemClick", null, null);
                Assert.Same(municipal, form.dsProspect);
                Assert.Equal("Opština", municipal.Tables["maticni_podaci"].Rows[0]["pun_naziv_izdavaoca"]);
                Assert.False(akcije.PageVisible);

                // OK lets the company prospectus replace the municipal one, and its tab pages are
                // shown again.
                Answer(" Zatvaranje informatora", DialogResult.OK);
                Call(form, "Firma_ItemClick", null, null);
                Assert.Equal("prospekt_preduzece", form.dsProspect.DataSetName);
                Assert.True(akcije.PageVisible);
            }
        }

        /// <summary>
        /// Gives the answer to the next message box with this caption, as the user does.
        /// </summary>
        static void Answer(string caption, DialogResult answer)
        {
            // A Windows Forms timer ticks on the UI thread, so it keeps running while the message
            // box's modal loop is open and polls every 50 ms for a window with exactly this
            // caption, leading space included.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == caption);
                if (box != null)
                {
                    // The timer is disposed before answering, so only one box is answered; if no
                    // such box ever opens, it keeps polling.
                    timer.Dispose();
                    box.DialogResult = answer;
                }
            };
            timer.Start();
        }

        [Fact]
        public void FilledCompanyProspectusValidatesSavesReloadsAndValidatesAgain()
        {
            using (frmProspect form = new frmProspect())
            {
                form.Show();
                Call(form, "Firma_ItemClick", null, null);
                Fill(form.dsProspect);

                // Null means the validator found no errors.
                Assert.Null(ValidateAsTheFormDoes(form));
                Assert.Empty((List<string>)Call(form, "SetNonNullColumns"));

                form.ProspectFile = Path.Combine(folder, "informator.xml");
                // The save handler writes ProspectFile and loads it back into the form.
                Call(form, "barButtonItem5_ItemClick", null, null);

                // The save reloaded the file: the ticked sections are back, with their formulas.
                DataSet ds = form.dsProspect;
                Assert.Equal(2, ds.Tables["bilans_uspeha_mse"].Rows.Count);
                Assert.Equal(0m, ds.Tables["bilans_uspeha_mse"].Rows[0]["neto_dobitak"]);
                // Fill's 100 of income against 130 of expenses leaves no profit and a loss of 130
                // − 100 = 30.
                Assert.Equal(30m, ds.Tables["bilans_uspeha_mse"].Rows[0]["neto_gubitak"]);
                Assert.NotEqual("", ds.Tables["bilans_stanja_aktiva_mse"].Columns["ukupna_aktiva"].Expression);

                // The saved file validates on its own, and the reloaded DataSet validates again
                // when written the way the form writes it.
                Assert.Null(Validate(form.ProspectFile));
                Assert.Null(ValidateAsTheFormDoes(form));
            }
        }

        [Fact]
        public void FundWithCentsAndADescriptionOnlyValidatesSavesAndTheNextLoadClearsTheDescription()
        {
            using (frmProspect form = new frmProspect())
            {
                form.Show();
                Call(form, "barButtonItem6_ItemClick", null, null);
                DataSet ds = form.dsProspect;
                FillMasterData(ds, "pun_naziv_fonda", "Fond Alfa");
                ds.Tables["zaglavlje"].Rows[0]["bilans_stanja_msfi"] = true;
                // 500.70 - 100.40 balances 200.10 + 100.20 + 100, which doubles do not add up to.
                ds.Tables["bilans_stanja_msfi"].Rows.Add(new DateTime(2023, 12, 31), 500.70m, 100.40m, 200.10m, 100.20m, 100m, 0m, 0m);
                // The description is given, the cost ratio is not.
                Control description = (Control)Field(form, "tbFondDescription");
                description.Text = "Otvoreni fond";

                Assert.Null(ValidateAsTheFormDoes(form));
                form.ProspectFile = Path.Combine(folder, "fond.xml");
                Call(form, "barButtonItem5_ItemClick", null, null);
                // After the save and reload, the description sits in the first column of
                // kratak_opis_fonda's first row.
                Assert.Equal("Otvoreni fond", form.dsProspect.Tables["kratak_opis_fonda"].Rows[0][0]);
                // Changing rezerve to 100.01 must leave the net assets unbalanced, while the saved
                // file itself stays valid.
                Assert.Contains("Neto imovina se ne slaze", Broken(form.ProspectFile, "bilans_stanja_msfi", "rezerve", "100.01"));

                // Another fund's file without a description.
                XmlDocument other = new XmlDocument();
                other.Load(form.ProspectFile);
                // The file is saved without its description element and loaded under another name;
                // the text box must be cleared, not keep the previous fund's text.
                other.DocumentElement.RemoveChild(other.DocumentElement.SelectSingleNode("kratak_opis_fonda"));
                form.ProspectFile = Path.Combine(folder, "drugi-fond.xml");
                other.Save(form.ProspectFile);
                // LoadProspect takes no arguments and reads the file named by ProspectFile.
                Call(form, "LoadProspect");
                Assert.Equal("", description.Text);
            }
        }

        [Fact]
        public void BrokenSumCheckEqualityAndRestrictionAreReported()
        {
            string valid;
            using (frmProspect form = new frmProspect())
            {
                form.Show();
                Call(form, "Firma_ItemClick", null, null);
                Fill(form.dsProspect);
                Call(form, "AddNapomenaBerze");
                valid = Path.Combine(folder, "valid.xml");
                DSserialize.DataSetToXML(form.dsProspect, valid, true);
            }
            // The untouched file has no errors, so each error below comes from its own edit alone.
            Assert.Null(Validate(valid));

            // Each case edits the first row of one table and keeps every other rule satisfied.
            Assert.Contains("Ne slaže se podatak 'Ukupna aktiva' u tabeli 'Bilans stanja aktiva mse'",
                Broken(valid, "bilans_stanja_aktiva_mse", "obrtna_imovina", "51.5"));
            Assert.Contains("Validacija u odnosu na sadržaj: Vrednost 'Stalna imovina' (-10) nije veæa od ili jednaka 0",
                Broken(valid, "bilans_stanja_aktiva_mse", "stalna_imovina", "-10", "obrtna_imovina", "162.5"));
            Assert.Contains("Vrednost 'Ukupna pasiva' (153.5) u tabeli 'Bilans stanja pasiva mse' nije jednaka izrazu 'bilans_stanja_aktiva_mse:ukupna_aktiva' (152.5)",
                Broken(valid, "bilans_stanja_pasiva_mse", "kapital", "83", "ukupna_pasiva", "153.5").Replace(',', '.'));
            Assert.Contains("Poslovni prihodi i poslovni rashodi ne mogu biti negativni",
                Broken(valid, "bilans_uspeha_mse", "poslovni_prihodi", "-100", "neto_gubitak", "230"));
        }

        /// <summary>
        /// A consistent company prospectus: the header, the master data and two years of the mse
        /// statements, which are the only ticked sections.
        /// </summary>
        internal static void Fill(DataSet ds)
        {
            FillMasterData(ds, "pun_naziv_izdavaoca", "Alfa a.d. Beograd");
            foreach (string table in Set("preduzece", "mse"))
            {
                // The header has one flag column per section table; only the three mse tables are
                // ticked.
                ds.Tables["zaglavlje"].Rows[0][table] = true;
            }
            foreach (int year in new[] { 2022, 2023 })
            {
                DateTime date = new DateTime(year, 12, 31);
                // Assets 102 + 50.5 and liabilities 82 + 70.5 both come to 152.5, so the balance
                // sheet holds in both years.
                ds.Tables["bilans_stanja_aktiva_mse"].Rows.Add(date, 102m, 50.5m);
                ds.Tables["bilans_stanja_pasiva_mse"].Rows.Add(date, 82m, 70.5m);
                ds.Tables["bilans_uspeha_mse"].Rows.Add(date, 100m, 130m);
            }
        }

        /// <summary>
        /// The header's signers and the master data, with the issuer's or fund's name in its column.
        /// </summary>
        static void FillMasterData(DataSet ds, string nameColumn, string name)
        {
            DataRow header = ds.Tables["zaglavlje"].Rows[0];
            header["maticni_broj"] = "07654321";
            header["ovlasceno_lice_izjava"] = "Petar Petrović";
            header["odgovorno_lice_izjava"] = "Jovana Jovanović";
            header["ovlasceno_lice_prospekt"] = "Ana Anić";
            DataRow data = ds.Tables["maticni_podaci"].Rows[0];
            data[nameColumn] = name;
            data["maticni_broj"] = "07654321";
            data["sifra_delatnosti"] = "6419";
            data["naziv_korporativnog_agenta"] = "Beta broker a.d.";
        }

        /// <summary>
        /// What ValidateProspect does before its error dialog: the exchange note, then the whole
        /// DataSet written and validated.
        /// </summary>
        List<string> ValidateAsTheFormDoes(frmProspect form)
        {
            Call(form, "AddNapomenaBerze");
            string file = Path.Combine(folder, "validate.xml");
            // The written copy leaves the form's own DataSet untouched; the one validate.xml file
            // is overwritten on each call.
            DSserialize.DataSetToXML(form.dsProspect.Copy(), file, true);
            return Validate(file);
        }

        static List<string> Validate(string file)
        {
            List<string> errors = Validator.Instance().AnalyzeXmlDocument(new FileInfo(file));
            // A null result stays null, meaning no errors; any other result is returned as a new
            // list.
            return errors == null ? null : errors.ToList();
        }

        /// <summary>
        /// Copies the valid file with the given values written into the first row of a table and
        /// returns the validation errors as one text.
        /// </summary>
        string Broken(string valid, string table, params string[] values)
        {
            XmlDocument document = new XmlDocument();
            document.Load(valid);
            // The first element named after the table is its first row; values come in pairs of a
            // column name and its new text.
            XmlNode row = document.DocumentElement.SelectSingleNode(table);
            for (int i = 0; i < values.Length; i += 2)
            {
                row.SelectSingleNode(values[i]).InnerText = values[i + 1];
            }
            string file = Path.Combine(folder, "broken.xml");
            document.Save(file);
            List<string> errors = Validate(file);
            // A broken file must give errors; a null result fails the test here, not at the
            // caller.
            Assert.NotNull(errors);
            return string.Join("\n", errors);
        }
    }
}
