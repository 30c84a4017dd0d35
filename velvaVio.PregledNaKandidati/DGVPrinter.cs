/*
 * Prints a DataGridView as a ruled table, either straight to a printer or in a preview. The caller
 * sets the properties, then calls PrintDataGridView or PrintPreviewDataGridView, which store the
 * grid and hand the shared PrintDocument to a dialog. BeginPrint resets the counters and takes a
 * snapshot of the visible columns, and the first PrintPage computes the column widths. Each later
 * PrintPage resumes at m_CurrentRow and draws as many rows as fit. Once the rows run out, the
 * footers and committee go under the last row, or onto one extra page when they do not fit.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

using static ZalmeDor.oXMultiLang;

namespace velvaVio.DGVPrinter
{
    /// <summary>
    /// Prints the visible columns and the rows of a grid through a PrintDocument: the title on
    /// every page, a header row, an optional line under row LinijaIndex, then after the last row
    /// the three footers and the committee's names with signature lines; page numbers at the
    /// bottom of each page.
    /// </summary>
    public class DGVPrinter
    {
        /// <summary>
        /// One PrintDocument serves every print and preview; its handlers are wired once in the
        /// constructor.
        /// </summary>
        private PrintDocument printDoc;
        private DataGridView m_Grid;
        /// <summary>
        /// Visible columns in display order, rebuilt for each job; m_ColumnWidths holds the width
        /// for the column at the same index.
        /// </summary>
        private List<DataGridViewColumn> m_Columns;
        /// <summary>
        /// Printed widths in page units; null until the first page of a job computes them from that
        /// page's margin width.
        /// </summary>
        private float[] m_ColumnWidths;
        /// <summary>
        /// Index of the next grid row to print; it carries over between PrintPage calls so each
        /// page resumes where the last one stopped.
        /// </summary>
        private int m_CurrentRow;
        /// <summary>
        /// Incremented at the start of each page, so the first page is 1.
        /// </summary>
        private int m_PageNumber;
        /// <summary>Page units in a hundredth of an inch: 1, or 0.72 where the page is laid out in points.</summary>
        private float m_Scale;

        public DGVPrinter()
        {
            // Margins of 60 are in hundredths of an inch, so 0.6 inch on each side.
            printDoc = new PrintDocument();
            printDoc.BeginPrint += new PrintEventHandler(printDoc_BeginPrint);
            printDoc.PrintPage += new PrintPageEventHandler(printDoc_PrintPage);
            Title = "";
            TitleFont = new Font("Verdana", 12f, FontStyle.Bold);
            PrintMargins = new Margins(60, 60, 60, 60);
            PageNumbers = true;
            HeaderCellAlignment = StringAlignment.Near;
            FooterAlignment = StringAlignment.Near;
            FooterFont = new Font("Verdana", 10f);
            // Created here and never replaced, so Komisija is never null; callers add names to it.
            Komisija = new List<string>();
        }

        #region Properties
        public string Title { get; set; }
        public Font TitleFont { get; set; }
        public StringFormatFlags TitleFormatFlags { get; set; }
        public Margins PrintMargins { get; set; }
        public bool PageNumbers { get; set; }
        public bool PageNumberOnSeparateLine { get; set; }
        public bool PageNumberInHeader { get; set; }
        /// <summary>
        /// Stretches the columns over the page width; wider grids are always shrunk to fit.
        /// </summary>
        public bool PorportionalColumns { get; set; }
        public StringAlignment HeaderCellAlignment { get; set; }
        public string FooterString1 { get; set; }
        public string FooterString2 { get; set; }
        public string FooterString3 { get; set; }
        public StringAlignment FooterAlignment { get; set; }
        /// <summary>
        /// Defaults to 0, which leaves no gap between footer lines.
        /// </summary>
        public float FooterSpacing { get; set; }
        public Font FooterFont { get; set; }
        /// <summary>
        /// Committee members' names, printed with a signature line after the footers.
        /// </summary>
        public IList<string> Komisija { get; private set; }
        /// <summary>
        /// Draws a line under row LinijaIndex (counted from 1).
        /// </summary>
        public bool CrtajLinija { get; set; }
        /// <summary>
        /// Compared after the row count is incremented, so 0 or a value above the row count never
        /// draws a line.
        /// </summary>
        public int LinijaIndex { get; set; }

        #endregion

        public void DispalyPageSetup()
        {
            // Pushes PrintMargins into the page settings so the dialog opens with them; they are
            // read back only on OK.
            printDoc.DefaultPageSettings.Margins = PrintMargins;
            using (PageSetupDialog dialog = new PageSetupDialog())
            {
                dialog.Document = printDoc;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    PrintMargins = printDoc.DefaultPageSettings.Margins;
                }
            }
        }

        public void PrintDataGridView(DataGridView dgv)
        {
            // The grid must be set before printing starts, because BeginPrint reads its columns.
            SetGrid(dgv);
            using (PrintDialog dialog = new PrintDialog())
            {
                dialog.Document = printDoc;
                // Page ranges are turned off because every job starts at row 0.
                dialog.AllowSomePages = false;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    printDoc.Print();
                }
            }
        }

        public void PrintPreviewDataGridView(DataGridView dgv)
        {
            SetGrid(dgv);
            using (PrintPreviewDialog dialog = new PrintPreviewDialog())
            {
                // The preview dialog runs the document itself, which fires BeginPrint and then
                // PrintPage for each page.
                dialog.Document = printDoc;
                dialog.WindowState = FormWindowState.Maximized;
                dialog.ShowDialog();
            }
        }

        private void SetGrid(DataGridView dgv)
        {
            m_Grid = dgv;
            printDoc.DocumentName = Title;
            printDoc.DefaultPageSettings.Margins = PrintMargins;
        }

        private void printDoc_BeginPrint(object sender, PrintEventArgs e)
        {
            m_CurrentRow = 0;
            m_PageNumber = 0;
            m_Columns = new List<DataGridViewColumn>();
            foreach (DataGridViewColumn col in m_Grid.Columns)
            {
                if (col.Visible)
                {
                    m_Columns.Add(col);
                }
            }
            // Ordering by DisplayIndex prints the columns in the order the user sees, even after
            // reordering.
            m_Columns.Sort(delegate(DataGridViewColumn a, DataGridViewColumn b) { return a.DisplayIndex.CompareTo(b.DisplayIndex); });
            // Cleared so the first page recomputes the widths, since the columns or the scale
            // (preview or printer) may differ from the last job.
            m_ColumnWidths = null;
        }

        private int RowCount
        {
            // Leaves out the new-row placeholder: 5 data rows plus the placeholder give Rows.Count
            // 6 but RowCount 5.
            get { return m_Grid.AllowUserToAddRows ? m_Grid.Rows.Count - 1 : m_Grid.Rows.Count; }
        }

        private void printDoc_PrintPage(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            // Mono's printer graphics (not the preview's) places text in points whatever the page unit,
            // and text in a layout box of hundredths of an inch came out blank: the printed page is laid
            // out in points.
            // It also draws a font's points as the display's pixels (10 pt text came out 13.3 pt), as the
            // preview draws them in its hundredths of an inch: text is drawn from copies of the fonts at
            // m_Scale of their size, so that it has the preview's size on the page.
            m_Scale = 1f;
            if (!printDoc.PrintController.IsPreview)
            {
                g.PageUnit = GraphicsUnit.Point;
                m_Scale = 0.72f;
            }
            // Scales the margin box into page units: with MarginBounds X = 60 and Width = 730,
            // printing gives 43.2 and 525.6 points.
            RectangleF bounds = new RectangleF(e.MarginBounds.X * m_Scale, e.MarginBounds.Y * m_Scale,
                e.MarginBounds.Width * m_Scale, e.MarginBounds.Height * m_Scale);
            m_PageNumber++;
            // Widths are fixed by the first page of a job and reused on later pages.
            if (m_ColumnWidths == null)
            {
                ComputeColumnWidths(bounds.Width);
            }

            // Row heights, the bottom reserve and the page-number box are measured with the
            // unscaled fonts; only the drawing uses the scaled copies.
            Font cellFont = m_Grid.DefaultCellStyle.Font ?? m_Grid.Font;
            Font headerFont = new Font(m_Grid.ColumnHeadersDefaultCellStyle.Font ?? m_Grid.Font, FontStyle.Bold);
            Font titleText = Scaled(TitleFont), headerText = Scaled(headerFont);
            Font cellText = Scaled(cellFont), footerText = Scaled(FooterFont);
            float bottom = bounds.Bottom;
            // Keeps one or two cell-font lines free at the bottom for the page number; a 12-unit
            // line on its own line reserves 24.
            if (PageNumbers)
            {
                bottom -= cellFont.GetHeight(g) * (PageNumberOnSeparateLine ? 2 : 1);
            }
            float y = bounds.Top;

            // Title
            if (!string.IsNullOrEmpty(Title))
            {
                using (StringFormat sf = new StringFormat(TitleFormatFlags))
                {
                    sf.Alignment = StringAlignment.Center;
                    SizeF size = g.MeasureString(Title, titleText, (int)bounds.Width, sf);
                    g.DrawString(Title, titleText, Brushes.Black, new RectangleF(bounds.Left, y, bounds.Width, size.Height), sf);
                    // Moves below the title, leaving half a title line as a gap.
                    y += size.Height + TitleFont.GetHeight(g) / 2;
                }
            }

            // Header row
            float headerHeight = headerFont.GetHeight(g) + 6;
            float x = bounds.Left;
            using (StringFormat sf = CellFormat(HeaderCellAlignment))
            {
                // The header row is drawn on every page, including a page that holds only the
                // footers.
                for (int c = 0; c < m_Columns.Count; c++)
                {
                    RectangleF cell = new RectangleF(x, y, m_ColumnWidths[c], headerHeight);
                    g.FillRectangle(Brushes.LightGray, cell);
                    g.DrawRectangle(Pens.Black, cell.X, cell.Y, cell.Width, cell.Height);
                    g.DrawString(m_Columns[c].HeaderText, headerText, Brushes.Black, Inset(cell), sf);
                    x += m_ColumnWidths[c];
                }
            }
            y += headerHeight;

            // Rows
            float rowHeight = cellFont.GetHeight(g) + 6;
            // The sum of the column widths, so the divider line spans the table rather than the
            // whole margin width.
            float tableWidth = 0;
            foreach (float w in m_ColumnWidths)
            {
                tableWidth += w;
            }
            int rowsOnPage = 0;
            // A row is drawn only if it fits whole above the reserved bottom; rowsOnPage counts
            // the rows this page took.
            while (m_CurrentRow < RowCount && y + rowHeight <= bottom)
            {
                rowsOnPage++;
                DataGridViewRow row = m_Grid.Rows[m_CurrentRow];
                x = bounds.Left;
                for (int c = 0; c < m_Columns.Count; c++)
                {
                    // Cells are looked up by the column's grid Index, not its position in
                    // m_Columns, because m_Columns is sorted by display order.
                    DataGridViewCell dgvCell = row.Cells[m_Columns[c].Index];
                    object value = dgvCell.FormattedValue;
                    RectangleF cell = new RectangleF(x, y, m_ColumnWidths[c], rowHeight);
                    g.DrawRectangle(Pens.Black, cell.X, cell.Y, cell.Width, cell.Height);
                    using (StringFormat sf = CellFormat(Alignment(dgvCell.InheritedStyle.Alignment)))
                    {
                        // A null formatted value prints as an empty cell.
                        g.DrawString(value == null ? "" : value.ToString(), cellText, Brushes.Black, Inset(cell), sf);
                    }
                    x += m_ColumnWidths[c];
                }
                y += rowHeight;
                m_CurrentRow++;
                // The line goes under the row just drawn: with LinijaIndex 3 it follows the third
                // row, when m_CurrentRow has become 3.
                if (CrtajLinija && m_CurrentRow == LinijaIndex)
                {
                    using (Pen pen = new Pen(Color.Black, 3f))
                    {
                        g.DrawLine(pen, bounds.Left, y, bounds.Left + tableWidth, y);
                    }
                }
            }

            // Footers and committee after the last row, on this page if they fit.
            e.HasMorePages = m_CurrentRow < RowCount;
            if (!e.HasMorePages)
            {
                // A page with no rows draws the tail whatever its height, so at most one extra
                // page is ever requested; with no rows at all, the tail goes on the first page.
                if (rowsOnPage > 0 && y + TailHeight(g) > bottom)
                {
                    // Not enough room: the footers go on a page of their own (title and header repeat).
                    e.HasMorePages = true;
                }
                else
                {
                    // Starts FooterSpacing below the last row, matching the spacing TailHeight
                    // counts first.
                    DrawTail(g, bounds, y + FooterSpacing, footerText);
                }
            }

            if (PageNumbers)
            {
                // The localized page label, a space, then the number, e.g. the label and " 3" on
                // the third page.
                string text = Language.GetString("STR_Page") + " " + m_PageNumber;
                using (StringFormat sf = new StringFormat())
                {
                    sf.Alignment = StringAlignment.Far;
                    // In the header the number sits one line above the margin top; otherwise it
                    // takes the last line inside the bounds, in the reserved strip.
                    float top = PageNumberInHeader ? bounds.Top - cellFont.GetHeight(g) : bounds.Bottom - cellFont.GetHeight(g);
                    g.DrawString(text, cellText, Brushes.Black, new RectangleF(bounds.Left, top, bounds.Width, cellFont.GetHeight(g)), sf);
                }
            }
            // Disposes only the fonts created in this call; cellFont, TitleFont and FooterFont
            // belong to the grid or to the properties.
            foreach (Font font in new Font[] { headerFont, titleText, headerText, cellText, footerText })
            {
                font.Dispose();
            }
        }

        private Font Scaled(Font font)
        {
            // When printing, 10 pt becomes 7.2 pt (times 0.72); in preview the copy keeps its
            // size. The unit is kept.
            return new Font(font.FontFamily, font.Size * m_Scale, font.Style, font.Unit);
        }

        private float TailHeight(Graphics g)
        {
            // Must advance exactly as DrawTail does. With two footers, two members, 15-unit lines
            // and spacing 5: 5 + 2×20 + 3×20 = 105, where the +1 counts the committee heading.
            float height = FooterSpacing;
            foreach (string footer in Footers())
            {
                height += FooterFont.GetHeight(g) + FooterSpacing;
            }
            if (Komisija.Count > 0)
            {
                height += (FooterFont.GetHeight(g) + FooterSpacing) * (Komisija.Count + 1);
            }
            return height;
        }

        private void DrawTail(Graphics g, RectangleF bounds, float y, Font text)
        {
            using (StringFormat sf = new StringFormat())
            {
                sf.Alignment = FooterAlignment;
                // Line spacing comes from the unscaled FooterFont, as in TailHeight, even though
                // the text is drawn with the scaled copy.
                float lineHeight = FooterFont.GetHeight(g);
                foreach (string footer in Footers())
                {
                    g.DrawString(footer, text, Brushes.Black, new RectangleF(bounds.Left, y, bounds.Width, lineHeight), sf);
                    y += lineHeight + FooterSpacing;
                }
                if (Komisija.Count > 0)
                {
                    // The heading and names are drawn at a point, with no layout box, so
                    // FooterAlignment does not apply to them.
                    g.DrawString(Language.GetString("STR_Komisija"), text, Brushes.Black, bounds.Left, y);
                    y += lineHeight + FooterSpacing;
                    for (int i = 0; i < Komisija.Count; i++)
                    {
                        g.DrawString(string.Format("{0}. {1}", i + 1, Komisija[i]), text, Brushes.Black, bounds.Left, y);
                        // Each signature line runs from the middle of the margin box to its right
                        // edge, one footer line below the name's top.
                        float lineX = bounds.Left + bounds.Width / 2;
                        g.DrawLine(Pens.Black, lineX, y + lineHeight, bounds.Right, y + lineHeight);
                        y += lineHeight + FooterSpacing;
                    }
                }
            }
        }

        private IEnumerable<string> Footers()
        {
            // Null or empty footers are skipped, so unset footers take no space; TailHeight and
            // DrawTail both count the same lines.
            foreach (string footer in new string[] { FooterString1, FooterString2, FooterString3 })
            {
                if (!string.IsNullOrEmpty(footer))
                {
                    yield return footer;
                }
            }
        }

        private void ComputeColumnWidths(float pageWidth)
        {
            float total = 0;
            m_ColumnWidths = new float[m_Columns.Count];
            for (int c = 0; c < m_Columns.Count; c++)
            {
                // Screen widths are converted to page units with m_Scale.
                m_ColumnWidths[c] = m_Columns[c].Width * m_Scale;
                total += m_ColumnWidths[c];
            }
            // Only wider grids are shrunk unless PorportionalColumns is set. Columns 100, 200 and
            // 300 (600 in total) on a 525.6-wide page become 87.6, 175.2 and 262.8; a total of 0
            // skips the division.
            if (total > 0 && (PorportionalColumns || total > pageWidth))
            {
                for (int c = 0; c < m_ColumnWidths.Length; c++)
                {
                    m_ColumnWidths[c] = m_ColumnWidths[c] * pageWidth / total;
                }
            }
        }

        private static RectangleF Inset(RectangleF cell)
        {
            // Pads the text 2 from the left and 3 from the top, shrinks the box by 4, and keeps at
            // least 1 so tiny cells still get a positive box.
            return new RectangleF(cell.X + 2, cell.Y + 3, Math.Max(cell.Width - 4, 1), Math.Max(cell.Height - 4, 1));
        }

        private static StringFormat CellFormat(StringAlignment alignment)
        {
            // A single line, vertically centred and cut with an ellipsis; the caller disposes it.
            StringFormat sf = new StringFormat(StringFormatFlags.NoWrap);
            sf.Alignment = alignment;
            sf.LineAlignment = StringAlignment.Center;
            sf.Trimming = StringTrimming.EllipsisCharacter;
            return sf;
        }

        private static StringAlignment Alignment(DataGridViewContentAlignment alignment)
        {
            // Only the horizontal part of the grid alignment is used; the left variants, NotSet
            // and any other value print at Near.
            switch (alignment)
            {
                case DataGridViewContentAlignment.TopRight:
                case DataGridViewContentAlignment.MiddleRight:
                case DataGridViewContentAlignment.BottomRight:
                    return StringAlignment.Far;
                case DataGridViewContentAlignment.TopCenter:
                case DataGridViewContentAlignment.MiddleCenter:
                case DataGridViewContentAlignment.BottomCenter:
                    return StringAlignment.Center;
                default:
                    return StringAlignment.Near;
            }
        }
    }
}
