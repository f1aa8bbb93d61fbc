using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using CALDARIO.Common;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTree;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Exports what a tree or list view shows: its rows are copied into the grid handed in, which
    /// is then written as an Excel workbook, a PDF or an XPS document.
    /// </summary>
    public class UltraWinTreeExporter
    {
        public enum EXPORTTYE { xls, pdf, xps }

        /// <summary>
        /// Exports a tree to folder\fileName. With showOptions the export options are asked first
        /// (file, title, flat or with the hierarchy kept), unless offline. Returns false when
        /// cancelled or when the tree is empty.
        /// </summary>
        public bool ExportTree(string generatedBy, UltraTree tree, UltraGrid grid, EXPORTTYE type, string folder, string fileName, string title,
            string templateFileName, int templateStartRow, int lifeCodeColumnIndex, bool hierarchy, bool showOptions, bool offlineMode)
        {
            if (tree.Nodes.Count == 0)
                return false;

            string path = Path.Combine(folder ?? "", fileName);
            bool flat = !hierarchy;
            bool view = false;
            if (showOptions && !offlineMode)
            {
                FormExportOptions options = new FormExportOptions(templateFileName, templateStartRow, folder, fileName, Filter(type), title, false, false, hierarchy);
                if (options.ShowDialog() != DialogResult.OK)
                    return false;
                path = options.ExportOptions.ExportFileName;
                title = options.ExportOptions.ExportTitle;
                flat = options.ExportOptions.ExportFlat || !hierarchy;
                view = options.ExportOptions.ViewExportedFile;
            }

            DataTable table = TreeToTable(tree, tree.Nodes, flat);
            table.TableName = title;
            Write(generatedBy, grid, table, type, path, title);

            if (view)
                System.Diagnostics.Process.Start(path);
            return true;
        }

        private static DataTable TreeToTable(UltraTree tree, IEnumerable<UltraTreeNode> nodes, bool flat)
        {
            DataTable table = new DataTable();
            foreach (UltraTreeNodeColumn column in tree.Nodes.ColumnSetResolved.Columns)
            {
                if (column.Visible)
                    table.Columns.Add(column.Key, typeof(string)).Caption = column.Text;
            }
            AddNodes(table, nodes, 0, flat);
            return table;
        }

        /// <summary>
        /// The tree's rows (all of them, or only the selected nodes and what is below them) as a
        /// data source for a grid to print; unless flat, the first column is indented by level.
        /// </summary>
        public UltraDataSource CreateDataSourceFromTree(UltraTree tree, bool allItems, bool flat)
        {
            DataTable table = TreeToTable(tree, allItems ? tree.Nodes.Cast<UltraTreeNode>() : tree.SelectedNodes.Cast<UltraTreeNode>(), flat);
            UltraDataSource dataSource = new UltraDataSource();
            foreach (DataColumn column in table.Columns)
                dataSource.Band.Columns.Add(column.ColumnName);
            foreach (DataRow row in table.Rows)
            {
                UltraDataRow dataRow = dataSource.Rows.Add();
                foreach (DataColumn column in table.Columns)
                    dataRow[column.ColumnName] = row[column];
            }
            return dataSource;
        }

        private static void AddNodes(DataTable table, IEnumerable<UltraTreeNode> nodes, int level, bool flat)
        {
            foreach (UltraTreeNode node in nodes)
            {
                if (!node.Visible)
                    continue;
                DataRow row = table.NewRow();
                for (int i = 0; i < table.Columns.Count; i++)
                {
                    object value = node.Cells[table.Columns[i].ColumnName].Value;
                    row[i] = (i == 0 && !flat ? new string(' ', level * 2) : "") + Convert.ToString(value);
                }
                table.Rows.Add(row);
                AddNodes(table, node.Nodes.Cast<UltraTreeNode>(), level + 1, flat);
            }
        }

        /// <summary>
        /// Exports the items of a list view, one row each, to the file given.
        /// </summary>
        public void ExportListView(UltraListView listView, UltraGrid grid, EXPORTTYE type, string fileName)
        {
            DataTable table = new DataTable(listView.Text);
            table.Columns.Add(listView.MainColumn.Text, typeof(string));
            foreach (UltraListViewSubItemColumn column in listView.SubItemColumns)
                table.Columns.Add(column.Text, typeof(string));
            foreach (UltraListViewItem item in listView.Items)
            {
                DataRow row = table.NewRow();
                row[0] = item.Text;
                for (int i = 0; i < listView.SubItemColumns.Count; i++)
                    row[i + 1] = item.SubItems[listView.SubItemColumns[i]].Text;
                table.Rows.Add(row);
            }
            Write("LifeCheck", grid, table, type, fileName, listView.Text);
        }

        private static void Write(string generatedBy, UltraGrid grid, DataTable table, EXPORTTYE type, string path, string title)
        {
            grid.DataSource = table;
            switch (type)
            {
                case EXPORTTYE.xls:
                    new UltraGridExcelExporter().Export(grid, path);
                    break;
                case EXPORTTYE.pdf:
                    UltraGridExporter.Export(path, title, generatedBy, "", grid, Infragistics.Documents.Reports.Report.FileFormat.PDF);
                    break;
                case EXPORTTYE.xps:
                    UltraGridExporter.Export(path, title, generatedBy, "", grid, Infragistics.Documents.Reports.Report.FileFormat.XPS);
                    break;
            }
        }

        private static string Filter(EXPORTTYE type)
        {
            return type == EXPORTTYE.xls ? Properties.Resources.MicrosoftExcelSpecification
                : type == EXPORTTYE.pdf ? Properties.Resources.AdobePdfSpecification : Properties.Resources.XmlSpecification;
        }
    }
}
