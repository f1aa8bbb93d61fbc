/*
 * Writes a list of components to a one-sheet Excel 2007 workbook and saves it to a file. Each
 * export calls InitialiseWorkbook to make the workbook and title row. That call also fills the
 * time column captions and the check list kept in fields. The export then writes a header row,
 * maps each header caption to its column position, and writes one row per component through
 * AddComponent. AddComponent and its helpers try every known column, and SetCellValue drops values
 * whose caption is not in the map, so only the chosen columns get filled. Headers come either from
 * a plain list of names or from the visible columns of a tree control.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinProgressBar;
using Infragistics.Documents.Excel;
using System.Drawing;
using CALDARIO.LifeCheck;

namespace CALDARIO.LifeCheckDal
{
    public class ExcelExporter
    {
        /// <summary>
        /// Captions of the six time columns, built in InitialiseWorkbook from the configured
        /// duration labels plus " Limit", " Left" or " Run". AddComponent matches them against
        /// header captions, so they only hold values after InitialiseWorkbook has run.
        /// </summary>
        private String _time1LimitColumn;
        private String _time2LimitColumn;
        private String _time1LeftColumn;
        private String _time2LeftColumn;
        private String _time1RunColumn;
        private String _time2RunColumn;

        /// <summary>
        /// Check names loaded once per export in InitialiseWorkbook; DisplayComponentChecks loops
        /// over them for every row.
        /// </summary>
        protected CheckNameList _checkNames;        

        /// <summary>
        /// Exports using column captions given as a list, written in list order, so the header at
        /// position n and the map value n point at the same worksheet column. A caption repeated in
        /// the list makes Dictionary.Add throw before any data is written. After the title row, a
        /// blank row and the header row, data begins at row index 3.
        /// </summary>
        public void ExportComponents(List<String> columnNames, ComponentList components, string filename)
        {
            // Calls with the same label bracket the whole export, and the "ADD DATA" pair brackets
            // the row loop.
            LogFile.Instance.TimeAction("ExcelExporter.ExportComponents (1)", null);
            int     rowIndex;
            Workbook            excelWorkbook = InitialiseWorkbook(out rowIndex);
            Worksheet           workSheet = excelWorkbook.Worksheets[0];

            AddColumnHeaders(workSheet, columnNames, ref rowIndex);

            // create dictionary of column names and indexes
            Dictionary<string,int>	columns = new Dictionary<string,int>();

            for(int index = 0; index < columnNames.Count; index++)
            {
                columns.Add(columnNames[index], index);
            }

            LogFile.Instance.TimeAction("ExcelExporter.ExportComponents ADD DATA", null);
            foreach(Component component in components)
            {
                // rowIndex++ hands each component the current row and then moves on, so components
                // fill consecutive rows in list order.
                AddComponent(workSheet, columns, component, rowIndex++, null);
            }
            LogFile.Instance.TimeAction("ExcelExporter.ExportComponents ADD DATA", null);

            // Nothing reaches the file until this Save, so an exception while writing any row
            // means no file is written.
            excelWorkbook.Save(filename);
            LogFile.Instance.TimeAction("ExcelExporter.ExportComponents (1)", null);
        }

        /// <summary>
        /// Exports using the visible columns of the tree as the header set, and can also drive a
        /// progress bar with one step per component.
        /// </summary>
        public void ExportComponents(UltraTree tvResults, ComponentList components, string filename, UltraProgressBar progressBar = null)
        {
            LogFile.Instance.TimeAction("ExcelExporter.ExportComponents", null);
            int     rowIndex;
            Workbook            excelWorkbook = InitialiseWorkbook(out rowIndex);
            Worksheet           workSheet     = excelWorkbook.Worksheets[0];

            if (progressBar != null )
            {
                // Maximum equals the component count, so the bar is full after the last
                // IncrementValue below; with an empty list Maximum and Value are both 0.
                progressBar.Maximum = components.Count;
                progressBar.Minimum = 0;
                progressBar.Value = 0;
                progressBar.PercentFormat = "P0";
        
                // [Completed] and [Remaining] are placeholders the progress bar replaces with its
                // current counts.
                StringBuilder progressTextSb = new StringBuilder();
                progressTextSb.Append("Components processed: ");
                progressTextSb.Append("[Completed]");
                progressTextSb.Append(", remaining: ");
                progressTextSb.Append("[Remaining]");
                progressBar.Text = progressTextSb.ToString();
            
                progressBar.Style = ProgressBarStyle.Continuous;
                progressBar.TextVisible = true;
            }

            // Writes the headers from the same column set the map below is built from, packing
            // visible columns to the left so that header positions match the map values.
            AddColumnHeaders(workSheet, tvResults, ref rowIndex);

            // create dictionary of column names and indexes
            Dictionary<string,int>	columns = new Dictionary<string,int>();
            // Uses the same column set as the header row: the root set, or the first set when the
            // root has no columns. Keys are captions of visible columns and values are their
            // header positions. Two visible columns with the same caption make Add throw.
            int visibleIndex = 0;
            foreach(UltraTreeNodeColumn column in (tvResults.ColumnSettings.RootColumnSet.Columns.Count == 0) ? tvResults.ColumnSettings.ColumnSets[0].Columns : tvResults.ColumnSettings.RootColumnSet.Columns)
            {
                if (column.Visible)
                    columns.Add(column.Text, visibleIndex++);
            }

            LogFile.Instance.TimeAction("ExcelExporter.ExportComponents ADD DATA", null);
            foreach(Component component in components)
            {
                AddComponent(workSheet, columns, component, rowIndex++, progressBar);

                // Stepped after each row is written, so the bar counts rows already done.
                if (progressBar != null)
                    progressBar.IncrementValue(1);
            }
            LogFile.Instance.TimeAction("ExcelExporter.ExportComponents ADD DATA", null);

            excelWorkbook.Save(filename);
            LogFile.Instance.TimeAction("ExcelExporter.ExportComponents", null);
        }

        /// <summary>
        /// Creates the workbook, writes the title in row 0 and returns rowIndex 1, the next free
        /// row. It also sets the per-export fields used while writing rows, the six time captions
        /// and the check list, so it must run before any AddComponent call.
        /// </summary>
        private Workbook InitialiseWorkbook(out int rowIndex)
        {
            rowIndex = 0;
            Workbook excelWorkbook = new Workbook(WorkbookFormat.Excel2007);
            excelWorkbook.Worksheets.Add("LifeCheck");
            Worksheet workSheet = excelWorkbook.Worksheets[0];

            WorksheetCell titleCell = workSheet.Rows[rowIndex].Cells[0];
            titleCell.Value = "LifeCheck Report";
            titleCell.CellFormat.Font.Bold = ExcelDefaultableBoolean.True;
            titleCell.CellFormat.Font.Name = "Microsoft Sans Serif";
            // Font height is in twentieths of a point, so 240 gives a 12 pt title; header cells
            // use 160, which is 8 pt.
            titleCell.CellFormat.Font.Height = 240;

            rowIndex++;

            // With no labels configured, the defaults give captions such as "Time 1 Left", "Time 1
            // Run" and "Time 1 Limit". A header column receives time data only if its caption is
            // exactly one of these strings.
            String time1Label = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.DurationLabel1, "Time 1");
            String time2Label = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.DurationLabel2, "Time 2");

            _time1LeftColumn = time1Label + " Left";
            _time1RunColumn = time1Label + " Run";
            _time1LimitColumn = time1Label + " Limit";

            _time2LeftColumn = time2Label + " Left";
            _time2RunColumn = time2Label + " Run";
            _time2LimitColumn = time2Label + " Limit";

            _checkNames = CheckNameList.GetAll();

            return excelWorkbook;
        }

        /// <summary>
        /// Writes the header row from the tree's root column set, or from the first column set when
        /// the root set is empty. The cell is taken at the current columnIndex before the
        /// visibility test, but columnIndex only advances for visible columns, so hidden columns
        /// leave no gap. For example, visible A, hidden B and visible C land in cells 0 and 1.
        /// </summary>
        protected void AddColumnHeaders(Worksheet worksheet, UltraTree tvResults, ref int rowIndex)
        {
            // With rowIndex 1 from InitialiseWorkbook, this leaves row 1 blank, writes the headers
            // in row 2 and returns rowIndex 3.
            rowIndex++;    // leave a row above

            WorksheetRow columnRow = worksheet.Rows[rowIndex++];
            int columnIndex = 0;
            foreach(UltraTreeNodeColumn column in (tvResults.ColumnSettings.RootColumnSet.Columns.Count == 0) ? tvResults.ColumnSettings.ColumnSets[0].Columns : tvResults.ColumnSettings.RootColumnSet.Columns)
            {
                WorksheetCell cell = columnRow.Cells[columnIndex];

                if (column.Visible)
                {
                    // A non-empty tree column format becomes the number format for the whole
                    // worksheet column, so the data cells below inherit it.
                    if (column.Format != "")
                        columnRow.Worksheet.Columns[cell.ColumnIndex].CellFormat.FormatString = column.Format;
                    cell.Value = column.Text;
                    // Every header column gets the same fixed width, applied to the whole
                    // worksheet column.
                    columnRow.Worksheet.Columns[cell.ColumnIndex].Width = 6000;

                    cell.CellFormat.LeftBorderStyle = cell.CellFormat.RightBorderStyle = cell.CellFormat.TopBorderStyle = cell.CellFormat.BottomBorderStyle = CellBorderLineStyle.Thin;
                    cell.CellFormat.Fill = CellFill.CreateSolidFill(Color.LightGray);

                    cell.CellFormat.Font.Bold = ExcelDefaultableBoolean.True;
                    cell.CellFormat.Font.Name = "Microsoft Sans Serif";
                    cell.CellFormat.Font.Height = 160;

                    columnIndex++;
                }
            }
        }

        /// <summary>
        /// Uses the same header styling as the tree overload, but writes every name in list order
        /// with no visibility test and no column format.
        /// </summary>
        protected void AddColumnHeaders(Worksheet worksheet, List<String> columnNames, ref int rowIndex)
        {
            rowIndex++;    // leave a row above

            WorksheetRow columnRow = worksheet.Rows[rowIndex++];
            int columnIndex = 0;
            foreach(String columnName in columnNames)
            {
                WorksheetCell cell = columnRow.Cells[columnIndex];

                cell.Value = columnName;
                columnRow.Worksheet.Columns[cell.ColumnIndex].Width = 6000;

                cell.CellFormat.LeftBorderStyle = cell.CellFormat.RightBorderStyle = cell.CellFormat.TopBorderStyle = cell.CellFormat.BottomBorderStyle = CellBorderLineStyle.Thin;
                cell.CellFormat.Fill = CellFill.CreateSolidFill(Color.LightGray);

                cell.CellFormat.Font.Bold = ExcelDefaultableBoolean.True;
                cell.CellFormat.Font.Name = "Microsoft Sans Serif";
                cell.CellFormat.Font.Height = 160;

                columnIndex++;
            }
        }

        /// <summary>
        /// Fills one worksheet row for a component. Each value is written by caption through
        /// SetCellValue, which skips captions that are not in the map. Where building a value needs
        /// a lookup or a related object, a ContainsKey test guards it first. A later write to the
        /// same caption overwrites an earlier one. Checks and extension values are written last,
        /// through their own helpers.
        /// </summary>
        protected void AddComponent(Worksheet worksheet, Dictionary<string, int> columns, Component component, int rowIndex, UltraProgressBar progressBar)
        {        
            bool isLifed = component.Part.Lifed;

            // For parts that are not lifed, the limit columns stay empty. The Starts cell cleared
            // here is written again below with the start count.
            if (isLifed == false)
            {
                SetCellValue(worksheet, columns, rowIndex, GlobalSettings.Instance.Limit1NewString, null);
                SetCellValue(worksheet, columns, rowIndex, GlobalSettings.Instance.Limit2NewString, null);
                SetCellValue(worksheet, columns, rowIndex, Constants.StartsColumn, null);
                SetCellValue(worksheet, columns, rowIndex, _time1LimitColumn, null);
                SetCellValue(worksheet, columns, rowIndex, _time2LimitColumn, null);
            }
            else
            {
                // A zero limit counts as "no limit" and leaves the cell empty instead of showing
                // 0.
                SetCellValue(worksheet, columns, rowIndex, GlobalSettings.Instance.Limit1NewString, (component.LifeLimit1New == 0) ? (object)null : (object)component.LifeLimit1New);
                SetCellValue(worksheet, columns, rowIndex, GlobalSettings.Instance.Limit2NewString, (component.LifeLimit2New == 0) ? (object)null : (object)component.LifeLimit2New);
                SetCellValue(worksheet, columns, rowIndex, GlobalSettings.Instance.WeightedNewString, (component.LifeWeightedLimit == 0) ? (object)null : (object)component.LifeWeightedLimit);

                if (component.Duration1New == 0)
                {
                    SetCellValue(worksheet, columns, rowIndex, _time1LimitColumn, null);
                }
                else
                {
                    // Minutes are shown as hours:minutes, with hours allowed to pass 24: 1500
                    // minutes is 25 h 0 min, which gives "25:00".
                    TimeSpan t = TimeSpan.FromMinutes(component.Duration1New);
                    SetCellValue(worksheet, columns, rowIndex, _time1LimitColumn, String.Format("{0:00}:{1:00}", (int)t.TotalHours, t.Minutes));    
                }
    
                if (component.Duration2New == 0)
                {
                    SetCellValue(worksheet, columns, rowIndex, _time2LimitColumn, null);
                }
                else
                {
                    TimeSpan t = TimeSpan.FromMinutes(component.Duration2New);
                    SetCellValue(worksheet, columns, rowIndex, _time2LimitColumn, String.Format("{0:00}:{1:00}", (int)t.TotalHours, t.Minutes));
                }
            }

            // Run and durations aren't lifed really in an excel way.
            SetCellValue(worksheet, columns, rowIndex, Constants.DistancerunColumn, component.DistanceRun);
            SetCellValue(worksheet, columns, rowIndex, GlobalSettings.Instance.WeightedRunString, component.WeightedDistanceRun);
            SetCellValue(worksheet, columns, rowIndex, Constants.StartsColumn, component.StartCount);
            
            // Run durations are written for every component, lifed or not; zero minutes gives
            // "00:00".
            TimeSpan t1 = TimeSpan.FromMinutes(component.Duration1Run);
            SetCellValue(worksheet, columns, rowIndex, _time1RunColumn, String.Format("{0:00}:{1:00}", (int)t1.TotalHours, t1.Minutes));

            TimeSpan t2 = TimeSpan.FromMinutes(component.Duration2Run);
            SetCellValue(worksheet, columns, rowIndex, _time2RunColumn, String.Format("{0:00}:{1:00}", (int)t2.TotalHours, t2.Minutes));

            // A zero limit leaves the matching remaining-life cell empty, just as it leaves the
            // limit cell empty above.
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
                // Remaining time goes negative once the run exceeds the limit. The sign is written
                // once and both parts are made absolute. Example: limit 60 and run 150 give -90
                // minutes; TotalHours -1.5 truncates to -1 and Minutes is -30, so the cell reads
                // "-01:30".
                TimeSpan t = TimeSpan.FromMinutes(component.Duration1New - component.Duration1Run);
                SetCellValue(worksheet, columns, rowIndex, _time1LeftColumn, String.Format("{0}{1:00}:{2:00}", (t < TimeSpan.Zero) ? "-" : "", Math.Abs((int)t.TotalHours), Math.Abs(t.Minutes)));
            }

            if (component.Duration2New == 0)
            {
                SetCellValue(worksheet, columns, rowIndex, _time2LeftColumn, null);
            }
            else
            {
                TimeSpan t = TimeSpan.FromMinutes(component.Duration2New - component.Duration2Run);
                SetCellValue(worksheet, columns, rowIndex, _time2LeftColumn, String.Format("{0}{1:00}:{2:00}", (t < TimeSpan.Zero) ? "-" : "", Math.Abs((int)t.TotalHours), Math.Abs(t.Minutes)));
            }

            // Grouped entries show their count after the life code, so code "A1" with Count 3
            // gives "A1 (x3)". Single entries use DisplayLifeCode instead.
            if (component.Count > 1)
            {
                SetCellValue(worksheet, columns, rowIndex, Constants.LifecodeColumn, (component.LifeCode + " (x" + component.Count.ToString() + ")"));
            }
            else
            {
                SetCellValue(worksheet, columns, rowIndex, Constants.LifecodeColumn, component.DisplayLifeCode);
            }

            if (component.Part.IsRetired == true)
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
            // When the component has no status, the null-conditional passes null and the cell gets
            // no text.
            SetCellValue(worksheet, columns, rowIndex, Constants.StatusColumn, component.ComponentStatus?.Name);
            SetCellValue(worksheet, columns, rowIndex, Constants.AccidentColumn, component.Accident);
            SetCellValue(worksheet, columns, rowIndex, Constants.WeightColumn, component.Weight);
            SetCellValue(worksheet, columns, rowIndex, Constants.CostColumn, component.Cost);
            SetCellValue(worksheet, columns, rowIndex, Constants.DateaddedColumn, component.DateAdded);
            SetCellValue(worksheet, columns, rowIndex, Constants.AdditionalinformationColumn, component.FreeNotes);
            // From here on, each optional column is tested first, so its value, which may need a
            // lookup or a related object, is only built when the column is shown.
            if (columns.ContainsKey(Constants.LocationColumn))
            {
                string locationValue = component.Location.FullNameIncludingDepartment;
                SetCellValue(worksheet, columns, rowIndex, Constants.LocationColumn, locationValue);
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
                // Part class ID 0 is shown as "-"; any other ID is resolved through PartClass.Get.
                SetCellValue(worksheet, columns, rowIndex, Constants.PartclassColumn, component.Part.PartClassID == 0 ? "-" : PartClass.Get(component.Part.PartClassID).Name);
            }
            //When a component is created, default values are set in the component object which cause unwanted dates to appear in the excel output
            if (columns.ContainsKey(Constants.ExpirationdateColumn))
            {
                // A DateTime with zero ticks is the type's default value, so unset dates give
                // empty cells. Set dates are written without their time of day.
                if (component.ExpiryDate.Ticks != 0)
                    SetCellValue(worksheet, columns, rowIndex, Constants.ExpirationdateColumn, component.ExpiryDate.Date);
                else
                    SetCellValue(worksheet, columns, rowIndex, Constants.ExpirationdateColumn, null);
            }
            if (columns.ContainsKey(Constants.FirstUsedColumn))
            {
                if (component.LastUsed.Ticks != 0)
                    SetCellValue(worksheet, columns, rowIndex, Constants.FirstUsedColumn, component.FirstUsed);
                else
                    SetCellValue(worksheet, columns, rowIndex, Constants.FirstUsedColumn, null);
            }
            if (columns.ContainsKey(Constants.FirstUsedOnColumn))
            {
                SetCellValue(worksheet, columns, rowIndex, Constants.FirstUsedOnColumn, component.FirstUsedOn);
            }
            if (columns.ContainsKey(Constants.LastUsedColumn))
            {
                if (component.LastUsed.Ticks != 0)
                    SetCellValue(worksheet, columns, rowIndex, Constants.LastUsedColumn, component.LastUsed.Date);
                else
                    SetCellValue(worksheet, columns, rowIndex, Constants.LastUsedColumn, null);
            }
            if (columns.ContainsKey(Constants.ParentAssemblyColumn))
            {
                // Parent ID 0 means no parent and shows "-". Otherwise the parent is looked up and
                // shown as its part number followed by its life code in brackets.
                if (component.DisplayParentId == 0)
                {
                    SetCellValue(worksheet, columns, rowIndex, Constants.ParentAssemblyColumn, "-");
                }
                else
                {
                    Component c = (component.DisplayParentId == 0) ? null : Component.Find(component.DisplayParentId, false);
                    SetCellValue(worksheet, columns, rowIndex, Constants.ParentAssemblyColumn, c.PartNumber + " [" + c.LifeCode + "]");
                }
            }
            if (columns.ContainsKey(Constants.TeamColumn))
            {
                // Team ID 0 gives "-", while an ID that Team.GetDetails does not resolve gives an
                // empty string.
                SetCellValue(worksheet, columns, rowIndex, Constants.TeamColumn, component.TeamId != 0 ? Team.GetDetails(component.TeamId)?.Name ?? "" : "-");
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

            // Section and subsection share one lookup: the subsection comes from the part and the
            // section from the subsection. Neither cell is written when the subsection is not
            // found.
            bool wantSection = columns.ContainsKey(Constants.SectionColumn);
            bool wantSubsection = columns.ContainsKey(Constants.SubSectionColumn);
            if (wantSection || wantSubsection)
            {
                SubSection ss = SubSection.Get(component.Part.SubSectionID);
                if (ss != null)
                {
                    Section s = Section.Get(ss.SectionID);
                    if (wantSection)
                    {
                        SetCellValue(worksheet, columns, rowIndex, Constants.SectionColumn, s.Name);
                    }
                    if (wantSubsection)
                    {
                        SetCellValue(worksheet, columns, rowIndex, Constants.SubSectionColumn, ss.Name);
                    }
                }
            }

            DisplayComponentChecks(worksheet, columns, rowIndex, component);
            DisplayComponentExtensionValues(worksheet, columns, rowIndex, component);
        }

        /// <summary>
        /// Writes check columns, whose captions take the form "check name&gt;label". For each check
        /// name it finds the first map key with that prefix and, if there is one, writes every
        /// sub-column for that check in one go, leaving SetCellValue to skip sub-columns that are
        /// not shown. A check with no value on this component leaves its cells empty. Wheelset
        /// components are skipped entirely.
        /// </summary>
        private void DisplayComponentChecks(Worksheet worksheet, Dictionary<string, int> columns, int rowIndex, Component component)
        {
            // wheelsets have checks but we dont want to show them in this grid
            if (component.PartType == Part.PARTTYPE.wheelset) return;

            // The configured limit labels are part of the captions, so a caption such as "X>label
            // Interval" only matches while the label it was built with is still the configured
            // one.
            String isLimit1 = GlobalSettings.Instance.LifeCheckSettings.GetSetting(
                LifeCheckSettings.LifeCheckSetting.LimitLabel1, LifeCheckSettings.DefaultLimit1Name);
            String isLimit2 = GlobalSettings.Instance.LifeCheckSettings.GetSetting(
                LifeCheckSettings.LifeCheckSetting.LimitLabel2, LifeCheckSettings.DefaultLimit2Name);

            foreach (CheckName checkName in this._checkNames)
            {
                foreach (KeyValuePair<string, int> column in columns)
                {

                    {
                        if (column.Key.StartsWith(checkName.Name + ">"))
                        {
                            CheckValue checkValue = component.CheckValues.FindForCheck(checkName.Id);
                            if (checkValue == null)
                            {
                                // no checkvalue for this component so dont bother putting everything not known
                                break;
                            }

                            if (checkValue.LifeNew != 0)
                            {
                                SetCellValue(worksheet, columns, rowIndex, checkName.Name + ">" + isLimit1 + " Interval", checkValue.LifeNew);
                                SetCellValue(worksheet, columns, rowIndex, checkName.Name + ">" + isLimit1 + " To Next", checkValue.LifeLeft);
                                // Since Last is the interval minus what remains: an interval of
                                // 1000 with 300 left writes 700.
                                SetCellValue(worksheet, columns, rowIndex, checkName.Name + ">" + isLimit1 + " Since Last", (checkValue.LifeNew - checkValue.LifeLeft));
                            }
                            if (checkValue.TestNew != 0)
                            {
                                SetCellValue(worksheet, columns, rowIndex, checkName.Name + ">" + isLimit2 + " Interval", checkValue.TestNew);
                                SetCellValue(worksheet, columns, rowIndex, checkName.Name + ">" + isLimit2 + " To Next", checkValue.TestLeft);
                                SetCellValue(worksheet, columns, rowIndex, checkName.Name + ">" + isLimit2 + " Since Last", (checkValue.TestNew - checkValue.TestLeft));
                            }
                            if (checkValue.DurationRaceNew != 0)
                            {
                                TimeSpan t = TimeSpan.FromMinutes(checkValue.DurationRaceNew);
                                SetCellValue(worksheet, columns, rowIndex, checkName.Name + ">Time Interval", String.Format("{0:00}:{1:00}", (int)t.TotalHours, t.Minutes));
                                t = TimeSpan.FromMinutes(checkValue.DurationRaceLeft);
                                SetCellValue(worksheet, columns, rowIndex, checkName.Name + ">Time To Next", String.Format("{0:00}:{1:00}", (int)t.TotalHours, Math.Abs(t.Minutes)));
                                t = TimeSpan.FromMinutes(checkValue.DurationRun);
                                SetCellValue(worksheet, columns, rowIndex, checkName.Name + ">Time Since Last", String.Format("{0:00}:{1:00}", (int)t.TotalHours, t.Minutes));
                            }
                            if (checkValue.CalendarInterval != 0)
                            {
                                SetCellValue(worksheet, columns, rowIndex, checkName.Name + ">Interval", String.Format("{0} {1}(s)", checkValue.CalendarInterval, checkValue.CalendarUnitsString));
                                // Next Due counts CalendarDaysToNext days from today, so the date
                                // in the file depends on the day of export. Last Done shows "-"
                                // for a default, zero-tick date.
                                SetCellValue(worksheet, columns, rowIndex, checkName.Name + ">Next Due", DateTime.Today.AddDays(checkValue.CalendarDaysToNext).ToShortDateString());
                                SetCellValue(worksheet, columns, rowIndex, checkName.Name + ">Last Done", ((checkValue.CalendarLastDate.Ticks != 0) ? checkValue.CalendarLastDate.ToShortDateString() : "-"));
                            }

                            // Ends the column scan for this check name once it has been written.
                            // Together with the break for a missing value, this means each check
                            // is handled at most once per row.
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes component extension columns, whose captions are "CE&gt;" followed by the
        /// extension name, so "CE&gt;Colour" looks up extension "Colour". A first pass returns
        /// early when no such column is shown, so extension values are not loaded. Values are
        /// loaded only when the component has none yet, and are stored back on the component for
        /// later use. String and integer extensions write their value and other types write an
        /// empty string. Unknown extensions or missing values leave the cell untouched.
        /// </summary>
        private void DisplayComponentExtensionValues(Worksheet worksheet, Dictionary<string, int> columns, int rowIndex, Component component)
        {

            bool found = false;
            foreach (KeyValuePair<string, int> column in columns)
            {
                if (column.Key.StartsWith("CE>"))
                {
                    found = true;
                    break;
                }
            }
            if (!found) return;

            if (component.ExtensionValues == null)
            {
                component.ExtensionValues = ComponentExtensionValues.GetComponentExtensionValues(component);
            }

            ComponentExtensionList extensions = ComponentExtensionList.GetAll();

            foreach (KeyValuePair<string, int> column in columns)
            {
                if (column.Key.StartsWith("CE>"))
                {
                    ComponentExtensionValue v = null;

                    ComponentExtension extension = extensions.Find(column.Key.Substring(3));
                    if (extension != null)
                    {
                        v = component.ExtensionValues.Find(extension);
                    }

                    if (v != null)
                    {
                        switch (extension.DataType)
                        {
                            case ComponentExtension.DATATYPE.STRING:
                                SetCellValue(worksheet, columns, rowIndex, column.Key, v.Value);
                                break;
                            case ComponentExtension.DATATYPE.INTEGER:
                                SetCellValue(worksheet, columns, rowIndex, column.Key, v.Value);
                                break;
                            default:
                                SetCellValue(worksheet, columns, rowIndex, column.Key, "");
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes a value into this row at the column mapped to the caption, and does nothing when
        /// the caption is not in the map.
        /// </summary>
        protected void SetCellValue(Worksheet worksheet, Dictionary<string, int> columns, int rowIndex, String column, object value)
        {
            if (columns.ContainsKey(column))
            {
                int columnIndex = (int)columns[column];
                worksheet.Rows[rowIndex].Cells[columnIndex].Value = value;
            }
        }
    }
}
