/*
 * Validates a prospectus XML file in three stages and collects each failure as a user-facing
 * message in one shared list. AnalyzeXmlDocument first finds the .xsd in the schema folder whose
 * id equals the root element name and validates the file against it. It then rebuilds the file as
 * a typed DataSet from that schema, runs the content rules, and finally runs the sector check,
 * stopping at the first stage that fails. The schema stage must run first, because loading reads
 * the schema and schema file that it stores in fields. While loading, custom bse: attributes on
 * the schema's element declarations are copied into ExtendedProperties of the DataSet, its tables
 * and its columns, and the sum, check, equal, exists and restrictions rules are driven by those
 * properties. One shared instance keeps all of this state between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.IO;
using System.Data;
using System.Windows.Forms;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Globalization;
using DevExpress.XtraEditors;
using Prospekt;

namespace WindowsApplication1
{
    /// <summary>
    /// Keeps all state of a validation run in instance fields, so later stages read what earlier
    /// ones stored: the matched schema, the loaded DataSet and the error list. Problems found in
    /// the data are added to the list as Serbian messages and are not thrown.
    /// </summary>
    class Validator
    {
        /// <summary>
        /// Typed copy of the input, built in LoadProspectus from the tables and columns of the
        /// matched schema; every content check reads it, and it is set to null when loading throws.
        /// </summary>
        private DataSet prospectus;
        /// <summary>
        /// Schema whose id matched the root element, set by ValidateAgainstSchema; LoadProspectus
        /// adds it to the reader settings when it re-reads the file with schema information.
        /// </summary>
        private XmlSchema schema;
        /// <summary>
        /// File of the matched schema; LoadProspectus reads the table and column definitions from
        /// it, so it must be set before content validation runs.
        /// </summary>
        private FileInfo schemaFile;
        private string prospectusTemporaryFolder;
        /// <summary>
        /// Set by AnalyzeXmlDocument to the schema subfolder of the startup folder;
        /// FindAppropriateSchema searches it for .xsd files, and ValidateRestrictions uses it as
        /// the base path of the restrictions file.
        /// </summary>
        private string schemaFolder;
        private string prospectusLocalFolder;
        private string prospectusErrorFolder;
        /// <summary>
        /// Full XML text of the input, stored only after the schema and content stages have passed.
        /// </summary>
        private string prospectusOriginal;
        private bool addedParts;
        private FileInfo prospectusFile;
        private byte[] pravnoLiceTS;
        /// <summary>
        /// The single instance handed out by Instance.
        /// </summary>
        private static Validator UniqueInstance;

        /// <summary>
        /// Creates the validator on the first call and returns that same object on every later
        /// call, so all callers share its fields, including the error list.
        /// </summary>
        public static Validator Instance()
        {
            if (UniqueInstance == null)
            {
                UniqueInstance = new Validator();
            }
            return UniqueInstance;
        }

        /// <summary>
        /// For each table, takes the columns that carry a bse:exists attribute and checks that the
        /// flags in the table's first row agree with the data. The attribute value names another
        /// table: a true flag requires that table to have rows, and a false flag requires it to be
        /// absent or empty. If none of the flags in the table is true, an error says that at least
        /// one part besides the header is required.
        /// </summary>
        private void ValidateHeader()
        {
            // URADI VALIDACIJU TABELA U ULAZNOM FAJLU U ODNOSU NA ZAGLAVLJE
            foreach (DataTable table in this.prospectus.Tables)
            {
                // Gathers the flag columns of this table first, so the loop below handles each of
                // them exactly once.
                List<DataColumn> tempExistsAttribute = new List<DataColumn>();
                foreach (DataColumn column in table.Columns)
                {
                    if (column.ExtendedProperties.Count > 0)
                    {
                        // Only the bse:exists extended property matters here; LoadProspectus
                        // copied it onto the column from the schema element declaration.
                        if (column.ExtendedProperties[existsAttribute] != null)
                        {
                            tempExistsAttribute.Add(column);
                        }
                    }
                }
                if (tempExistsAttribute.Count > 0)
                {
                    // Counts the flags that are true. It stays 0 when the table has no rows,
                    // because row 0 is read only when it exists.
                    int numOfCorrectElements = 0;
                    while (tempExistsAttribute.Count > 0)
                    {
                        // The attribute text is entity-decoded and then used as the name of the
                        // referenced table; a name that matches no table gives null and is treated
                        // as an absent part.
                        string existsAttributeValue = this.ReplaceHtmlCharacterEntities(tempExistsAttribute[0].ExtendedProperties[existsAttribute] as string);
                        DataTable headerTable = tempExistsAttribute[0].Table;
                        DataTable targetTable = this.prospectus.Tables[existsAttributeValue];
                        if (headerTable.Rows.Count > 0)
                        {
                            // Convert.ToBoolean throws on DBNull or on text that is not a boolean;
                            // that exception reaches the catch in ValidateAgainstContent and ends
                            // the content checks.
                            bool exists = Convert.ToBoolean(headerTable.Rows[0][tempExistsAttribute[0]]);
                            if (exists)
                            {
                                numOfCorrectElements++;
                                if (targetTable == null || targetTable.Rows.Count.Equals(0))
                                {
                                    this.prospectusErrors.Add(string.Format("Validacija u odnosu na sadržaj (zaglavlje): Deo '{0}' je prijavljen u " +
                                        "zaglavlju, ali ne postoji u informatoru", ConvertTableName(existsAttributeValue)));
                                }
                            }
                            else
                            {
                                if (targetTable != null && targetTable.Rows.Count > 0)
                                {
                                    this.prospectusErrors.Add(string.Format("Validacija u odnosu na sadržaj (zaglavlje): Deo '{0}' nije prijavljen u zaglavlju, " +
                                        "a postoji u informatoru", ConvertTableName(existsAttributeValue)));
                                }
                            }
                        }
                        // Removing the column just handled shrinks the list, so the while loop
                        // ends after every flag column has been visited once.
                        tempExistsAttribute.Remove(tempExistsAttribute[0]);
                    }
                    // Example: with three flag columns that are all false, the count stays 0 and
                    // this error is added once for the table.
                    if (numOfCorrectElements.Equals(0))
                    {
                        this.prospectusErrors.Add("Validacija u odnosu na sadržaj (zaglavlje): Obavezan je barem jedan deo informatora pored zaglavlja");
                    }
                }
            }
        }

        //otvara xml dokument
        private bool Validate(System.IO.FileInfo file, ValidateMethod method)
        {
            // Runs one stage through the ValidateMethod delegate, so AnalyzeXmlDocument can call
            // the schema, content and sector checks in the same way.
            return method(file);
        }

        //obavlja validaciju u odnosu na sadrzaj
        private bool ValidateAgainstContent(System.IO.FileInfo file)
        {
            // The whole content stage runs inside this try. Any exception from a check, such as a
            // failed conversion, a missing column or an unreadable statement file, stops the
            // remaining checks and becomes a dialog plus one error entry.
            try
            {
                // LoadProspectus builds the typed DataSet and copies the schema attributes onto
                // it. A false result leaves its own messages in the list and skips every content
                // rule.
                bool isContentValidationCorrect = LoadProspectus(file);
                if (!isContentValidationCorrect)
                {
                    return false;
                }

                if (this.prospectus != null)
                {
                    // Loading returns true only with an empty list, so this clear discards nothing
                    // from loading; it gives the content checks a fresh list.
                    this.prospectusErrors.Clear();

                    // Obavezni podaci
                    foreach (DataTable table in this.prospectus.Tables)
                    {
                        foreach (DataRow row in table.Rows)
                        {
                            foreach (DataColumn column in table.Columns)
                            {
                                // Required columns, those with AllowDBNull false, must hold
                                // non-empty text in every row. A DBNull value converts to an empty
                                // string, so it is caught here as well.
                                if (!column.AllowDBNull && string.IsNullOrEmpty(Convert.ToString(row[column])))
                                {
                                    this.prospectusErrors.Add(string.Format("Validacija u odnosu na sadržaj: Deo '{0}->{1}' " +
                                        "ne sme biti prazan", table.TableName, column.ColumnName));
                                }
                            }
                        }
                    }

                    // Zaglavlje informatora
                    this.ValidateHeader();


                    // Maticni podaci
                    this.ValidateBasicData();

                    // Konto okvir
                    this.ValidateBalanceData("bilans_stanja_aktiva_mse", "bilans_stanja_pasiva_mse", "bilans_uspeha_mse");

                    // MSFI
                    this.ValidateBalanceData("bilans_stanja_aktiva_msfi", "bilans_stanja_pasiva_msfi", "bilans_uspeha_msfi");

                    // Each of these calls checks one chart of accounts. Its aktiva, pasiva and
                    // bilans uspeha tables must be all present or all absent, and their dates must
                    // match.
                    this.ValidateBalanceData("bilans_stanja_aktiva_kont2014", "bilans_stanja_pasiva_kont2014", "bilans_uspeha_kont2014");

                    this.ValidateBalanceData("bilans_stanja_aktiva_kont2018", "bilans_stanja_pasiva_kont2018", "bilans_uspeha_kont2018");

                    this.ValidateBalanceData("bilans_stanja_aktiva_kont2021", "bilans_stanja_pasiva_kont2021", "bilans_uspeha_kont2021");

                    // Validacija suma
                    this.ValidateSums();

                    //Validacija bilansa stanja za ZIF
                    Validate_StateBilans_ZIF("bilans_stanja_msfi");

                    //Provera revizije i misljenja
                    this.ValidateAuditorOpinion();

                    //Provera ogranicenja
                    this.ValidateRestrictions();

                    //Provera da li je izjava data i da li je tacna
                    this.ValidateStatement();

                }
                else
                {
                    return false;
                }

                // Ako je bilo gresaka ispisujem ih
                if (this.prospectusErrors.Count > 0)
                {
                    // The result depends only on the list, so any message added by any check makes
                    // the file invalid, even when that check went on running afterwards.
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                // Besides the dialog, the message is added to the list so that the caller of
                // AnalyzeXmlDocument also sees it.
                this.ErrorMessage(string.Format("Validacija u odnosu na sadržaj: {0}", ex.Message));
                this.prospectusErrors.Add("Greska prilikom validacije informatora: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// The first cell of the first row of table izjave must equal the text of Izjava.txt in the
        /// startup folder. A missing table, a table with no rows or a DBNull cell each add the
        /// missing-statement error instead.
        /// </summary>
        private void ValidateStatement()
        {
            if (!prospectus.Tables.Contains("izjave") || prospectus.Tables["izjave"].Rows.Count == 0 || prospectus.Tables["izjave"].Rows[0][0] == DBNull.Value)
            {
                prospectusErrors.Add("Ne postoji izjava u Informatoru. Snimite Informator.");
                return;
            }

            string izjavaInformator = prospectus.Tables["izjave"].Rows[0][0].ToString();

            // ReadAllText throws when the file is absent; the catch in ValidateAgainstContent
            // turns that into an error and ends the content stage.
            string izjava = File.ReadAllText(Application.StartupPath + "\\Izjava.txt");

            // This is an exact ordinal string comparison, so any difference in whitespace or line
            // endings counts as a changed statement.
            if (izjavaInformator != izjava)
            {
                prospectusErrors.Add("Izjava je promenjena.");
            }
        }

        /// <summary>
        /// Requires the header flag bilansi_su_revidirani and a non-empty misljenje_revizora in the
        /// first row of napomena_izdavaoca to go together. Revised balances without an opinion, and
        /// an opinion without revised balances, each add one error and return.
        /// </summary>
        private void ValidateAuditorOpinion()
        {
            DataTable headerTable = prospectus.Tables["zaglavlje"];

            if (headerTable == null || headerTable.Rows.Count == 0)
            {
                this.prospectusErrors.Add("Validacija u odnosu na sadržaj: Nema zaglavlja");
                return;
            }

            // Convert.ToBoolean throws on DBNull; the exception ends the content stage through its
            // catch.
            bool revision = Convert.ToBoolean(headerTable.Rows[0]["bilansi_su_revidirani"]);

            DataTable auditorTable = prospectus.Tables["napomena_izdavaoca"];

            if (revision)
            {
                if (auditorTable == null || auditorTable.Rows.Count == 0)
                {
                    this.prospectusErrors.Add("Validacija u odnosu na sadržaj: Nema napomene izdavaoca. Ukoliko su bilansi revidirani, mišljenje revizora je obavezno");
                    return;
                }
                string revisionOpinion = Convert.ToString(auditorTable.Rows[0]["misljenje_revizora"]);

                if (string.IsNullOrEmpty(revisionOpinion))
                {
                    this.prospectusErrors.Add("Validacija u odnosu na sadržaj: Ukoliko su bilansi revidirani, mišljenje revizora je obavezno");
                    return;
                }
            }

            // Reached for unrevised balances, or for revised ones whose opinion was found above.
            // Here an opinion that is present while the flag is false is reported.
            if (auditorTable != null && auditorTable.Rows.Count > 0)
            {
                string revisionOpinion = Convert.ToString(auditorTable.Rows[0]["misljenje_revizora"]);

                if (!string.IsNullOrEmpty(revisionOpinion))
                {
                    if (!revision)
                    {
                        this.prospectusErrors.Add("Validacija u odnosu na sadržaj: Ukoliko postoji mišljenje revizora, bilansi moraju biti revidirani");
                        return;
                    }
                }
                else
                {
                    if (revision)
                    {
                        this.prospectusErrors.Add("Validacija u odnosu na sadržaj: Ukoliko ne postoji mišljenje revizora, bilansi ne smeju biti revidirani");
                    }
                }
    
            }




        }

        //Deo za podesavanja

        private void lboTemporaryFolder_SelectedValueChanged(object sender, EventArgs e)
        {
        }
        //funkcija koja obavlja validaciju u odnosu na sadrzja
        public List<string> AnalyzeXmlDocument(System.IO.FileInfo file)
        {
            // Runs schema validation, content validation and the sector check in that order. It
            // returns the error list at the first stage that fails and returns null when all
            // stages pass. The order matters, because content loading reads the schema chosen by
            // the schema stage.
            try
            {
                // The list returned to a caller is this same field object, so a later run clears
                // the list that an earlier caller still holds.
                this.prospectusErrors.Clear();

                // Rebuilt from the startup path on every call; FindAppropriateSchema and
                // ValidateRestrictions both read it.
                this.schemaFolder = Application.StartupPath + "\\schema\\";

                //Provera da li je uopste moguce vrsiti validaciju
                if (!Validate(file, ValidateAgainstSchema))
                {
                    return this.prospectusErrors;
                }
                //Validacija u odnosu na sadrzaj
                if (!Validate(file, ValidateAgainstContent))
                {
                    return this.prospectusErrors;
                }
                //prosledjivanje xml fajla
                this.prospectusFile = file;

                // Kreiram xml doc od fajla
                XmlDocument xmlDocument = new XmlDocument();
                // The file is loaded here only to keep its serialized XML in prospectusOriginal;
                // both earlier stages have already parsed it.
                xmlDocument.Load(file.FullName);
                this.prospectusOriginal = xmlDocument.OuterXml;
                
                // CheckIndustrySector clears the list before it runs, so only its own message can
                // be returned from here.
                if (!Validate(file, CheckIndustrySector))
                {
                    return this.prospectusErrors;
                }

            }
            catch (Exception ex)
            {
                // After the DevExpress dialog, execution falls through to return null, which is
                // also what a fully passing run returns.
                XtraMessageBox.Show("Greška pri validaciji XML dokumenta. \nDetalji(" + ex.Message +")");
            }
            return null;
        }

        /// <summary>
        /// Clears the error list and passes when maticni_podaci is missing or has no rows.
        /// Otherwise it reads the sector code of the first row and returns retValue, adding the
        /// not-found message only when that value is false.
        /// </summary>
        private bool CheckIndustrySector(System.IO.FileInfo file)
        {
            this.prospectusErrors.Clear();

            DataTable maticniPodaci = prospectus.Tables["maticni_podaci"];
            
            if (maticniPodaci != null)
            {
                if (maticniPodaci.Rows.Count > 0)
                {
                    //Uzimam vrednost sifre delatnosti
                    string sifraDelatnosti = Convert.ToString(maticniPodaci.Rows[0]["sifra_delatnosti"]);

                    bool retValue = true;

                    if (!retValue)
                    {
                        this.prospectusErrors.Add(string.Format("Šifra delatnosti {0} nije pronađena u bazi podataka.", sifraDelatnosti));
                    }

                    return retValue;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                return true;
            }
        }

        //validacija maticnih podataka
        private void ValidateBasicData()
        {
            // Runs only when maticni_podaci has exactly one row; zero rows or several rows skip
            // the check.
            DataTable maticniPodaci = prospectus.Tables["maticni_podaci"];
            if (maticniPodaci != null)
            {
                //validacija matičnog broja
                if (maticniPodaci.Rows.Count.Equals(1))
                {
                    DataRow maticniPodaciRow = maticniPodaci.Rows[0];
                    DataTable zaglavlje = prospectus.Tables["zaglavlje"];
                    if (zaglavlje != null)
                    {
                        // If the header table exists but has no rows, Rows[0] throws, and the
                        // catch of the content stage records the exception.
                        DataRow zaglavljeRow = zaglavlje.Rows[0];
                        // object.Equals compares both the type and the value of the boxed cells,
                        // so values stored in columns of different types never compare equal.
                        if(!maticniPodaciRow["maticni_broj"].Equals(zaglavljeRow["maticni_broj"]))
                        {
                            this.prospectusErrors.Add("Validacija u odnosu na sadržaj (maticni podaci): " +
                                "Matični broj iz zaglavlja mora biti isti kao matični broj u matičnim podacima");
                        }
                    }
                }
            }
        }
        /// <summary>
        /// For the fund balance, net assets (total assets minus liabilities) must equal the sum of
        /// the capital items. For example, 1000 - 400 = 600 passes against 300 + 100 + 100 + 50 +
        /// 50. The amounts are compared as decimals, so cents that balance compare equal.
        /// </summary>
        private void ValidateZIFSum(DataView dv, string date)
        { 
       
           // Sets the filter again to the date the caller already used, and only the first
           // matching row is summed. If no row matches, dv[0] throws and its message is recorded
           // in the same way as a mismatch.
           try
                {
                    dv.RowFilter = string.Format("datum_bilansa = '{0}'", date);

                    // decimal.Parse reads each cell's text with the current culture. A DBNull cell
                    // gives empty text and throws, and that message also ends up in the list.
                    decimal neto_imovina = decimal.Parse(dv[0]["ukupna_imovina"].ToString())- decimal.Parse(dv[0]["obaveze"].ToString());

                    decimal imovina = decimal.Parse(dv[0]["osnovni_kapital"].ToString()) + decimal.Parse(dv[0]["emisiona_premija"].ToString())
                        + decimal.Parse(dv[0]["rezerve"].ToString()) + decimal.Parse(dv[0]["zadrzani_realizovani_dobitak_od_ulaganja"].ToString())
                        + decimal.Parse(dv[0]["kumulirani_nerealizovani_dobitak_od_ulaganja"].ToString());

                    if (neto_imovina != imovina)
                    {
                        // The mismatch is thrown so it takes the same catch path as a parse
                        // failure, which leaves one message per checked date.
                        throw new Exception("Neto imovina se ne slaze sa  osnovnim kapitalom + emisiona premija + " +
                            "rezerve + zadrzani realizovani dobici (gubici) od ulaganja + kumuliranji " +
                            "nerealizovani dobitak (gubitak) od ulaganja ");
                    }

                }
            catch (Exception ex)
            {
                this.prospectusErrors.Add(ex.Message);
            }
      
        }
        /// <summary>
        /// For each row of the named balance table, runs the fund sum check for that row's date. A
        /// null or empty name, or a table that is not in the prospectus, does nothing.
        /// </summary>
        private void Validate_StateBilans_ZIF(string bilansStanja)
        {
            if (string.IsNullOrEmpty(bilansStanja))
            {
                return;
            }

            if (!this.prospectus.Tables.Contains(bilansStanja))
            {
                return;
            }

            DataTable activeTable = this.prospectus.Tables[bilansStanja];

            string date;
            string formatedDate;
          
            foreach (DataRow dtRow in activeTable.Rows)
            {
                // Two formats are built: dd.MM.yyyy for the messages and yyyy-MM-dd for the date
                // literal in RowFilter.
                date = Convert.ToDateTime(dtRow["datum_bilansa"], CultureInfo.InvariantCulture).ToString("dd.MM.yyyy");
                formatedDate = Convert.ToDateTime(dtRow["datum_bilansa"], CultureInfo.InvariantCulture).ToString("yyyy-MM-dd");

                // A new view is created for every row, so one row's filter never affects the next.
                // Passing the view to ValidateZIFSum limits that method to rows of this date.
                DataView dv = new DataView(activeTable);
                dv.RowFilter = string.Format("datum_bilansa = '{0}'", formatedDate);

                ValidateZIFSum(dv, formatedDate);

                if (dv.Count.Equals(0))
                {
                    this.prospectusErrors.Add(string.Format("Validacija u odnosu na sadržaj (bilans stanja): Nedostaje bilans stanja za datum {0}", date));
                }
                else if (dv.Count > 1)
                {
                    this.prospectusErrors.Add(string.Format("Validacija u odnosu na sadržaj (bilans stanja): Postoji više bilansa stanja za datum {0}", date));
                }
            }
        }

        //Validacija bilansa uspeha i bilansa stanja
        private void ValidateBalanceData(string bsa, string bsp, string bu)
        {
            // Ukoliko ne postoji selektor ne vrsi se validacija
            if (string.IsNullOrEmpty(bsa))
            {
                return;
            }

            if (string.IsNullOrEmpty(bsp))
            {
                return;
            }

            if (string.IsNullOrEmpty(bu))
            {
                return;
            }

            // The table indexer returns null for a missing name, so absence is detected by a null
            // check and not by an exception.
            DataTable activeTable = this.prospectus.Tables[bsa];
            DataTable passiveTable = this.prospectus.Tables[bsp];
            DataTable balanceTable = this.prospectus.Tables[bu];

            // bothExist means all three tables are present and bothMissing means none is. Any
            // other mix is a partial set, reported below.
            bool bothExist = activeTable != null && passiveTable != null && balanceTable != null;
            bool bothMissing = (activeTable == null && passiveTable == null && balanceTable == null);

            if (!bothExist && !bothMissing)
            {
                // For the DataSet named prospekt_zif, a missing aktiva or pasiva is accepted, but
                // a partial set without bilans uspeha is always reported.
                if (activeTable == null && this.prospectus.DataSetName != "prospekt_zif")
                {
                    this.prospectusErrors.Add("Validacija u odnosu na sadržaj (bilans stanja aktiva): Nedostaje bilans stanja za aktivu");
                }

                if (passiveTable == null && this.prospectus.DataSetName != "prospekt_zif")
                {
                    this.prospectusErrors.Add("Validacija u odnosu na sadržaj (bilans stanja pasiva): Nedostaje bilans stanja za pasivu");
                }

                if (balanceTable == null)
                {
                    this.prospectusErrors.Add("Validacija u odnosu na sadržaj (bilans uspeha): Nedostaje bilans uspeha");
                }
            }

            // Cross-checks dates in all three directions: each date in one table must occur
            // exactly once in each of the other two. Example: if aktiva holds one date twice and
            // pasiva holds it once, the aktiva pass finds one pasiva row each time and stays
            // silent, while the pasiva pass counts two aktiva rows and reports that there are
            // several.
            if (bothExist)
            {
                // Od svakog datumabilansa u bilans stanja aktiva očekujem da postoji odgovarajući bilans stanja pasiva i bilans uspeha
                foreach (DataRow activeRow in activeTable.Rows)
                {
                    // Convert.ToDateTime throws on a DBNull date, which ends the content stage
                    // through the outer catch.
                    string date = Convert.ToDateTime(activeRow["datum_bilansa"], CultureInfo.InvariantCulture).ToString("dd.MM.yyyy");
                    // The yyyy-MM-dd text is quoted as a date literal in RowFilter; the dd.MM.yyyy
                    // text appears only in messages.
                    string formatedDate = Convert.ToDateTime(activeRow["datum_bilansa"], CultureInfo.InvariantCulture).ToString("yyyy-MM-dd");

                    DataView dv = new DataView(passiveTable);
                    dv.RowFilter = string.Format("datum_bilansa = '{0}'", formatedDate);
                    int numOfPassives = dv.Count;
                    if (numOfPassives.Equals(0))
                    {
                        this.prospectusErrors.Add(string.Format("Validacija u odnosu na sadržaj (bilans stanja pasiva): Nedostaje bilans stanja pasiva za datum {0}", date));
                    }
                    else if (dv.Count > 1)
                    {
                        this.prospectusErrors.Add(string.Format("Validacija u odnosu na sadržaj (bilans stanja pasiva): Postoji više bilansa stanja pasiva za datum {0}", date));
                    }

                    // The view is rebuilt over the bilans uspeha table with the same date filter.
                    dv = new DataView(balanceTable);
                    dv.RowFilter = string.Format("datum_bilansa = '{0}'", formatedDate);
                    int numOfBalances = dv.Count;
                    if (numOfBalances.Equals(0))
                    {
                        this.prospectusErrors.Add(string.Format("Validacija u odnosu na sadržaj (bilans_uspeha): Nedostaje bilans uspeha za datum {0}", date));
                    }
                    else if (dv.Count > 1)
                    {
                        this.prospectusErrors.Add(string.Format("Validacija u odnosu na sadržaj (bilans_uspeha): Postoji više bilansa uspeha za datum {0}", date));
                    }
                }

                // A date that occurs only in pasiva, or only in bilans uspeha, is found only by
                // the pass that starts from that table, which is why all three passes are needed.
                foreach (DataRow passiveRow in passiveTable.Rows)
                {
                    string date = Convert.ToDateTime(passiveRow["datum_bilansa"], CultureInfo.InvariantCulture).ToString("dd.MM.yyyy");
                    string formatedDate = Convert.ToDateTime(passiveRow["datum_bilansa"], CultureInfo.InvariantCulture).ToString("yyyy-MM-dd");

                    // Odgovarajuca bilans stanja aktive
                    DataView dv = new DataView(activeTable);
                    dv.RowFilter = string.Format("datum_bilansa = '{0}'", formatedDate);
                    int numOfActives = dv.Count;
                    if (numOfActives.Equals(0))
                    {
                        this.prospectusErrors.Add(string.Format("Validacija u odnosu na sadržaj (bilans stanja aktiva): Nedostaje bilans stanja aktiva za datum {0}", date));
                    }
                    else if (dv.Count > 1)
                    {
                        this.prospectusErrors.Add(string.Format("Validacija u odnosu na sadržaj (bilans stanja aktiva): Postoji više bilansa stanja aktiva za datum {0}", date));
                    }


                    // Odgovarajuci bilans uspeha
                    dv = new DataView(balanceTable);
                    dv.RowFilter = string.Format("datum_bilansa = '{0}'", formatedDate);
                    int numOfBalances = dv.Count;
                    if (numOfBalances.Equals(0))
                    {
                        this.prospectusErrors.Add(string.Format("Validacija u odnosu na sadržaj (bilans uspeha): Nedostaje bilans uspeha za datum {0}", date));
                    }
                    else if (dv.Count > 1)
                    {
                        this.prospectusErrors.Add(string.Format("Validacija u odnosu na sadržaj (bilans uspeha): Postoji više bilansa uspeha za datum {0}", date));
                    }
                }

                // Od svakog datumabilansa u bilans uspeha očekujem da postoji odgovarajući bilans stanja pasiva i bilans stanja aktiva
                foreach (DataRow balanceRow in balanceTable.Rows)
                {
                    string date = Convert.ToDateTime(balanceRow["datum_bilansa"], CultureInfo.InvariantCulture).ToString("dd.MM.yyyy");
                    string formatedDate = Convert.ToDateTime(balanceRow["datum_bilansa"], CultureInfo.InvariantCulture).ToString("yyyy-MM-dd");

                    // Odgovarajuca bilans stanja aktive
                    DataView dv = new DataView(activeTable);
                    dv.RowFilter = string.Format("datum_bilansa = '{0}'", formatedDate);
                    int numOfActives = dv.Count;
                    if (numOfActives.Equals(0))
                    {
                        this.prospectusErrors.Add(string.Format("Validacija u odnosu na sadržaj (bilans stanja aktiva): Nedostaje bilans stanja aktiva za datum {0}", date));
                    }
                    else if (dv.Count > 1)
                    {
                        this.prospectusErrors.Add(string.Format("Validacija u odnosu na sadržaj (bilans stanja aktiva): Postoji više bilansa stanja aktiva za datum {0}", date));
                    }

                    // Odgovarajuca bilans stanja pasive
                    dv = new DataView(passiveTable);
                    dv.RowFilter = string.Format("datum_bilansa = '{0}'", formatedDate);
                    int numOfPassives = dv.Count;
                    if (numOfPassives.Equals(0))
                    {
                        this.prospectusErrors.Add(string.Format("Validacija u odnosu na sadržaj (bilans stanja pasiva): Nedostaje bilans stanja pasiva za datum {0}", date));
                    }
                    else if (dv.Count > 1)
                    {
                        this.prospectusErrors.Add(string.Format("Validacija u odnosu na sadržaj (bilans stanja pasiva): Postoji više bilansa stanja pasiva za datum {0}", date));
                    }
                }
            }
        }

        /// <summary>
        /// Decodes six named entities in schema attribute text before that text is used as a table
        /// name or expression; for example, "a &amp;gt;= b" becomes "a &gt;= b". &amp;amp; is
        /// replaced after &amp;lt; and &amp;gt;, so "&amp;amp;lt;" ends as "&amp;lt;", not "&lt;".
        /// A null argument throws.
        /// </summary>
        private string ReplaceHtmlCharacterEntities(string expression)
        {
            expression = expression.Replace("&nbsp;", " ");
            expression = expression.Replace("&lt;", "<");
            expression = expression.Replace("&gt;", ">");
            expression = expression.Replace("&amp;", "&");
            expression = expression.Replace("&quot;", "\"");
            expression = expression.Replace("&apos;", "'");
            return expression;
        }

        /// <summary>
        /// Turns one symbol from a bse:check, bse:equal or restriction expression into a decimal
        /// for a given row. A literal is parsed with the invariant culture ("12.5" gives 12.5). "C"
        /// reads column C of the same row, and "T:C" reads column C of table T in the row with the
        /// same datum_bilansa. Any failure gives 0.
        /// </summary>
        private decimal ParseValueSymbol(DataTable source, int row, string valueSymbol)
        {
            decimal retVal = 0;

            try
            {
                // Literals such as "0" or "-100.50" parse here and never reach the column lookup.
                retVal = Convert.ToDecimal(valueSymbol, CultureInfo.InvariantCulture);
            }
            catch
            {
                // Text with more than one colon splits into three or more parts, matches neither
                // branch and leaves the result 0.
                string[] parts = valueSymbol.Split(':');
                if (parts.Length.Equals(1))
                {
                    try
                    {
                        // A conversion error, an unknown column or a DBNull value lands in the
                        // empty catch and leaves 0.
                        retVal = Convert.ToDecimal(source.Rows[row][parts[0]], CultureInfo.InvariantCulture);
                    }
                    catch
                    {
                    }
                }

                if (parts.Length.Equals(2))
                {
                    try
                    {
                        // An unknown table name makes targetTable null, so the loop header throws
                        // and the empty catch leaves 0.
                        DataTable targetTable = this.prospectus.Tables[parts[0]];
                        // Starts at the source row index, so when no date matches, the value comes
                        // from the same position in the target table.
                        int targetRow = row;

                        for (int j = 0; j < targetTable.Rows.Count; j++)
                        {
                            // Both tables need datum_bilansa. If either lacks it, a message is
                            // added once for each row of the target table, and the same-index row
                            // is used.
                            if (source.Columns["datum_bilansa"] != null)
                            {
                                if (targetTable.Columns["datum_bilansa"] != null)
                                {
                                    // Equals compares the boxed dates, so both columns must hold
                                    // values of the same type for a match.
                                    if (!targetTable.Rows[j]["datum_bilansa"].Equals(source.Rows[row]["datum_bilansa"]))
                                    {
                                        continue;
                                    }
                                    targetRow = j;
                                    break;
                                }
                                else
                                {
                                    this.prospectusErrors.Add(string.Format("Validacija u odnosu na sadržaj: Atributi bse:check i bse:equal se koriste samo za proveru bilansnih podataka"));
                                }
                            }
                            else
                            {
                                this.prospectusErrors.Add(string.Format("Validacija u odnosu na sadržaj: Atributi bse:check i bse:equal se koriste samo za proveru bilansnih podataka"));
                            }
                        }

                        retVal = Convert.ToDecimal(this.prospectus.Tables[parts[0]].Rows[targetRow][parts[1]], CultureInfo.InvariantCulture);
                    }
                    catch
                    {
                    }
                }
            }
            return retVal;
        }

        /// <summary>
        /// Builds or extends a shadow table that mirrors source and turns column dc into a computed
        /// DataColumn.Expression taken from its attribute, so ValidateSums can compare computed and
        /// stored values row by row. The same destination is passed in once per sum column, and
        /// each call adds one more expression column.
        /// </summary>
        private DataTable AddColumn(DataTable source, DataTable destination, DataColumn dc, string sumAttribute)
        {
            //Prvo dodaj sve kolone u destinaciju tj. validacionu tabelu
            foreach (DataColumn column in source.Columns)
            {
                // Columns are created only on the first call; later calls find them by name and
                // keep any expression already set.
                if (destination.Columns[column.ColumnName] == null)
                {
                    destination.Columns.Add(column.ColumnName, column.DataType);
                }
            }

            // dodaj ostale redove u destinaciji
            while (destination.Rows.Count < source.Rows.Count)
            {
                // Rows are added only up to the source count, and existing rows are reused, so row
                // i always mirrors row i of the source.
                destination.Rows.Add(destination.NewRow());
            }
            //Prepisi vrednosti nekolona koje nisu izracunljive
            for(int i=0;i<destination.Rows.Count;i++)
            {
                foreach (DataColumn column in destination.Columns)
                {
                    // Expression columns are computed and read-only, so they are skipped. A sum
                    // that refers to another sum column therefore uses the recomputed value once
                    // that column has been processed, not the stored one.
                    if (string.IsNullOrEmpty(destination.Columns[column.ColumnName].Expression))
                    {
                        destination.Rows[i][column.ColumnName] = source.Rows[i][column.ColumnName];
                    }
                }

            }

            // Formiranje izraza za item sume

            string expression = this.ReplaceHtmlCharacterEntities(dc.ExtendedProperties[sumAttribute] as string);

            // Dodavanje izraza za dodatak opcije bse:negativereplacement

            string alternateValueIfNegative = dc.ExtendedProperties[Negative_Replacement_Attribute_Name] as string;
            // Example: the expression "a+b" with replacement "0" becomes "IIF(a+b>=0,a+b,0)", so a
            // negative total is compared as 0.
            if (!string.IsNullOrEmpty(alternateValueIfNegative))
            {
                expression = string.Format("IIF({0}>=0,{0},{1})", expression, alternateValueIfNegative);
            }

            //dodaje se izraz za izracununavanje sume za svaki red pojedinacno, kao kolona u nekoj tabeli

            destination.Columns[dc.ColumnName].Expression = expression;
            // The same table is returned so the caller can pass it back in for the next sum
            // column.
            return destination;
        }

        /// <summary>
        /// Name of the schema attribute that holds the value used in place of a negative computed
        /// sum.
        /// </summary>
        public const string Negative_Replacement_Attribute_Name = "bse:negativereplacement";

        /// <summary>
        /// Returns the appSettings entry for the key when one exists. Otherwise underscores become
        /// spaces and the first letter is uppercased: "osnovni_kapital" becomes "osnovni kapital",
        /// then "Oosnovni kapital" after Insert, then "Osnovni kapital" after Remove. An empty key
        /// throws at retVal[0].
        /// </summary>
        private string GetCaption(string key)
        {
            if (System.Configuration.ConfigurationManager.AppSettings[key] != null)
            {
                return System.Configuration.ConfigurationManager.AppSettings[key];
            }
           
            string retVal = key.Replace("_", " ");
            retVal = retVal.Insert(0, retVal[0].ToString().ToUpper());
            retVal = retVal.Remove(1, 1);
            return retVal;
        }

        /// <summary>
        /// The same transformation without the configuration lookup, used for table names in
        /// messages; for example, "bilans_uspeha_mse" becomes "Bilans uspeha mse".
        /// </summary>
        private string ConvertTableName(string key)
        {
            string retVal = key.Replace("_", " ");
            retVal = retVal.Insert(0, retVal[0].ToString().ToUpper());
            retVal = retVal.Remove(1, 1);
            return retVal;
        }

        //validacja suma
        private void ValidateSums()
        {
            // For each table, gathers the columns that carry bse:sum, bse:check or bse:equal and
            // applies three kinds of rules: recomputed sums, comparisons against a value, and
            // equality with a resolved symbol.
            foreach (DataTable table in this.prospectus.Tables)
            {
                // A fresh shadow table is made for each source table, so expressions never carry
                // over between tables.
                DataTable calculatableColumnsTable = new DataTable();
                List<DataColumn> sumAttributes = new List<DataColumn>();
                List<DataColumn> checkAttributes = new List<DataColumn>();
                List<DataColumn> equalAttributes = new List<DataColumn>();
                foreach (DataColumn column in table.Columns)
                {
                    if (column.ExtendedProperties.Count > 0)
                    {
                        if (column.ExtendedProperties[this.sumAttribute] != null)
                        {
                            sumAttributes.Add(column);
                        }

                        if (column.ExtendedProperties[this.checkAttribute] != null)
                        {
                            checkAttributes.Add(column);
                        }

                        if (column.ExtendedProperties[this.equalAttribute] != null)
                        {
                            equalAttributes.Add(column);
                        }

                    }
                }

                if (sumAttributes.Count > 0)
                {

                    // t stays 0. Because the processed column is removed each round, index 0
                    // always holds the next column.
                    int t = 0;

                    while (sumAttributes.Count > 0)
                    {
                        calculatableColumnsTable = this.AddColumn(table, calculatableColumnsTable, sumAttributes[t], this.sumAttribute);
                        sumAttributes.Remove(sumAttributes[t]);

                    }

                    // poredi sve sume sa podacima u originalnoj tabeli
                    for (int i = 0; i < calculatableColumnsTable.Rows.Count; i++)
                    {
                        foreach (DataColumn column in calculatableColumnsTable.Columns)
                        {
                            if (!string.IsNullOrEmpty(column.Expression))
                            {
                                // Rows line up by index because AddColumn copied row i into row i.
                                // Boxed decimals compare by value, so 10.0 and 10 match. Each
                                // mismatch adds three messages: where it is, stored versus
                                // computed value, and the formula.
                                if (!calculatableColumnsTable.Rows[i][column.ColumnName].Equals(table.Rows[i][column.ColumnName]))
                                {
                                    this.prospectusErrors.Add(string.Format("Validacija u odnosu na sadržaj: "+
                                       "Ne slaže se podatak '{1}' u tabeli '{0}'", ConvertTableName(table.TableName), GetCaption(column.ColumnName)));
                                    this.prospectusErrors.Add(string.Format("U informatoru je upisano {0}, treba da bude {1}", 
                                        table.Rows[i][column.ColumnName], calculatableColumnsTable.Rows[i][column.ColumnName]));
                                    this.prospectusErrors.Add(string.Format("Formula za kontrolu podatka: {0}={1}",GetCaption(column.ColumnName), column.Expression));
                                    
                                }
                            }
                        }
                    }
                }

                if (checkAttributes.Count > 0)
                {
                    while (checkAttributes.Count > 0)
                    {
                        // The check text is split into an operator and a symbol. The operator runs
                        // up to the last character that is not a letter, digit, underscore or
                        // space. For ">=0", '>' and then '=' match, giving comparison ">=" and
                        // symbol "0"; "<>x" gives "<>" and "x".
                        string attributeExpression = this.ReplaceHtmlCharacterEntities(checkAttributes[0].ExtendedProperties[this.checkAttribute] as string);

                        string comparison = null;

                        string symbol = null;

                        for (int i = 0; i < attributeExpression.Length; i++)
                        {
                            if (!char.IsLetter(attributeExpression[i]) && !char.IsDigit(attributeExpression[i]) &&
                                !attributeExpression[i].Equals('_') && !attributeExpression[i].Equals(' '))
                            {
                                //nadjen je operator provere
                                comparison = attributeExpression.Substring(0, i + 1);
                                symbol = attributeExpression.Substring(i + 1);
                            }
                        }

                        // Text with no such character, such as a bare column name, leaves both
                        // values null and adds a syntax error for that column.
                        if (comparison == null || symbol == null)
                        {
                            this.prospectusErrors.Add(string.Format("Validacija u odnosu na sadržaj: Sintaksna greška u " +
                                "operatoru provere ({0})", attributeExpression));
                            checkAttributes.Remove(checkAttributes[0]);
                            continue;
                        }

                        for (int i = 0; i < table.Rows.Count; i++)
                        {
                            // A DBNull cell throws here and ends the content stage through the
                            // outer catch.
                            decimal valueToCheck = Convert.ToDecimal(table.Rows[i][checkAttributes[0].ColumnName]);
                            decimal value = this.ParseValueSymbol(table, i, symbol);
                            // Every matched case ends with continue, which moves to the next row.
                            // The unsupported-operator message below is therefore reached only
                            // when no case matched, and then once per row; a lone ">" ends up
                            // there.
                            switch (comparison)
                            {
                                case ">=":
                                    if (valueToCheck < value)
                                    {
                                        this.prospectusErrors.Add(string.Format("Validacija u odnosu na sadržaj: Vrednost " +
                                            "'{0}' ({1}) nije " + "veæa od ili jednaka {2}",
                                            GetCaption(checkAttributes[0].ColumnName), valueToCheck, value));
                                    }
                                    continue;

                                case "<=":
                                    if (valueToCheck > value)
                                    {
                                        this.prospectusErrors.Add(string.Format("Validacija u odnosu na sadržaj: Vrednost '{0}' ({1}) nije manja od ili jednaka {2}",
                                            GetCaption(checkAttributes[0].ColumnName), valueToCheck, value));
                                    }

                                    continue;

                                case "=":
                                    if (!valueToCheck.Equals(value))
                                    {
                                        this.prospectusErrors.Add(string.Format("Validacija u odnosu na sadržaj: Vrednost '{0}' ({1}) nije jednaka {2}",
                                            GetCaption(checkAttributes[0].ColumnName), valueToCheck, value));
                                    }
                                    continue;

                                case "<>":
                                    if (valueToCheck.Equals(value))
                                    {
                                        this.prospectusErrors.Add(string.Format("Validacija u odnosu na sadržaj: Vrednost '{0}' ({1}) nije razlièita od {2}",
                                            GetCaption(checkAttributes[0].ColumnName), valueToCheck, value));
                                    }

                                    continue;


                            }
                            this.prospectusErrors.Add(string.Format("Validacija u odnosu na sadržaj: Nije podržan operator provere ({0})", comparison));
                        }

                        // Removes the processed column so the while loop moves on to the next one.
                        checkAttributes.Remove(checkAttributes[0]);
                    }
                }

                if (equalAttributes.Count > 0)
                {
                    while (equalAttributes.Count > 0)
                    {
                        // bse:equal holds a single symbol, resolved for each row by
                        // ParseValueSymbol, such as a literal, a column name or "T:C".
                        string attributeExpression = this.ReplaceHtmlCharacterEntities(equalAttributes[0].ExtendedProperties[this.equalAttribute] as string);
                        for (int i = 0; i < table.Rows.Count; i++)
                        {

                            decimal valueToCheck = Convert.ToDecimal(table.Rows[i][equalAttributes[0].ColumnName]);
                            decimal value = this.ParseValueSymbol(table, i, attributeExpression);
                            if (!valueToCheck.Equals(value))
                            {
                                // The message reads datum_bilansa, so any table that uses
                                // bse:equal must have that column; otherwise building the message
                                // throws.
                                string date = Convert.ToDateTime(table.Rows[i]["datum_bilansa"], CultureInfo.InvariantCulture).ToString("dd.MM.yyyy");
                                this.prospectusErrors.Add(string.Format("Validacija u odnosu na sadržaj: Vrednost '{1}' ({2}) u " +
                                    "tabeli '{0}' nije jednaka izrazu '{3}' ({4}) za datum {5}", ConvertTableName(table.TableName),
                                    GetCaption(equalAttributes[0].ColumnName), valueToCheck, attributeExpression, value, date));
                            }
                        }
                        equalAttributes.Remove(equalAttributes[0]);
                    }
                }
            }
        }

        /// <summary>
        /// Loads the input and returns the first .xsd in schemaFolder whose xs:schema id equals the
        /// root element name, with its file in the out parameter; no match gives null. An exception
        /// while reading any schema shows a dialog and returns null at once, without trying the
        /// remaining files.
        /// </summary>
        private XmlSchema FindAppropriateSchema(System.IO.FileInfo file, out System.IO.FileInfo schemaFile)
        {
            schemaFile = null;
            // Nalazim XML element fajla
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(file.FullName);

            // Schema fajlovi se nalaze u folderu schema, i u nazivu imaju isti naziv kao i root element XML fajla
            DirectoryInfo xsdDir = new DirectoryInfo(this.schemaFolder);
            FileInfo[] xsdFiles = xsdDir.GetFiles("*.xsd");
            foreach (FileInfo fi in xsdFiles)
            {
                // Proveravam da li u .xsd fajlu postoji XML element koji me zanima
                XmlReader xsdReader = XmlReader.Create(fi.FullName);
                try
                {
                    ValidationEventHandler vals = new ValidationEventHandler(this.ValidationEventHandler);
                    // XmlSchema.Read reports schema problems through ValidationEventHandler, so
                    // errors in a candidate schema also go into the error list.
                    XmlSchema xsdSchema = XmlSchema.Read(xsdReader, vals);
                    if (xmlDoc.DocumentElement.Name.Equals(xsdSchema.Id))
                    {
                        schemaFile = fi;
                        return xsdSchema;
                    }
                }
                catch (System.Exception ex)
                {
                    this.ErrorMessage(ex.Message);
                    return null;
                }
                finally
                {
                    // The reader is closed in finally on every path: a match, a failure, or moving
                    // on to the next file.
                    xsdReader.Close();
                }
            }

            return null;
        }

        /// <summary>
        /// Shows a modal error box with only an OK button and returns the button pressed. Because
        /// the method is virtual, a derived class can override it.
        /// </summary>
        public virtual DialogResult ErrorMessage(string message)
        {
           return  MessageBox.Show(message, String.Format("Primer d.o.o. - Greška"),
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        //Validacija u odnosu na semu
        private bool ValidateAgainstSchema(System.IO.FileInfo file)
        {
            XmlReader xmlReader = null;
            try
            {
                //Citanje XML fajla
                XmlDocument xmlDocument = new XmlDocument();
                // Loading first means malformed XML throws into the catch, which shows a dialog
                // and returns false without adding an entry to the list.
                xmlDocument.Load(file.FullName);

                // Stores the schema and its file in fields, which LoadProspectus needs in the next
                // stage.
                this.schema = this.FindAppropriateSchema(file, out this.schemaFile);

                if (this.schema != null)
                {
                    xmlDocument.Schemas.Add(this.schema);
                    ValidationEventHandler validationEventHandler = new ValidationEventHandler(this.ValidationEventHandler);
                    // Validate reports each problem through the handler and does not throw, so all
                    // schema errors are gathered in one pass.
                    xmlDocument.Validate(validationEventHandler);
                }
                else
                {
                    this.prospectusErrors.Add(string.Format("Nije pronaðena odgovarajuæa šema za validaciju XML sadržaja."));
                    this.prospectusErrors.Add(string.Format("Ako šema postoji, proverite da li <xs:schema> element ima atribut id."));
                    this.prospectusErrors.Add(string.Format("Vrednost id atributa mora biti jednaka nazivu root elementa XML dokumenta."));
                }


                // Any entry in the list, whether from reading the schema or from validating
                // against it, fails this stage.
                if (this.prospectusErrors.Count > 0)
                {
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                this.ErrorMessage(string.Format("Validacija u odnosu na šemu: {0}", ex.Message));

                return false;
            }
            finally
            {
                if (xmlReader != null)
                {
                    xmlReader.Close();
                }
            }
        }

        private void ValidationEventHandler(object sender, ValidationEventArgs e)
        {
            // Only Error severity is recorded; warnings are ignored.
            if (e.Severity.Equals(System.Xml.Schema.XmlSeverityType.Error))
            {
                this.prospectusErrors.Add(string.Format("Validacija u odnosu na šemu: {0}", e.Message));
            }
        }

        /// <summary>
        /// Builds prospectus in two passes. First the file is read untyped into a scratch DataSet,
        /// and each row is copied into tables created from the schema file, with trimmed text
        /// converted to the column type. If that produced no errors, the file is read again with
        /// schema validation, and the non-schema attributes of each element's declaration are
        /// copied into ExtendedProperties of the DataSet, table or column that the element maps to.
        /// </summary>
        private bool LoadProspectus(System.IO.FileInfo file)
        {
            XmlReader xmlReader = XmlReader.Create(file.FullName);

            try
            {
                this.prospectusErrors.Clear();

                if (this.schema == null)
                {
                    this.prospectusErrors.Add("Nije pronađena odgovarajuća šema za informator");
                    this.prospectus = null;
                }

                this.prospectus = new DataSet();

                DataSet data = new DataSet();

                // ReadXml without a schema infers tables and columns from element names and keeps
                // the values as strings, which the copy loop below relies on.
                data.ReadXml(file.FullName);

                // Citam šemu da bih znao koje sam tipove očekivao
                XmlFilterReader schemaXmlReader = new XmlFilterReader(this.schemaFile.FullName);
                // The typed tables come from the schema, so scratch columns with no schema
                // counterpart are dropped, and schema columns absent from the data stay DBNull.
                this.prospectus.ReadXmlSchema(schemaXmlReader);

                int dataRowCount = 0;

                // Pravim tabele podataka
                foreach (DataTable schemaTable in this.prospectus.Tables)
                {
                    DataTable dataTable = data.Tables[schemaTable.TableName];
                    if (dataTable != null)
                    {
                        // Citam redove podataka
                        foreach (DataRow dataRow in dataTable.Rows)
                        {
                            // Pravim novi red
                            DataRow newRow = schemaTable.NewRow();
                            foreach (DataColumn colum in schemaTable.Columns)
                            {
                                // Konvertujem podatak u odgovarajuci tip i dodajem u red
                                string val;
                                try
                                {
                                    // The as cast gives null for a DBNull cell; a column that is
                                    // missing from the scratch table throws and is handled by the
                                    // catch below.
                                    val = dataRow[colum.ColumnName] as string;
                                    if (val != null)
                                    {
                                        // Trimming makes text that is only whitespace count as
                                        // empty.
                                        val = val.Trim();
                                    }
                                    else
                                    {
                                        if (!colum.AllowDBNull)
                                        {
                                            this.prospectusErrors.Add(string.Format("Kolona '{0}' mora imati vrednost.", colum.ColumnName));
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    val = null;
                                    if (!colum.AllowDBNull)
                                    {
                                        this.prospectusErrors.Add(ex.Message);
                                    }
                                }

                                if (val != null)
                                {
                                    try
                                    {
                                        // Empty text leaves the cell DBNull, which is allowed only
                                        // for nullable columns; a required column throws into the
                                        // catch below.
                                        if (!val.Equals(string.Empty))
                                        {
                                            // Conversion uses the invariant culture, so "12.50" in
                                            // a decimal column gives 12.50 on any machine, while
                                            // text that is not a number, such as "x", throws.
                                            newRow[colum.ColumnName] = Convert.ChangeType(val, colum.DataType, CultureInfo.InvariantCulture);
                                        }
                                        else
                                        {
                                            if (!colum.AllowDBNull)
                                            {
                                                throw new Exception("Podatak je obavezan.");
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // Each bad cell adds two messages: its location with the
                                        // raw text and the target type, then the exception text.
                                        this.prospectusErrors.Add(string.Format("<{0}>-><{1}>: {2} ({3})", ConvertTableName(schemaTable.TableName),
                                        GetCaption(colum.ColumnName), val, colum.DataType));
                                        this.prospectusErrors.Add(ex.Message);
                                    }
                                }
                                dataRowCount++;
                            }
                            // The row is added even when some of its cells failed, but the errors
                            // already recorded make the load return false.
                            schemaTable.Rows.Add(newRow);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.prospectusErrors.Add(ex.Message);
                // Any other failure, such as an unreadable file, discards the partly built
                // DataSet.
                this.prospectus = null;
            }
            finally
            {
                xmlReader.Close();
            }

            // Attributes are copied only after a clean load, since prospectus may be null or
            // partial otherwise.
            if (this.prospectusErrors.Count.Equals(0))
            {
                // Citam custom atribute
                XmlDocument document = new XmlDocument();
                XmlReaderSettings settings = new XmlReaderSettings();
                // Schema validation on the reader fills SchemaInfo for each node, which is how the
                // navigator below finds each element's declaration.
                settings.ValidationType = ValidationType.Schema;
                settings.Schemas.Add(this.schema);
                XmlReader reader = XmlReader.Create(file.FullName, settings);
                try
                {
                    document.Load(reader);
                }
                finally
                {
                    if (reader != null) ((IDisposable)reader).Dispose();
                }


                // Navigiram kroz xml
                System.Xml.XPath.XPathNavigator nav = document.CreateNavigator();
                // Visits every element in document order.
                while (nav.MoveToFollowing(System.Xml.XPath.XPathNodeType.Element))
                {
                    // nalazim atribut node u XmlSchema
                    System.Xml.Schema.XmlSchemaElement schemaElement = nav.SchemaInfo.SchemaElement;
                    // UnhandledAttributes holds the attributes on the xs:element declaration that
                    // lie outside the schema namespace; this is where the bse: rule attributes
                    // come from.
                    XmlAttribute[] xmlAttributes = schemaElement != null ? schemaElement.UnhandledAttributes : null;
                    if (xmlAttributes != null)
                    {
                        // za svaki atribut iz XmlSchema trazim DataTable, a zatim i DataColumn za koji je to DataTable node
                        // ili ukoliko at data column ne postoji trazim samo table
                        // ili ukoliko je atribut za root onda vrsim proveru samog root-a
                        DataSet dsFound = null;
                        DataTable dataTableFound = null;
                        DataColumn dataColumnFound = null;
                        // When the element name equals the DataSet name, the root's attributes go
                        // onto the DataSet itself; this is how bse:restrictions reaches
                        // ValidateRestrictions.
                        if (this.prospectus.DataSetName.Equals(nav.Name))
                        {
                            dsFound = this.prospectus;
                        }
                        else
                        {
                            foreach (DataTable table in this.prospectus.Tables)
                            {
                                // Once a column has been found, the next table iteration ends the
                                // search.
                                if (dataColumnFound != null)
                                {
                                    break;
                                }

                                // A table whose name matches the element takes the attributes, and
                                // the search stops.
                                if (table.TableName.Equals(nav.Name))
                                {
                                    dataTableFound = table;
                                    break;
                                }

                                foreach (DataColumn column in table.Columns)
                                {
                                    System.Xml.XPath.XPathNavigator parentTableNav = nav.CreateNavigator();
                                    string parentName = parentTableNav.MoveToParent() ? parentTableNav.Name : string.Empty;
                                    // A column matches only when both its own name and its parent
                                    // element's name fit, so equal column names in different
                                    // tables stay apart.
                                    if (column.ColumnName.Equals(nav.Name) && table.TableName.Equals(parentName))
                                    {
                                        dataColumnFound = column;
                                        break;
                                    }
                                }

                            }
                        }

                        // Each attribute is stored under its prefixed name, overwriting any value
                        // copied earlier from another element mapped to the same object.
                        foreach (XmlAttribute attribute in xmlAttributes)
                        {
                            if (dsFound != null)
                            {
                                dsFound.ExtendedProperties[attribute.Name] = attribute.Value;
                            }
                            if (dataTableFound != null)
                            {
                                dataTableFound.ExtendedProperties[attribute.Name] = attribute.Value;
                            }
                            if (dataColumnFound != null)
                            {
                                dataColumnFound.ExtendedProperties[attribute.Name] = attribute.Value;
                            }

                        }
                    }

                }
            }

            if (this.prospectusErrors.Count > 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Runs when the root declaration carries bse:restrictions. The named file in the schema
        /// folder lists conditions per table, and each condition is checked on every row; a false
        /// result adds the restriction's failure message with the row's datum_bilansa. A listed
        /// table that is not in the prospectus adds an error and is skipped.
        /// </summary>
        private void ValidateRestrictions()
        {
            string restrictionsXmlFile = this.prospectus.ExtendedProperties["bse:restrictions"] as string;
            if (string.IsNullOrEmpty(restrictionsXmlFile))
            {
                return;
            }

            // Path.Combine returns the second path unchanged when it is rooted, so an absolute
            // path in the attribute is used as it stands.
            restrictionsXmlFile = System.IO.Path.Combine(this.schemaFolder, restrictionsXmlFile);

            Dictionary<string, List<Restriction>> tableRestrictions = this.GetRestrictionsFromXml(restrictionsXmlFile);

                foreach (string tableName in tableRestrictions.Keys)
                {
                    DataTable targetTable = null;

                    if (!this.prospectus.Tables.Contains(tableName))
                    {
                        this.prospectusErrors.Add(string.Format("Tabela {0} se nalazi u xml fajlu ogranicenja ali je nema u prospektu", tableName));
                        continue;
                    }

                    targetTable = this.prospectus.Tables[tableName];

                    List<Restriction> restrictions = tableRestrictions[tableName];
                    foreach (var restriction in restrictions)
                    {
                        // The condition is built once per restriction and reused for all rows of
                        // the table.
                        BooleanExpression condition = new BooleanExpression(restriction.Condition);
                        for (int i = 0; i < targetTable.Rows.Count; i++)
                        {
                            // The resolver binds each symbol to row i of this table through
                            // ParseValueSymbol, so literals, "C" and "T:C" symbols work as they do
                            // in bse:check.
                            Func<string, decimal> parseExpression = delegate (string symbol)
                            {
                                return this.ParseValueSymbol(targetTable, i, symbol);
                            };
                            if (!condition.Calculate(parseExpression))
                            {
                                // datum_bilansa is read with ToString, so the date appears in the
                                // current culture's format, and the table must have that column.
                                string date = targetTable.Rows[i]["datum_bilansa"].ToString();
                                this.prospectusErrors.Add(string.Format("Greska prilikom provere ogranicenja tabele {0} za datum {1}: {2}", tableName, date, restriction.FailureMessage));
                            }

                        }


                    }

                }
        }

        


        /// <summary>
        /// Reads every TableRestrictions element, keyed by its tableName attribute, and turns each
        /// child node into one Restriction from its condition and failureMessage attributes. A
        /// repeated tableName adds an error and keeps the first entry. A missing attribute makes
        /// .Value throw, which ends the content stage.
        /// </summary>
        private Dictionary<string, List<Restriction>> GetRestrictionsFromXml(string filePathRestrictions)
        {
            Dictionary<string, List<Restriction>> retVal = new Dictionary<string, List<Restriction>>();

            XmlDocument document = new XmlDocument();
            // Load throws when the file is missing; the catch of the content stage records it.
            document.Load(filePathRestrictions);

            XmlNodeList nodes = document.GetElementsByTagName("TableRestrictions");
            foreach (XmlNode restrictionNode in nodes)
            {
                string tableName = restrictionNode.Attributes["tableName"].Value;

                if (retVal.ContainsKey(tableName))
                {
                    this.prospectusErrors.Add("Duplikati unosa u xml fajlu koji opisuje ogranicenja za tabelu " + tableName);
                    continue;
                }

                XmlNodeList restrictionNodes = restrictionNode.ChildNodes;

                List<Restriction> tableRestrictions = new List<Restriction>();

                foreach (XmlNode restriction in restrictionNodes)
                {
                    string rawCond = restriction.Attributes["condition"].Value;
                    string failureMessage = restriction.Attributes["failureMessage"].Value;
                    tableRestrictions.Add(new Restriction(rawCond, failureMessage));
                }

                retVal.Add(tableName, tableRestrictions);


            }


            return retVal;
        }

        private void ValidateZif()
        {

        }

        /// <summary>
        /// One rule: the condition text that BooleanExpression evaluates, and the message reported
        /// for each row where it is false.
        /// </summary>
        private class Restriction
        {
            string condition;            
            string failureMessage;

            public Restriction(string condition, string failureMessage)
            {
                this.condition = condition;
                this.failureMessage = failureMessage;
            }

            public string Condition
            {
                get { return condition; }
                set { condition = value; }
            }

            public string FailureMessage
            {
                get { return failureMessage; }
                set { failureMessage = value; }
            }

        }

        /// <summary>
        /// Signature shared by the three stages: each takes the input file and returns whether it
        /// passed.
        /// </summary>
        private delegate bool ValidateMethod(System.IO.FileInfo file);

        /// <summary>
        /// The single error list shared by all stages and checks. It is cleared at the start of
        /// AnalyzeXmlDocument, LoadProspectus, ValidateAgainstContent and CheckIndustrySector, so
        /// it holds only the messages from the stage that ran last.
        /// </summary>
        List<string> prospectusErrors = new List<string>();

        /// <summary>
        /// Keys looked up in column ExtendedProperties. They must match the prefixed names as
        /// written in the schema, because LoadProspectus uses attribute.Name as the key.
        /// </summary>
        private string sumAttribute = "bse:sum";
        private string checkAttribute = "bse:check";
        private string equalAttribute = "bse:equal";
        private string existsAttribute = "bse:exists";

        int idPravnoLice = -1;
    }
}
