/*
 * Builds a PrintDocument from a grid's visible cells, then either sends it to the default printer
 * or shows it in a full-screen preview dialog. CreateDocument copies all cell texts once, up
 * front, so every page is drawn from that snapshot rather than from the live grid. The PrintPage
 * handler fills one page per call and advances a row cursor shared across calls until every row is
 * drawn. BeginPrint resets that cursor and the page counter, so the same document can be rendered
 * more than once. DrawRow lays out one line of cells and returns the y where the next line starts.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using BrironexControls;

namespace BaseForms
{
    /// <summary>
    /// Prints a grid's visible rows and columns under a title and subtitle on the default printer,
    /// with the column captions repeated on each page. With fitToPageWidth, columns wider than the
    /// page are scaled down to fit it; else they print at the grid's widths, cut at the page edge.
    /// </summary>
    public static class PrintData
    {
        public static void Print(BrironexTrueDbGridNew dg, string title, string subTitle, bool fitToPageWidth)
        {
            // Disposing the document also releases the fonts and string format it owns, through
            // its Disposed handler.
            using (PrintDocument doc = CreateDocument(dg, title, subTitle, fitToPageWidth))
            {
                doc.Print();
            }
        }

        public static void PrintPreview(BrironexTrueDbGridNew dg, string title, string subTitle, bool fitToPageWidth)
        {
            using (PrintDocument doc = CreateDocument(dg, title, subTitle, fitToPageWidth))
            using (PrintPreviewDialog dlg = new PrintPreviewDialog())
            {
                dlg.Document = doc;
                dlg.Text = title;
                // The preview covers the working area of the screen the grid is on, not always the
                // primary screen.
                Rectangle screen = Screen.FromControl(dg).WorkingArea;
                dlg.StartPosition = FormStartPosition.Manual;
                dlg.SetBounds(screen.X, screen.Y, screen.Width, screen.Height);
                // The dialog is owned by the grid's form, so it opens over that form.
                dlg.ShowDialog(dg.FindForm());
            }
        }

        private static PrintDocument CreateDocument(BrironexTrueDbGridNew dg, string title, string subTitle, bool fitToPageWidth)
        {
            List<DataGridViewColumn> cols = UIGeneral.VisibleColumns(dg);
            // Each row becomes an array of formatted texts, one per visible column in the order of
            // cols, so DrawRow can index texts and cols together.
            List<string[]> rows = UIGeneral.VisibleRows(dg).Select(r => cols.Select(c => UIGeneral.CellText(r, c)).ToArray()).ToList();
            Font titleFont = new Font("Arial", 14F, FontStyle.Bold);
            Font headerFont = new Font("Arial", 9F, FontStyle.Bold);
            Font font = new Font("Arial", 9F);
            // One format serves header and data cells: a single line, vertically centred, cut with
            // an ellipsis. DrawRow sets its horizontal alignment for each cell.
            StringFormat cellFormat = new StringFormat(StringFormatFlags.NoWrap) { Trimming = StringTrimming.EllipsisCharacter, LineAlignment = StringAlignment.Center };
            // next is the index of the first row not yet printed, and page is the number of the
            // page being drawn. The handlers capture both, so they keep their values between
            // PrintPage calls.
            int next = 0;
            int page = 0;

            PrintDocument doc = new PrintDocument();
            doc.DocumentName = title;
            // Resets at the start of every print run, so a preview shown again, or printed from
            // the preview, starts at row 0 and page 1.
            doc.BeginPrint += delegate { next = 0; page = 0; };
            doc.PrintPage += delegate(object sender, PrintPageEventArgs e)
            {
                // The page is drawn on a bitmap (in hundredths of an inch, at 200 dpi) and that onto
                // the page: Mono's printer graphics misplace text.
                Rectangle pageBounds = e.PageBounds;
                RectangleF m = e.MarginBounds;
                // Page bounds are in hundredths of an inch, so doubling them gives 200 pixels per
                // inch. For example, a page of 850 by 1100 becomes a bitmap of 1700 by 2200.
                using (Bitmap bmp = new Bitmap(pageBounds.Width * 2, pageBounds.Height * 2))
                {
                    // At 100 dpi with a scale of 2, one drawing unit is one hundredth of an inch,
                    // the same unit as MarginBounds. Margin coordinates can therefore be used
                    // unchanged, and point-sized fonts come out at their true size.
                    bmp.SetResolution(100, 100);
                    using (Graphics g = Graphics.FromImage(bmp))
                    {
                        g.ScaleTransform(2, 2);
                        g.Clear(Color.White);
                        float y = m.Top;
                        page++;
                        g.DrawString(title, titleFont, Brushes.Black, m.Left, y);
                        // Each text line moves y down by its font's line height plus 2 units.
                        y += titleFont.GetHeight(g) + 2;
                        // The subtitle is skipped when it is empty or equal to the title, so the
                        // same text never prints twice.
                        if (!string.IsNullOrEmpty(subTitle) && subTitle != title)
                        {
                            g.DrawString(subTitle, font, Brushes.Black, m.Left, y);
                            y += font.GetHeight(g) + 2;
                        }
                        // Leaves a gap of 6 units between the headings and the table.
                        y += 6;

                        // A grid pixel prints as a hundredth of an inch.
                        float scale = fitToPageWidth ? Math.Min(1F, m.Width / Math.Max(1, cols.Sum(c => c.Width))) : 1F;
                        float rowHeight = font.GetHeight(g) + 6;
                        // The header row is drawn again at the top of every page, before that
                        // page's data rows.
                        y = DrawRow(g, cols.Select(c => c.HeaderText).ToArray(), cols, scale, m.Left, y, rowHeight, headerFont, cellFormat, true);
                        // A row is drawn only if it fits wholly above the bottom margin; the rest
                        // wait for the next page. With no data rows, the page still shows the
                        // title and header.
                        while (next < rows.Count && y + rowHeight <= m.Bottom)
                        {
                            y = DrawRow(g, rows[next], cols, scale, m.Left, y, rowHeight, font, cellFormat, false);
                            next++;
                        }
                        // The page number sits just below the bottom margin.
                        g.DrawString("Page " + page, font, Brushes.Black, m.Left, m.Bottom + 4);
                    }
                    // The bitmap spans the whole page, so it is drawn into PageBounds to map its
                    // pixels back onto the page.
                    e.Graphics.DrawImage(bmp, pageBounds);
                }
                // While unprinted rows remain, setting this to true makes PrintPage run again for
                // the next page.
                e.HasMorePages = next < rows.Count;
            };
            // Every page shares these objects, so they live as long as the document and are
            // released when it is disposed.
            doc.Disposed += delegate { titleFont.Dispose(); headerFont.Dispose(); font.Dispose(); cellFormat.Dispose(); };
            return doc;
        }

        /// <summary>
        /// Draws cells left to right from x, each cols[i].Width * scale wide, and returns y +
        /// height as the top of the next line. texts needs at least cols.Count entries.
        /// </summary>
        private static float DrawRow(Graphics g, string[] texts, List<DataGridViewColumn> cols, float scale, float x, float y,
            float height, Font font, StringFormat format, bool header)
        {
            for (int i = 0; i < cols.Count; i++)
            {
                RectangleF cell = new RectangleF(x, y, cols[i].Width * scale, height);
                if (header)
                {
                    g.FillRectangle(Brushes.Gainsboro, cell);
                }
                g.DrawRectangle(Pens.Gray, cell.X, cell.Y, cell.Width, cell.Height);
                // Data cells of numeric columns align right; headers and all other cells align
                // left.
                format.Alignment = IsNumber(cols[i]) && !header ? StringAlignment.Far : StringAlignment.Near;
                // The text rectangle is narrowed by 2 units on each side so the text stays clear
                // of the cell border.
                g.DrawString(texts[i], font, Brushes.Black, RectangleF.Inflate(cell, -2, 0), format);
                x += cell.Width;
            }
            return y + height;
        }

        private static bool IsNumber(DataGridViewColumn col)
        {
            Type t = col.ValueType;
            // Only these exact types count as numeric, so nullable types or byte columns align
            // left.
            return t == typeof(int) || t == typeof(long) || t == typeof(short) || t == typeof(decimal) || t == typeof(double) || t == typeof(float);
        }
    }
}
