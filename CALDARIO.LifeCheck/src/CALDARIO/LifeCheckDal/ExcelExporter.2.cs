/*
 * Builds an Excel workbook that lists components one row each, under a bold title row and a grey
 * header row, and saves it to a file. The two ExportComponents overloads differ in where the
 * headings come from: a plain list of names, or the visible columns of a results tree, with an
 * optional progress bar. Each overload maps heading text to a zero-based sheet column, then
 * AddComponent passes every field it knows to SetCellValue, which drops any value whose heading is
 * not in that map. The headings chosen therefore decide which data appears. InitialiseWorkbook
 * must run first, because it sets the time column names and the check list that AddComponent and
 * DisplayComponentChecks read.
 */
using System;
using System.Collections.Generic;
using Infragistics.Documents.Excel;
using Infragistics.Win;
using Infragistics.Win.UltraWinProgressBar;
using Infragistics.Win.UltraWinTree;
using CALDARIO.LifeCheck;

namespace CALDARIO.LifeCheckDal
{
    /// <summary>
    /// The instance fields are per-export state that InitialiseWorkbook overwrites, so they always
    /// reflect the most recent export started on this instance.
    /// </summary>
    public class ExcelExporter
    {
        /// <summary>
        /// Header texts for the six time columns, built in InitialiseWorkbook from the duration
        /// label settings. A label "Time 1" gives "Time 1 Left", "Time 1 Run" and "Time 1 Limit".
        /// They must equal the header text exactly, or SetCellValue will not find the column.
        /// </summary>
        private string _time1LimitColumn;
        private string _time2LimitColumn;
        private string _time1LeftColumn;
        private string _time2LeftColumn;
        private string _time1RunColumn;
        private string _time2RunColumn;
        /// <summary>
        /// All check names, loaded once per export; DisplayComponentChecks loops over this list for
        /// every row.
        /// </summary>
        protected CheckNameList _checkNames;

        /// <summary>
        /// The order of the name list becomes the left-to-right column order of the sheet.
        /// </summary>
        public void ExportComponents(List<string> columnNames, ComponentList components, string filename)
        {
            int rowIndex;
            // The title goes on row 0 and rowIndex comes back as 1. AddColumnHeaders then skips
            // row 1, writes the headers on row 2 and leaves rowIndex at 3, the first data row.
            Workbook workbook = InitialiseWorkbook(out rowIndex);
            Worksheet worksheet = workbook.Worksheets[0];

            //Column headers
            AddColumnHeaders(worksheet, columnNames, ref rowIndex);

            // Each heading maps to its position in the list, which is the same order
            // AddColumnHeaders wrote them in. Dictionary.Add throws on a repeated key, so the
            // names must be unique.
            Dictionary<string, int> columns = new Dictionary<string, int>();
            for (int i = 0; i < columnNames.Count; i++)
            {
                string sheetColumnName = columnNames[i];
                columns.Add(columnNames[i], i);
            }

            //Data rows
            foreach (Component component in components)
            {
                // Post-increment gives this component the current row and moves the next one a row
                // down.
                AddComponent(worksheet, columns, component, rowIndex++, null);
            }

            // The workbook exists only in memory until this call writes it to the file.
            workbook.Save(filename);
        }

        /// <summary>
        /// Headings come from the visible columns of the results tree. The optional progress bar
        /// advances by one per component.
        /// </summary>
        public void ExportComponents(UltraTree tvResults, ComponentList components, string filename, UltraProgressBar progressBar = null)
        {
            int rowIndex;
            Workbook workbook = InitialiseWorkbook(out rowIndex);
            Worksheet worksheet = workbook.Worksheets[0];
            if (progressBar != null)
            {
                // The range runs from 0 to the component count, so the bar is full after the last
                // row.
                progressBar.Maximum = components.Count;
                progressBar.Minimum = 0;
                progressBar.Value = 0;
                // "P0" shows the percentage with no decimal places.
                progressBar.PercentFormat = "P0";
                // "[Completed]" and "[Remaining]" are tokens that the progress bar replaces with
                // its current counts.
                var text = new System.Text.StringBuilder();
                text.Append("Components processed: ");
                text.Append("[Completed]");
                text.Append(", remaining: ");
                text.Append("[Remaining]");
                progressBar.Text = text.ToString();
                progressBar.Style = ProgressBarStyle.Segmented;
                progressBar.TextVisible = true;
            }

            //Column headers
            AddColumnHeaders(worksheet, tvResults, ref rowIndex);

            Dictionary<string, int> columns = new Dictionary<string, int>();
            int sheetColumnIndex = 0;
            // This must use the same column-set choice and the same visibility test as
            // AddColumnHeaders, or values land under the wrong header. Only visible columns take
            // an index: with A visible, B hidden and C visible, C maps to 1. If the root column
            // set is empty, the first column set is used instead.
            foreach (UltraTreeNodeColumn column in (tvResults.ColumnSettings.RootColumnSet.Columns.Count == 0 ? tvResults.ColumnSettings.ColumnSets[0] : tvResults.ColumnSettings.RootColumnSet).Columns)
            {
                if (column.Visible == true)
                {
                    columns.Add(column.Text, sheetColumnIndex);
                    sheetColumnIndex++;
                }
            }

            //Data rows
            foreach (Component component in components)
            {
                AddComponent(worksheet, columns, component, rowIndex++, progressBar);
                // The null-conditional call lets the export run without a bar.
                progressBar?.IncrementValue(1);
            }

            workbook.Save(filename);
        }

        /// <summary>
        /// Creates the workbook, writes the title in Worksheets[0], and sets the per-export column
        /// names and check list. rowIndex is returned as 1, the row after the title.
        /// </summary>
        private Workbook InitialiseWorkbook(out int rowIndex)
        {
            rowIndex = 0;
            Workbook wb = new Workbook(WorkbookFormat.Excel2007MacroEnabled);

            // Create a new sheet in the workbook
            wb.Worksheets.Add("LifeCheck");

            //Create a text label as a header
            WorksheetCell cellHeader1 = wb.Worksheets[0].Rows[rowIndex].Cells[0];
            cellHeader1.Value = "LifeCheck Report";
            cellHeader1.CellFormat.Font.Bold = ExcelDefaultableBoolean.True;
            cellHeader1.CellFormat.Font.Name = "Microsoft Sans Serif";
            // Font height is in twips, so 240 is 12 point.
            cellHeader1.CellFormat.Font.Height = 240;
            rowIndex++;

            // The second argument is the label used when the setting has no value.
            string limit1 = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.DurationLabel1, "Time 1");
            string limit2 = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.DurationLabel2, "Time 2");
            _time1LeftColumn = limit1 + " Left";
            _time1RunColumn = limit1 + " Run";
            _time1LimitColumn = limit1 + " Limit";
            _time2LeftColumn = limit2 + " Left";
            _time2RunColumn = limit2 + " Run";
            _time2LimitColumn = limit2 + " Limit";

            _checkNames = CheckNameList.GetAll();

            return wb;
        }

        /// <summary>
        /// Writes one header row from the tree. The increment before the row is taken leaves a
        /// blank row between the title and the headers.
        /// </summary>
        protected void AddColumnHeaders(Worksheet worksheet, UltraTree tvResults, ref int rowIndex)
        {
            rowIndex++;
            WorksheetRow row1 = worksheet.Rows[rowIndex++];

            int columnCount = 0;
            foreach (UltraTreeNodeColumn column in (tvResults.ColumnSettings.RootColumnSet.Columns.Count == 0 ? tvResults.ColumnSettings.ColumnSets[0] : tvResults.ColumnSettings.RootColumnSet).Columns)
            {
                // A cell is fetched for every column, but only visible columns advance
                // columnCount. Hidden columns therefore leave no gap, and the next visible column
                // reuses the same cell.
                WorksheetCell cell1 = row1.Cells[columnCount];
                if (column.Visible == true) //we export only visible columns
                {
                    // The format is set on the whole sheet column, so data cells below inherit the
                    // tree column's display format. An empty format leaves the default.
                    if (column.Format != "")
                        row1.Worksheet.Columns[cell1.ColumnIndex].CellFormat.FormatString = column.Format;
                    cell1.Value = column.Text;
                    row1.Worksheet.Columns[cell1.ColumnIndex].Width = 6000;
                    // The chained assignment gives all four borders the same thin line.
                    cell1.CellFormat.LeftBorderStyle = cell1.CellFormat.RightBorderStyle = cell1.CellFormat.TopBorderStyle = cell1.CellFormat.BottomBorderStyle = CellBorderLineStyle.Thin;
                    cell1.CellFormat.Fill = CellFill.CreateSolidFill(System.Drawing.Color.LightGray);
                    cell1.CellFormat.Font.Bold = ExcelDefaultableBoolean.True;
                    cell1.CellFormat.Font.Name = "Microsoft Sans Serif";
                    cell1.CellFormat.Font.Height = 160;

                    columnCount++;
                }
            }
        }

        /// <summary>
        /// Same layout as the tree overload, but every name is written and no column format is
        /// applied.
        /// </summary>
        protected void AddColumnHeaders(Worksheet worksheet, List<string> columnNames, ref int rowIndex)
        {
            rowIndex++;
            WorksheetRow row1 = worksheet.Rows[rowIndex++];

            int columnCount = 0;
            foreach (string columnname in columnNames)
            {
                WorksheetCell cell1 = row1.Cells[columnCount];
                cell1.Value = columnname;
                row1.Worksheet.Columns[cell1.ColumnIndex].Width = 6000;
                cell1.CellFormat.LeftBorderStyle = cell1.CellFormat.RightBorderStyle = cell1.CellFormat.TopBorderStyle = cell1.CellFormat.BottomBorderStyle = CellBorderLineStyle.Thin;
                cell1.CellFormat.Fill = CellFill.CreateSolidFill(System.Drawing.Color.LightGray);
                cell1.CellFormat.Font.Bold = ExcelDefaultableBoolean.True;
                cell1.CellFormat.Font.Name = "Microsoft Sans Serif";
                cell1.CellFormat.Font.Height = 160;

                columnCount++;
            }
        }

        /// <summary>
        /// Writes one component row. Every field goes through SetCellValue, so columns that are not
        /// in the map are ignored. Zero limits and zero durations are written as null, which leaves
        /// the cell empty instead of showing 0.
        /// </summary>
        protected void AddComponent(Worksheet worksheet, Dictionary<string, int> columns, Component component, int rowIndex, UltraProgressBar progressBar)
        {
            TimeSpan spanTime;
            if (!component.Part.Lifed)
            {
                // The part is not now LifeChecked,
                // but may still have been if the component shown is not based on current part settings.
                SetCellValue(worksheet, columns, rowIndex, GlobalSettings.Instance.Limit1NewString, null);
                SetCellValue(worksheet, columns, rowIndex, GlobalSettings.Instance.Limit2NewString, null);
                SetCellValue(worksheet, columns, rowIndex, Constants.StartsColumn, null);
                SetCellValue(worksheet, columns, rowIndex, _time1LimitColumn, null);
                SetCellValue(worksheet, columns, rowIndex, _time2LimitColumn, null);
            }
            else
            {
                // A zero limit becomes null so the cell stays empty. Otherwise the value is boxed
                // so both branches of the conditional have type object.
                SetCellValue(worksheet, columns, rowIndex, GlobalSettings.Instance.Limit1NewString, component.LifeLimit1New == 0 ? null : (object)component.LifeLimit1New);
                SetCellValue(worksheet, columns, rowIndex, GlobalSettings.Instance.Limit2NewString, component.LifeLimit2New == 0 ? null : (object)component.LifeLimit2New);
                SetCellValue(worksheet, columns, rowIndex, Constants.WeightdistancenewColumn, component.LifeWeightedLimit == 0 ? null : (object)component.LifeWeightedLimit);

                if (component.Duration1New == 0)
                {
                    SetCellValue(worksheet, columns, rowIndex, _time1LimitColumn, null);
                }
                else
                {
                    spanTime = TimeSpan.FromMinutes(component.Duration1New);
                    // Minutes are shown as total hours and minutes, and the hours do not wrap at
                    // 24: 1500 minutes gives 25 hours 0 minutes, so "25:00".
                    SetCellValue(worksheet, columns, rowIndex, _time1LimitColumn, string.Format("{0:00}:{1:00}", (int)spanTime.TotalHours, spanTime.Minutes));
                }

                if (component.Duration2New == 0)
                {
                    SetCellValue(worksheet, columns, rowIndex, _time2LimitColumn, null);
                }
                else
                {
                    spanTime = TimeSpan.FromMinutes(component.Duration2New);
                    SetCellValue(worksheet, columns, rowIndex, _time2LimitColumn, string.Format("{0:00}:{1:00}", (int)spanTime.TotalHours, spanTime.Minutes));
                }
            }

            // Common values
            SetCellValue(worksheet, columns, rowIndex, Constants.DistancerunColumn, component.DistanceRun);
            SetCellValue(worksheet, columns, rowIndex, Constants.WeightdistancerunColumn, component.WeightedDistanceRun);
            SetCellValue(worksheet, columns, rowIndex, Constants.StartsColumn, component.StartCount);
            // Run durations are always written, so a component with no running time shows "00:00".
            spanTime = TimeSpan.FromMinutes(component.Duration1Run);
            SetCellValue(worksheet, columns, rowIndex, _time1RunColumn, string.Format("{0:00}:{1:00}", (int)spanTime.TotalHours, spanTime.Minutes));
            spanTime = TimeSpan.FromMinutes(component.Duration2Run);
            SetCellValue(worksheet, columns, rowIndex, _time2RunColumn, string.Format("{0:00}:{1:00}", (int)spanTime.TotalHours, spanTime.Minutes));

            // A "left" value is written only when a limit exists. The cast truncates the limit
            // before it is compared with zero.
            if ((int)component.LifeLimit1New == 0)
            {
                SetCellValue(worksheet, columns, rowIndex, GlobalSettings.Instance.Limit1LeftString, null);
            }
            else
            {
                SetCellValue(worksheet, columns, rowIndex, GlobalSettings.Instance.Limit1LeftString, component.LifeLeft);
            }

            if ((int)component.LifeLimit2New == 0)
            {
                SetCellValue(worksheet, columns, rowIndex, GlobalSettings.Instance.Limit2LeftString, null);
            }
            else
            {
                SetCellValue(worksheet, columns, rowIndex, GlobalSettings.Instance.Limit2LeftString, component.LifeTestLeft);
            }

            if (component.Duration1New == 0)
            {
                SetCellValue(worksheet, columns, rowIndex, _time1LeftColumn, null);
            }
            else
            {
                // Left time can be negative when run time exceeds the limit. With a limit of 120
                // and a run of 150 the span is -30 minutes: TotalHours is -0.5, which truncates to
                // 0 and loses the sign. So the sign is written separately and both parts use
                // Math.Abs, giving "-00:30".
                spanTime = TimeSpan.FromMinutes(component.Duration1New - component.Duration1Run);
                SetCellValue(worksheet, columns, rowIndex, _time1LeftColumn, string.Format("{0}{1:00}:{2:00}", (spanTime < TimeSpan.Zero) ? "-" : "", Math.Abs((int)spanTime.TotalHours), Math.Abs(spanTime.Minutes)));
            }

            if (component.Duration2New == 0)
            {
                SetCellValue(worksheet, columns, rowIndex, _time2LeftColumn, null);
            }
            else
            {
                spanTime = TimeSpan.FromMinutes(component.Duration2New - component.Duration2Run);
                SetCellValue(worksheet, columns, rowIndex, _time2LeftColumn, string.Format("{0}{1:00}:{2:00}", (spanTime < TimeSpan.Zero) ? "-" : "", Math.Abs((int)spanTime.TotalHours), Math.Abs(spanTime.Minutes)));
            }

            if (component.Count > 1)
            {
                // Grouped rows show the count after the code; a count of 3 appends " (x3)".
                SetCellValue(worksheet, columns, rowIndex, Constants.LifecodeColumn, component.LifeCode + " (x" + component.Count.ToString() + ")");
            }
            else
            {
                SetCellValue(worksheet, columns, rowIndex, Constants.LifecodeColumn, component.DisplayLifeCode);
            }
            if (component.Part.IsRetired)
            {
                SetCellValue(worksheet, columns, rowIndex, Constants.PartNumberColumn, component.PartNumber + " [RETIRED]");
            }
            else
            {
                SetCellValue(worksheet, columns, rowIndex, Constants.PartNumberColumn, component.PartNumber);
            }
            SetCellValue(worksheet, columns, rowIndex, Constants.DescriptionColumn, component.Description);
            SetCellValue(worksheet, columns, rowIndex, Constants.BatchnumberColumn, component.BatchNumber);
            SetCellValue(worksheet, columns, rowIndex, Constants.IssuenumberColumn, component.IssueNumber);
            // With no status object the null-conditional passes null, leaving the cell empty.
            SetCellValue(worksheet, columns, rowIndex, Constants.StatusColumn, component.ComponentStatus?.Name);
            SetCellValue(worksheet, columns, rowIndex, Constants.AccidentColumn, component.Accident);
            SetCellValue(worksheet, columns, rowIndex, Constants.WeightColumn, component.Weight);
            SetCellValue(worksheet, columns, rowIndex, Constants.CostColumn, component.Cost);
            SetCellValue(worksheet, columns, rowIndex, Constants.DateaddedColumn, component.DateAdded);
            SetCellValue(worksheet, columns, rowIndex, Constants.AdditionalinformationColumn, component.FreeNotes);
            // The columns below need lookups or navigation through related objects. The
            // ContainsKey guard skips that work when the column is not exported, whereas the
            // simpler fields above rely on SetCellValue to drop them.
            if (columns.ContainsKey(Constants.LocationColumn))
            {
                string location = component.Location.FullNameIncludingDepartment;
                SetCellValue(worksheet, columns, rowIndex, Constants.LocationColumn, location);
            }
            if (columns.ContainsKey(Constants.MfrpartnumberColumn))
            {
                SetCellValue(worksheet, columns, rowIndex, Constants.MfrpartnumberColumn, component.Part.ManufacturerNumber);
            }
            if (columns.ContainsKey(Constants.LastNoteColumn))
            {
                SetCellValue(worksheet, columns, rowIndex, Constants.LastNoteColumn, component.LastNoteText);
            }
            if (columns.ContainsKey(Constants.PartclassColumn))
            {
                // A class id of 0 is shown as "-" without a lookup.
                SetCellValue(worksheet, columns, rowIndex, Constants.PartclassColumn, component.Part.PartClassID == 0 ? "-" : GlobalSettings.Instance.PartClasses.Find(component.Part.PartClassID).Name);
            }
            if (columns.ContainsKey(Constants.ExpirationdateColumn))
            {
                // Ticks of 0 is the default DateTime and is treated as no date, so the cell is
                // left empty. .Date drops the time of day.
                if (component.ExpiryDate.Ticks != 0)
                {
                    SetCellValue(worksheet, columns, rowIndex, Constants.ExpirationdateColumn, component.ExpiryDate.Date);
                }
                else
                {
                    SetCellValue(worksheet, columns, rowIndex, Constants.ExpirationdateColumn, null);
                }
            }
            if (columns.ContainsKey(Constants.FirstUsedColumn))
            {
                if (component.LastUsed.Ticks != 0)
                {
                    SetCellValue(worksheet, columns, rowIndex, Constants.FirstUsedColumn, component.FirstUsed);
                }
                else
                {
                    SetCellValue(worksheet, columns, rowIndex, Constants.FirstUsedColumn, null);
                }
            }
            if (columns.ContainsKey(Constants.FirstUsedOnColumn))
            {
                SetCellValue(worksheet, columns, rowIndex, Constants.FirstUsedOnColumn, component.FirstUsedOn);
            }
            if (columns.ContainsKey(Constants.LastUsedColumn))
            {
                if (component.LastUsed.Ticks != 0)
                {
                    SetCellValue(worksheet, columns, rowIndex, Constants.LastUsedColumn, component.LastUsed.Date);
                }
                else
                {
                    SetCellValue(worksheet, columns, rowIndex, Constants.LastUsedColumn, null);
                }
            }
            if (columns.ContainsKey(Constants.ParentAssemblyColumn))
            {
                // An id of 0 shows "-". Any other id shows the parent's part number followed by
                // its life code in square brackets.
                if (component.DisplayParentId == 0)
                {
                    SetCellValue(worksheet, columns, rowIndex, Constants.ParentAssemblyColumn, "-");
                }
                else
                {
                    var parent = component.DisplayParentId == 0 ? null : Component.Find(component.DisplayParentId);
                    SetCellValue(worksheet, columns, rowIndex, Constants.ParentAssemblyColumn, parent.PartNumber + " [" + parent.LifeCode + "]");
                }
            }
            if (columns.ContainsKey(Constants.TeamColumn))
            {
                // An id of 0 shows "-". An id whose team details are null shows an empty string.
                SetCellValue(worksheet, columns, rowIndex, Constants.TeamColumn, component.TeamId == 0 ? "-" : Team.GetDetails(component.TeamId)?.Name ?? "");
            }
            if (columns.ContainsKey(Constants.PartTypeColumn))
            {
                SetCellValue(worksheet, columns, rowIndex, Constants.PartTypeColumn, component.Part.PartTypeString);
            }
            if (columns.ContainsKey(Constants.DirectionColumn))
            {
                SetCellValue(worksheet, columns, rowIndex, Constants.DirectionColumn, component.CurrentDirectionString);
            }
            if (columns.ContainsKey(Constants.IdColumn))
            {
                SetCellValue(worksheet, columns, rowIndex, Constants.IdColumn, component.Id.ToString());
            }
            // The subsection is looked up once for both columns. If it is not found, neither cell
            // is written.
            var sectionCol = columns.ContainsKey(Constants.SectionColumn);
            var subSectionCol = columns.ContainsKey(Constants.SubSectionColumn);
            if (sectionCol || subSectionCol)
            {
                var subsection = SubSection.Get(component.Part.SubSectionID);
                if (subsection != null)
                {
                    var section = Section.Get(subsection.SectionID);
                    if (sectionCol)
                    {
                        SetCellValue(worksheet, columns, rowIndex, Constants.SectionColumn, section.Name);
                    }
                    if (subSectionCol)
                    {
                        SetCellValue(worksheet, columns, rowIndex, Constants.SubSectionColumn, subsection.Name);
                    }
                }
            }
            // These calls come after the fixed fields and fill the check and extension columns
            // that are matched by heading prefix.
            DisplayComponentChecks(worksheet, columns, rowIndex, component);
            DisplayComponentExtensionValues(worksheet, columns, rowIndex, component);
        }

        /// <summary>
        /// Fills columns whose headings have the form "CheckName&gt;suffix". Wheelset components
        /// get no check values.
        /// </summary>
        private void DisplayComponentChecks(Worksheet worksheet, Dictionary<string, int> columns, int rowIndex, Component component)
        {
            if (component.PartType == Part.PARTTYPE.wheelset)
            {
                return;
            }

            // Check column suffixes are built from the limit label settings, which are separate
            // from the duration labels used for the time columns. The headings must be built from
            // the same labels to match.
            string limit1 = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.LimitLabel1, LifeCheckSettings.DefaultLimit1Name);
            string limit2 = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.LimitLabel2, LifeCheckSettings.DefaultLimit2Name);
            foreach (CheckName checkName in _checkNames)
            {
                foreach (KeyValuePair<string, int> column in columns)
                {
                    // The first heading that starts with "Name>" triggers writing every cell for
                    // that check. The breaks below then stop the column scan, so each check is
                    // written at most once per row, however many of its columns are shown.
                    if (column.Key.StartsWith(string.Format("{0}>", checkName.Name)))
                    {
                        CheckValue cv = component.CheckValues.FindForCheck(checkName.Id);
                        // With no value for this check its cells stay empty and the outer loop
                        // moves on to the next check name.
                        if (cv == null) break;

                        //Limit 1 checks
                        if (cv.LifeNew != 0)
                        {
                            // "Since Last" is interval minus "To Next": an interval of 500 with
                            // 120 to go gives 380.
                            SetCellValue(worksheet, columns, rowIndex, string.Format("{0}>{1} Interval", checkName.Name, limit1), cv.LifeNew);
                            SetCellValue(worksheet, columns, rowIndex, string.Format("{0}>{1} To Next", checkName.Name, limit1), cv.LifeLeft);
                            SetCellValue(worksheet, columns, rowIndex, string.Format("{0}>{1} Since Last", checkName.Name, limit1), cv.LifeNew - cv.LifeLeft);
                        }

                        // Limit 2 checks
                        if (cv.TestNew != 0)
                        {
                            SetCellValue(worksheet, columns, rowIndex, string.Format("{0}>{1} Interval", checkName.Name, limit2), cv.TestNew);
                            SetCellValue(worksheet, columns, rowIndex, string.Format("{0}>{1} To Next", checkName.Name, limit2), cv.TestLeft);
                            SetCellValue(worksheet, columns, rowIndex, string.Format("{0}>{1} Since Last", checkName.Name, limit2), cv.TestNew - cv.TestLeft);
                        }

                        // Time checks
                        if (cv.DurationRaceNew != 0)
                        {
                            var spanTime = TimeSpan.FromMinutes(cv.DurationRaceNew);
                            SetCellValue(worksheet, columns, rowIndex, string.Format("{0}>Time Interval", checkName.Name), string.Format("{0:00}:{1:00}", (int)spanTime.TotalHours, spanTime.Minutes));
                            spanTime = TimeSpan.FromMinutes(cv.DurationRaceLeft);
                            // Hours keep their sign and only the minutes use Math.Abs, so -90
                            // minutes gives "-01:30".
                            SetCellValue(worksheet, columns, rowIndex, string.Format("{0}>Time To Next", checkName.Name), string.Format("{0:00}:{1:00}", (int)spanTime.TotalHours, Math.Abs(spanTime.Minutes)));
                            spanTime = TimeSpan.FromMinutes(cv.DurationRun);
                            SetCellValue(worksheet, columns, rowIndex, string.Format("{0}>Time Since Last", checkName.Name), string.Format("{0:00}:{1:00}", (int)spanTime.TotalHours, spanTime.Minutes));
                        }

                        // Calendar and other varying checks
                        if (cv.CalendarInterval == 0)
                        {
                            break;
                        }
                        SetCellValue(worksheet, columns, rowIndex, string.Format("{0}>Interval", checkName.Name), string.Format("{0} {1}(s)", cv.CalendarInterval, cv.CalendarUnitsString));
                        // The due date is today plus the days to next: 10 days gives today's date
                        // plus 10, as a short date string in the current culture.
                        SetCellValue(worksheet, columns, rowIndex, string.Format("{0}>Next Due", checkName.Name), DateTime.Today.AddDays(cv.CalendarDaysToNext).ToShortDateString());
                        // A default date with Ticks of 0 means never done, shown as "-".
                        SetCellValue(worksheet, columns, rowIndex, string.Format("{0}>Last Done", checkName.Name), cv.CalendarLastDate.Ticks == 0 ? "-" : cv.CalendarLastDate.ToShortDateString());
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Fills columns whose headings have the form "CE&gt;extension name" with that component's
        /// extension value.
        /// </summary>
        private void DisplayComponentExtensionValues(Worksheet worksheet, Dictionary<string, int> columns, int rowIndex, Component component)
        {
            // The pre-scan avoids loading extension values at all when no "CE>" column is
            // exported.
            var hasExtendFields = false;
            foreach (KeyValuePair<string, int> column in columns)
            {
                if (column.Key.StartsWith("CE>"))
                {
                    hasExtendFields = true;
                    break;
                }
            }
            if (!hasExtendFields)
            {
                return;
            }

            if (component.ExtensionValues == null)
            {
                // Values are loaded on first need and stored on the component, so later rows that
                // use the same component object reuse them.
                component.ExtensionValues = ComponentExtensionValueList.GetComponentExtensionValues(component);
            }
            var extensions = ComponentExtensionList.GetAll();
            foreach (KeyValuePair<string, int> column in columns)
            {
                if (column.Key.StartsWith("CE>"))
                {
                    ComponentExtensionValue extValue = null;
                    // Substring(3) strips the "CE>" prefix: "CE>Colour" looks up "Colour".
                    var extension = extensions.Find(column.Key.Substring(3));
                    if (extension != null)
                    {
                        extValue = component.ExtensionValues.Find(extension);
                    }

                    // If the extension is unknown or the component has no value for it, the cell
                    // is left empty.
                    if (extValue == null)
                    {
                        continue;
                    }
                    // STRING and INTEGER both write the stored Value unchanged. Any other data
                    // type writes an empty string.
                    switch (extension.DataType)
                    {
                        case ComponentExtension.DATATYPE.STRING:
                            SetCellValue(worksheet, columns, rowIndex, column.Key, extValue.Value);
                            break;
                        case ComponentExtension.DATATYPE.INTEGER:
                            SetCellValue(worksheet, columns, rowIndex, column.Key, extValue.Value);
                            break;
                        default:
                            SetCellValue(worksheet, columns, rowIndex, column.Key, "");
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Every cell is written through this method. A heading that is not in the map is silently
        /// ignored, which lets AddComponent offer every field for every export. A null value leaves
        /// the cell empty.
        /// </summary>
        protected void SetCellValue(Worksheet worksheet, Dictionary<string, int> columns, int rowIndex, string column, object value)
        {
            if (columns.ContainsKey(column))
            {
                var columnIndex = columns[column];
                worksheet.Rows[rowIndex].Cells[columnIndex].Value = value;
            }
        }
    }
}
