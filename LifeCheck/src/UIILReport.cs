#region Using
using System;
using System.Drawing ;
using System.Linq;
using System.Text;
using System.Windows.Forms ;
using System.ComponentModel;
using Infragistics.Win.UltraWinProgressBar;
using Infragistics.Documents.Excel;
using CALDARIO.Common;
#endregion

namespace CALDARIO.LifeCheck
   {
   /// <summary>
   /// Builds the report sheet on a BackgroundWorker. The workbook is modified off the UI thread, so
   /// callers should leave it alone until OnCompleted is raised.
   /// </summary>
   public class UIILReport : IniFile
      {
      #region Delegates
      public delegate void Completed(bool status);
      #endregion

      #region Events
      public event Completed OnCompleted;
      #endregion

      #region Properties
      public int UIILLineCount { get; private set; }
      public int UIILLinesAdded { get; private set; }
      #endregion

      #region Private Member Data
      private BackgroundWorker  _worker             = null;
      private UltraProgressBar  _progressBar        = null;
      private ComponentList     _components         = null;
      private Workbook          _workbook           = null;
      private Worksheet         _newWorksheet       = null;
      private String            _sheetName          = null;
      private string            _submittedBy        = null;
      private string            _revision           = null;
      private int               _uiilNextId         = 1;
      private int               _columnCount        = -1;
      private int               _idColumn           = -1;                                 // id
      private int               _lcidColumn         = -1;                                 // column to put 'PartNumber / LifeCode'
      private int               _partnumberColumn   = -1;                                 // partNumber
      private int               _revisionColumn     = -1;                                 // partVisionLevel
      private int               _descriptionColumn  = -1;                                 // description
      private int               _vehicleareaColumn  = -1;
      private int               _lifecodeColumn     = -1;                                 // lifeCode
      private int               _datefirstusedColumn = -1;                                // dateFirstUse
      private int               _firstusedonColumn  = -1;                                 // timeFirstUseSeconds
      private int               _statusColumn       = -1;                                 // status
      private int               _commentColumn      = -1;                                 // note1
      /// <summary>
      /// Static, so every instance shares it, and the most recently constructed report sets the
      /// first item row for all of them.
      /// </summary>
      private static int        _uiilFirstRowIndex;
      private int               _uiilAppendRowIndex;
      #endregion

      #region UIIL Sections
      public const string SECTION_GENERAL          = "General";

      public const string KEY_TEAMNAME             = "TeamName";
      public const string KEY_DATE                 = "Date";
      public const string KEY_UIIL_REVISION        = "UIIL_Revision";
      public const string KEY_SUBMITTEDBY          = "SubmittedBy";

      public const string SECTION_ITEMS            = "Items";

      public const string KEY_LASTCOLUMN           = "LastColumn";
      public const string KEY_FIRSTROW             = "FirstRow";
      public const string KEY_ID                   = "Id";
      public const string KEY_LCID                 = "LCID";
      public const string KEY_PARTNUMBER           = "PartNumber";
      public const string KEY_REVISION             = "Revision";
      public const string KEY_DESCRIPTION          = "Description";
      public const string KEY_VEHICLEAREA          = "VehicleArea";
      public const string KEY_LIFECODE             = "Lifecode";
      public const string KEY_DATEFIRSTUSE         = "DateFirstUse";
      public const string KEY_FIRSTUSEON           = "FirstUseOn";
      public const string KEY_STATUS               = "Status";
      public const string KEY_COMMENTS             = "Comments";
      #endregion

      /// <summary>
      /// Constructor for the UIIL report
      /// </summary>
      /// <param name="layoutFile"></param>
      public UIILReport(string layoutFile) : base(layoutFile, 0)
         {
         int lastColumn = 0;                                              // Last column is found, and what we grow the UIIL history by
         int firstRow = 0;                                                // Used a placeholder, as firstRow is a fixed value
         int row      = 0;

         // We keep this value as it tells us how many columns we have in the report, which can change
         GetLayoutPosition(SECTION_ITEMS, KEY_LASTCOLUMN,  ref row, ref lastColumn);
         // The LastColumn entry gives only a column, for example "K", so its row comes back as -1
         // and is ignored.
         _columnCount = lastColumn;

         // Obtain the rows for each column we may write
         GetLayoutPosition(SECTION_ITEMS, KEY_FIRSTROW   , ref _uiilFirstRowIndex , ref firstRow);

         GetLayoutPosition(SECTION_ITEMS, KEY_ID         , ref row, ref _idColumn);
         GetLayoutPosition(SECTION_ITEMS, KEY_PARTNUMBER , ref row, ref _partnumberColumn);
         GetLayoutPosition(SECTION_ITEMS, KEY_REVISION   , ref row, ref _revisionColumn);
         GetLayoutPosition(SECTION_ITEMS, KEY_DESCRIPTION, ref row, ref _descriptionColumn);
         GetLayoutPosition(SECTION_ITEMS, KEY_VEHICLEAREA, ref row, ref _vehicleareaColumn);
         GetLayoutPosition(SECTION_ITEMS, KEY_LIFECODE   , ref row, ref _lifecodeColumn);
         GetLayoutPosition(SECTION_ITEMS, KEY_DATEFIRSTUSE,ref row, ref _datefirstusedColumn);
         GetLayoutPosition(SECTION_ITEMS, KEY_FIRSTUSEON , ref row, ref _firstusedonColumn);
         GetLayoutPosition(SECTION_ITEMS, KEY_STATUS     , ref row, ref _statusColumn);
         GetLayoutPosition(SECTION_ITEMS, KEY_COMMENTS   , ref row, ref _commentColumn);
         GetLayoutPosition(SECTION_ITEMS, KEY_LCID       , ref row, ref _lcidColumn);
         }

      /// <summary>
      /// Returns true as soon as the worker starts. The actual result arrives later through
      /// OnCompleted.
      /// </summary>
      public bool GenerateReport(Workbook workbook, string sheetName, UltraProgressBar progressBar, ComponentList components, string submittedBy, string revision)
         {
         _workbook    = workbook;
         _sheetName   = sheetName;
         _progressBar = progressBar;
         _components  = components;
         _submittedBy = submittedBy;
         _revision    = revision;

         _worker                                  = new BackgroundWorker();
         _worker.WorkerReportsProgress            = true;
         _worker.RunWorkerCompleted              += new RunWorkerCompletedEventHandler         (Worker_RunWorkerCompleted);
         _worker.DoWork                          += new DoWorkEventHandler                     (Worker_DoWork);
         _worker.ProgressChanged                 += new ProgressChangedEventHandler            (Worker_ProgressChanged);
         _worker.RunWorkerAsync();

         return true;
         }

      private void Worker_DoWork(object sender, DoWorkEventArgs e)
         {
         _newWorksheet = _workbook.Worksheets.Add(_sheetName);
         _newWorksheet.MoveToIndex(0);
         // Moving the new sheet to index 0 shifts every other sheet up by one, so index 1 is the
         // sheet that was first before this run. That sheet is used as the template.
         Worksheet template = _workbook.Worksheets[1];
         _workbook.WindowOptions.SelectedWorksheet = _newWorksheet;
         CopyWorksheet(template, _newWorksheet);

         // Update the single place values
         AddItem(SECTION_GENERAL, KEY_TEAMNAME   , _newWorksheet, GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.LifeCheckOfflineTeamname, "-"));
         AddItem(SECTION_GENERAL, KEY_DATE       , _newWorksheet, "Date: "          + DateTime.Today.ToShortDateString());
         AddItem(SECTION_GENERAL, KEY_UIIL_REVISION , _newWorksheet, "Revision: "      + this._revision);
         AddItem(SECTION_GENERAL, KEY_SUBMITTEDBY, _newWorksheet, "Submitted By: " + this._submittedBy);

         // Loop the components and either populate the row or add to the end.
         // Find the row where we will be starting adding extra rows, in case no row is blank, which can happen as both first use and first use on are formulas.
         (WorksheetRow lastUiilRow, int nextId) = FindLastUiilRow(_newWorksheet);

         // Add to the end if we didn't find something other than the end
         _uiilAppendRowIndex = lastUiilRow.Index + 1;                    
         // Ids start one above the last id found, so an empty history (0) starts numbering at 1.
         _uiilNextId         = nextId + 1;                                       // If this came back as 0, we still want to start at 1

         // Local copies for use in lambda, as it can't use class properties
         int appendRowIndex = _uiilAppendRowIndex;
         int rowId          = _uiilNextId;
         // The lines already in the history are counted as the distance from the first item row to
         // the append row. For example, first row index 4 and append row 10 gives 6 lines.
         UIILLineCount      = _uiilAppendRowIndex - _uiilFirstRowIndex;

         // Loop all the parts to UIIL, and add / or update
         foreach (Component component in _components)
            {
            // Existing rows are matched on part number and life code together. A miss appends a
            // new row, and a hit updates only the fields that can change over a part's life.
            var foundRowInWorksheet = FindComponentInUiil(component);
            if (foundRowInWorksheet == -1)                                   // -1 means we didn't find the record in the UIIL
               {
               UIILLinesAdded++;
               UIILLineCount++;
               // New rows take consecutive ids from rowId, so ids keep rising after the last one
               // in the history.
               AddItem(_newWorksheet, appendRowIndex, _idColumn           , rowId++);
               if (_partnumberColumn != -1)
                  {
                  AddItem(_newWorksheet, appendRowIndex, _partnumberColumn, component.PartNumber);
                  }

               if(_revisionColumn != -1)
                  {
                  AddItem(_newWorksheet, appendRowIndex, _revisionColumn  , component.IssueNumber);
                  }

               if (_descriptionColumn != -1)
                  {
                  AddItem(_newWorksheet, appendRowIndex, _descriptionColumn, component.Description);
                  }

               if(_lifecodeColumn != -1)
                  {
                  AddItem(_newWorksheet, appendRowIndex, _lifecodeColumn  , component.LifeCode);
                  }

               if(_vehicleareaColumn != -1)
                  {
                  AddItem(_newWorksheet, appendRowIndex, _vehicleareaColumn, component.Part.FullSectionName);
                  }

               if(_datefirstusedColumn != -1)
                  {
                  AddItem(_newWorksheet, appendRowIndex, _datefirstusedColumn, component.FirstUsed        ?.ToShortDateString());
                  }

               if(_firstusedonColumn != -1)
                  {
                  AddItem(_newWorksheet, appendRowIndex, _firstusedonColumn  , component.FirstUsedOn);
                  }

               if(_statusColumn != -1)
                  {
                  AddItem(_newWorksheet, appendRowIndex, _statusColumn       , component.StatusText);
                  }

               if(_commentColumn != -1)
                  {
                  AddItem(_newWorksheet, appendRowIndex, _commentColumn      , component.UiilNotes);
                  }

               // Up to the initalising Application to decide what the contents are i.e. Token, or Part Number
               if(_lcidColumn != -1)
                  {
                  // The combined value is the part number and life code joined by a slash, for
                  // example "ABC123/7".
                  AddItem(_newWorksheet, appendRowIndex, _lcidColumn         , component.PartNumber + "/" + component.LifeCode);
                  }

               appendRowIndex++;    // Set up the next row for added items
               }
            else                    // Update the row
               {
               // On update the id, part number, description and life code cells are left alone,
               // because part number and life code are what identify the row.
               if (_datefirstusedColumn != -1)
                  {
                  AddItem(_newWorksheet, foundRowInWorksheet, _datefirstusedColumn, component.FirstUsed        ?.ToShortDateString());
                  }

               if (_firstusedonColumn != -1)
                  {
                  AddItem(_newWorksheet, foundRowInWorksheet, _firstusedonColumn  , component.FirstUsedOn);
                  }

               if (_statusColumn != -1)
                  {
                  AddItem(_newWorksheet, foundRowInWorksheet, _statusColumn  , component.StatusText);
                  }

               if (_vehicleareaColumn != -1)
                  {
                  AddItem(_newWorksheet, foundRowInWorksheet, _vehicleareaColumn, component.Part.FullSectionName);
                  }

               if (_revisionColumn != -1)
                  {
                  AddItem(_newWorksheet, foundRowInWorksheet, _revisionColumn, component.IssueNumber);
                  }

               if (_commentColumn != -1)
                  {
                  AddItem(_newWorksheet, foundRowInWorksheet, _commentColumn, component.UiilNotes);
                  }

               }

            // One step for each component, after the component's row has been written.
            _worker.ReportProgress(1);                                     // Allow the UI to change
            }

         }

      private void Worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
         {
         if (e.ProgressPercentage < 0)
            {
            // A negative progress value starts a new phase. Its absolute value becomes the bar
            // maximum and UserState the caption. For example, -12 gives a bar of 12 steps starting
            // at 0.
            _progressBar.Maximum = Math.Abs(e.ProgressPercentage);
            _progressBar.Text    = (string) e.UserState;
            _progressBar.Value   = 0;
            }
         else
            {
            // Any non-negative value advances the bar by exactly one step, whatever number was
            // reported.
            _progressBar.IncrementValue(1);
            }
         }

      private void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
         {
         _progressBar.Value = _progressBar.Maximum;
         if(OnCompleted != null)
            {
            // Reports false when DoWork threw; the exception is carried in e.Error.
            OnCompleted(e.Error == null);
            }
         }
      #region Excel Manipulation

      /// <summary>
      /// Copies one worksheet into another.
      /// All: Data, formatting, merged regions and images.
      /// </summary>
      /// <param name="sourceWorksheet">Worksheet you want duplicated</param>
      /// <param name="targetWorksheet">Where you want the worksheet to be copied</param>
      private void CopyWorksheet(Worksheet sourceWorksheet, Worksheet targetWorksheet)
         {
         StringBuilder message = new StringBuilder();

         int rows                    = 0;
         foreach (WorksheetRow sRow in sourceWorksheet.Rows)
            {
            rows++;
            }

         int mergedRegions           = 0;
         foreach (WorksheetMergedCellsRegion mergedRegion in sourceWorksheet.MergedCellsRegions)
            {
            mergedRegions++;
            }

         int shapeCount              = 0;
         foreach (WorksheetShape shape in sourceWorksheet.Shapes)
            {
            shapeCount++;
            }

         message.Append("Copying existing UIIL Columns : ");
         message.Append("[Completed]");
         message.Append(", remaining: ");
         message.Append("[Remaining]");
         // The bar maximum is the configured column count, and the loop below reports one step for
         // each column it copies.
         _worker.ReportProgress(-_columnCount, message.ToString());          // Allow the UI to change, set the bar maximum to this value

         int column = 0;
         foreach (WorksheetColumn sColumn in sourceWorksheet.Columns)
            {
            WorksheetColumn tColumn  = targetWorksheet.Columns[sColumn.Index];
            tColumn.CellFormat.SetFormatting(sColumn.CellFormat);
            tColumn.Width   = sColumn.Width;
            tColumn.Hidden  = sColumn.Hidden;
            _worker.ReportProgress(1);                                       // Allow the UI to change
            // The check runs after the column is copied and before the counter rises. With
            // _columnCount 3, five columns (indexes 0 to 4) are copied before the break.
            if (column++ > _columnCount)
               break;
            }

         message.Clear();
         message.Append("Copying existing Worksheet UIIL Rows : ");
         message.Append("[Completed]");
         message.Append(", remaining: ");
         message.Append("[Remaining]");
         _worker.ReportProgress(-rows, message.ToString());                  // Allow the UI to change, set the bar maximum to this value
         foreach (WorksheetRow sRow in sourceWorksheet.Rows)
            {
            WorksheetRow tRow  = targetWorksheet.Rows[sRow.Index];
            tRow.Height        = sRow.Height;
            tRow.Hidden        = sRow.Hidden;

            int cell            = 0;
            foreach (WorksheetCell sCell in sRow.Cells)
               {
               WorksheetCell tCell = tRow.Cells[sCell.ColumnIndex];
               tCell.CellFormat.SetFormatting(sCell.CellFormat);
               // Only the value is copied, so formula cells arrive in the new sheet as whatever
               // value the source cell holds.
               tCell.Value     = sCell.Value;
               cell++;
               }
            _worker.ReportProgress(1);                                      // Allow the UI to change
            }

         message.Clear();
         message.Append("Copying existing Worksheet Merged regions: ");
         message.Append("[Completed]");
         message.Append(", remaining: ");
         message.Append("[Remaining]");
         _worker.ReportProgress(-mergedRegions, message.ToString());            // Allow the UI to change, set the bar maximum to this value
         foreach (WorksheetMergedCellsRegion mergedRegion in sourceWorksheet.MergedCellsRegions)
            {
            // Regions are recreated by their coordinates only. The value shown in a region comes
            // from the cell copy above.
            targetWorksheet.MergedCellsRegions.Add(mergedRegion.FirstRow, mergedRegion.FirstColumn, mergedRegion.LastRow, mergedRegion.LastColumn);
            _worker.ReportProgress(1);                                          // Allow the UI to change
            }

         message.Clear();
         message.Append("Copying existing Worksheet Shapes / Images: ");
         message.Append("[Completed]");
         message.Append(", remaining: ");
         message.Append("[Remaining]");
         _worker.ReportProgress(-shapeCount, message.ToString());               // Allow the UI to change, set the bar maximum to this value ( in case the UI is polling ).
         // Only image shapes are copied. Any other kind of shape in the template is skipped.
         foreach (WorksheetImage image in sourceWorksheet.Shapes.OfType<WorksheetImage>())
            {
            WorksheetImage img = new WorksheetImage(image.Image);
            img.Outline        = image.Outline;

            // Anchors are remapped to the same row and column in the target sheet, so the copied
            // image sits where the original did.
            img.TopLeftCornerCell           = GetSameCellInOtherWorksheet(image.TopLeftCornerCell, targetWorksheet);
            img.TopLeftCornerPosition       = image.TopLeftCornerPosition;

            img.BottomRightCornerCell       = GetSameCellInOtherWorksheet(image.BottomRightCornerCell, targetWorksheet);
            img.BottomRightCornerPosition   = image.BottomRightCornerPosition;

            img.PositioningMode             = image.PositioningMode;
            targetWorksheet.Shapes.Add(img);
            _worker.ReportProgress(1);                                              // Allow the UI to change
            }
         }

      /// <summary>
      /// Helper function, for 'image shapes'. Takes a cell, finds the relative position in another worksheet, but returns the cell
      /// </summary>
      /// <param name="sourceCell"></param>
      /// <param name="destinationWorksheet"></param>
      /// <returns></returns>
      private static WorksheetCell GetSameCellInOtherWorksheet(WorksheetCell sourceCell, Worksheet destinationWorksheet)
         {
         // The destination row and cell are reached through the indexers by the source's row and
         // column indexes.
         return destinationWorksheet.Rows[sourceCell.RowIndex].Cells[sourceCell.ColumnIndex];
         }

      /// <summary>
      /// Finds the last UIIL row in the existing template, to add UIIL Rows after, rather than before, the 'template' area
      /// </summary>
      /// <param name="worksheet"></param>
      /// <returns></returns>
      private (WorksheetRow,int) FindLastUiilRow(Worksheet worksheet)                 // Returning 0 as the 'last id' means the worksheet is empty, with no UIIL history
         {
         int lastUiilId                      = 0;
         WorksheetRow lastRow                = null;
         foreach (WorksheetRow row in worksheet.Rows)
            {
            lastRow                          = row;                         // Update the 'last row' each loop, so we return the final
            // Rows above the first item row are header area and are not read.
            if (row.Index >= _uiilFirstRowIndex)
               {
               var id = row.Cells[_idColumn].Value;
               // The first row at or below the first item row with a blank or non-numeric id ends
               // the history, and the last good id is returned. A blank id row is filled first.
               if (row.Cells[_idColumn].Value == null)
                  {
                  return (worksheet.Rows[row.Index - 1], lastUiilId);
                  }
               if (!int.TryParse(row.Cells[_idColumn].Value.ToString(), out int parsedId))
                  {
                  return (row, lastUiilId);    // This is the last row to add history from, this will be 1 after the 'last UIIL row'
                  }
               lastUiilId = parsedId;
               }
            }

         // Still here, can't return the last row in the loop, we either need a 'blank trailing row', or the final row that has UIIL identifiers in 
         // it, so we can add from the next empty row
         if (lastUiilId == 0)
            {
            // The rows ran out with no numeric id found, so the row just before the first item row
            // is returned and appending starts at the first item row. For example, FirstRow 5
            // gives index 4, row 3 is returned, and appending starts at 4.
            return (worksheet.Rows[_uiilFirstRowIndex-1], 0);                 // There are no more UIILs to add
            }
         // Every row at or below the first item row held a numeric id, so appending starts after
         // the final row.
         return (lastRow, lastUiilId);                                        // Send back the last row, which has identifying data
         }

      /// <summary>
      /// Returns the row in the UIIL spreadsheet for a part number / life code match, or -1
      /// </summary>
      /// <param name="component"> Component to look for</param>
      /// <returns> Row in spreadsheet </returns>
      private int FindComponentInUiil(Component component)
         {
         // We are as efficient (at finding the component) if we Index the rows from the database, so keep it (O)n, as N is very small.
         foreach (WorksheetRow row in _newWorksheet.Rows)
            {
            if(row.Index >= _uiilFirstRowIndex)
               {
               // A blank or non-numeric id marks the end of the history, the same rule
               // FindLastUiilRow uses.
               if (row.Cells[_idColumn].Value == null)
                  {
                  break;
                  }

               if (!int.TryParse(row.Cells[_idColumn].Value.ToString(), out _))
                  {
                  break;
                  }

               // Both cells must hold a value on any row with a numeric id, or ToString throws
               // here.
               string partNumber = row.Cells[_partnumberColumn].Value.ToString();
               string lifecode   = row.Cells[_lifecodeColumn  ].Value.ToString();          // Always exists if the 'id' exists
               // The comparison is exact and case-sensitive, so "abc" and "ABC" count as different
               // parts.
               if (partNumber == component.PartNumber && lifecode == component.LifeCode)
                  {
                  return row.Index;
                  }
               }
            }
         // Here if we could not find the component
         return -1;
         }

      /// <summary>
      /// Obtains the row and column position for a particular column.
      /// Indexed from zero (0)
      /// </summary>
      /// <param name="section"> Section for the INI file </param>
      /// <param name="item"> Item for the INI file</param>
      /// <param name="row"> Specifies the row position of the item </param>
      /// <param name="column"> Specifies the column position of the item</param>
      /// <returns> true if successful </returns>
      public bool GetLayoutPosition(string section, string item, ref int row, ref int column)
         {
         // Both outputs start at -1, so a missing key, or a part of the reference that is absent,
         // shows as -1. Callers test the columns for -1 before writing.
         row     = -1;
         column  = -1;

         string strCell = GetString(section, item, "");

         // We could not find the string at all
         if (strCell == "")
            {
            return false;
            }

         // Only upper-case letters are read as a column, and at most two of them. For example,
         // "AB12" gives the column for "AB" and row 11.
         if (strCell[0] >= 'A' && strCell[0] <= 'Z')
            {
            // Convert the Letters to a column number
            string column_s = "";
            if ((strCell.Length > 1) && (strCell[1] >= 'A') && (strCell[1] <= 'Z'))
               {
               column_s = strCell.Substring(0, 2);
               }
            else
               {
               column_s = strCell.Substring(0, 1);
               }

            column       = ExcelHelpers.GetExcelColumnNumber(column_s);
            int pos      = column_s.Length;                              // Now read the row number - this needs to come from after the Column
            if (strCell.Length > pos)
               {
               // When the text after the letters is not a number, TryParse leaves row at 0, and
               // the next line turns that into -1.
               int.TryParse(strCell.Substring(pos), out row);            // We could have a reference like "B" for the 'last column', and no row.
               row          = row - 1;                                   // Indexed from zero (0).  Excel / UI is 1 offset.
               }
            }
         else
            {
            // No Column supplied, must be the last column, which is known
            column          = 0;
            // A bare number gives column 0. For example, "7" gives row 6. Text that is not a
            // number gives row -1.
            int.TryParse(strCell, out row);
            row             = row - 1;                                   // Indexed from zero (0).  Excel / UI is 1 offset.
            }

         return true;
         }

      /// <summary>
      /// Adds an item to the UIIL report
      /// </summary>
      /// <param name="section"> 'General' or 'Items' - usually enumerated into an INI section</param>
      /// <param name="key"> Key value in the INI file, usually enumerated into a string before passing to this method</param>
      /// <param name="worksheet"> UIIL report</param>
      /// <param name="value"> value to insert at Key position</param>
      public void AddItem(string section, string key, Worksheet worksheet, object value)
         {
         int column  = 0;
         int row     = 0;
         // A key absent from the layout file is skipped silently, so the section or field is
         // simply not written.
         if (GetLayoutPosition(section, key, ref row, ref column))
            {
            AddItem(worksheet, row, column, value);
            }
         }

      /// <summary>
      /// Adds an item to the UIIL report
      /// </summary>
      /// <param name="worksheet"> UIIL Report </param>
      /// <param name="row"> Row number to insert</param>
      /// <param name="column"> Column number to insert </param>
      /// <param name="value">Value to insert at row/column</param>
      public void AddItem(Worksheet worksheet, int row, int column, object value)
         {
         // A cell inside a merged region is written through the region, so the value shows across
         // the whole merged area.
         if(worksheet.Rows[row].Cells[column].AssociatedMergedCellsRegion == null)
            {
            worksheet.Rows[row].Cells[column].Value = value;
            }
         else
            {
            worksheet.Rows[row].Cells[column].AssociatedMergedCellsRegion.Value = value;
            }
         }

      #endregion
      }
   }
