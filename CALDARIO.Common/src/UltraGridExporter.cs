using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using Infragistics.Documents.Reports.Report;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;

namespace CALDARIO.Common
{
    /// <summary>
    /// Writes what a grid shows as a PDF or XPS document, and flattens a grid with child bands
    /// into one band for export.
    /// </summary>
    public static class UltraGridExporter
    {
        private const float Scale = 2f;
        private const float Margin = 36f;
        private const float RowHeight = 14f;

        /// <summary>
        /// Writes the grid's visible columns and rows as a table under the title (and subtitle,
        /// when given), on as many pages as it needs; each page ends with the generatedBy text,
        /// the date and the page number.
        /// </summary>
        public static void Export(string fileName, string title, string generatedBy, string subtitle, UltraGrid grid, FileFormat format)
        {
            List<UltraGridColumn> columns = grid.DisplayLayout.Bands[0].Columns.Where(c => !c.Hidden).ToList();
            List<string[]> rows = grid.Rows.Where(r => !r.Hidden)
                .Select(r => columns.Select(c => r.Cells[c].Text ?? "").ToArray()).ToList();
            string[] headers = columns.Select(c => c.Header.Caption ?? c.Key).ToArray();

            Report report = new Report();
            Section firstSection = report.AddSection();
            SizeF pageSize = firstSection.PageSize;
            using (Font font = new Font("Arial", 7f * Scale, GraphicsUnit.Pixel))
            using (Font bold = new Font("Arial", 7f * Scale, FontStyle.Bold, GraphicsUnit.Pixel))
            using (Font titleFont = new Font("Arial", 14f * Scale, FontStyle.Bold, GraphicsUnit.Pixel))
            {
                float[] widths = ColumnWidths(headers, rows, bold, font, (pageSize.Width - 2 * Margin) * Scale);
                float top = Margin + 24f + (string.IsNullOrEmpty(subtitle) ? 0f : 14f);
                int rowsPerPage = Math.Max(1, (int)((pageSize.Height - top - 2 * Margin - RowHeight) / RowHeight));
                int pages = Math.Max(1, (rows.Count + rowsPerPage - 1) / rowsPerPage);

                for (int page = 0; page < pages; page++)
                {
                    using (Bitmap bitmap = new Bitmap((int)(pageSize.Width * Scale), (int)(pageSize.Height * Scale)))
                    {
                        using (Graphics g = Graphics.FromImage(bitmap))
                        {
                            g.Clear(Color.White);
                            g.DrawString(title ?? "", titleFont, Brushes.Black, Margin * Scale, Margin * Scale);
                            if (!string.IsNullOrEmpty(subtitle))
                                g.DrawString(subtitle, font, Brushes.Black, Margin * Scale, (Margin + 24f) * Scale);

                            float y = top * Scale;
                            DrawRow(g, headers, widths, y, bold, Brushes.LightGray);
                            foreach (string[] row in rows.Skip(page * rowsPerPage).Take(rowsPerPage))
                            {
                                y += RowHeight * Scale;
                                DrawRow(g, row, widths, y, font, null);
                            }

                            string footer = string.Format("{0}  {1:d}  Page {2} of {3}", generatedBy, DateTime.Now, page + 1, pages);
                            g.DrawString(footer, font, Brushes.Black, Margin * Scale, (pageSize.Height - Margin) * Scale);
                        }
                        Section section = page == 0 ? firstSection : report.AddSection();
                        section.AddCanvas().CreateGraphics().DrawImage(bitmap, 0, 0, pageSize.Width, pageSize.Height);
                    }
                }
            }
            report.Publish(fileName, format);
        }

        /// <summary>
        /// Each column gets the width of its longest text, shrunk in proportion when the table
        /// would be wider than the page.
        /// </summary>
        private static float[] ColumnWidths(string[] headers, List<string[]> rows, Font headerFont, Font font, float available)
        {
            float[] widths = new float[headers.Length];
            using (Bitmap measure = new Bitmap(1, 1))
            using (Graphics g = Graphics.FromImage(measure))
            {
                for (int i = 0; i < headers.Length; i++)
                {
                    widths[i] = g.MeasureString(headers[i], headerFont).Width;
                    foreach (string[] row in rows)
                        widths[i] = Math.Max(widths[i], g.MeasureString(row[i], font).Width);
                    widths[i] += 4 * Scale;
                }
            }
            float total = widths.Sum();
            if (total > available)
                widths = widths.Select(w => w * available / total).ToArray();
            return widths;
        }

        private static void DrawRow(Graphics g, string[] cells, float[] widths, float y, Font font, Brush background)
        {
            float x = Margin * Scale;
            for (int i = 0; i < cells.Length; i++)
            {
                RectangleF cell = new RectangleF(x, y, widths[i], RowHeight * Scale);
                if (background != null)
                    g.FillRectangle(background, cell);
                g.DrawRectangle(Pens.Gray, cell.X, cell.Y, cell.Width, cell.Height);
                g.DrawString(cells[i], font, Brushes.Black, new RectangleF(cell.X + 2 * Scale, cell.Y + 2 * Scale, cell.Width - 4 * Scale, cell.Height - 2 * Scale),
                    new StringFormat(StringFormatFlags.NoWrap) { Trimming = StringTrimming.EllipsisCharacter });
                x += widths[i];
            }
        }

        /// <summary>
        /// One row per row of the deepest band: each grid row repeated with every one of its
        /// child rows, their columns side by side. A row with no children stands alone.
        /// </summary>
        public static UltraDataSource FlattenGrid(UltraGrid grid)
        {
            UltraDataSource result = new UltraDataSource();
            List<UltraGridColumn> columns = grid.DisplayLayout.Bands[0].Columns.Where(c => !c.Hidden).ToList();
            foreach (UltraGridColumn column in columns)
                result.Band.Columns.Add(column.Header.Caption ?? column.Key, typeof(object));

            foreach (UltraGridRow row in grid.Rows.Where(r => !r.Hidden))
            {
                List<object> values = columns.Select(c => row.Cells[c].Value).ToList();
                foreach (List<object> flat in ChildRows(row.ListObject, values, result))
                    result.Rows.Add(flat.Concat(Enumerable.Repeat<object>(null, result.Band.Columns.Count - flat.Count)).ToArray());
            }
            return result;
        }

        /// <summary>
        /// The rows below a data source row (an UltraDataRow, or a DataRow or its view), each with
        /// the values above it in front; just those values when it has none.
        /// </summary>
        private static IEnumerable<List<object>> ChildRows(object listObject, List<object> values, UltraDataSource result)
        {
            List<List<object>> children = new List<List<object>>();
            UltraDataRow dataRow = listObject as UltraDataRow;
            DataRow row = listObject is DataRowView ? ((DataRowView)listObject).Row : listObject as DataRow;
            if (dataRow != null)
            {
                foreach (UltraDataBand band in dataRow.Band.ChildBands)
                {
                    NameColumns(result, values.Count, band.Columns.Select(c => c.Key));
                    foreach (UltraDataRow child in dataRow.GetChildRows(band))
                        children.AddRange(ChildRows(child, values.Concat(band.Columns.Select(c => child[c])).ToList(), result));
                }
            }
            else if (row != null)
            {
                foreach (DataRelation relation in row.Table.ChildRelations)
                {
                    NameColumns(result, values.Count, relation.ChildTable.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
                    foreach (DataRow child in row.GetChildRows(relation))
                        children.AddRange(ChildRows(child, values.Concat(child.ItemArray).ToList(), result));
                }
            }
            if (children.Count == 0)
                children.Add(values);
            return children;
        }

        /// <summary>
        /// Adds the child band's columns to the flat band the first time they are reached.
        /// </summary>
        private static void NameColumns(UltraDataSource result, int start, IEnumerable<string> keys)
        {
            int index = start;
            foreach (string key in keys)
            {
                if (index++ < result.Band.Columns.Count)
                    continue;
                string name = key;
                while (result.Band.Columns.Exists(name))
                    name += "_";
                result.Band.Columns.Add(name, typeof(object));
            }
        }
    }
}
