/*
 * Forecasts when lifed parts or single components will reach their race and test limits, and shows
 * the result in one grid. Load and OnPanelOpening fetch the chassis list, whose count scales the
 * per-part calendar forecast. The part filter controls store the matched Part in tbPartNumber.Tag,
 * which bnSearch_Click reads when "Select a Part" is checked. The forecast type then picks a
 * DataTable of parts or an UltraDataSource of components, and the distance method picks a
 * calendar-session or average-distance calculation. Grid captions are set when a source is bound,
 * and the context menu handlers export the grid or open a properties dialog suited to the kind of
 * row.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CALDARIO.Common;
using CALDARIO.LifeCheck.Properties;

namespace CALDARIO.LifeCheck
{
    public partial class ForecastingControl : LifeCheckMainPanel
    {
        /// <summary>
        /// Filled on Load and again on every OnPanelOpening; its Count is shown in tbChassisCount
        /// and divides part race life in SetPartDistancesUsingSessions, so it must be loaded before
        /// a search runs.
        /// </summary>
        private LocationList _listChassis;
        /// <summary>
        /// Holds the position used by the next/previous part buttons and the text lookup; reset
        /// once on Load.
        /// </summary>
        private PartListCache _cachePartsList = new PartListCache();

        public ForecastingControl()
        {
            InitializeComponent();
            // Label text is the configured container name, or its default, with "Count : "
            // appended straight after it with no space between.
            lblCount.Text = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.PrimaryContainerName, LifeCheckSettings.DEF_PRIMARYCONTAINERNAME) + "Count : ";
        }


        public override void OnPanelClosing()
        {
        }

        public override void OnPanelOpening()
        {
            // Re-queried each time the panel opens so the count follows the current chassis date
            // settings.
            _listChassis = LocationList.GetChassis(Settings.Default.ChassisStartDate, Settings.Default.ChassisBeforeDate.StringToDate(), false, null, 0, false);
            tbChassisCount.Text = _listChassis.Count.ToString();
        }

        private void ForecastingControl_Load(object sender, EventArgs e)
        {
            _cachePartsList.Reset();
            _listChassis = LocationList.GetChassis(Settings.Default.ChassisStartDate, Settings.Default.ChassisBeforeDate.StringToDate(), false, null, 0, false);
            tbChassisCount.Text = _listChassis.Count.ToString();
        }

        private void optsetPartFilter_ValueChanged(object sender, EventArgs e)
        {
            // Option data values are ints: 0 is "All Parts" and 1 is "Select a Part"; the part
            // entry panel is usable only for 1.
            panelSelectPart.Enabled = (((int) optsetPartFilter.Value) == 1);
        }

        private void optsetDistanceMethod_ValueChanged(object sender, EventArgs e)
        {
            // Value 1 ("Use Average Event Distance") enables the average distance input; value 0
            // uses the race calendar.
            panelDistanceAverage.Enabled = ((int) optsetDistanceMethod.Value) == 1;
        }

        private void bnSearch_Click(object sender, EventArgs e)
        {
            Part selectedPart = null;

            if ((int) optsetPartFilter.Value == 1)
            {
                // Tag holds the matched part and is cleared when the entered text matches none.
                // It is null if no part is matched, and then the search runs unfiltered.
                selectedPart = tbPartNumber.Tag as Part;
            }

            // Value 0 builds one row per part from the data layer; value 1 builds one row per
            // lifed component.
            if ((int) optsetForecastingType.Value == 0)
            {
                SetPartDistances(selectedPart);
            }
            else
            {
                SetComponentDistances(selectedPart);
            }
        }

        #region Forecasting by Part
        
        /// <summary>
        /// Fetches the per-part totals, adds the forecast columns for the chosen distance method,
        /// then binds the table, which raises gridResults_InitializeLayout.
        /// </summary>
        protected void SetPartDistances(Part selectedPart)
        {
            LifeCheckDataAccess dataAccess = new LifeCheckDataAccess();
            DataTable dtData = dataAccess.ForecastingPartDistances(selectedPart);

            if ((int) optsetDistanceMethod.Value == 0)
            {

                dtData = SetPartDistancesUsingSessions(dtData);
                // Null means the calendar held no races and a message was already shown, so the
                // grid keeps whatever it showed before.
                if (dtData == null)
                    return;
            }
            else
            {
                dtData = SetPartDistancesUsingAverage(dtData);
            }
            

            gridResults.DataSource = dtData;
        }

        private DataTable SetPartDistancesUsingAverage(DataTable dtData)
        {
            // Added without a type, so both columns hold text formatted to two decimals.
            dtData.Columns.Add("Events at Race Limit");
            dtData.Columns.Add("Events at Test Limit");

            // The input is limited to 1..5000 with a default of 500, so the divisor is never zero;
            // the decimal is truncated to an int.
            int averageDistance = (int) nupAverageRaceDistance.Value;

            foreach (DataRow row in dtData.Rows) //Iterate through each part
            {
                double totalByPart_RaceLife = Utility.GetDataColumnValueAsDouble(row, "TOTALRACELIFE", 0d);
                double totalByPart_TestLife = Utility.GetDataColumnValueAsDouble(row, "TOTALTESTLIFE", 0d);
                int qtyPerCar = Utility.GetDataColumnValueAsInt(row, "ipart_quantityoncar", 0);
                // Parts with no components are skipped and their new forecast cells stay empty.
                if (Utility.GetDataColumnValueAsInt(row, "COMPONENTCOUNT", 0) == 0)
                {
                    continue;
                }
                // Example: total race life 3000, two per car and an average of 500 gives 3000 / 2
                // / 500, shown as "3.00".
                row.SetField("Events at Race Limit", (totalByPart_RaceLife / qtyPerCar / averageDistance).ToString("0.00"));
                row.SetField("Events at Test Limit", (totalByPart_TestLife / qtyPerCar / averageDistance).ToString("0.00"));

            }
            return dtData;
        }

        private DataTable SetPartDistancesUsingSessions(DataTable dtData)
        {
            dtData.Columns.Add("Expiry Session");
            // Only calendar events from today onward are searched.
            CalendarEventList calendarList = CalendarEventList.GetAll(DateTime.Now.Date, null, true, false);
            if (calendarList.Count == 0)
            {
                MessageBox.Show("There are no Races defined within the Calendar", "No Races");
                return null;
            }

            foreach (DataRow row in dtData.Rows) //Iterate through each part
            {
                float totalByPart_RaceLife = Utility.GetDataColumnValueAsFloat(row, "TOTALRACELIFE", 0f);
                float totalByPart_TestLife = Utility.GetDataColumnValueAsFloat(row, "TOTALTESTLIFE", 0f);
                // Number of life limits across the fleet: quantity per car times the chassis
                // count; e.g. two per car on three chassis gives 6.
                int qtyOfLifeLimits = Utility.GetDataColumnValueAsInt(row, "ipart_quantityoncar", 0) * _listChassis.Count;

                if (Utility.GetDataColumnValueAsInt(row, "COMPONENTCOUNT", 0) == 0)
                {
                    continue;
                }

                // Part race life is spread evenly over every limit; e.g. 6000 over 6 limits looks
                // up the session reached after 1000 of distance.
                CalendarEvent calendarEvent = calendarList.FindSessionAfterDistance(totalByPart_RaceLife / qtyOfLifeLimits);
                if (calendarEvent == null)
                {
                    // A null session means the calendar runs out first, so the text "After All
                    // Races" is written.
                    row.SetField("Expiry Session", "After All Races");
                }
                else
                {
                    row.SetField("Expiry Session", calendarEvent.GetCircuit.Name + " (" + calendarEvent.GetSession.Name + ")");
                }
            }
            return dtData;
        }

        #endregion

        #region Forecasting by Component

        private void SetComponentDistances(Part selectedPart)
        {
            // Replaced in both branches below; the branch decides how far back the calendar
            // starts.
            var calendarList = new CalendarEventList();
            var ultraDataSource = new Infragistics.Win.UltraWinDataSource.UltraDataSource();

            var columns = ultraDataSource.Band.Columns;
            columns.Add("icomponent_id", typeof (int));
            columns.Add("ipart_number", typeof (string));
            columns.Add("ipart_description", typeof (string));
            columns.Add("icomponent_lifecode", typeof (string));
            columns.Add("TOTALRACELIFE", typeof (string));
            columns.Add("TOTALTESTLIFE", typeof (string));

            // The column set depends on the distance method, and the same test inside the loop
            // must agree with it so that only columns that exist are written.
            if ((int) optsetDistanceMethod.Value == 0)
            {
                columns.Add("Expiry Session", typeof (string));
                columns.Add("Session Date", typeof(DateTime));
                calendarList = CalendarEventList.GetAll(DateTime.Now.Date, null, true, false);
            }
            else
            {
                columns.Add("Events at Race Limit", typeof (string));
                columns.Add("Events at Test Limit", typeof(string));
                calendarList = CalendarEventList.GetAll(DateTime.Now.Date.AddYears(-2), null, true, false);
            }

            // selectedPart is null when "All Parts" is checked or no part was matched.
            ComponentList list = ComponentList.GetAll(selectedPart, -1, null, 0, false, false, null, -1);
            int averageDistance = (int) nupAverageRaceDistance.Value;
            
            foreach (Component c in list)
            {
                // Components of parts that are not lifed get no row at all.
                if (!c.Part.Lifed)
                    continue;

                Infragistics.Win.UltraWinDataSource.UltraDataRow newDataRow = ultraDataSource.Rows.Add();
                // The Component is kept on the row so the Properties menu item can open it
                // directly.
                newDataRow.Tag = c;
                newDataRow["icomponent_id"] = c.Id;
                newDataRow["ipart_number"] = c.PartNumber;
                newDataRow["ipart_description"] = c.Part.Description;
                newDataRow["icomponent_lifecode"] = c.LifeCode;
                newDataRow["TOTALRACELIFE"] = c.LifeLeft;
                newDataRow["TOTALTESTLIFE"] = c.LifeTestLeft;

                if ((int) optsetDistanceMethod.Value == 0)
                {
                    // Components with no race life left are marked out of life with today's date,
                    // and the calendar search is skipped.
                    if (c.LifeLeft <= 0)
                    {
                        newDataRow["Expiry Session"] = "Out of Life";
                        newDataRow["Session Date"] = DateTime.Now.Date;
                        continue;
                    }

                    CalendarEvent calendarEvent = calendarList.FindSessionAfterDistance(c.LifeLeft);
                    if (calendarEvent == null)
                    {
                        newDataRow["Expiry Session"] = "After All Races";
                        // Rows beyond the calendar still get a date, five years after today,
                        // instead of an empty Session Date.
                        newDataRow["Session Date"] = DateTime.Now.Date.AddYears(5);
                    }
                    else
                    {
                        newDataRow["Expiry Session"] = calendarEvent.GetCircuit.Name + " (" + calendarEvent.GetSession.Name + ")";
                        // Only the date part of the session's end is kept.
                        newDataRow["Session Date"] = calendarEvent.EndDateTime.Date;
                    }
                }
                else
                {
                    // Divides each remaining distance by the average event distance, which is at
                    // least 1, and formats the result to two decimals.
                    newDataRow["Events at Race Limit"] = (c.LifeLeft / averageDistance).ToString("0.00");
                    newDataRow["Events at Test Limit"] = (c.LifeTestLeft / averageDistance).ToString("0.00");
                }
            }

            gridResults.DataSource = ultraDataSource;
        }
        #endregion

        #region PartSelection

        private void tbPartNumber_Leave(object sender, EventArgs e)
        {
            // Runs when focus leaves the box; if no part matches, the description and Tag are
            // cleared but the typed text stays.
            var part = _cachePartsList.FindMatchingPart(tbPartNumber.Text);
            DisplayPart(part);
        }

        private void bnNextPart_Click(object sender, EventArgs e)
        {
            // A null result means the cache has no further part, and the display is left
            // unchanged.
            var nextPart = _cachePartsList.NextPart();
            if (nextPart == null)
            {
                MessageBox.Show("No more parts on file");
                return;
            }
            DisplayPart(nextPart);
        }

        private void bnPreviousPart_Click(object sender, EventArgs e)
        {
            // A null result means there is no earlier part, and the display is left unchanged.
            var previousPart = _cachePartsList.PreviousPart();
            if (previousPart == null)
            {
                MessageBox.Show("No previous parts on file");
                return;
            }
            DisplayPart(previousPart);
        }

        /// <summary>
        /// Tag is the only link between the selection controls and the search; bnSearch_Click reads
        /// it back as the filter.
        /// </summary>
        private void DisplayPart(Part part)
        {
            if (part != null)
            {
                tbPartNumber.Text = part.PartNumber;
                tbDescription.Text = part.Description;
                tbPartNumber.Tag = part;
            }
            else
            {
                tbDescription.Text = "";
                tbPartNumber.Tag = null;
            }
        }

        #endregion

        #region Grid

        /// <summary>
        /// Runs whenever a new source is bound; the columns accessed without an Exists check must
        /// be present in both the part table and the component data source.
        /// </summary>
        private void gridResults_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {

            e.Layout.Bands[0].Columns["TOTALRACELIFE"].Format = Utility.GetDoubleFormatString(Settings.Default.DistanceDecimalPlaces);
            e.Layout.Bands[0].Columns["TOTALTESTLIFE"].Format = Utility.GetDoubleFormatString(Settings.Default.DistanceDecimalPlaces);
            e.Layout.Bands[0].Columns["ipart_number"].Header.Caption = "Part Number";
            e.Layout.Bands[0].Columns["ipart_description"].Header.Caption = "Part Description";
            
            if (e.Layout.Bands[0].Columns.Exists("ipart_quantityoncar"))
                e.Layout.Bands[0].Columns["ipart_quantityoncar"].Header.Caption = "Quantity / Chassis";

            if (e.Layout.Bands[0].Columns.Exists("TOTALRACELIFE"))
                e.Layout.Bands[0].Columns["TOTALRACELIFE"].Header.Caption = "Total Race Distance";

            if (e.Layout.Bands[0].Columns.Exists("TOTALTESTLIFE"))
                e.Layout.Bands[0].Columns["TOTALTESTLIFE"].Header.Caption = "Total Test Distance";

            if (e.Layout.Bands[0].Columns.Exists("COMPONENTCOUNT"))
                e.Layout.Bands[0].Columns["COMPONENTCOUNT"].Header.Caption = "Component Count";

            // The life code caption comes from settings, falling back to "Life Code".
            if (e.Layout.Bands[0].Columns.Exists("icomponent_lifecode"))
                e.Layout.Bands[0].Columns["icomponent_lifecode"].Header.Caption = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.LifeCodeLabel, "Life Code");

            e.Layout.Bands[0].Columns["ipart_number"].Width = 150;
            e.Layout.Bands[0].Columns["ipart_description"].Width = 250;
            // Clears any previous sort, then sorts ascending by part number (false means not
            // descending).
            e.Layout.Bands[0].SortedColumns.Clear();
            e.Layout.Bands[0].SortedColumns.Add("ipart_number", false);
            // The component id column exists only in component results and is hidden from view.
            if (e.Layout.Bands[0].Columns.Exists("icomponent_id"))
                e.Layout.Bands[0].Columns["icomponent_id"].Hidden = true;
        }

        private void contextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Point pt = Control.MousePosition;
            Point ptClient = gridResults.PointToClient(pt);

            UltraGridRow row = gridResults.DisplayLayout.UIElement.ElementFromPoint(ptClient).GetContext(typeof(UltraGridRow)) as UltraGridRow;
            if (row != null && row.IsDataRow)
            {
                row.Activate();
            }
        }

        private void ExportXlsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExportToXLS();
        }

        private void ExportPDFToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExportToPDF();
        }

        private void ExportXPSToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExportToXPS();
        }

        private void tsmiChooseColumns_Click(object sender, EventArgs e)
        {
            // A new modeless chooser is built on each click and pointed at the first band of the
            // results grid.
            var chooserDialog = new ColumnChooserDialog(1.0f) { Owner = this.ParentForm };
            UltraGridColumnChooser chooser = chooserDialog.ColumnChooserControl;
            chooser.SourceGrid = gridResults;
            chooser.CurrentBand = gridResults.DisplayLayout.Bands[0];
            chooser.Style = ColumnChooserStyle.AllColumnsAndChildBandsWithCheckBoxes;
            chooser.MultipleBandSupport = MultipleBandSupport.DisplayColumnsFromAllBands;
            chooserDialog.Text = "Field Chooser";
            chooserDialog.Show();
        }

        private void propertiesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var row = gridResults.ActiveRow;
            if (row == null)
                return;

            // Component forecasts bind UltraDataRows that carry the Component in Tag; part
            // forecasts bind DataTable rows, so the part is looked up again by its number.
            if (!(row.ListObject is Infragistics.Win.UltraWinDataSource.UltraDataRow))
            {
                var form = new FormPartProperties(Part.FindByName((string) row.Cells["ipart_number"].Value));
                form.ShowDialog();
            }
            else
            {
                var form = new FormComponentProperties((row.ListObject as Infragistics.Win.UltraWinDataSource.UltraDataRow).Tag as Component);
                form.ShowDialog();
            }
        }

        #endregion

        /// <summary>
        /// Function to Export to Excel
        /// </summary>
        public void ExportToXLS()
        {
            var saveFileDialog = new SaveFileDialog();
            saveFileDialog.FileName = "lifecheck_forecasting.xlsx";
            saveFileDialog.Filter = Resources.MicrosoftExcelSpecification;

            // Nothing is exported if the save dialog is cancelled.
            if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                var exporter = new Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter();
                exporter.Export(gridResults, saveFileDialog.FileName);
                MessageBox.Show(Resources.DataExported, Resources.Success);
            }
        }

        /// <summary>
        /// Function to export Grid selected to a PDF file
        /// </summary>
        public void ExportToPDF()
        {
            // The grid's fit style is stored, switched to resize all columns for the export, and
            // restored afterwards whether or not the user saved.
            var fitStyle = gridResults.DisplayLayout.AutoFitStyle;
            gridResults.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;

            var saveFileDialog = new SaveFileDialog();
            saveFileDialog.FileName = "lifecheck_forecasting.pdf";
            saveFileDialog.Filter = Resources.AdobePdfSpecification;

            if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                UltraGridExporter.Export(saveFileDialog.FileName, gridResults.Text, Resources.GeneratedBy, "", gridResults, Infragistics.Documents.Reports.Report.FileFormat.PDF);
                MessageBox.Show(Resources.DataExported, Resources.Success);
            }

            gridResults.DisplayLayout.AutoFitStyle = fitStyle;
        }

        /// <summary>
        /// Function to export selected Grid to an XPS file
        /// </summary>
        public void ExportToXPS()
        {
            var saveFileDialog = new SaveFileDialog();
            saveFileDialog.FileName = "lifecheck_forecasting.xps";
            saveFileDialog.Filter = Resources.XmlSpecification;

            // Unlike the PDF export, this export leaves the grid's column fit style unchanged.
            if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                UltraGridExporter.Export(saveFileDialog.FileName, gridResults.Text, Resources.GeneratedBy, "", gridResults, Infragistics.Documents.Reports.Report.FileFormat.XPS);
                MessageBox.Show(Resources.DataExported, Resources.Success);
            }
        }
    }
}
