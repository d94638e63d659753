/*
 * Turns a prospect DataSet into a flat list of print lines once, in the constructor, and then
 * paints that list page by page. CreateLines gives each shown table a heading, record-number
 * headers and one row per visible column, with records grouped side by side in bands. DrawPage
 * walks the list from a cursor passed by reference and stops at the first line that would
 * overflow. The preview keeps a local cursor, while printing uses the nextLine field, which
 * BeginPrint resets. MeasureLine and DrawLine share GetWidths, so measured and drawn columns
 * agree.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

using DevExpress.XtraEditors;

namespace Prospekt
{
    /// <summary>
    /// Print preview of the prospectus: every section with its fields and values, laid out as the
    /// vertical grids show them (a caption column, then one column per record). The preview pages
    /// are drawn by the same code that prints them through PrintDocument, so the preview is there
    /// even where no printer is configured.
    /// </summary>
    public partial class frmPrint : XtraForm
    {
        /// <summary>
        /// One line of the printout: a title, a section heading, a record header or a field row.
        /// </summary>
        private class PrintLine
        {
            /// <summary>
            /// A title or section heading has one cell; other lines have the caption first, then
            /// one value per record in the band.
            /// </summary>
            public string[] Cells;
            public bool Heading;
            public bool Title;
        }

        // Records side by side on a page, as in the grids; more records continue below.
        private const int recordsPerBand = 3;
        // A4 in hundredths of an inch, with half-inch margins, for the preview pages.
        private static readonly Size previewPage = new Size(827, 1169);
        private const int previewMargin = 50;

        /// <summary>
        /// Built once in the constructor; every later print reuses it without rereading the
        /// DataSet.
        /// </summary>
        private List<PrintLine> lines;
        /// <summary>
        /// Cursor for PrintDocument pages only; ShowPreview keeps its own, so printing and preview
        /// do not disturb each other.
        /// </summary>
        private int nextLine = 0;
        private Font titleFont = new Font("Arial", 14F, FontStyle.Bold);
        private Font headingFont = new Font("Arial", 11F, FontStyle.Bold);
        private Font textFont = new Font("Arial", 9F);
        private Font captionFont = new Font("Arial", 9F, FontStyle.Bold);

        public frmPrint(DataSet prospect)
        {
            InitializeComponent();

            // Must be filled before ShowPreview, which reads it through DrawPage.
            lines = CreateLines(prospect);
            ShowPreview();
        }

        private List<PrintLine> CreateLines(DataSet ds)
        {
            List<PrintLine> result = new List<PrintLine>();
            // With a null DataSet the list holds only the title line "Informator: " and nothing
            // else.
            string prospectName = ds != null ? ds.DataSetName : string.Empty;
            result.Add(new PrintLine { Cells = new string[] { "Informator: " + prospectName }, Title = true });
            if (ds == null)
                return result;

            foreach (DataTable table in ds.Tables)
            {
                // The signature and metadata tables are not shown in any grid.
                if (table.TableName == "signature" || table.TableName == "metadata" || table.Rows.Count == 0)
                    continue;

                // Passing an empty table name makes the first lookup key "prospect::table".
                result.Add(new PrintLine { Cells = new string[] { GetCaption(table.TableName, string.Empty, prospectName) }, Heading = true });

                List<DataColumn> columns = new List<DataColumn>();
                foreach (DataColumn column in table.Columns)
                {
                    // Hidden columns are the DataSet's own relation keys.
                    if (column.ColumnMapping != MappingType.Hidden)
                        columns.Add(column);
                }

                // For 7 rows the bands start at 0, 3 and 6, with counts 3, 3 and 1.
                for (int first = 0; first < table.Rows.Count; first += recordsPerBand)
                {
                    int count = Math.Min(recordsPerBand, table.Rows.Count - first);
                    // A single record gets no header line, so its field rows have two cells and
                    // GetWidths gives the value the whole width beside the caption.
                    if (table.Rows.Count > 1)
                    {
                        string[] header = new string[count + 1];
                        header[0] = string.Empty;
                        for (int i = 0; i < count; i++)
                            header[i + 1] = "Zapis " + (first + i + 1).ToString();
                        result.Add(new PrintLine { Cells = header, Heading = false, Title = false });
                    }
                    foreach (DataColumn column in columns)
                    {
                        string[] cells = new string[count + 1];
                        cells[0] = GetCaption(column.ColumnName, table.TableName, prospectName);
                        for (int i = 0; i < count; i++)
                            cells[i + 1] = FormatValue(table.Rows[first + i], column);
                        result.Add(new PrintLine { Cells = cells });
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// The caption the grids show: the appSettings entry "prospect:table:field", then the entry
        /// for the field, otherwise the field name with "__" as ", ", "_" as a space and a capital
        /// first letter.
        /// </summary>
        private string GetCaption(string key, string tableName, string prospectName)
        {
            // For prospect "X", table "t" and field "a_b__c", the key is "X:t:a_b__c". Failing
            // both lookups, the result is "A b, c".
            string caption = String.Format("{0}:{1}:{2}", prospectName, tableName, key);
            if (ConfigurationManager.AppSettings[caption] != null)
                return ConfigurationManager.AppSettings[caption];
            if (ConfigurationManager.AppSettings[key] != null)
                return ConfigurationManager.AppSettings[key];
            // Guards Substring(0, 1), which would throw on an empty key.
            if (String.IsNullOrEmpty(key))
                return string.Empty;
            // "__" must be replaced before "_", or a double underscore would become two spaces.
            key = key.Replace("__", ", ");
            key = key.Replace("_", " ");
            return key.Substring(0, 1).ToUpper() + key.Substring(1);
        }

        private string FormatValue(DataRow row, DataColumn column)
        {
            object value = row[column];
            if (value == null || value == DBNull.Value)
                return string.Empty;
            if (value is double || value is decimal)
                return ((IFormattable)value).ToString("#,##0.##;-#,##0.##;0", null);
            if (value is DateTime)
                return ((DateTime)value).ToString("dd.MM.yyyy");
            if (value is bool)
                return (bool)value ? "Da" : "Ne";
            return value.ToString();
        }

        /// <summary>
        /// Draws the lines from nextLine on, as many as fit in bounds. Returns true when lines are
        /// left for another page.
        /// </summary>
        private bool DrawPage(Graphics g, Rectangle bounds, ref int next)
        {
            float y = bounds.Top;
            // y is in the page's own units, hundredths of an inch in both preview and print.
            while (next < lines.Count)
            {
                PrintLine line = lines[next];
                float height = MeasureLine(g, line, bounds.Width);
                // A section heading goes to the next page together with its first row.
                float keep = height;
                // Adds the following line's height so that a heading is never left alone at the
                // bottom of a page.
                if (line.Heading && next + 1 < lines.Count)
                    keep += MeasureLine(g, lines[next + 1], bounds.Width);
                // The y > bounds.Top test lets a line taller than an empty page still be drawn.
                // Otherwise DrawPage would return true without advancing, and the page loops would
                // never end.
                if (y + keep > bounds.Bottom && y > bounds.Top)
                    return true;
                // An oversized line is cut to the space left on the page; text below that is lost.
                height = Math.Min(height, bounds.Bottom - y);
                DrawLine(g, line, bounds.Left, y, bounds.Width, height);
                y += height;
                next++;
            }
            return false;
        }

        private Font GetFont(PrintLine line)
        {
            if (line.Title)
                return titleFont;
            if (line.Heading)
                return headingFont;
            return textFont;
        }

        private float[] GetWidths(PrintLine line, float width)
        {
            if (line.Cells.Length == 1)
                return new float[] { width };
            float[] widths = new float[line.Cells.Length];
            widths[0] = width * 0.4F;
            // With more than one record the divisor stays recordsPerBand, so a short last band
            // leaves empty space on the right and its columns line up with full bands. At a
            // preview width of 727, the caption gets 290.8 and each value 242.4.
            float valueWidth = (width - widths[0]) / (line.Cells.Length == 2 ? 1 : recordsPerBand);
            for (int i = 1; i < widths.Length; i++)
                widths[i] = valueWidth;
            return widths;
        }

        private float MeasureLine(Graphics g, PrintLine line, float width)
        {
            float[] widths = GetWidths(line, width);
            float height = 0;
            for (int i = 0; i < line.Cells.Length; i++)
            {
                // Matches DrawLine's font choice, so measured heights fit the drawn text.
                Font font = (i == 0 && line.Cells.Length > 1) ? captionFont : GetFont(line);
                // The 6 subtracted is the 3-unit padding DrawLine leaves on each side; Max keeps
                // the width at least 1.
                SizeF size = g.MeasureString(line.Cells[i], font, (int)Math.Max(1, widths[i] - 6));
                height = Math.Max(height, size.Height);
            }
            // Titles and headings get 12 extra, of which DrawLine uses 6 as space above the text;
            // rows get 6.
            return height + (line.Title || line.Heading ? 12 : 6);
        }

        private void DrawLine(Graphics g, PrintLine line, float left, float top, float width, float height)
        {
            float[] widths = GetWidths(line, width);
            if (line.Cells.Length == 1)
            {
                g.DrawString(line.Cells[0], GetFont(line), Brushes.Black, new RectangleF(left, top + 6, width, height - 6));
                if (line.Heading)
                    g.DrawLine(Pens.Black, left, top + height - 2, left + width, top + height - 2);
                return;
            }
            float x = left;
            for (int i = 0; i < line.Cells.Length; i++)
            {
                Font font = i == 0 ? captionFont : textFont;
                g.DrawRectangle(Pens.Gray, x, top, widths[i], height);
                g.DrawString(line.Cells[i], font, Brushes.Black, new RectangleF(x + 3, top + 3, widths[i] - 6, height - 3));
                x += widths[i];
            }
        }

        private void ShowPreview()
        {
            int next = 0;
            int pages = 0;
            // Vertical offset of the next page image in pnlPreview; each page adds its height plus
            // a 10-unit gap.
            int top = 10;
            bool more = true;
            // Runs at least once, so even a prospect with only the title line shows one page.
            while (more)
            {
                Bitmap page = new Bitmap(previewPage.Width, previewPage.Height);
                // At 100 dpi a pixel is a hundredth of an inch, the unit of the printed page.
                page.SetResolution(100F, 100F);
                using (Graphics g = Graphics.FromImage(page))
                {
                    g.Clear(Color.White);
                    // Pixels at 100 dpi keep coordinates in the same hundredths of an inch as
                    // MarginBounds when printing.
                    g.PageUnit = GraphicsUnit.Pixel;
                    Rectangle bounds = new Rectangle(previewMargin, previewMargin, previewPage.Width - 2 * previewMargin, previewPage.Height - 2 * previewMargin);
                    more = DrawPage(g, bounds, ref next);
                }
                PictureBox pageBox = new PictureBox();
                pageBox.Image = page;
                pageBox.Size = page.Size;
                pageBox.BorderStyle = BorderStyle.FixedSingle;
                pageBox.Location = new Point(10, top);
                pnlPreview.Controls.Add(pageBox);
                top += page.Height + 10;
                pages++;
            }
            // The count comes from the preview's own layout on the fixed page size.
            lblPages.Text = "Broj strana: " + pages.ToString();
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // With no printer installed, the user gets a message instead of the print dialog.
                if (PrinterSettings.InstalledPrinters.Count == 0)
                {
                    XtraMessageBox.Show("Nije podešen nijedan štampač.", "Štampa informatora", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (printDialog1.ShowDialog() == DialogResult.OK)
                {
                    printDocument1.Print();
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("Došlo je do greške prilikom štampe informatora: " + ex.Message);
            }
        }

        private void printDocument1_BeginPrint(object sender, PrintEventArgs e)
        {
            // A finished print leaves nextLine at lines.Count, so without this reset the next
            // Print would produce a blank page.
            nextLine = 0;
        }

        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Each call continues from where the previous page stopped; false ends the job.
            e.HasMorePages = DrawPage(e.Graphics, e.MarginBounds, ref nextLine);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
