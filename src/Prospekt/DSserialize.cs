/*
 * Writes a DataSet to an XML file: a root element named after the DataSet, one element per row
 * named after its table, and one child per column. Before writing, it reads every .xsd file in
 * schema\common under the startup folder. From those it collects the names of xs:element
 * declarations marked nillable="true" into a static list. An empty cell in a column with one of
 * those names gets xsi:nil="true", and other empty cells become empty elements. Dates are written
 * as year-month-day, booleans in lowercase, and other non-string values with commas turned into
 * dots. A separate helper deletes every row that has an empty cell.
 */
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace Prospekt
{
    public class DSserialize
    {
        private string version = "";

        public static List<string> GetNillAttributes()
        {
            // The parameterless form always reads from the schema\common folder beside the running
            // executable.
            string path = Application.StartupPath + "\\schema\\common\\";
            return GetNillAttributes(path);
        }

        /// <summary>
        /// Shared by GetNillAttributes, which appends to it, and CheckIsExist, which reads it. It
        /// is not cleared here, so each call appends the schema names again. Repeats do not change
        /// CheckIsExist's answer.
        /// </summary>
        static List<string> str = new List<string>();
        /// <summary>
        /// pronalazi sve atribute koji pripadaju klasi xs:element u xml shemi cijeg skupa je potrebno provjeriti da li je vrijednost nil=true
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static List<string> GetNillAttributes(string path)
        {
            DirectoryInfo dir = new DirectoryInfo(path);

            foreach (FileInfo file in dir.GetFiles())
            {
                // The comparison is exact and case-sensitive, so a file ending in ".XSD" is
                // skipped.
                if (file.Extension != ".xsd")
                    continue;
                XmlDocument doc = new XmlDocument();
                // With no resolver, loading does not fetch external resources the schema might
                // reference.
                doc.XmlResolver = null;

                doc.Load(file.FullName);

                // GetElementsByTagName matches the qualified name, so only declarations written
                // with the "xs" prefix are found.
                XmlNodeList nList = doc.GetElementsByTagName("xs:element");

                foreach (XmlNode xNode in nList)
                {
                    if (xNode.Attributes["nillable"] != null && xNode.Attributes["nillable"].Value == "true")
                    {
                        str.Add(xNode.Attributes["name"].Value);
                    }
                }
            }
            return str;
        }
        /// <summary>
        /// provjera da li xml elementi za lsita imaju atribut nil=true
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private static bool CheckIsExist(string name)
        {
            // Linear, case-sensitive scan that returns true on the first exact match.
            foreach (string attributeName in str)
            {
                if (attributeName == name)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true as soon as any cell has non-empty text. It returns false only when every
        /// cell is null or converts to an empty string; DBNull counts as empty.
        /// </summary>
        private static bool CheckIsNull(DataRow dr)
        {
            foreach (DataColumn dc in dr.Table.Columns)
            {
                if (dr[dc] != null && !string.IsNullOrEmpty(dr[dc].ToString()))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Removes each row that has at least one null or empty cell, not only rows that are
        /// entirely empty. The tables are changed in place and the same DataSet is returned.
        /// </summary>
        public static DataSet RemoveEmptyRows(DataSet ds)
        {
            try
            {
                foreach (DataTable dt in ds.Tables)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        for (int s = 0; s < dt.Columns.Count; s++)
                        {
                            if (dt.Rows[i][s] == null || dt.Rows[i][s].ToString() == "")
                            {
                                dt.Rows.Remove(dt.Rows[i]);
                                // After removal the next row slides into index i. Stepping back
                                // makes the loop's increment revisit that index; for example,
                                // removing row 0 sets i to -1, and the following pass checks the
                                // new row 0.
                                i--;
                                // The row is gone, so its remaining columns must not be read.
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return ds;
        }

        public static void DataSetToXML(DataSet ds, string path,bool saveIzjavu=false)
        {
            try
            {
                // Refreshes the nillable-name list from disk before any column is checked against
                // it.
                GetNillAttributes();

                XmlDocument doc = new XmlDocument();
                ds.GetXmlSchema();

                XmlNode docNode = doc.CreateXmlDeclaration("1.0", "UTF-8", "yes");
                // The document is still empty, so DocumentElement is null and InsertBefore appends
                // the declaration as the first child, ahead of the root.
                doc.InsertBefore(docNode, doc.DocumentElement);

                // Declares the xsi prefix on the root for the XML Schema instance namespace.
                XmlAttribute attr = doc.CreateAttribute("xmlns", "xsi", "http://www.w3.org/2000/xmlns/");
                attr.Value = "http://www.w3.org/2001/XMLSchema-instance";

                XmlElement root = doc.CreateElement(ds.DataSetName, null);
                root.Attributes.Append(attr);
                XmlNode rootNode = doc.AppendChild(root);
                //Transaction
                foreach (DataTable table in ds.Tables)
                {
                    //TableRow
                    foreach (DataRow row in table.Rows)
                    {
                        // Each row becomes a direct child of the root. Rows appear grouped table
                        // by table, in the DataSet's table order.
                        XmlNode rowElement = doc.CreateNode(XmlNodeType.Element, table.TableName, null);
                        XmlNode rowNode = rootNode.AppendChild(rowElement);
                        //Columns
                        foreach (DataColumn column in table.Columns)
                        {


                            XmlElement columnNode = doc.CreateElement(column.ColumnName, null);

                            //Value
                            if (row[column] == null || string.IsNullOrEmpty(row[column].ToString()))
                            {
                                // A DBNull value converts to an empty string, so database nulls
                                // reach this branch too.
                                if (CheckIsExist(column.ColumnName))
                                {
                                    // The attribute is created in a different namespace URI than
                                    // the root's xsi. On output this adds a local xmlns:xsi
                                    // declaration with that URI, which the Replace before saving
                                    // strips. Once stripped, reloading binds xsi:nil to the root's
                                    // XML Schema instance declaration.
                                    XmlAttribute columnNodeAttribute = doc.CreateAttribute("xsi", "nil", "http://www.w3.org/2000/XMLNS");
                                    columnNodeAttribute.Value = "true";
                                    columnNodeAttribute.Prefix = "xsi";
                                    columnNode.SetAttributeNode(columnNodeAttribute);
                                }
                                else
                                {
                                    columnNode.InnerText = string.Empty;
                                }
                            }
                                
                            else if (column.DataType == typeof(DateTime))
                            {
                                // Only the date part is written; any time of day is dropped.
                                string dateString = ((DateTime)row[column]).ToString("yyyy-MM-dd");

                                columnNode.InnerText = dateString;
                            }
                            else if (column.DataType == typeof(Boolean))
                            {
                                // Boolean.ToString gives "True" or "False"; lowercasing yields the
                                // "true" or "false" form XML expects.
                                columnNode.InnerText = row[column].ToString().ToLower();
                            }
                            else
                            {
                                try
                                {
                                    // Numbers formatted under a culture with a decimal comma get a
                                    // dot instead; for example, "1,25" becomes "1.25". String
                                    // columns are written unchanged.
                                    if (column.DataType == null || column.DataType != typeof(string))
                                    {
                                        columnNode.InnerText = row[column].ToString().Replace(",", ".");
                                    }
                                    else
                                    {
                                        columnNode.InnerText = row[column].ToString();
                                    }
                                }
                                catch (Exception)
                                {
                                    columnNode.InnerText = row[column].ToString().Replace(",", ".");
                                }

                            }

                            // Every column gets an element, whether filled, empty or nil, in
                            // column order.
                            rowNode.AppendChild(columnNode);
                        }
                    }
                }
                // Removes the local declarations added for xsi:nil attributes, then reparses the
                // text so the saved file carries only the root's xsi declaration.
                string str = doc.OuterXml.Replace("xmlns:xsi=\"http://www.w3.org/2000/XMLNS\"", "");
                doc.LoadXml(str);
                doc.Save(path);
            }
            catch (Exception ex)
            {
                // Any failure surfaces as a plain Exception that carries only the original
                // message.
                throw new Exception(ex.Message);
            }
        }
    }
}
