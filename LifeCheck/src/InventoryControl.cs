/*
 * Shows parts inventory in a grid that is filtered from a collapsible left-hand panel, and colours
 * each part's stock against its thresholds. Load fills the filter controls, putting an "<All>"
 * entry first in the department list; each location change rebuilds the child list with its own
 * "<All>" entry. The search button saves the grid layout, unbinds the grid and starts a background
 * worker. The worker reads the filter controls, loads the parts, drops those the filters reject
 * and adds a row per kept part to udsInventory, with the Part in the row's Tag. On completion the
 * grid is rebound, its layout is restored and InitializeRow sets icons and colours. Visible column
 * captions and widths are saved on panel close and reapplied on open, and the context-menu actions
 * work on the active row's Part or on the whole grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;
using CALDARIO.Common;
using CALDARIO.LifeCheck.Properties;


namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// A main panel that the host opens and closes through the OnPanelOpening and OnPanelClosing
    /// overrides below.
    /// </summary>
    public class InventoryControl : LifeCheckMainPanel
    {
        /// <summary>
        /// Matches the 25 x 25 size of bnCollapse.
        /// </summary>
        private static int PanelLeftCollapsedWidth = 25;
        /// <summary>
        /// The panel height that ExpandTimer_Tick sets once a collapse has finished moving the
        /// width.
        /// </summary>
        private static int PanelLeftCollapsedHeight = 25;
        /// <summary>
        /// Drives the slide animation. bnCollapse_Click attaches the tick handler and starts the
        /// timer, and ExpandTimer_Tick detaches the handler and stops the timer when the motion
        /// ends.
        /// </summary>
        private readonly Timer _expandTimer = new Timer { Interval = 5 };
        /// <summary>
        /// Written by bnSearch_Click and read back by RunWorkerCompleted. A new stream is made for
        /// every search.
        /// </summary>
        private MemoryStream _displayLayoutStream;
        /// <summary>
        /// Set only when a collapse starts, so it stays 0 until the first collapse.
        /// </summary>
        private int _panelLeftExpandedWidth;
        private int _panelLeftExpandedHeight;
        /// <summary>
        /// Set on each click and read on every tick to pick the direction of motion.
        /// </summary>
        private bool _expanding;

        private System.ComponentModel.IContainer components;
        private Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter ultraGridExcelExporter1;
        private UltraGrid gridInventory;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource udsInventory;
        private Infragistics.Win.UltraWinGrid.UltraGridColumnChooser ultraGridColumnChooser1;
        private Infragistics.Win.Misc.UltraButton bnSearch;
        private Panel panelProgress;
        private Label label6;
        private ProgressBar progressBar;
        private BackgroundWorker backgroundWorker1;
        private ContextMenuStrip contextMenuStrip;
        private ToolStripMenuItem tsmiChooseColumns;
        private ToolStripMenuItem exportDataToolStripMenuItem;
        private ToolStripMenuItem excelToolStripMenuItem;
        private ToolStripMenuItem portableDocumentFormatPDFToolStripMenuItem;
        private ToolStripMenuItem xMLPaperSpecificationXPSToolStripMenuItem;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet optsetStockLevels;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet optsetLifeFilter;
        private Panel panelLifeFilter;
        private NumericUpDown nupDistance;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private ToolStripMenuItem propertiesToolStripMenuItem;
        private ToolStripMenuItem tsmiViewPurchaseOrders;
        private ToolStripSeparator toolStripSeparator1;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbShowEmptyParts;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboDepartment;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboLocation;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource udsPurchaseOrders;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbExcludeChassis;
        private CheckedListBox clbStatus;
        private Infragistics.Win.Misc.UltraLabel lblChildLocation;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboChildLocation;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar uebFilters;
        private Infragistics.Win.Misc.UltraPanel panelLeft;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl1;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl2;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl3;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl4;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl5;
        private Infragistics.Win.Misc.UltraPanel ultraPanel2;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboLifedParts;
        private CALDARIO.LifeCheck.Forms.UserControls.SelectLocationControl selectLocationControl1;
        private Infragistics.Win.Misc.UltraButton bnCollapse;

        public InventoryControl()
        {
            InitializeComponent();
        }

        #region Form methods

        /// <summary>
        /// Saves each visible column as its header caption and width. Hidden columns are left out,
        /// which is how OnPanelOpening knows to hide them.
        /// </summary>
        public override void OnPanelClosing()
        {
            // The list is turned into a string by ToString and read back by
            // ColumnLayoutList.FromString in OnPanelOpening.
            ColumnLayoutList columnLayouts = new ColumnLayoutList();

            // Only band 0 is read, because the grid is shown as a single band.
            foreach (var column in gridInventory.DisplayLayout.Bands[0].Columns)
            {
                if (!column.Hidden)
                {
                    ColumnLayout columnLayout = new ColumnLayout
                    {
                        ColumnName = column.Header.Caption,
                        Width = column.Width
                    };
                    columnLayouts.Add(columnLayout);
                }
            }

            // Order is not stored. Only caption and width are kept for each visible column.
            Settings.Default.InventoryColumns = columnLayouts.ToString();
        }

        /// <summary>
        /// An empty setting leaves the designer layout as it is. Columns are matched by caption, so
        /// any column missing from the saved list is hidden, and renaming a caption loses its saved
        /// state.
        /// </summary>
        public override void OnPanelOpening()
        {
            // Column layout.
            string columnLayoutState = Settings.Default.InventoryColumns;
            if (!string.IsNullOrEmpty(columnLayoutState))
            {
                // Find is given the column caption, so the saved list is keyed by caption and not
                // by column key.
                ColumnLayoutList columnLayouts = ColumnLayoutList.FromString(columnLayoutState);
                foreach (var column in gridInventory.DisplayLayout.Bands[0].Columns)
                {
                    string col = column.Header.Caption;
                    ColumnLayout layout = columnLayouts.Find(col);
                    if (layout == null)
                    {
                        column.Hidden = true;
                    }
                    else
                    {
                        column.Hidden = false;
                        // The saved width is applied only to columns that are shown. Hidden
                        // columns keep whatever width they had.
                        column.Width = layout.Width;
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// The "&lt;All&gt;" department inserted at index 0 is what index 0 means in DoWork and
        /// comboDepartment_SelectionChanged. The location combos stay disabled until a real
        /// department is chosen.
        /// </summary>
        private void InventoryControl_Load(object sender, EventArgs e)
        {
            // Filters
            optsetLifeFilter.Value = 0;
            // Value 0 selects "All" in both option sets, matching the items that are checked in
            // the designer.
            optsetStockLevels.Value = 0;
            // Index 0 is "Both", which DoWork reads as value 0, so lifed and non-lifed parts are
            // both kept.
            comboLifedParts.SelectedIndex = 0;
            
            // Selection Type
            Departments allDepartments = Departments.GetDepartments(false);
            Department all = new Department();
            all.Name = "<All>";
            // The "<All>" department has no ID set, and only its index, not its value, is ever
            // tested.
            allDepartments.Insert(0, all);
            
            comboDepartment.BeginUpdate();
            comboDepartment.DataSource = allDepartments;
            comboDepartment.DisplayMember = "Name";
            comboDepartment.ValueMember = "ID";
            comboDepartment.SelectedIndex = 0;
            comboDepartment.EndUpdate();
            // Only the parent location combo is disabled here. comboDepartment_SelectionChanged
            // sets both combos whenever the department changes.
            comboLocation.Enabled = false;

            // Status
            ComponentStatusList componentStatusCodes = ComponentStatusList.GetAll();
            // The items are ComponentStatus objects, and DoWork casts each checked item back to
            // that type to read its Id.
            clbStatus.DataSource = componentStatusCodes;
            clbStatus.DisplayMember = "Name";
            clbStatus.ValueMember = "Id";

            // Check the Active status.
            for (int index = 0; index < clbStatus.Items.Count; index++)
            {
                clbStatus.SetItemChecked(0, true);
            }

            // Column state.
            ColumnLayoutList.FromString(Settings.Default.PartsViewFormColumns);
        }

        private void bnSearch_Click(object sender, EventArgs e)
        {
            // Centres the progress panel over the control.
            panelProgress.Left = (Width - panelProgress.Width) / 2;
            // The progress panel is placed from the control's current size, so it is centred even
            // after a resize.
            panelProgress.Top = (Height - panelProgress.Height) / 2;
            panelProgress.Visible = true;
            Cursor = Cursors.WaitCursor;
            // The layout is saved before unbinding, and RunWorkerCompleted loads it back once the
            // rows are rebuilt. Position is reset so Load reads the stream from the start.
            _displayLayoutStream = new MemoryStream();
            gridInventory.DisplayLayout.Save(_displayLayoutStream);
            _displayLayoutStream.Position = 0;
            // The grid is unbound before the rows are cleared, and stays unbound while the worker
            // fills udsInventory. It is rebound only in RunWorkerCompleted.
            gridInventory.DataSource = null;
            // Clearing udsInventory is what stops earlier results from building up across
            // searches.
            udsInventory.Rows.Clear();

            // The worker has DoWork and RunWorkerCompleted attached in InitializeComponent.
            // Progress reporting is enabled but is never raised here.
            backgroundWorker1.RunWorkerAsync();
        }

        private void optsetLifeFilter_ValueChanged(object sender, EventArgs e)
        {
            // The distance entry is enabled only for Better Than or Worse Than.
            panelLifeFilter.Enabled = ((int)optsetLifeFilter.Value != 0);
        }

        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // locationId stays 0 while the "<All>" department (index 0) is selected. Otherwise the
            // child location is used, unless the child combo is on its "<All>" entry (index 0), in
            // which case the parent location is used.
            int locationId = 0;
            // Department index 0 is the "<All>" entry inserted in Load.
            if (comboDepartment.SelectedIndex != 0)
            {
                if (comboChildLocation.SelectedIndex == 0)
                {
                    // Load the lifed parts for the selected locations.
                    locationId = (int)comboLocation.SelectedItem.DataValue;
                }
                else
                {
                    locationId = (int)comboChildLocation.SelectedItem.DataValue;
                }
            }

            // The only filter given to GetAll is the location. Every other filter is applied in
            // the loop below.
            PartList parts = PartList.GetAll(false, locationId, null, false, default(FindEventArgs.FINDBY), "", null, 0, 0, false);
            // The stock option values are 0 All, 1 Low Stock 1, 2 Low Stock 2 and 3 Minimum Stock,
            // as set in the designer.
            int stockLevel = (int)optsetStockLevels.CheckedItem.DataValue;
            // The life option values are 0 All, 1 Better Than and 2 Worse Than.
            int lifeFilter = (int)optsetLifeFilter.Value;
            List<int> statuses = new List<int>();
            for (int index = 0; index < clbStatus.Items.Count; index++)
            {
                if (clbStatus.GetItemChecked(index))
                {
                    // Each checked item is cast back to the ComponentStatus that was bound in
                    // Load.
                    statuses.Add(((ComponentStatus)clbStatus.Items[index]).Id);
                }
            }
            // Checking no statuses and checking every status both collapse to null, so GetTotals
            // gets the same argument in either case.
            if ((statuses.Count == 0) || (statuses.Count == clbStatus.Items.Count))
            {
                statuses = null;
            }

            // Each part is checked in this order: lifed filter, stock level, totals, life filter,
            // empty check. Totals are only fetched for parts that pass the first two checks.
            foreach (Part part in parts)
            {
                // Runs for every part before any filter, with the chassis option applied. The
                // Components.Count check further down sees the list as set up here.
                part.InitialiseComponentList(cbExcludeChassis.Checked);
                // comboLifedParts value 1 keeps only lifed parts and value 2 keeps only non-lifed
                // parts. Value 0 skips both tests.
                if ((int)comboLifedParts.Value == 1 && !part.Lifed) continue;
                if ((int)comboLifedParts.Value == 2 && part.Lifed) continue;
                // When a stock level is picked, parts with all three thresholds at zero are always
                // dropped. Other parts stay only when ComponentCount is at or below the chosen
                // threshold. For example, with Low Stock 1 = 5, a count of 5 is kept under option
                // 1 and a count of 6 is skipped. Note this tests ComponentCount, while the row
                // colouring tests Total Stock.
                if (stockLevel > 0 &&
                    ((part.LowStock1 == 0 && part.LowStock2 == 0 && part.MinStock == 0) ||
                     (stockLevel == 1 && part.ComponentCount > part.LowStock1) ||
                     (stockLevel == 2 && part.ComponentCount > part.LowStock2) ||
                     (stockLevel == 3 && part.ComponentCount > part.MinStock))) continue;
                int newStock;
                decimal totalCost;
                int totalOnOrder;
                int usedStock;
                float totalDistance;
                float totalDistanceLeft;
                int totalStarts;
                // GetTotals uses the same location and status filter as the search, so the stock,
                // cost and distance figures cover only the selected statuses.
                part.GetTotals(locationId, statuses, out newStock, out usedStock, out totalCost,
                    out totalDistance, out totalDistanceLeft, out totalStarts, out totalOnOrder);
                // "Better Than" (1) keeps only parts whose distance left is above nupDistance, and
                // "Worse Than" (2) keeps those at or below it. A value of 0 turns both off. With a
                // threshold of 500 and 500 left, Better Than drops the part and Worse Than keeps
                // it.
                if (lifeFilter == 1)
                {
                    if (nupDistance.Value != 0 && totalDistanceLeft <= (float)nupDistance.Value)
                    {
                        continue;
                    }
                }
                else if (lifeFilter == 2)
                {
                    if (nupDistance.Value != 0 && totalDistanceLeft > (float)nupDistance.Value)
                    {
                        continue;
                    }
                }

                // If hteis part should show...
                if (cbShowEmptyParts.Checked || part.Components.Count != 0)
                {
                    // Add the part.

                    UltraDataRow row = udsInventory.Rows.Add();
                    row.Tag = part;
                    
                    // These values are ALWAYS populated.
                    row["Part Number"] = part.PartNumber;
                    row["Part Type"] = part.PartTypeString;
                    // An ID of 0 shows "-", and PartClass is not read.
                    row["Part Class"] = part.PartClassID == 0 ? "-" : part.PartClass.FullName;
                    // An ID of 0 shows "-", and PartManufacturer is not read.
                    row["Manufacturer"] = part.ManufacturerID == 0 ? "-" : part.PartManufacturer.Name;
                    // The manufacturer number column is hidden in the designer layout, but it is
                    // still filled.
                    row["Mfr Part Number"] = part.ManufacturerNumber;
                    row["Description"] = part.Description;
                    row["Low Stock 1"] = part.LowStock1;
                    row["Low Stock 2"] = part.LowStock2;
                    row["Minimum Stock"] = part.MinStock;
                    row["New Stock"] = newStock;
                    row["Used Stock"] = usedStock;
                    // Total Stock is the sum of new and used stock, and it is the value
                    // gridInventory_InitializeRow colours.
                    row["Total Stock"] = newStock+usedStock;
                    row["Lifed Part"] = part.Lifed ? "Yes" : "No";
                    
                    // Unit Cost and Total Cost are decimal columns shown with the "c" currency
                    // format.
                    row["Unit Cost"] = part.Cost;
                    row["Total Cost"] = totalCost;
                    // The on-order figure comes from GetTotals, not from the purchase-order data
                    // source.
                    row["On Order"] = totalOnOrder;
                    
                    // Lifed parts.
                    if (part.Lifed)
                    {
                        // The distances are written as text formatted to the configured number of
                        // decimal places. For non-lifed parts these three cells are left unset.
                        row["Total Distance"] = Utility.FormatDouble(totalDistance, Settings.Default.DistanceDecimalPlaces);
                        row["Total Distance Left"] = Utility.FormatDouble(totalDistanceLeft, Settings.Default.DistanceDecimalPlaces);
                        row["Total Starts"] = totalStarts;
                    }

                    row.Tag = part;
                }
            }
        }

        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            gridInventory.BeginUpdate();
            // Rebinding inside BeginUpdate and EndUpdate repaints the grid once, after all its
            // rows exist, and InitializeRow runs for each of them.
            gridInventory.DataSource = udsInventory;
            gridInventory.EndUpdate();
            panelProgress.Visible = false;
            gridInventory.Visible = true;
            // This must follow the rebinding above so the saved layout is applied to the new rows.
            gridInventory.DisplayLayout.Load(_displayLayoutStream);
            Cursor = Cursors.Default;
            // The grid is rebound and its layout restored before any error is shown, so rows added
            // before a failure still appear.
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message, "Error");
            }
        }

        /// <summary>
        /// Activates the data row under the cursor so Properties and View Purchase Orders act on
        /// the clicked row. Over headers or empty space the active row is left as it was.
        /// </summary>
        private void contextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            Point point = Cursor.Position;
            // Cursor.Position is in screen coordinates, so it is converted into grid coordinates
            // before the hit test.
            Point point2 = gridInventory.PointToClient(point);
            UltraGridRow activeRow = gridInventory.DisplayLayout.UIElement.ElementFromPoint(point2).GetContext(typeof(UltraGridRow)) as UltraGridRow;
            if (activeRow != null && activeRow.IsDataRow)
            {
                activeRow.Activate();
            }
        }

        #region Export methods

        private void ExportXlsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExportToXls();
        }

        private void ExportPDFToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExportToPdf();
        }

        private void ExportXPSToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExportToXps();
        }

        private void tsmiChooseColumns_Click(object sender, EventArgs e)
        {
            // The dialog is opened with Show rather than ShowDialog, so it stays open while the
            // grid is still in use. Owner keeps it above the parent form.
            ColumnChooserDialog dialog = new ColumnChooserDialog
            {
                Owner = ParentForm
            };
            var control = dialog.ColumnChooserControl;
            control.SourceGrid = gridInventory;
            control.CurrentBand = gridInventory.DisplayLayout.Bands[0];
            // Check boxes in the chooser hide and show columns directly on gridInventory, and
            // OnPanelClosing later saves that state.
            control.Style = ColumnChooserStyle.AllColumnsAndChildBandsWithCheckBoxes;
            control.MultipleBandSupport = MultipleBandSupport.DisplayColumnsFromAllBands;
            dialog.Size = new System.Drawing.Size(180, 350);
            dialog.Text = "Field Chooser";
            dialog.Show();
        }
        #endregion

        private void propertiesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            UltraGridRow activeRow = gridInventory.ActiveRow;
            // With no active row, nothing opens.
            if (activeRow == null) return;
            // ListObject is the UltraDataRow that DoWork added, and its Tag holds the Part.
            FormPartProperties formPartProperties = new FormPartProperties(((UltraDataRow)activeRow.ListObject).Tag as Part);
            formPartProperties.ShowDialog();
        }

        private void tsmiPurchaseOrderViewPart_Click(object sender, EventArgs e)
        {
            UltraGridRow activeRow = gridInventory.ActiveRow;
            if (activeRow == null) return;
            Part component = ((UltraDataRow)activeRow.ListObject).Tag as Part;
            // Switches the main form to the Purchasing panel and hands it the part of the active
            // row.
            PurchasingControl purchasingControl = (PurchasingControl)((FormMain)GlobalSettings.Instance.GetMainForm).DisplayPanel("Purchasing");
            purchasingControl.SelectPart = component;
        }

        #region Excel, PDF & XPS exports

        private void ExportToXls()
        {
            // The check counts rows in udsInventory, not the rows left visible by grid filtering.
            if (udsInventory.Rows.Count == 0)
            {
                MessageBox.Show("There is no data to Export", "Export Error");
                return;
            }
            SaveFileDialog sfd = new SaveFileDialog
            {
                FileName = "lifecheck_inventory.xlsx",
                Filter = Resources.MicrosoftExcelSpecification
            };
            if (sfd.ShowDialog(this) == DialogResult.OK)
            {
                // A new exporter is created for every export. The designer's
                // ultraGridExcelExporter1 is not used here.
                Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter ultraFormatter = new Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter();

                // The export reads from gridInventory, not from udsInventory.
                ultraFormatter.Export(gridInventory, sfd.FileName);

                MessageBox.Show(Resources.DataExported, Resources.Success);
            }
        }

        private void ExportToPdf()
        {
            if (udsInventory.Rows.Count == 0)
            {
                MessageBox.Show("There is no data to Export", "Export Error");
                return;
            }
            // Columns are resized to fit the page for the PDF. The original style is put back
            // afterwards, whether or not the dialog was cancelled.
            AutoFitStyle originalStyle = gridInventory.DisplayLayout.AutoFitStyle;
            gridInventory.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            SaveFileDialog sfd = new SaveFileDialog
            {
                FileName = "lifecheck_inventory.pdf",
                Filter = Resources.AdobePdfSpecification
            };
            if (sfd.ShowDialog(this) == DialogResult.OK)
            {
                // The grid's Text is passed as the report title, with Resources.GeneratedBy as the
                // second text.
                UltraGridExporter.Export(sfd.FileName, gridInventory.Text, Resources.GeneratedBy, "", gridInventory, Infragistics.Documents.Reports.Report.FileFormat.PDF);
                MessageBox.Show(Resources.DataExported, Resources.Success);
            }
            gridInventory.DisplayLayout.AutoFitStyle = originalStyle;
        }

        private void ExportToXps()
        {
            if (udsInventory.Rows.Count == 0)
            {
                MessageBox.Show("There is no data to Export", "Export Error");
                return;
            }
            SaveFileDialog sfd = new SaveFileDialog
            {
                FileName = "lifecheck_inventory.xps",
                Filter = Resources.XmlSpecification
            };
            if (sfd.ShowDialog(this) == DialogResult.OK)
            {
                // Unlike the PDF export, the AutoFitStyle is left as it is.
                UltraGridExporter.Export(sfd.FileName, gridInventory.Text, Resources.GeneratedBy, "", gridInventory, Infragistics.Documents.Reports.Report.FileFormat.XPS);
                MessageBox.Show(Resources.DataExported, Resources.Success);
            }
        }
        #endregion

        /// <summary>
        /// Sets the part icon and colours Total Stock, checking the most severe threshold first.
        /// Nothing is done while the Total Stock column is hidden. A threshold of 0 never colours.
        /// With Low Stock 1 = 10, Low Stock 2 = 5 and Minimum = 2: 11 gets no colour, 7 yellow, 4
        /// orange and 2 red.
        /// </summary>
        private void gridInventory_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            UltraGridRow row = e.Row;
            // Because this returns early, hiding Total Stock also drops the part icon from Part
            // Number.
            if (!row.IsDataRow || row.Band.Columns["Total Stock"].Hidden) return;
            UltraDataRow dataRow = row.ListObject as UltraDataRow;
            Part part = dataRow.Tag as Part;
            // The icon is set before the stock checks, so rows that get no colour still get an
            // icon.
            row.Cells["Part Number"].Appearance.Image = PartIcon.GetIconForPart(part);

            // These casts depend on the columns being typed as int in udsInventory, which they
            // are.
            int totalStock = (int)dataRow["Total Stock"];
            int lowStock1 = (int)dataRow["Low Stock 1"];
            // Rows above Low Stock 1 get no colour at all, even when Minimum Stock or Low Stock 2
            // is set higher.
            if (totalStock > lowStock1) return;
            int lowStock2 = (int)dataRow["Low Stock 2"];
            int minStock = (int)dataRow["Minimum Stock"];
            // The > 0 guards keep a zero threshold from colouring every empty row. For example,
            // with Minimum 0, Low Stock 2 0, Low Stock 1 3 and 0 in stock, the row is yellow, not
            // red.
            if (totalStock <= minStock && minStock > 0)
            {
                row.Cells["Total Stock"].Appearance.BackColor = System.Drawing.Color.Red;
                return;
            }
            if (totalStock <= lowStock2 && lowStock2 > 0)
            {
                row.Cells["Total Stock"].Appearance.BackColor = System.Drawing.Color.Orange;
                return;
            }
            // When every threshold is 0, a stock of 0 passes the early return but matches no
            // branch, so the row is left uncoloured.
            if (lowStock1>0)
            {
                row.Cells["Total Stock"].Appearance.BackColor = System.Drawing.Color.Yellow;
                return;
            }
        }

        /// <summary>
        /// Setting SelectedIndex to 0 raises comboLocation_SelectionChanged, which fills the child
        /// location list.
        /// </summary>
        private void comboDepartment_SelectionChanged(object sender, EventArgs e)
        {
            // Both location combos are enabled only when a real department is chosen. Index 0 is
            // the "<All>" entry.
            comboLocation.Enabled = comboChildLocation.Enabled = comboDepartment.SelectedIndex != 0;
            
            // Don't try to populate for bad departments.
            if (comboDepartment.SelectedIndex == 0) return;
            
            // Populate the location.
            LocationList locations = LocationList.GetLocations((Department)comboDepartment.SelectedItem.ListObject, 0, false);
            // Binding a new list replaces the previous department's locations.
            comboLocation.DataSource = locations;
            comboLocation.SelectedIndex = 0;
        }

        /// <summary>
        /// "&lt;All&gt;" is inserted at index 0, which DoWork reads as "use the parent location".
        /// The old source and selection are cleared, and the members are set, before the new list
        /// is bound.
        /// </summary>
        private void comboLocation_SelectionChanged(object sender, EventArgs e)
        {
            // The selected item wraps the Location object, which gives both the department and the
            // parent Id for the child lookup.
            Location selectedLocation = (Location)comboLocation.SelectedItem.ListObject;
            LocationList childLocations = LocationList.GetLocations(selectedLocation.Department, selectedLocation.Id,
                                                                    Settings.Default.ShowRetiredChassis);
            // The "<All>" entry carries the parent's department ID and a name, but no location ID
            // is set here.
            childLocations.Insert(0,new Location(selectedLocation.DepartmentId, "<All>"));
            // The old binding and selection are cleared before the new list is bound.
            comboChildLocation.DataSource = null;
            comboChildLocation.SelectedIndex = -1;
            comboChildLocation.DisplayMember = "Name";
            comboChildLocation.ValueMember = "ID";
            comboChildLocation.DataSource = childLocations;
            comboChildLocation.SelectedIndex = 0;
        }

        /// <summary>
        /// A width at or below 25 counts as collapsed. The expanded size is recorded before
        /// collapsing so that expanding returns to it.
        /// </summary>
        private void bnCollapse_Click(object sender, EventArgs e)
        {
            // Expand/collapse...
            if (panelLeft.Width <= PanelLeftCollapsedWidth)
            {
                _expanding = true;
            }
            else
            {
                _expanding = false;
                // The size is recorded only when a collapse starts, so an expand always returns to
                // the size before the last collapse.
                _panelLeftExpandedWidth = panelLeft.Width;
                _panelLeftExpandedHeight = panelLeft.Height;
            }
            // The handler is attached on each click and detached by ExpandTimer_Tick when the
            // motion ends.
            _expandTimer.Tick += ExpandTimer_Tick;
            _expandTimer.Start();
        }
        
        /// <summary>
        /// Each 5 ms tick moves the width by 10. From 240 wide, collapsing stops at 20 after 22
        /// ticks, and expanding from 20 reaches 240 again. The height changes only once the width
        /// has finished moving.
        /// </summary>
        private void ExpandTimer_Tick(object sender, EventArgs e)
        {
            if (_expanding)
            {
                // Both directions step by 10 from the same width, so expanding lands exactly on
                // the recorded width. If the first click finds the panel already at 25 or less,
                // the recorded width is still 0 and the first tick ends the expand.
                if (panelLeft.Width < _panelLeftExpandedWidth)
                    panelLeft.Width += 10;
                else
                {
                    _expandTimer.Tick -= ExpandTimer_Tick;
                    _expandTimer.Stop();
                    // The height is restored only after the width has finished moving.
                    panelLeft.Height = _panelLeftExpandedHeight;
                    // The button shows a left arrow while the panel is expanded and a right arrow
                    // while it is collapsed.
                    bnCollapse.Appearance.Image = Resources.Left_24;
                }
            }
            else
            {
                // The test is >= rather than >, so a width of exactly 25 still shrinks once more,
                // to 15.
                if (panelLeft.Width >= PanelLeftCollapsedWidth)
                    panelLeft.Width -= 10;
                else
                {
                    _expandTimer.Tick -= ExpandTimer_Tick;
                    _expandTimer.Stop();
                    // Once collapsed, the panel is cut down to the 25 x 25 area of bnCollapse.
                    panelLeft.Height = PanelLeftCollapsedHeight;
                    bnCollapse.Appearance.Image = Resources.Right_24;
                }
            }
        }


  #region Windows Forms Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // components holds the designer parts that were given the container, such as the
            // context menu, the Excel exporter and both data sources.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
				
        // NOTE: The following procedure is required by the Windows Forms Designer
        // It can be modified using the Windows Forms Designer.  
        // Do not modify it using the code editor.
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem17 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem18 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance82 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance89 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem19 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem20 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem21 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem22 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance90 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem10 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem11 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem12 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance105 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Part Number", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InventoryControl));
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Part Type");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Part Class");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Manufacturer");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Mfr Part Number");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Description");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Low Stock 1");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Low Stock 2");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Minimum Stock");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("New Stock");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Used Stock");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Total Stock");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Lifed Part");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Total Distance");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Total Distance Left");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Total Starts");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Unit Cost");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Total Cost");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("On Order");
            Infragistics.Win.Appearance appearance94 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance85 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance99 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance88 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance104 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance81 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance77 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Part Number");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn31 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Part Type");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn32 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Part Class");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn33 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Manufacturer");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn34 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Mfr Part Number");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn35 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Description");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn36 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Low Stock 1");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn37 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Low Stock 2");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn38 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Minimum Stock");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn39 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("New Stock");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn40 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Used Stock");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn41 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Total Stock");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn42 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Lifed Part");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn43 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Total Distance");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn44 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Total Distance Left");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn45 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Total Starts");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn46 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Unit Cost");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn47 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Total Cost");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn48 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("On Order");
            Infragistics.Win.Appearance appearance100 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataBand ultraDataBand1 = new Infragistics.Win.UltraWinDataSource.UltraDataBand("POLine Band");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn16 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Part Number");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn21 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Description");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn22 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ID");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn29 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Ordered");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn23 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Unit Cost");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn50 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Delivery Date");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn58 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Received Count");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn59 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Cost Centre");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn60 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("IsComplete");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn66 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Event Code");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn11 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Request Number");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn49 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Payment Due On");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn14 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("PO Number");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn15 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Supplier");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Date Created");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn17 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("P.O. Value");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn18 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Placed By");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn19 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Requested By");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Required By");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Authorized By");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Status");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn6 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Event Code");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn8 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Request No");
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup2 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup5 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup4 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup3 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.Appearance appearance102 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            this.ultraExplorerBarContainerControl1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.cbExcludeChassis = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.comboChildLocation = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblChildLocation = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.comboDepartment = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.comboLocation = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraExplorerBarContainerControl2 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.comboLifedParts = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cbShowEmptyParts = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraExplorerBarContainerControl3 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.clbStatus = new System.Windows.Forms.CheckedListBox();
            this.ultraExplorerBarContainerControl4 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.optsetStockLevels = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.ultraExplorerBarContainerControl5 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.panelLifeFilter = new System.Windows.Forms.Panel();
            this.nupDistance = new System.Windows.Forms.NumericUpDown();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.optsetLifeFilter = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.bnSearch = new Infragistics.Win.Misc.UltraButton();
            this.ultraGridExcelExporter1 = new Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter(this.components);
            this.gridInventory = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiChooseColumns = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiViewPurchaseOrders = new System.Windows.Forms.ToolStripMenuItem();
            this.exportDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.excelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.portableDocumentFormatPDFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.xMLPaperSpecificationXPSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.propertiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.udsInventory = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.ultraGridColumnChooser1 = new Infragistics.Win.UltraWinGrid.UltraGridColumnChooser();
            this.panelProgress = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.udsPurchaseOrders = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.panelLeft = new Infragistics.Win.Misc.UltraPanel();
            this.uebFilters = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.bnCollapse = new Infragistics.Win.Misc.UltraButton();
            this.selectLocationControl1 = new CALDARIO.LifeCheck.Forms.UserControls.SelectLocationControl();
            this.ultraExplorerBarContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbExcludeChassis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboChildLocation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboDepartment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboLocation)).BeginInit();
            this.ultraExplorerBarContainerControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboLifedParts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbShowEmptyParts)).BeginInit();
            this.ultraExplorerBarContainerControl3.SuspendLayout();
            this.ultraExplorerBarContainerControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.optsetStockLevels)).BeginInit();
            this.ultraExplorerBarContainerControl5.SuspendLayout();
            this.panelLifeFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupDistance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.optsetLifeFilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridInventory)).BeginInit();
            this.contextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udsInventory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridColumnChooser1)).BeginInit();
            this.panelProgress.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udsPurchaseOrders)).BeginInit();
            this.panelLeft.ClientArea.SuspendLayout();
            this.panelLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uebFilters)).BeginInit();
            this.uebFilters.SuspendLayout();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraExplorerBarContainerControl1
            // 
            this.ultraExplorerBarContainerControl1.Controls.Add(this.cbExcludeChassis);
            this.ultraExplorerBarContainerControl1.Controls.Add(this.comboChildLocation);
            this.ultraExplorerBarContainerControl1.Controls.Add(this.lblChildLocation);
            this.ultraExplorerBarContainerControl1.Controls.Add(this.ultraLabel1);
            this.ultraExplorerBarContainerControl1.Controls.Add(this.comboDepartment);
            this.ultraExplorerBarContainerControl1.Controls.Add(this.ultraLabel2);
            this.ultraExplorerBarContainerControl1.Controls.Add(this.comboLocation);
            this.ultraExplorerBarContainerControl1.Location = new System.Drawing.Point(28, 47);
            this.ultraExplorerBarContainerControl1.Name = "ultraExplorerBarContainerControl1";
            this.ultraExplorerBarContainerControl1.Size = new System.Drawing.Size(191, 177);
            this.ultraExplorerBarContainerControl1.TabIndex = 0;
            // 
            // cbExcludeChassis
            // 
            appearance13.BackColor = System.Drawing.Color.Transparent;
            this.cbExcludeChassis.Appearance = appearance13;
            this.cbExcludeChassis.BackColor = System.Drawing.Color.Transparent;
            this.cbExcludeChassis.BackColorInternal = System.Drawing.Color.Transparent;
            this.cbExcludeChassis.Checked = global::CALDARIO.LifeCheck.Properties.Settings.Default.InventoryExcludeChassis;
            this.cbExcludeChassis.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::CALDARIO.LifeCheck.Properties.Settings.Default, "InventoryExcludeChassis", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cbExcludeChassis.Location = new System.Drawing.Point(3, 144);
            this.cbExcludeChassis.Name = "cbExcludeChassis";
            this.cbExcludeChassis.Size = new System.Drawing.Size(188, 20);
            this.cbExcludeChassis.TabIndex = 21;
            this.cbExcludeChassis.Text = "Exclude Components on Chassis";
            // 
            // comboChildLocation
            // 
            this.comboChildLocation.DisplayMember = "Name";
            this.comboChildLocation.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.comboChildLocation.Location = new System.Drawing.Point(3, 117);
            this.comboChildLocation.Name = "comboChildLocation";
            this.comboChildLocation.Size = new System.Drawing.Size(182, 21);
            this.comboChildLocation.TabIndex = 23;
            this.comboChildLocation.ValueMember = "ID";
            // 
            // lblChildLocation
            // 
            appearance14.TextHAlignAsString = "Left";
            this.lblChildLocation.Appearance = appearance14;
            this.lblChildLocation.AutoSize = true;
            this.lblChildLocation.Location = new System.Drawing.Point(3, 97);
            this.lblChildLocation.Name = "lblChildLocation";
            this.lblChildLocation.Size = new System.Drawing.Size(36, 14);
            this.lblChildLocation.TabIndex = 22;
            this.lblChildLocation.Text = "Child :";
            // 
            // ultraLabel1
            // 
            appearance7.TextHAlignAsString = "Left";
            this.ultraLabel1.Appearance = appearance7;
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(3, 3);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(70, 14);
            this.ultraLabel1.TabIndex = 13;
            this.ultraLabel1.Text = "Department :";
            // 
            // comboDepartment
            // 
            this.comboDepartment.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.comboDepartment.Location = new System.Drawing.Point(3, 23);
            this.comboDepartment.Name = "comboDepartment";
            this.comboDepartment.Size = new System.Drawing.Size(182, 21);
            this.comboDepartment.TabIndex = 14;
            this.comboDepartment.SelectionChanged += new System.EventHandler(this.comboDepartment_SelectionChanged);
            // 
            // ultraLabel2
            // 
            appearance19.TextHAlignAsString = "Left";
            this.ultraLabel2.Appearance = appearance19;
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(3, 50);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(53, 14);
            this.ultraLabel2.TabIndex = 11;
            this.ultraLabel2.Text = "Location :";
            // 
            // comboLocation
            // 
            this.comboLocation.DisplayMember = "Name";
            this.comboLocation.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.comboLocation.Location = new System.Drawing.Point(3, 70);
            this.comboLocation.Name = "comboLocation";
            this.comboLocation.Size = new System.Drawing.Size(182, 21);
            this.comboLocation.TabIndex = 12;
            this.comboLocation.ValueMember = "ID";
            this.comboLocation.SelectionChanged += new System.EventHandler(this.comboLocation_SelectionChanged);
            // 
            // ultraExplorerBarContainerControl2
            // 
            this.ultraExplorerBarContainerControl2.Controls.Add(this.comboLifedParts);
            this.ultraExplorerBarContainerControl2.Controls.Add(this.cbShowEmptyParts);
            this.ultraExplorerBarContainerControl2.Controls.Add(this.ultraLabel3);
            this.ultraExplorerBarContainerControl2.Location = new System.Drawing.Point(28, 281);
            this.ultraExplorerBarContainerControl2.Name = "ultraExplorerBarContainerControl2";
            this.ultraExplorerBarContainerControl2.Size = new System.Drawing.Size(191, 0);
            this.ultraExplorerBarContainerControl2.TabIndex = 1;
            this.ultraExplorerBarContainerControl2.Visible = false;
            // 
            // comboLifedParts
            // 
            this.comboLifedParts.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.comboLifedParts.HideSelection = false;
            valueListItem9.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem9.DataValue = 0;
            valueListItem9.DisplayText = "Both";
            valueListItem17.DataValue = 1;
            valueListItem17.DisplayText = "Lifed";
            valueListItem18.DataValue = 2;
            valueListItem18.DisplayText = "Non-Lifed";
            this.comboLifedParts.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem9,
            valueListItem17,
            valueListItem18});
            this.comboLifedParts.LimitToList = true;
            this.comboLifedParts.Location = new System.Drawing.Point(0, 23);
            this.comboLifedParts.Name = "comboLifedParts";
            this.comboLifedParts.Size = new System.Drawing.Size(158, 21);
            this.comboLifedParts.TabIndex = 21;
            // 
            // cbShowEmptyParts
            // 
            this.cbShowEmptyParts.Checked = true;
            this.cbShowEmptyParts.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbShowEmptyParts.Location = new System.Drawing.Point(0, 56);
            this.cbShowEmptyParts.Name = "cbShowEmptyParts";
            this.cbShowEmptyParts.Size = new System.Drawing.Size(185, 20);
            this.cbShowEmptyParts.TabIndex = 20;
            this.cbShowEmptyParts.Text = "Show Parts with no Instances";
            // 
            // ultraLabel3
            // 
            appearance82.TextHAlignAsString = "Left";
            this.ultraLabel3.Appearance = appearance82;
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Location = new System.Drawing.Point(0, 3);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(117, 14);
            this.ultraLabel3.TabIndex = 14;
            this.ultraLabel3.Text = "Show [Non]Lifed Parts";
            // 
            // ultraExplorerBarContainerControl3
            // 
            this.ultraExplorerBarContainerControl3.Controls.Add(this.clbStatus);
            this.ultraExplorerBarContainerControl3.Location = new System.Drawing.Point(28, 319);
            this.ultraExplorerBarContainerControl3.Name = "ultraExplorerBarContainerControl3";
            this.ultraExplorerBarContainerControl3.Size = new System.Drawing.Size(174, 0);
            this.ultraExplorerBarContainerControl3.TabIndex = 2;
            this.ultraExplorerBarContainerControl3.Visible = false;
            // 
            // clbStatus
            // 
            this.clbStatus.FormattingEnabled = true;
            this.clbStatus.Location = new System.Drawing.Point(0, 0);
            this.clbStatus.Name = "clbStatus";
            this.clbStatus.Size = new System.Drawing.Size(171, 139);
            this.clbStatus.TabIndex = 0;
            // 
            // ultraExplorerBarContainerControl4
            // 
            this.ultraExplorerBarContainerControl4.Controls.Add(this.optsetStockLevels);
            this.ultraExplorerBarContainerControl4.Location = new System.Drawing.Point(28, 357);
            this.ultraExplorerBarContainerControl4.Name = "ultraExplorerBarContainerControl4";
            this.ultraExplorerBarContainerControl4.Size = new System.Drawing.Size(191, 0);
            this.ultraExplorerBarContainerControl4.TabIndex = 3;
            this.ultraExplorerBarContainerControl4.Visible = false;
            // 
            // optsetStockLevels
            // 
            appearance89.BackColor = System.Drawing.Color.Transparent;
            this.optsetStockLevels.Appearance = appearance89;
            this.optsetStockLevels.BackColor = System.Drawing.Color.Transparent;
            this.optsetStockLevels.BackColorInternal = System.Drawing.Color.Transparent;
            this.optsetStockLevels.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            valueListItem19.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem19.DataValue = 0;
            valueListItem19.DisplayText = "All";
            valueListItem20.DataValue = 1;
            valueListItem20.DisplayText = "<= Low Stock 1";
            valueListItem21.DataValue = 2;
            valueListItem21.DisplayText = "<= Low Stock 2";
            valueListItem22.DataValue = 3;
            valueListItem22.DisplayText = "<= Minimum Stock";
            this.optsetStockLevels.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem19,
            valueListItem20,
            valueListItem21,
            valueListItem22});
            this.optsetStockLevels.Location = new System.Drawing.Point(3, 3);
            this.optsetStockLevels.Name = "optsetStockLevels";
            this.optsetStockLevels.Size = new System.Drawing.Size(140, 65);
            this.optsetStockLevels.TabIndex = 16;
            this.optsetStockLevels.TextIndentation = 5;
            // 
            // ultraExplorerBarContainerControl5
            // 
            this.ultraExplorerBarContainerControl5.Controls.Add(this.panelLifeFilter);
            this.ultraExplorerBarContainerControl5.Controls.Add(this.optsetLifeFilter);
            this.ultraExplorerBarContainerControl5.Location = new System.Drawing.Point(28, 395);
            this.ultraExplorerBarContainerControl5.Name = "ultraExplorerBarContainerControl5";
            this.ultraExplorerBarContainerControl5.Size = new System.Drawing.Size(174, 0);
            this.ultraExplorerBarContainerControl5.TabIndex = 4;
            this.ultraExplorerBarContainerControl5.Visible = false;
            // 
            // panelLifeFilter
            // 
            this.panelLifeFilter.BackColor = System.Drawing.Color.Transparent;
            this.panelLifeFilter.Controls.Add(this.nupDistance);
            this.panelLifeFilter.Controls.Add(this.ultraLabel4);
            this.panelLifeFilter.Enabled = false;
            this.panelLifeFilter.Location = new System.Drawing.Point(25, 58);
            this.panelLifeFilter.Name = "panelLifeFilter";
            this.panelLifeFilter.Size = new System.Drawing.Size(101, 52);
            this.panelLifeFilter.TabIndex = 21;
            // 
            // nupDistance
            // 
            this.nupDistance.Location = new System.Drawing.Point(2, 16);
            this.nupDistance.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.nupDistance.Name = "nupDistance";
            this.nupDistance.Size = new System.Drawing.Size(52, 20);
            this.nupDistance.TabIndex = 23;
            // 
            // ultraLabel4
            // 
            appearance90.TextHAlignAsString = "Left";
            this.ultraLabel4.Appearance = appearance90;
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::CALDARIO.LifeCheck.Properties.Settings.Default, "DistanceMeasurement", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.ultraLabel4.Location = new System.Drawing.Point(60, 18);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(31, 14);
            this.ultraLabel4.TabIndex = 21;
            this.ultraLabel4.Text = global::CALDARIO.LifeCheck.Properties.Settings.Default.DistanceMeasurement;
            // 
            // optsetLifeFilter
            // 
            this.optsetLifeFilter.BackColor = System.Drawing.Color.Transparent;
            this.optsetLifeFilter.BackColorInternal = System.Drawing.Color.Transparent;
            this.optsetLifeFilter.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            valueListItem10.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem10.DataValue = 0;
            valueListItem10.DisplayText = "All";
            valueListItem11.DataValue = 1;
            valueListItem11.DisplayText = "Better Than";
            valueListItem12.DataValue = 2;
            valueListItem12.DisplayText = "Worse Than";
            this.optsetLifeFilter.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem10,
            valueListItem11,
            valueListItem12});
            this.optsetLifeFilter.Location = new System.Drawing.Point(3, 3);
            this.optsetLifeFilter.Name = "optsetLifeFilter";
            this.optsetLifeFilter.Size = new System.Drawing.Size(86, 49);
            this.optsetLifeFilter.TabIndex = 16;
            this.optsetLifeFilter.TextIndentation = 5;
            this.optsetLifeFilter.ValueChanged += new System.EventHandler(this.optsetLifeFilter_ValueChanged);
            // 
            // bnSearch
            // 
            appearance20.Image = global::CALDARIO.LifeCheck.Properties.Resources.Search_16;
            this.bnSearch.Appearance = appearance20;
            this.bnSearch.Location = new System.Drawing.Point(43, 12);
            this.bnSearch.Name = "bnSearch";
            this.bnSearch.Size = new System.Drawing.Size(143, 30);
            this.bnSearch.TabIndex = 13;
            this.bnSearch.Text = "Update Display";
            this.bnSearch.Click += new System.EventHandler(this.bnSearch_Click);
            // 
            // gridInventory
            // 
            this.gridInventory.ContextMenuStrip = this.contextMenuStrip;
            this.gridInventory.DataSource = this.udsInventory;
            appearance94.BackColor = System.Drawing.SystemColors.Window;
            appearance94.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gridInventory.DisplayLayout.Appearance = appearance94;
            this.gridInventory.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            appearance100.Image = resources.GetObject("appearance10.Image");
            ultraGridColumn2.CellAppearance = appearance100;
            ultraGridColumn2.ColumnChooserCaption = "Part Number";
            ultraGridColumn2.Header.VisiblePosition = 0;
            ultraGridColumn2.Width = 118;
            ultraGridColumn4.Header.VisiblePosition = 2;
            ultraGridColumn5.Header.VisiblePosition = 3;
            ultraGridColumn3.Header.VisiblePosition = 5;
            ultraGridColumn6.Header.VisiblePosition = 4;
            ultraGridColumn6.Hidden = true;
            ultraGridColumn7.Header.VisiblePosition = 1;
            ultraGridColumn7.Width = 109;
            ultraGridColumn8.Header.VisiblePosition = 6;
            ultraGridColumn8.Width = 92;
            ultraGridColumn9.Header.VisiblePosition = 7;
            ultraGridColumn9.Width = 94;
            ultraGridColumn10.Header.VisiblePosition = 8;
            ultraGridColumn11.Header.VisiblePosition = 9;
            ultraGridColumn12.Header.VisiblePosition = 10;
            ultraGridColumn13.Header.VisiblePosition = 11;
            ultraGridColumn14.Header.VisiblePosition = 12;
            ultraGridColumn14.Width = 74;
            ultraGridColumn15.Header.VisiblePosition = 13;
            ultraGridColumn15.Hidden = true;
            ultraGridColumn16.Header.VisiblePosition = 14;
            ultraGridColumn16.Hidden = true;
            ultraGridColumn17.Header.VisiblePosition = 15;
            ultraGridColumn17.Hidden = true;
            ultraGridColumn18.Format = "c";
            ultraGridColumn18.Header.VisiblePosition = 16;
            ultraGridColumn19.Format = "c";
            ultraGridColumn19.Header.VisiblePosition = 17;
            ultraGridColumn20.Header.VisiblePosition = 18;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn2,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn3,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn12,
            ultraGridColumn13,
            ultraGridColumn14,
            ultraGridColumn15,
            ultraGridColumn16,
            ultraGridColumn17,
            ultraGridColumn18,
            ultraGridColumn19,
            ultraGridColumn20});
            this.gridInventory.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.gridInventory.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridInventory.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance105.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance105.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance105.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance105.BorderColor = System.Drawing.SystemColors.Window;
            this.gridInventory.DisplayLayout.GroupByBox.Appearance = appearance105;
            appearance16.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridInventory.DisplayLayout.GroupByBox.BandLabelAppearance = appearance16;
            this.gridInventory.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridInventory.DisplayLayout.GroupByBox.Hidden = true;
            appearance18.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance18.BackColor2 = System.Drawing.SystemColors.Control;
            appearance18.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance18.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridInventory.DisplayLayout.GroupByBox.PromptAppearance = appearance18;
            this.gridInventory.DisplayLayout.MaxColScrollRegions = 1;
            this.gridInventory.DisplayLayout.MaxRowScrollRegions = 1;
            appearance85.BackColor = System.Drawing.SystemColors.Window;
            appearance85.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gridInventory.DisplayLayout.Override.ActiveCellAppearance = appearance85;
            appearance99.BackColor = System.Drawing.SystemColors.Highlight;
            appearance99.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gridInventory.DisplayLayout.Override.ActiveRowAppearance = appearance99;
            this.gridInventory.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
            this.gridInventory.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.WithinBand;
            this.gridInventory.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.gridInventory.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.gridInventory.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.gridInventory.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridInventory.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance24.BackColor = System.Drawing.SystemColors.Window;
            this.gridInventory.DisplayLayout.Override.CardAreaAppearance = appearance24;
            appearance29.BorderColor = System.Drawing.Color.Silver;
            appearance29.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gridInventory.DisplayLayout.Override.CellAppearance = appearance29;
            this.gridInventory.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.gridInventory.DisplayLayout.Override.CellPadding = 0;
            appearance81.BackColor = System.Drawing.SystemColors.Control;
            appearance81.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance81.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance81.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance81.BorderColor = System.Drawing.SystemColors.Window;
            this.gridInventory.DisplayLayout.Override.GroupByRowAppearance = appearance81;
            appearance77.TextHAlignAsString = "Left";
            this.gridInventory.DisplayLayout.Override.HeaderAppearance = appearance77;
            this.gridInventory.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridInventory.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance45.BackColor = System.Drawing.SystemColors.Window;
            appearance45.BorderColor = System.Drawing.Color.Silver;
            this.gridInventory.DisplayLayout.Override.RowAppearance = appearance45;
            this.gridInventory.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ColumnChooserButton;
            this.gridInventory.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.None;
            appearance102.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gridInventory.DisplayLayout.Override.TemplateAddRowAppearance = appearance102;
            this.gridInventory.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridInventory.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridInventory.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.gridInventory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridInventory.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridInventory.Location = new System.Drawing.Point(240, 0);
            this.gridInventory.Name = "gridInventory";
            this.gridInventory.Size = new System.Drawing.Size(860, 569);
            this.gridInventory.TabIndex = 4;
            this.gridInventory.Text = "ultraGrid1";
            this.gridInventory.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.gridInventory_InitializeRow);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiChooseColumns,
            this.tsmiViewPurchaseOrders,
            this.exportDataToolStripMenuItem,
            this.toolStripSeparator1,
            this.propertiesToolStripMenuItem});
            this.contextMenuStrip.Name = "applicationsMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(189, 98);
            this.contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Opening);
            // 
            // tsmiChooseColumns
            // 
            this.tsmiChooseColumns.Name = "tsmiChooseColumns";
            this.tsmiChooseColumns.Size = new System.Drawing.Size(188, 22);
            this.tsmiChooseColumns.Text = "Choose Columns...";
            this.tsmiChooseColumns.Click += new System.EventHandler(this.tsmiChooseColumns_Click);
            // 
            // tsmiViewPurchaseOrders
            // 
            this.tsmiViewPurchaseOrders.Name = "tsmiViewPurchaseOrders";
            this.tsmiViewPurchaseOrders.Size = new System.Drawing.Size(188, 22);
            this.tsmiViewPurchaseOrders.Text = "View Purchase Orders";
            this.tsmiViewPurchaseOrders.Click += new System.EventHandler(this.tsmiPurchaseOrderViewPart_Click);
            // 
            // exportDataToolStripMenuItem
            // 
            this.exportDataToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.excelToolStripMenuItem,
            this.portableDocumentFormatPDFToolStripMenuItem,
            this.xMLPaperSpecificationXPSToolStripMenuItem});
            this.exportDataToolStripMenuItem.Image = global::CALDARIO.LifeCheck.Properties.Resources.export_16;
            this.exportDataToolStripMenuItem.Name = "exportDataToolStripMenuItem";
            this.exportDataToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.exportDataToolStripMenuItem.Text = "&Export Data to...";
            // 
            // excelToolStripMenuItem
            // 
            this.excelToolStripMenuItem.Image = global::CALDARIO.LifeCheck.Properties.Resources.excel_16;
            this.excelToolStripMenuItem.Name = "excelToolStripMenuItem";
            this.excelToolStripMenuItem.Size = new System.Drawing.Size(250, 22);
            this.excelToolStripMenuItem.Text = "&Excel";
            this.excelToolStripMenuItem.Click += new System.EventHandler(this.ExportXlsToolStripMenuItem_Click);
            // 
            // portableDocumentFormatPDFToolStripMenuItem
            // 
            this.portableDocumentFormatPDFToolStripMenuItem.Image = global::CALDARIO.LifeCheck.Properties.Resources.pdf;
            this.portableDocumentFormatPDFToolStripMenuItem.Name = "portableDocumentFormatPDFToolStripMenuItem";
            this.portableDocumentFormatPDFToolStripMenuItem.Size = new System.Drawing.Size(250, 22);
            this.portableDocumentFormatPDFToolStripMenuItem.Text = "Portable Document Format (PDF)";
            this.portableDocumentFormatPDFToolStripMenuItem.Click += new System.EventHandler(this.ExportPDFToolStripMenuItem_Click);
            // 
            // xMLPaperSpecificationXPSToolStripMenuItem
            // 
            this.xMLPaperSpecificationXPSToolStripMenuItem.Image = global::CALDARIO.LifeCheck.Properties.Resources.xps_16;
            this.xMLPaperSpecificationXPSToolStripMenuItem.Name = "xMLPaperSpecificationXPSToolStripMenuItem";
            this.xMLPaperSpecificationXPSToolStripMenuItem.Size = new System.Drawing.Size(250, 22);
            this.xMLPaperSpecificationXPSToolStripMenuItem.Text = "XML Paper Specification (XPS)";
            this.xMLPaperSpecificationXPSToolStripMenuItem.Click += new System.EventHandler(this.ExportXPSToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(185, 6);
            // 
            // propertiesToolStripMenuItem
            // 
            this.propertiesToolStripMenuItem.Name = "propertiesToolStripMenuItem";
            this.propertiesToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.propertiesToolStripMenuItem.Text = "&Properties";
            this.propertiesToolStripMenuItem.Click += new System.EventHandler(this.propertiesToolStripMenuItem_Click);
            // 
            // udsInventory
            // 
            this.udsInventory.AllowAdd = false;
            this.udsInventory.AllowDelete = false;
            ultraDataColumn36.DataType = typeof(int);
            ultraDataColumn37.DataType = typeof(int);
            ultraDataColumn38.DataType = typeof(int);
            ultraDataColumn39.DataType = typeof(int);
            ultraDataColumn40.DataType = typeof(int);
            ultraDataColumn41.DataType = typeof(int);
            ultraDataColumn43.DataType = typeof(double);
            ultraDataColumn44.DataType = typeof(decimal);
            ultraDataColumn45.DataType = typeof(int);
            ultraDataColumn46.DataType = typeof(decimal);
            ultraDataColumn47.DataType = typeof(decimal);
            ultraDataColumn48.DataType = typeof(int);
            this.udsInventory.Band.Columns.AddRange(new object[] {
            ultraDataColumn4,
            ultraDataColumn31,
            ultraDataColumn32,
            ultraDataColumn33,
            ultraDataColumn34,
            ultraDataColumn35,
            ultraDataColumn36,
            ultraDataColumn37,
            ultraDataColumn38,
            ultraDataColumn39,
            ultraDataColumn40,
            ultraDataColumn41,
            ultraDataColumn42,
            ultraDataColumn43,
            ultraDataColumn44,
            ultraDataColumn45,
            ultraDataColumn46,
            ultraDataColumn47,
            ultraDataColumn48});
            // 
            // ultraGridColumnChooser1
            // 
            appearance26.BackColor = System.Drawing.SystemColors.Window;
            appearance26.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ultraGridColumnChooser1.DisplayLayout.Appearance = appearance26;
            this.ultraGridColumnChooser1.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.ultraGridColumnChooser1.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGridColumnChooser1.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraGridColumnChooser1.DisplayLayout.MaxRowScrollRegions = 1;
            this.ultraGridColumnChooser1.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.ultraGridColumnChooser1.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
            this.ultraGridColumnChooser1.DisplayLayout.Override.AllowRowLayoutCellSizing = Infragistics.Win.UltraWinGrid.RowLayoutSizing.None;
            this.ultraGridColumnChooser1.DisplayLayout.Override.AllowRowLayoutLabelSizing = Infragistics.Win.UltraWinGrid.RowLayoutSizing.None;
            this.ultraGridColumnChooser1.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ultraGridColumnChooser1.DisplayLayout.Override.CellPadding = 2;
            this.ultraGridColumnChooser1.DisplayLayout.Override.ExpansionIndicator = Infragistics.Win.UltraWinGrid.ShowExpansionIndicator.Never;
            this.ultraGridColumnChooser1.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.Select;
            this.ultraGridColumnChooser1.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.ultraGridColumnChooser1.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGridColumnChooser1.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFixed;
            this.ultraGridColumnChooser1.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ultraGridColumnChooser1.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ultraGridColumnChooser1.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ultraGridColumnChooser1.DisplayLayout.RowConnectorStyle = Infragistics.Win.UltraWinGrid.RowConnectorStyle.None;
            this.ultraGridColumnChooser1.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ultraGridColumnChooser1.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ultraGridColumnChooser1.Location = new System.Drawing.Point(282, 114);
            this.ultraGridColumnChooser1.Name = "ultraGridColumnChooser1";
            this.ultraGridColumnChooser1.SerializedCurrentBandKey = "Band 0";
            this.ultraGridColumnChooser1.Size = new System.Drawing.Size(161, 366);
            this.ultraGridColumnChooser1.SourceGrid = this.gridInventory;
            this.ultraGridColumnChooser1.StyleLibraryName = "";
            this.ultraGridColumnChooser1.StyleSetName = "";
            this.ultraGridColumnChooser1.TabIndex = 5;
            this.ultraGridColumnChooser1.Text = "ultraGridColumnChooser1";
            this.ultraGridColumnChooser1.Visible = false;
            // 
            // panelProgress
            // 
            this.panelProgress.BackColor = System.Drawing.Color.White;
            this.panelProgress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelProgress.Controls.Add(this.label6);
            this.panelProgress.Controls.Add(this.progressBar);
            this.panelProgress.Location = new System.Drawing.Point(440, 133);
            this.panelProgress.Name = "panelProgress";
            this.panelProgress.Size = new System.Drawing.Size(550, 100);
            this.panelProgress.TabIndex = 8;
            this.panelProgress.Visible = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.Gray;
            this.label6.Location = new System.Drawing.Point(69, 28);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(422, 24);
            this.label6.TabIndex = 11;
            this.label6.Text = "Please wait while LifeCheck updates the display...";
            // 
            // progressBar
            // 
            this.progressBar.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.progressBar.BackColor = System.Drawing.Color.White;
            this.progressBar.Location = new System.Drawing.Point(84, 67);
            this.progressBar.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.progressBar.MarqueeAnimationSpeed = 20;
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(400, 14);
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBar.TabIndex = 8;
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // udsPurchaseOrders
            // 
            ultraDataColumn22.DataType = typeof(int);
            ultraDataColumn29.DataType = typeof(int);
            ultraDataColumn50.DataType = typeof(System.DateTime);
            ultraDataColumn58.DataType = typeof(int);
            ultraDataBand1.Columns.AddRange(new object[] {
            ultraDataColumn16,
            ultraDataColumn21,
            ultraDataColumn22,
            ultraDataColumn29,
            ultraDataColumn23,
            ultraDataColumn50,
            ultraDataColumn58,
            ultraDataColumn59,
            ultraDataColumn60,
            ultraDataColumn66,
            ultraDataColumn11,
            ultraDataColumn49});
            this.udsPurchaseOrders.Band.ChildBands.AddRange(new object[] {
            ultraDataBand1});
            ultraDataColumn.DataType = typeof(System.DateTime);
            ultraDataColumn5.DataType = typeof(int);
            this.udsPurchaseOrders.Band.Columns.AddRange(new object[] {
            ultraDataColumn14,
            ultraDataColumn15,
            ultraDataColumn,
            ultraDataColumn17,
            ultraDataColumn18,
            ultraDataColumn19,
            ultraDataColumn2,
            ultraDataColumn3,
            ultraDataColumn5,
            ultraDataColumn6,
            ultraDataColumn8});
            this.udsPurchaseOrders.Band.Key = "PO Band";
            // 
            // panelLeft
            // 
            // 
            // panelLeft.ClientArea
            // 
            this.panelLeft.ClientArea.Controls.Add(this.uebFilters);
            this.panelLeft.ClientArea.Controls.Add(this.ultraPanel2);
            this.panelLeft.ClientArea.Controls.Add(this.selectLocationControl1);
            this.panelLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelLeft.Location = new System.Drawing.Point(0, 0);
            this.panelLeft.Name = "panelLeft";
            this.panelLeft.Size = new System.Drawing.Size(240, 569);
            this.panelLeft.TabIndex = 23;
            // 
            // uebFilters
            // 
            this.uebFilters.Controls.Add(this.ultraExplorerBarContainerControl1);
            this.uebFilters.Controls.Add(this.ultraExplorerBarContainerControl2);
            this.uebFilters.Controls.Add(this.ultraExplorerBarContainerControl3);
            this.uebFilters.Controls.Add(this.ultraExplorerBarContainerControl4);
            this.uebFilters.Controls.Add(this.ultraExplorerBarContainerControl5);
            this.uebFilters.Dock = System.Windows.Forms.DockStyle.Fill;
            ultraExplorerBarGroup2.Container = this.ultraExplorerBarContainerControl1;
            ultraExplorerBarGroup2.Settings.ContainerHeight = 177;
            ultraExplorerBarGroup2.Text = "Department & Location";
            ultraExplorerBarGroup5.Container = this.ultraExplorerBarContainerControl2;
            ultraExplorerBarGroup5.Expanded = false;
            ultraExplorerBarGroup5.Settings.ContainerHeight = 88;
            ultraExplorerBarGroup5.Text = "Parts";
            ultraExplorerBarGroup4.Container = this.ultraExplorerBarContainerControl3;
            ultraExplorerBarGroup4.Expanded = false;
            ultraExplorerBarGroup4.Text = "Status";
            ultraExplorerBarGroup3.Container = this.ultraExplorerBarContainerControl4;
            ultraExplorerBarGroup3.Expanded = false;
            ultraExplorerBarGroup3.Settings.ContainerHeight = 70;
            ultraExplorerBarGroup3.Text = "Stock Levels";
            ultraExplorerBarGroup1.Container = this.ultraExplorerBarContainerControl5;
            ultraExplorerBarGroup1.Expanded = false;
            ultraExplorerBarGroup1.Settings.ContainerHeight = 121;
            ultraExplorerBarGroup1.Text = "Life";
            this.uebFilters.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            ultraExplorerBarGroup2,
            ultraExplorerBarGroup5,
            ultraExplorerBarGroup4,
            ultraExplorerBarGroup3,
            ultraExplorerBarGroup1});
            this.uebFilters.GroupSettings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.ControlContainer;
            this.uebFilters.Location = new System.Drawing.Point(0, 55);
            this.uebFilters.Name = "uebFilters";
            this.uebFilters.Size = new System.Drawing.Size(240, 514);
            this.uebFilters.TabIndex = 22;
            // 
            // ultraPanel2
            // 
            appearance88.BackColor = System.Drawing.Color.LightSlateGray;
            this.ultraPanel2.Appearance = appearance88;
            // 
            // ultraPanel2.ClientArea
            // 
            this.ultraPanel2.ClientArea.Controls.Add(this.bnCollapse);
            this.ultraPanel2.ClientArea.Controls.Add(this.bnSearch);
            this.ultraPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel2.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new System.Drawing.Size(240, 55);
            this.ultraPanel2.TabIndex = 23;
            // 
            // bnCollapse
            // 
            this.bnCollapse.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            appearance104.Image = global::CALDARIO.LifeCheck.Properties.Resources.Left_24;
            this.bnCollapse.Appearance = appearance104;
            this.bnCollapse.Location = new System.Drawing.Point(215, 0);
            this.bnCollapse.Name = "bnCollapse";
            this.bnCollapse.Size = new System.Drawing.Size(25, 25);
            this.bnCollapse.TabIndex = 14;
            this.bnCollapse.Click += new System.EventHandler(this.bnCollapse_Click);
            // 
            // selectLocationControl1
            // 
            this.selectLocationControl1.BackColor = System.Drawing.Color.Transparent;
            this.selectLocationControl1.Department = null;
            this.selectLocationControl1.IncludeChassis = false;
            this.selectLocationControl1.IncludePrefixes = false;
            this.selectLocationControl1.IncludeSharedLocations = false;
            this.selectLocationControl1.Location = new System.Drawing.Point(0, 0);
            this.selectLocationControl1.Name = "selectLocationControl1";
            this.selectLocationControl1.Size = new System.Drawing.Size(500, 33);
            this.selectLocationControl1.TabIndex = 24;
            // 
            // InventoryControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraGridColumnChooser1);
            this.Controls.Add(this.panelProgress);
            this.Controls.Add(this.gridInventory);
            this.Controls.Add(this.panelLeft);
            this.Name = "InventoryControl";
            this.Size = new System.Drawing.Size(1100, 569);
            this.Load += new System.EventHandler(this.InventoryControl_Load);
            this.ultraExplorerBarContainerControl1.ResumeLayout(false);
            this.ultraExplorerBarContainerControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbExcludeChassis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboChildLocation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboDepartment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboLocation)).EndInit();
            this.ultraExplorerBarContainerControl2.ResumeLayout(false);
            this.ultraExplorerBarContainerControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboLifedParts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbShowEmptyParts)).EndInit();
            this.ultraExplorerBarContainerControl3.ResumeLayout(false);
            this.ultraExplorerBarContainerControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.optsetStockLevels)).EndInit();
            this.ultraExplorerBarContainerControl5.ResumeLayout(false);
            this.panelLifeFilter.ResumeLayout(false);
            this.panelLifeFilter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupDistance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.optsetLifeFilter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridInventory)).EndInit();
            this.contextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.udsInventory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridColumnChooser1)).EndInit();
            this.panelProgress.ResumeLayout(false);
            this.panelProgress.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udsPurchaseOrders)).EndInit();
            this.panelLeft.ClientArea.ResumeLayout(false);
            this.panelLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uebFilters)).EndInit();
            this.uebFilters.ResumeLayout(false);
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
