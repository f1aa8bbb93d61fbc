/*
 * Shows a grid of component allocations, with one row per allocation item and one column per
 * calendar event, chassis and session, and writes user edits back to the allocation records.
 * InitialiseDisplay loads into fields the events in the date range and the chassis, sessions,
 * items and statuses. CreateDataSource then builds the columns and rows, and binding the grid
 * drives InitializeLayout and InitializeRow, which group the headers and colour the cells. Each
 * row carries an AllocationRowTag whose list of allocation components is indexed by grid column
 * index minus one, and every edit, fill and confirm handler depends on that rule. In confirm mode
 * each slot has an allocated and a fitted column and the menus confirm what was fitted; otherwise
 * each slot has one column, edited through drop-downs or the right-click menu, whose target cell
 * is kept in _mouseCell.
 */
using Infragistics.Documents.Excel;
using Infragistics.Win;
using Infragistics.Win.Layout;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CALDARIO.Common;
using CALDARIO.LifeCheck.Properties;

namespace CALDARIO.LifeCheck.Forms.MainPanels
{
  public partial class AllocationsControl : LifeCheckMainPanel
  {
    /// <summary>
    /// Key of column 0, the text column holding the part or heading label; every other column is an
    /// allocation slot.
    /// </summary>
    private static string ColumnPartNumber = Constants.PartNumberColumn;
    /// <summary>
    /// Placeholder shown for a slot with no component. Several handlers compare cell text against
    /// it to decide colouring, which menu items are enabled and whether to pre-select a value.
    /// </summary>
    private static string NoAllocationText = "---";
    /// <summary>
    /// Suffix for allocated-column keys in confirm mode. Its upper-case form is also the header
    /// caption, and handlers test that caption to find allocated columns.
    /// </summary>
    private static string AllocatedText = "allocated";
    private static string FittedText = "fitted";

    /// <summary>
    /// Rebuilt on every refresh by CreateDataSource. Its column Tags hold the
    /// EventAllocationChassis that InitializeLayout copies onto the grid columns.
    /// </summary>
    private Infragistics.Win.UltraWinDataSource.UltraDataSource _dataSource;
    /// <summary>
    /// Chassis that get columns: either the one picked in comboChassis or all current chassis. Its
    /// count sets the stride used by the fill and confirm handlers.
    /// </summary>
    private List<Location> _allocationChassis;
    /// <summary>
    /// Items bound to comboChassis. Index 0 is a "&lt;All&gt;" entry, so a selected index above 0
    /// means a single chassis.
    /// </summary>
    private List<Location> _chassisFilter;
    private CalendarEventList _calendarEvents = new CalendarEventList();
    private AllocationSessions _allocationSessions;
    private AllocationItems _allocationItems;
    private AllocationStatuses _allocationStatuses;
    /// <summary>
    /// Holds one record per event, chassis and session triple. AddDataSourceColumns creates and
    /// stores any triple that is missing.
    /// </summary>
    private EventAllocationChassisList _eventAllocationChassisList;
    private Color _allocationHeadingColor = Color.White;
    /// <summary>
    /// Cell under the last right-click or double-click. The context-menu handlers act on this cell,
    /// so it must be set before a menu item runs.
    /// </summary>
    private UltraGridCell _mouseCell;
    private Color _unallocatedItemColor = Color.LightYellow;
    /// <summary>
    /// Fixed at construction. It switches between one column per slot and an allocated/fitted
    /// column pair per slot.
    /// </summary>
    private bool _confirmMode;

    public AllocationsControl(bool confirmMode)
    {
      InitializeComponent();

      // Stored before anything else because InitialiseDisplay and the grid event handlers read it.
      _confirmMode = confirmMode;

      if (confirmMode)
      {
        // Confirm mode always looks at the last fourteen days up to now and locks the pickers, so
        // the user cannot widen the range.
        dteStartDate.DateTime = DateTime.Now.AddDays(-14);
        dteEndDate.DateTime = DateTime.Now;

        dteStartDate.Enabled = dteEndDate.Enabled = false;
      }
      else
      {
        // A stored date in year 2010 matches the designer default and counts as unset. The start
        // then falls back to today and the end to sixty days after the start.
        dteStartDate.DateTime = Settings.Default.AllocationsStartDate.Year == 2010 ? DateTime.Today : Settings.Default.AllocationsStartDate;
        dteEndDate.DateTime = Settings.Default.AllocationsEndDate.Year == 2010 ? dteStartDate.DateTime.AddDays(60) : Settings.Default.AllocationsEndDate;
      }

      // Only current chassis are offered as filter choices, with a nameless "<All>" Location put
      // first to stand for every chassis.
      var chassis = LocationList.GetChassis(Settings.Default.ChassisStartDate, Settings.Default.ChassisBeforeDate.StringToDate(), false, null);
      _chassisFilter = chassis.Where(c => c.IsCurrent).ToList();
      _chassisFilter.Insert(0, new Location() { Name = "<All>" });

      comboChassis.DataSource = _chassisFilter;
      comboChassis.DisplayMember = "Name";
      // Index 0 is the "<All>" entry, so the grid starts with every current chassis.
      comboChassis.SelectedIndex = 0;

      // Clicking a header selects rather than sorting, which overrides the designer's SortMulti;
      // sorting rows would separate parts from their headings.
      gridResults.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.Select;

      gridResults.DisplayLayout.Override.SelectTypeCol = SelectType.None;
    }

    public override void OnPanelOpening()
    {
      base.OnPanelOpening();

      // The grid is rebuilt each time the panel opens, so it reflects any changes made elsewhere
      // since it was last shown.
      InitialiseDisplay();
    }

    public override void OnPanelClosing()
    {
      base.OnPanelClosing();
    }

    public override void OnPanelHiding()
    {
      base.OnPanelHiding();
    }   

    private void InitialiseDisplay()
    {
      string setting = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.AllocationsHeading1Color, "");
      // An empty setting selects MediumSlateBlue; any other value is parsed as an HTML colour
      // string.
      _allocationHeadingColor = setting == "" ? Color.MediumSlateBlue : ColorTranslator.FromHtml(setting);

      // Events are fetched for the picker range, then trimmed below to those whose start lies
      // inside it.
      _calendarEvents = CalendarEventList.GetAll(dteStartDate.DateTime, dteEndDate.DateTime, false, true);

      // Update the event datetime range to match search filter
      _eventAllocationChassisList = new EventAllocationChassisList();
      // The index only advances when an event is kept, because RemoveAt shifts the next event into
      // slot i.
      for(int i=0; i<_calendarEvents.Count;)
      {
        CalendarEvent calendarEvent = _calendarEvents[i];
        if(calendarEvent.StartDateTime < dteStartDate.DateTime || calendarEvent.StartDateTime > dteEndDate.DateTime)
          _calendarEvents.RemoveAt(i);
        else
          i++;

        // The chassis allocation records are read from calendarEvent, the event captured before
        // any removal, so the list is filled for each event visited in the loop.
        var eventAllocationChassisList = EventAllocationChassisList.GetAll(calendarEvent);
        _eventAllocationChassisList.AddRange(eventAllocationChassisList);
      }

      var chassis = LocationList.GetChassis(Settings.Default.ChassisStartDate, Settings.Default.ChassisBeforeDate.StringToDate());
      // A selected index above 0 means one chassis was picked, so only that chassis gets columns.
      if(comboChassis.SelectedIndex>0) 
        _allocationChassis = new List<Location>() { comboChassis.SelectedItem.ListObject as Location };        
      else
        _allocationChassis = chassis.Where(c => c.IsCurrent).ToList();

      _allocationSessions = AllocationSessions.GetAll();
      _allocationItems = AllocationItems.GetAll();
      _allocationStatuses = AllocationStatuses.GetAll();
      // A "None" status is put first so it appears at the top of the status sub-menu.
      _allocationStatuses.Insert(0, new AllocationStatus(Constants.None));

      // Every list above must be loaded first, because building the columns and rows walks the
      // events, chassis, sessions and items.
      CreateDataSource();
    }

    private void CreateDataSource()
    {
      // BeginUpdate suppresses repainting while the data source is swapped and rebuilt, and
      // EndUpdate repaints once at the end.
      gridResults.BeginUpdate();

      // Selects the part label used in PopulateRow: 0 for name, 1 for description (the default), 2
      // for name with description.
      var textStyle = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.AllocationsItemText, 1);

      using(new WaitCursor())
      {
        // The grid is detached before the new source is built, so it does not hold on to the old
        // source while that is replaced.
        gridResults.DataSource = null;
        _dataSource = new UltraDataSource();

        AddDataSourceColumns(_dataSource);

        foreach(var item in _allocationItems)
          PopulateRow(_dataSource, item, textStyle);

        // Binding the new source raises InitializeLayout and InitializeRow, which add the header
        // groups and cell colours.
        gridResults.DataSource = _dataSource;
      }

      gridResults.EndUpdate();
    }

    private void AddDataSourceColumns(UltraDataSource dataSource)
    {
      // Column 0 is added first, which is why slot columns start at index 1 throughout.
      dataSource.Band.Columns.Add(ColumnPartNumber);

      // The column order is event, then chassis, then session. Every index calculation elsewhere
      // assumes this nesting, so the order here must match PopulateRow and InitializeLayout.
      foreach(var calendarEvent in _calendarEvents)
        foreach(var chassis in _allocationChassis)
          foreach(var session in _allocationSessions)
          {
            // A missing event/chassis/session record is created, saved with Add and cached.
            // Displaying the grid can therefore write new records.
            var a = _eventAllocationChassisList.Find(calendarEvent, chassis, session);
            if(a == null)
            {
              a = new EventAllocationChassis(calendarEvent, chassis, session);
              a.Add();
              _eventAllocationChassisList.Add(a);
            }

            if(_confirmMode)
            {
              // In confirm mode each slot gets two columns, keyed for example "12:4:3:allocated"
              // and "12:4:3:fitted", and both share the same Tag.
              var columnKey = $"{calendarEvent.Id}:{chassis.Id}:{session.Id}:{AllocatedText}";
              var column = dataSource.Band.Columns.Add(columnKey);
              column.Tag = a;

              columnKey = $"{calendarEvent.Id}:{chassis.Id}:{session.Id}:{FittedText}";
              column = dataSource.Band.Columns.Add(columnKey);
              column.Tag = a;
            }
            else
            {
              // Key format is event id, chassis id and session id, for example "12:4:3".
              // InitializeLayout rebuilds the same string to look the column up.
              var columnKey = $"{calendarEvent.Id}:{chassis.Id}:{session.Id}";
              var column = dataSource.Band.Columns.Add(columnKey);
              column.Tag = a;
            }
          }
    }

    private void PopulateRow(UltraDataSource dataSource, AllocationItem allocationItem, int textStyle)
    {
      // Each row's Tag is an AllocationRowTag. The grid handlers cast to it, and its component
      // list is filled in the same column order as the columns.
      var row = dataSource.Rows.Add();

      var allocationRowTag = new AllocationRowTag(allocationItem);
      row.Tag = allocationRowTag;

      string display = string.Empty;

      // A ChassisTemplatePartId of 0 marks a heading row, which only shows its heading text and
      // gets no component entries.
      if(allocationItem.ChassisTemplatePartId == 0)
        display = allocationItem.Heading;
      else
      {
        if(textStyle == 0)
          display = allocationItem.TemplatePart.PartName;
        else if(textStyle == 1)
          display = allocationItem.TemplatePart.PartDescription;
        else if(textStyle == 2)
          display = allocationItem.TemplatePart.PartNameDescription;

        // A non-empty heading is appended to the part label, for example "Brake disc Front".
        if(allocationItem.Heading != "")
          display = display + " " + allocationItem.Heading;
      }

      row[0] = display;

      // Only part rows fill slot cells. Heading rows leave the slot cells empty and their
      // component list stays as created by AllocationRowTag.
      if(allocationItem.ChassisTemplatePartId != 0)
      {
        // Starts at 1 because column 0 holds the label.
        var columnIndex = 1;

        foreach(var calendarEvent in _calendarEvents)
          foreach(var chassis in _allocationChassis)
            foreach(var session in _allocationSessions)
            {
              // The same triple nesting as AddDataSourceColumns keeps each list entry aligned with
              // its column. A null entry means no allocation record exists yet.
              var a = _eventAllocationChassisList.FindAllocation(calendarEvent, chassis, session, allocationItem);
              allocationRowTag.RowAllocationComponents.Add(a);

              // In confirm mode the entry is added twice, once for the allocated and once for the
              // fitted column, so "column index minus one" still finds it for both.
              if(_confirmMode)
                allocationRowTag.RowAllocationComponents.Add(a);

              // Shows "---" when there is no record or no component; otherwise the life code, with
              // " : " and the specification appended when one is set.
              display = a == null || a.AllocatedComponentId == 0 ? NoAllocationText : a.AllocatedComponent.Specification == "" ? a.AllocatedComponent.LifeCode : a.AllocatedComponent.LifeCode + " : " + a.AllocatedComponent.Specification;
              row[columnIndex] = display;
              columnIndex++;

              if(_confirmMode)
              {
                // The fitted column is filled in the same way from the fitted component.
                display = a == null || a.FittedComponentId == 0 ? NoAllocationText : a.FittedComponent.Specification == "" ? a.FittedComponent.LifeCode : a.FittedComponent.LifeCode + " : " + a.FittedComponent.Specification;
                row[columnIndex] = display;
                columnIndex++;
              }
            }
      }
    }

    private void bnRefresh_Click(object sender, EventArgs e)
    {
      // Rebuilds the grid with the current date pickers and chassis choice.
      InitialiseDisplay();
    }

    private void comboChassis_SelectionChanged(object sender, EventArgs e)
    {
      // Changing the chassis filter rebuilds the grid at once, since the column set depends on it.
      InitialiseDisplay();
    }

    private void bnExport_Click(object sender, EventArgs e)
    {
      // Export needs at least one row, so an empty grid is reported instead of writing a file.
      if(_dataSource.Rows.Count == 0)
      {
        MessageBox.Show("There is no data to Export", "Export Error");
        return;
      }

      var saveFileDialog = new SaveFileDialog();
      // The default file name includes the picker range in year-month-day form.
      saveFileDialog.FileName = $"lifecheck_allocations_{dteStartDate.DateTime:yyyy-MM-dd} to {dteEndDate.DateTime:yyyy-MM-dd}.xlsx";
      saveFileDialog.Filter = Resources.MicrosoftExcelSpecification;
      if(saveFileDialog.ShowDialog(this) == DialogResult.OK)
      {
        var grdExcelExporter = new UltraGridExcelExporter();

        // The handler writes two title rows before the grid data starts.
        grdExcelExporter.ExportStarted += Exporter_ExportStarted;

        grdExcelExporter.Export(gridResults, saveFileDialog.FileName);
        MessageBox.Show(Resources.DataExported, Resources.Success);

        // The exported file is started as a process so that it opens in the program associated
        // with its type.
        var myProcess = new Process { EnableRaisingEvents = false, StartInfo = { FileName = saveFileDialog.FileName } };
        myProcess.Start();
      }
    }

    private void Exporter_ExportStarted(object sender, ExportStartedEventArgs e)
    {
      // Writes a title row with today's date and a second row with the picker range.
      // CurrentRowIndex is advanced after each one so the grid export starts below them.
      var row = e.CurrentWorksheet.Rows[e.CurrentRowIndex];

      var s = dteStartDate.DateTime.ToShortDateString();
      var f = dteEndDate.DateTime.ToShortDateString();

      AddHeading(row.Cells[0], DateTime.Today.ToShortDateString());

      e.CurrentRowIndex++;

      row = e.CurrentWorksheet.Rows[e.CurrentRowIndex];

      AddHeading(row.Cells[0], "Allocations for Events Starting between " + s + " - " + f);

      e.CurrentRowIndex++;
    }

    protected void AddHeading(WorksheetCell cell, string text) 
    {
      cell.Value = text;
      cell.CellFormat.Font.Bold = ExcelDefaultableBoolean.True;
      cell.CellFormat.Font.Name = "Microsoft Sans Serif";
      // Excel font height is in twentieths of a point, so 240 gives 12 point text.
      cell.CellFormat.Font.Height = 240;
    }   

    private void gridResults_InitializeLayout(object sender, InitializeLayoutEventArgs e)
    {
      var layout = e.Layout;

      // Existing groups are cleared so a rebuild does not keep groups from the previous data
      // source.
      var band = gridResults.DisplayLayout.Bands[0];
      band.Groups.Clear();

      band.RowLayoutStyle = RowLayoutStyle.GroupLayout;
      band.Override.AllowRowLayoutColMoving = GridBagLayoutAllowMoving.AllowAll;

      // The label column sits in its own group with an empty caption, so it lines up beside the
      // event groups.
      var partsGroup = band.Groups.Add("PartsGroup", "");
      var column = band.Columns[ColumnPartNumber];
      column.Width = 200;
      column.Header.Caption = Constants.PartNumberColumn;
      column.CellAppearance.TextHAlign = HAlign.Left;
      // Clicking the label selects the row rather than editing the text.
      column.CellClickAction = CellClickAction.RowSelect;
	  column.RowLayoutColumnInfo.ParentGroup = partsGroup;

      LifeCheckSettings settings = GlobalSettings.Instance.LifeCheckSettings;

      var setting = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.AllocationsPartColumnBackColor, "");
      // An empty setting selects LightSteelBlue; otherwise the setting is parsed as an HTML
      // colour.
      column.CellAppearance.BackColor = setting == "" ? Color.LightSteelBlue : ColorTranslator.FromHtml(setting);

      foreach(var calendarEvent in _calendarEvents)
      {
        // A one-day event shows one date in brackets; a longer event shows "[start - end]" in
        // short date form.
        var collection = calendarEvent.StartDateTime.Date == calendarEvent.EndDateTime.Date
                           ? $"[{calendarEvent.StartDateTime:d}]"
                           : $"[{calendarEvent.StartDateTime:d} - {calendarEvent.EndDateTime:d}]";

        // Group keys embed the event id, and for chassis groups the chassis id as well, so each
        // stays unique across the grid.
        var eventGroup = band.Groups.Add($"event:{calendarEvent.Id}:Group", calendarEvent.Subject + "  " + collection);
        eventGroup.Tag = calendarEvent;
        setting = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.AllocationsEventsRowColor, "");
        eventGroup.Header.Appearance.BackColor = setting == "" ? Color.SteelBlue : ColorTranslator.FromHtml(setting);
        eventGroup.Header.Appearance.BackColor2 = eventGroup.Header.Appearance.BackColor;
        // Text colour is derived from the background so it stays readable whatever colour is
        // configured.
        eventGroup.Header.Appearance.ForeColor = eventGroup.Header.Appearance.BackColor.GetContrastColor();

        foreach(var chassis in _allocationChassis)
        {
          var chassisGroup = band.Groups.Add($"event:{calendarEvent.Id}:chassis:{chassis.Id}:Group", chassis.Name);
          chassisGroup.Tag = calendarEvent;
          chassisGroup.RowLayoutGroupInfo.ParentGroup = eventGroup;
          setting = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.AllocationsChassisRowColor, "");
          chassisGroup.Header.Appearance.BackColor = setting == "" ? Color.SteelBlue : ColorTranslator.FromHtml(setting);
          chassisGroup.Header.Appearance.BackColor2 = chassisGroup.Header.Appearance.BackColor;
          chassisGroup.Header.Appearance.ForeColor = chassisGroup.Header.Appearance.BackColor.GetContrastColor();

          // This colour is read once per chassis and applied to every session header below it.
          setting = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.AllocationsSessionRowColor, "");

          // In confirm mode a further session group level holds the ALLOCATED and FITTED column
          // pair.
          if(_confirmMode)
          {
            foreach(var session in _allocationSessions)
            {
              var sessionGroup = band.Groups.Add($"event:{calendarEvent.Id}:chassis:{chassis.Id}:session:{session.Id}:Group", session.Name);
              sessionGroup.RowLayoutGroupInfo.ParentGroup = chassisGroup;

              var columncollection = $"{calendarEvent.Id}:{chassis.Id}:{session.Id}:{AllocatedText}";
              var allocatedColumn = band.Columns[columncollection];

              columncollection = $"{calendarEvent.Id}:{chassis.Id}:{session.Id}:{FittedText}";
              var fittedColumn = band.Columns[columncollection];

              allocatedColumn.RowLayoutColumnInfo.ParentGroup = sessionGroup;
              allocatedColumn.Header.Caption = AllocatedText.ToUpper();
              allocatedColumn.Header.Appearance.BackColor = setting == "" ? Color.White : ColorTranslator.FromHtml(setting);
              allocatedColumn.Header.Appearance.BackColor2 = allocatedColumn.Header.Appearance.BackColor;
              allocatedColumn.Header.Appearance.ForeColor = allocatedColumn.Header.Appearance.BackColor.GetContrastColor();
              allocatedColumn.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
              allocatedColumn.Width = 100;
              // The grid column takes its EventAllocationChassis from the data source column at
              // the same index, which holds because the grid columns follow the data source order.
              allocatedColumn.Tag = _dataSource.Band.Columns[allocatedColumn.Index].Tag;

              fittedColumn.RowLayoutColumnInfo.ParentGroup = sessionGroup;
              fittedColumn.Header.Caption = FittedText.ToUpper();
              fittedColumn.Header.Appearance.BackColor = setting == "" ? Color.White : ColorTranslator.FromHtml(setting);
              fittedColumn.Header.Appearance.BackColor2 = fittedColumn.Header.Appearance.BackColor;
              fittedColumn.Header.Appearance.ForeColor = fittedColumn.Header.Appearance.BackColor.GetContrastColor();
              fittedColumn.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
              fittedColumn.Width = 100;
              fittedColumn.Tag = _dataSource.Band.Columns[fittedColumn.Index].Tag;

              sessionGroup.Columns.Add(allocatedColumn);
              sessionGroup.Columns.Add(fittedColumn);
            }

            // Skips the single-column layout below, which applies only outside confirm mode.
            continue;
          }

          foreach(var session in _allocationSessions)
          {
            var columnKey = $"{calendarEvent.Id}:{chassis.Id}:{session.Id}";
            var allocatedColumn = band.Columns[columnKey];

            // Outside confirm mode, session columns sit directly under the chassis group and are
            // captioned with the session name.
            chassisGroup.Columns.Add(allocatedColumn);
            allocatedColumn.RowLayoutColumnInfo.ParentGroup = chassisGroup;
            allocatedColumn.Header.Caption = session.Name;
            allocatedColumn.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            allocatedColumn.Width = 100;
            allocatedColumn.Tag = _dataSource.Band.Columns[allocatedColumn.Index].Tag;

            allocatedColumn.Header.Appearance.BackColor = setting == "" ? Color.White : ColorTranslator.FromHtml(setting);
            allocatedColumn.Header.Appearance.BackColor2 = allocatedColumn.Header.Appearance.BackColor;
            allocatedColumn.Header.Appearance.ForeColor = allocatedColumn.Header.Appearance.BackColor.GetContrastColor();
          }
        }
      }

      // Add alternate column shading
      for(int i=1; i<band.Columns.Count; i=i+2)
        band.Columns[i].CellAppearance.BackColor = Color.WhiteSmoke;
    }    

    /// <summary>
    /// Colours each row after binding. Heading rows are painted in the heading colour across all
    /// cells, and part rows are coloured slot by slot from their allocation records.
    /// </summary>
    private void gridResults_InitializeRow(object sender, InitializeRowEventArgs e)
    {
      var row = (UltraDataRow)e.Row.ListObject;
      var rowTag = (AllocationRowTag)row.Tag;
      var allocationItem = rowTag.RowAllocationItem;

      // The null check on the item is kept before reading ChassisTemplatePartId.
      if(allocationItem != null && allocationItem.ChassisTemplatePartId == 0)
      {
        foreach(var cell in e.Row.Cells)
        {
          cell.Appearance.BackColor = _allocationHeadingColor;
          cell.Appearance.ForeColor = _allocationHeadingColor.GetContrastColor();
          cell.Appearance.FontData.SizeInPoints = 10.0f;
        }
      }
      else
      {
        // Assign the correct row components to the correct cells
        for(int j=1; j<e.Row.Cells.Count; j++)
        {
          var cell = e.Row.Cells[j];
          var columnIndex = cell.Column.Index;

          // We subtract 1 here because the first column in the grid is a text column
          var allocatedComponent = rowTag.RowAllocationComponents[columnIndex-1];

          if(allocatedComponent != null)
          {
            if(_confirmMode)
            {
              // A fitted column with a fitted component turns light green when it matches the
              // allocated component and orange when it does not.
              if(cell.Column.Header.Caption == FittedText.ToUpper() && allocatedComponent.FittedComponentId != 0)
                cell.Appearance.BackColor = allocatedComponent.AllocatedComponentId == allocatedComponent.FittedComponentId ? Color.LightGreen : Color.Orange;
            }
            else
            {
              // With the checkbox on, a slot whose component matches the same slot in the previous
              // event is blanked, leaving only slots that differ.
              if(cbHideNoChange.Checked && HasAllocationChanged(cell))
                cell.Value = "";

              // Show colour using the set allocation status
              if(allocatedComponent.AllocationStatusId != 0)
                cell.Appearance.BackColor = ColorTranslator.FromHtml(allocatedComponent.AllocationStatus.DisplayColor);
            }
          }
          else
          {
            // A slot without a record that shows "---" gets the unallocated colour; slot cells of
            // heading rows are painted by the branch above.
            if(cell.Text == NoAllocationText)
              cell.Appearance.BackColor = _unallocatedItemColor;
          }
        }
      }
    }

    /// <summary>
    /// Runs when the user picks from a cell's drop-down. The chosen item's DataValue is the
    /// Component, or null for the blank first item, and it is saved through
    /// UpdateAllocationForCell.
    /// </summary>
    private void gridResults_CellChange(object sender, CellEventArgs e)
    {
      var cell = e.Cell;
      var row = (UltraDataRow)e.Cell.Row.ListObject;
      // Column 0 is the label, so only slot columns are handled.
      if(row.Tag is AllocationRowTag && cell.Column.Index > 0)
      {
        var rowTag = (AllocationRowTag)row.Tag;
        var allocationItem = rowTag.RowAllocationItem;

        var component = (Component)((ValueListItem)((ValueList)cell.ValueListResolved).SelectedItem).DataValue;
        UpdateAllocationForCell(cell, rowTag, component);
      }
    }

    private void gridResults_BeforeCellActivate(object sender, CancelableCellEventArgs e)
    {
      // Editing in the grid is only allowed while Quick Select is ticked; otherwise cells stay
      // read-only and the right-click menu is the way to change them.
      if(!cbQuickSelect.Checked)
      {
        e.Cancel = true;
        return;
      }

      var cell = e.Cell;
      var valueList = new ValueList();

      // In confirm mode the ALLOCATED column is never edited here.
      if(_confirmMode && cell.Column.Header.Caption == AllocatedText.ToUpper())
      {
        e.Cancel = true;
        return;
      }

      var row = (UltraDataRow)e.Cell.Row.ListObject;
      if(cell.Column.Index > 0 && row.Tag is AllocationRowTag)
      {
        var rowTag = (AllocationRowTag)row.Tag;
        var allocationItem = rowTag.RowAllocationItem;

        // Heading rows have no part, so their cells are never activated.
        if(allocationItem.ChassisTemplatePartId == 0)
        {
          e.Cancel = true;
          return;
        }

        var columnIndex = cell.Column.Index;

        // We subtract 1 here because the first column in the grid is a text column
        var allocatedComponent = rowTag.RowAllocationComponents[columnIndex-1];

        // The panel below the grid is filled with details of the slot being activated.
        DisplayAllocatedComponentAttributes(allocatedComponent);

        // The drop-down is built only once per cell. A blank first item with a null value lets the
        // user clear the slot, and the rest come from the part's components, or the part class's
        // components when PartId is 0.
        if(cell.ValueList == null)
        {
          ComponentList componentList;
          if(allocationItem.TemplatePart.PartId != 0)
            componentList = allocationItem.TemplatePart.Part.Components;
          else
            componentList = allocationItem.TemplatePart.PartClass.Components();

          valueList.ValueListItems.Add(null, "");
          foreach(var component in componentList)
            valueList.ValueListItems.Add(component, component.LifeCode);

          cell.ValueList = valueList;
        }

        // For an empty slot past the first slot column, the item whose text equals the cell to its
        // left is pre-selected, so the previous slot's choice can be carried across.
        if(cell.Text == NoAllocationText && cell.Column.Index > 1)
        {
          var prev = cell.Row.Cells[cell.Column.Index-1];
          for(int i=0; i<cell.ValueList.ItemCount; i++)
            if(cell.ValueList.GetText(i) == prev.Text)
            {
              cell.ValueList.SelectedItemIndex = i;
              break;
            }
        }
      }
      else
        e.Cancel = true;
    }

    private void gridResults_BeforeCellDeactivate(object sender, System.ComponentModel.CancelEventArgs e)
    {
      // Leaving a cell resets the detail panel to its empty state.
      DisplayAllocatedComponentAttributes(null);
    }

    private void gridResults_MouseUp(object sender, MouseEventArgs e)
    {
      // Only a right-click opens a menu.
      if(e.Button != MouseButtons.Right)
        return;

      var currentMousePoint = new Point(e.X, e.Y);

      // Hit-tests the click point to find the row and cell under the mouse. _mouseCell is stored
      // for the menu handlers even when no menu opens.
      var elem = ((UltraGrid)sender).DisplayLayout.UIElement.ElementFromPoint(currentMousePoint);

      var row = (UltraGridRow)elem.GetContext(typeof(UltraGridRow));
      _mouseCell = elem.GetContext(typeof(UltraGridCell)) as UltraGridCell;

      // In confirm mode a right-click on an ALLOCATED column opens no menu.
      if(_confirmMode && _mouseCell != null && _mouseCell.Column.Header.Caption == AllocatedText.ToUpper())
        return;

      if(row != null)
      {
        // The row is selected and activated so the user can see which row the menu acts on.
        row.Selected = true;
        row.Activate();
        if(_confirmMode)
          cmsFittedOptions.Show(gridResults, currentMousePoint);
        else
          cmsAllocatedOptions.Show(gridResults, currentMousePoint);
      }
    }   

    private void gridResults_MouseEnterElement(object sender, UIElementEventArgs e)
    {
      // Hovering over a slot cell shows that slot's record in the detail panel. Column 0 and
      // heading rows are ignored.
      if(e.Element is CellUIElement)
      {
        var column = (UltraGridColumn)e.Element.GetContext();

        if(column.Index != 0)
        {
          var columnIndex = column.Index - 1;

          var cell = (UltraGridCell)e.Element.SelectableItem;
          var row = (UltraDataRow)cell.Row.ListObject;
          if(row == null)
            return;

          var rowTag = (AllocationRowTag)row.Tag;
          if(rowTag == null || rowTag.RowAllocationItem.ChassisTemplatePartId == 0)
            return;

          // Guards the list access; when the computed index is out of range a message is written
          // into the notes box instead.
          if(columnIndex > rowTag.RowAllocationComponents.Count)
          {
            tbNotes.Text = $"Requested index {columnIndex} exceeds limit of {rowTag.RowAllocationComponents.Count}";
            return;
          }

          var allocatedComponent = rowTag.RowAllocationComponents[columnIndex];

          DisplayAllocatedComponentAttributes(allocatedComponent);
        }
      }
    }

    private void gridResults_MouseLeaveElement(object sender, UIElementEventArgs e)
    {
      DisplayAllocatedComponentAttributes(null);
    }

    private void gridResults_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
    {
      // A double-click acts like "View Component..." on that cell, so _mouseCell is set before the
      // handler runs.
      _mouseCell = e.Cell;
      tsmiViewComponent_Click(sender, e);
    }

    /// <summary>
    /// Prepares the allocated-mode menu for _mouseCell. It cancels the menu for heading rows and
    /// rebuilds the component sub-menu on each opening.
    /// </summary>
    private void cmsOptions_Opening(object sender, System.ComponentModel.CancelEventArgs e)
    {
      if(_mouseCell == null)
        return;

      var row = (UltraDataRow)_mouseCell.Row.ListObject;
      var rowTag = (AllocationRowTag)row.Tag;

      var allocationItem = rowTag.RowAllocationItem;
      if(allocationItem.ChassisTemplatePartId == 0)
      {
        e.Cancel = true;
        return;
      }
      
      // Items from the previous opening are removed, since the cell and its part may differ.
      tsmiSelectComponent.DropDownItems.Clear();

      ComponentList componentList;
      if(allocationItem.TemplatePart.PartId == 0)
        componentList = allocationItem.TemplatePart.PartClass.Components();
      else
        componentList = allocationItem.TemplatePart.Part.Components;  

      // The quick-pick list is only filled when the part has at most 20 components. With more, the
      // sub-menu stays empty and clicking "Select..." opens the selection dialog instead.
      if(componentList.Count <= 20)
      {
        // A blank item with a null Tag comes first so the slot can be cleared.
        var menuItem = new ToolStripMenuItem("") {Tag = null};
        tsmiSelectComponent.DropDownItems.Add(menuItem);
        menuItem.Click += tsmiSelectComponentFromList_Click;

        foreach(var component in componentList)
        {
          // Each item reads, for example, "ABC123  [Life Left 250.0]", or "[Not Lifed]" for a
          // component without a life.
          menuItem = new ToolStripMenuItem(component.LifeCode + "  [" + (component.Lifed ? "Life Left " + ((double)component.LifeLeft).FormatDouble(Settings.Default.DistanceDecimalPlaces) : "Not Lifed") + "]") {Tag = component};
          tsmiSelectComponent.DropDownItems.Add(menuItem);
          menuItem.Click += tsmiSelectComponentFromList_Click;
        }
      }

      // The status sub-menu is built only on the first opening and its items are reused
      // afterwards.
      if(tsmiStatus.DropDownItems.Count == 0)
      {
        foreach(var status in _allocationStatuses)
        {
          var menuItem = new ToolStripMenuItem(status.Name) {Tag = status};
          tsmiStatus.DropDownItems.Add(menuItem);
          menuItem.Click += tsmiStatus_Click;
        }
      }

      // Properties and View need a component, so they are disabled when the slot shows "---".
      if(_mouseCell.Text == NoAllocationText)
      {
        tsmiProperties.Enabled = false;
        tsmiViewComponent.Enabled = false;
      }
      else
      {
        tsmiProperties.Enabled = true;
        tsmiViewComponent.Enabled = true;
      }
    }

    private void tsmiSelectComponentFromList_Click(object sender, EventArgs e)
    {
      if(_mouseCell == null)
        return;

      var toolStripMenuItem = (ToolStripMenuItem)sender;

      var row = (UltraDataRow)_mouseCell.Row.ListObject;
      var rowTag = (AllocationRowTag)row.Tag;
      var allocationItem = rowTag.RowAllocationItem;

      // The blank item's Tag is null, so choosing it clears the allocation.
      var component = toolStripMenuItem.Tag as Component;

      UpdateAllocationForCell(_mouseCell, rowTag, component);
    }

    private void tsmiSelectComponent_Click(object sender, EventArgs e)
    {
      if(_mouseCell == null)
        return;

      var row = (UltraDataRow)_mouseCell.Row.ListObject;
      var rowTag = (AllocationRowTag)row.Tag;
      var allocationItem = rowTag.RowAllocationItem;

      // The dialog is given the template part so it can offer matching components.
      var part = allocationItem.ChassisTemplatePartId == 0 ? null : allocationItem.TemplatePart.Part;
      var partClass = allocationItem.ChassisTemplatePartId != 0 ? null : allocationItem.TemplatePart.PartClass;

      var selectComponentForm = new FormSelectComponent(null, part, partClass);
      // Nothing changes if the dialog is cancelled.
      if(selectComponentForm.ShowDialog() != DialogResult.OK) return;

      UpdateAllocationForCell(_mouseCell, rowTag, selectComponentForm.SelectedComponent());
    }

    private void tsmiStatus_Click(object sender, EventArgs e)
    {
      if(_mouseCell == null)
        return;

      var toolStripMenuItem = (ToolStripMenuItem)sender;

      var row = (UltraDataRow)_mouseCell.Row.ListObject;
      var rowTag = (AllocationRowTag)row.Tag;

      var allocationStatus = toolStripMenuItem.Tag as AllocationStatus;

      // The column's Tag gives the event/chassis/session record, needed when a new allocation
      // record has to be created.
      var allocationChassis = _mouseCell.Column.Tag as EventAllocationChassis;
      var columnIndex = _mouseCell.Column.Index;

      // We subtract 1 here because the first column in the grid is a text column
      var allocatedComponent = rowTag.RowAllocationComponents[columnIndex-1];

      // When the slot has no record, one is created with no component so a status can be set on an
      // empty slot. It is stored in the row tag so later lookups find it.
      if(allocatedComponent == null)
      {
        allocatedComponent = new EventAllocationComponent(allocationChassis, rowTag.RowAllocationItem, null, null);
        allocatedComponent.AllocationStatusId = allocationStatus.Id;
        allocatedComponent.Add();
        rowTag.RowAllocationComponents[columnIndex-1] = allocatedComponent;
      }

      allocatedComponent.AllocationStatusId = allocationStatus.Id;
      // The status is written to the existing or new record and saved.
      allocatedComponent.Update();
    }

    private void tsmiNotes_Click(object sender, EventArgs e)
    {
      if(_mouseCell == null)
        return;

      var row = (UltraDataRow)_mouseCell.Row.ListObject;
      var rowTag = (AllocationRowTag)row.Tag;

      var allocationChassis = _mouseCell.Column.Tag as EventAllocationChassis;
      var columnIndex = _mouseCell.Column.Index;

      // We subtract 1 here because the first column in the grid is a text column
      var allocatedComponent = rowTag.RowAllocationComponents[columnIndex-1];

      // The dialog opens with the current note, or empty when the slot has no record.
      var requestNotesForm = new Common.FormSingleInput("Enter Note", "Note Text", allocatedComponent == null ? "" : allocatedComponent.Notes);
      requestNotesForm.Multiline = true;
      if(requestNotesForm.ShowDialog() != DialogResult.OK)
        return;
      
      // A record is created only after the user confirms the dialog, so cancelling never adds one.
      if(allocatedComponent == null)
      {
        allocatedComponent = new EventAllocationComponent(allocationChassis, rowTag.RowAllocationItem, null, null);
        allocatedComponent.Add();
        rowTag.RowAllocationComponents[columnIndex-1] = allocatedComponent;
      }

      allocatedComponent.Notes = requestNotesForm.InputValue;
      allocatedComponent.Update();      
    }

    private void tsmiFillAcrossSession_Click(object sender, EventArgs e)
    {
      if(_mouseCell == null)
        return;     

      var row = (UltraDataRow)_mouseCell.Row.ListObject;
      var rowTag = (AllocationRowTag)row.Tag;

      var columnIndex = _mouseCell.Column.Index;
      // Copies the clicked slot's component to the same chassis and session in each later event.
      // Nothing happens when the slot has no record.
      var allocatedComponent = rowTag.RowAllocationComponents[columnIndex-1];
      
      if(allocatedComponent == null)
        return;

      // Columns per event, for example 3 sessions by 2 chassis gives 6.
      var repeatIndex = _allocationSessions.Count * _allocationChassis.Count;

      // Starting at the clicked column plus one event's width, for example column 2 with a width
      // of 6 updates 8, 14, 20 and so on until the band ends.
      var sourceIndex = _mouseCell.Column.Index + repeatIndex;

      while(sourceIndex < _mouseCell.Column.Band.Columns.Count)
      {
        var destinationCell = _mouseCell.Row.Cells[sourceIndex];
        UpdateAllocationForCell(destinationCell, rowTag, allocatedComponent == null ? null : allocatedComponent.AllocatedComponent);

        sourceIndex = sourceIndex + repeatIndex;
      }
    }

    private void tsmiFillAcrossChassis_Click(object sender, EventArgs e)
    {
      if(_mouseCell == null)
        return;      

      var row = _mouseCell.Row;
      var rowTag = (AllocationRowTag)((UltraDataRow)row.ListObject).Tag;

      var sourceIndex = _mouseCell.Column.Index;

      // One event's width in columns, used as the step between repeats of the same chassis.
      var repeatIndex = _allocationSessions.Count * _allocationChassis.Count;

      // Snaps back to the first session column of the clicked chassis block. For example, with 3
      // sessions, column 5 gives x = 4 % 3 = 1, so the block starts at column 4.
      var x = (sourceIndex-1) % _allocationSessions.Count;
      if(x > 0)
        sourceIndex = sourceIndex - x;

      // Each session of the block is copied into the matching column of each later event. With a
      // width of 6, columns 4 to 6 are copied to 10 to 12, then 16 to 18.
      for(var i=0; i<_allocationSessions.Count; i++)
      {
        // The list index is the column index minus one, so this is the source slot for column
        // sourceIndex+i.
        var a = rowTag.RowAllocationComponents[sourceIndex+i-1];

        var fillAcrossIndex = sourceIndex + repeatIndex + i;
        while(fillAcrossIndex < _mouseCell.Column.Band.Columns.Count)
        {
          var destinationCell = row.Cells[fillAcrossIndex];
          // A null source clears the destination, so empty slots are copied across as empty.
          UpdateAllocationForCell(destinationCell, rowTag, a == null ? null : a.AllocatedComponent);

          fillAcrossIndex = fillAcrossIndex + repeatIndex;
        }
      }
    }

    private void tsmiFillAcrossEvent_Click(object sender, EventArgs e)
    {
      if(_mouseCell == null)
        return;      

      var row = _mouseCell.Row;
      var rowTag = (AllocationRowTag)((UltraDataRow)row.ListObject).Tag;

      var sourceIndex = _mouseCell.Column.Index;

      var repeatIndex = _allocationSessions.Count * _allocationChassis.Count;

      // Snaps back to the first column of the clicked event. For example, with a width of 6,
      // column 5 gives x = 4, so the block starts at column 1.
      var x = (sourceIndex-1) % repeatIndex;
      if(x > 0)
        sourceIndex = sourceIndex - x;

      // Every column of the event is copied into the same position of each later event, for
      // example columns 1 to 6 into 7 to 12, then 13 to 18.
      for(int i=0; i<repeatIndex; i++)
      {
        var a = rowTag.RowAllocationComponents[sourceIndex+i-1];

        var destIndex = sourceIndex + repeatIndex + i;
        while(destIndex < _mouseCell.Column.Band.Columns.Count)
        {
          var destinationCell = row.Cells[destIndex];
          UpdateAllocationForCell(destinationCell, rowTag, a == null ? null : a.AllocatedComponent);

          destIndex = destIndex + repeatIndex;
        }
      }
    }

    private void tsmiProperties_Click(object sender, EventArgs e)
    {
      // Shows properties for the allocated component of _mouseCell; nothing opens when the slot is
      // empty.
      var component = GetAllocatedComponent(false);

      if(component != null)
      {
        var propertiesForm = new FormComponentProperties(component);
        propertiesForm.ShowDialog();
      }
    }

    private void tsmiViewComponent_Click(object sender, EventArgs e)
    {
      // Opens the viewer for the allocated component of _mouseCell; nothing opens when the slot is
      // empty.
      var component = GetAllocatedComponent(false);

      if(component != null)
      {
        var viewComponentForm = new FormViewComponent(component);
        viewComponentForm.ShowDialog();
      }
    }

    /// <summary>
    /// Returns the component for _mouseCell: the fitted one when confirmed is true, otherwise the
    /// allocated one. Returns null when there is no cell, no row or no record.
    /// </summary>
    public Component GetAllocatedComponent(bool confirmed)
    {
      if(_mouseCell == null)
        return null;

      var row = (UltraDataRow)_mouseCell.Row.ListObject;
      if(row == null)
        return null;

      var rowTag = (AllocationRowTag)row.Tag;

      var columnIndex = _mouseCell.Column.Index;
      // Column index minus one maps the cell to its row-tag entry.
      var allocatedComponent = rowTag.RowAllocationComponents[columnIndex-1];

      if(allocatedComponent == null)
        return null;      

      if(confirmed)
        return allocatedComponent.FittedComponent;

      return allocatedComponent.AllocatedComponent;
    }

    /// <summary>
    /// Saves component, which may be null, into the slot behind the cell and updates the cell text
    /// and colour. It returns false when the column has no EventAllocationChassis Tag or when the
    /// duplicate check fails.
    /// </summary>
    private bool UpdateAllocationForCell(UltraGridCell cell, AllocationRowTag allocationRowTag, Component component)
    {
      var columnIndex = cell.Column.Index;

      var allocationChassis = cell.Column.Tag as EventAllocationChassis;
      if(allocationChassis == null)
        return false;

      // Refuses a component already allocated to a different chassis in the same event and
      // session, since one component cannot be on two chassis at once.
      foreach(var allocComponent in allocationRowTag.RowAllocationComponents)
      {
        if(allocComponent == null)
          continue;

        if(allocComponent.EventAllocationChassis.CalendarEventId == allocationChassis.CalendarEventId &&
           allocComponent.EventAllocationChassis.AllocationSessionId == allocationChassis.AllocationSessionId)
        {
          if(allocComponent.AllocatedComponentId == component?.Id && allocComponent.EventAllocationChassis.ChassisId != allocationChassis.ChassisId)
          {
            MessageBox.Show("This component has already been allocated to '" + allocComponent.EventAllocationChassis.Chassis.Name + "' for this event / session", "Duplicate Allocation");
            return false;
          }
        }
      }

      // We subtract 1 here because the first column in the grid is a text column
      var allocatedComponent = allocationRowTag.RowAllocationComponents[columnIndex-1];

      // No record and a component: a new record is created, saved and stored in the row tag.
      if(allocatedComponent == null && component != null)
      {
        allocatedComponent = new EventAllocationComponent(allocationChassis, allocationRowTag.RowAllocationItem, component, null);
        allocatedComponent.Add();
        allocationRowTag.RowAllocationComponents[columnIndex-1] = allocatedComponent;
        cell.Value = component.LifeCode;
      }
      else if(allocatedComponent != null && component == null)
      {
        allocatedComponent.AllocatedComponentId = 0;
        allocatedComponent.Update();
        cell.Value = "";
      }
      else if(allocatedComponent != null && component != null)
      {
        allocatedComponent.AllocatedComponentId = component.Id;
        allocatedComponent.Update();
        cell.Value = component.LifeCode;
      }

      // Cleared cells now hold an empty string rather than "---", so they are painted white.
      cell.Appearance.BackColor = cell.Text == NoAllocationText ? _unallocatedItemColor : Color.White;

      return true;
    }

    /// <summary>
    /// Returns true when the same chassis and session slot in the previous event holds the same
    /// component id. InitializeRow blanks such cells when "Only Show Allocation Changes" is ticked.
    /// </summary>
    private bool HasAllocationChanged(UltraGridCell cell)
    {
      var row = (UltraDataRow)cell.Row.ListObject;
      if(row.Tag is AllocationRowTag && cell.Column.Index > 0)
      {
        var rowTag = (AllocationRowTag)row.Tag;

        var allocationItem = rowTag.RowAllocationItem;
        var columnIndex = cell.Column.Index;

        // We subtract 1 here because the first column in the grid is a text column
        var allocatedComponent = rowTag.RowAllocationComponents[columnIndex-1];

        if(allocatedComponent == null)
          return false;

        // One event's width in columns; subtracting it finds the same slot in the previous event.
        var repeatIndex = _allocationSessions.Count * _allocationChassis.Count;

        // We have a Heading in Position 0
        if((columnIndex - repeatIndex) > 0)
        {
          // For example, with a width of 6, column 9 is compared with column 3, which is list
          // entry 2.
          var a = rowTag.RowAllocationComponents[(columnIndex - repeatIndex)-1];

          if(a != null && a.AllocatedComponentId == allocatedComponent.AllocatedComponentId)
            return true;
        }
      }

      return false;
    }

    private void DisplayAllocatedComponentAttributes(EventAllocationComponent eventAllocationComponent)
    {
      // No record or no component resets every field to its placeholder.
      if(eventAllocationComponent == null || eventAllocationComponent.AllocatedComponentId == 0)
      {
        tbLifecode.Text = "-";
        tbDistanceRun.Text = "-";
        tbToNextService.Text = "-";
        tbNotes.Text = "";
        tbStatus.Text = "-";
        return;
      }

      var component = eventAllocationComponent.AllocatedComponent;
      var checkValue = CheckValue.GetDetails(component, CheckName.ServiceCheck);

      // Remaining service life comes from the component's service check, or 0 when there is none.
      var toNextService = checkValue == null ? 0 : checkValue.LifeLeft;
      var distanceRun = component.DistanceRun;

      // For an event that has not started yet, the distance forecast up to its start is added to
      // the distance run and taken from the service life. For example, 1000 run and 500 to service
      // with 200 forecast shows 1200 and 300.
      if(eventAllocationComponent.EventAllocationChassis.CalendarEvent.StartDateTime > DateTime.Now)
      {
        var distance = EventAllocationComponent.ForecastDistanceTo(component, eventAllocationComponent.EventAllocationChassis.CalendarEvent.StartDateTime);
        toNextService -= distance;
        distanceRun += distance;
      }

      tbLifecode.Text = component.LifeCode;
      tbDistanceRun.Text = ((double)distanceRun).FormatDouble(Settings.Default.DistanceDecimalPlaces);
      tbToNextService.Text = ((double)toNextService).FormatDouble(Settings.Default.DistanceDecimalPlaces);
      tbNotes.Text = eventAllocationComponent.Notes;
      // The status box is left empty when no status is set.
      tbStatus.Text = eventAllocationComponent.AllocationStatusId == 0 ? "" : eventAllocationComponent.AllocationStatus.Name;
    }

    private void cmsFittedOptions_Opening(object sender, System.ComponentModel.CancelEventArgs e)
    {
      
    }

    private void tsmiSelectFitted_Click(object sender, EventArgs e)
    {
      // Only a slot with an existing record can have its fitted component chosen; an empty slot
      // does nothing.
      var allocatedComponent = GetSelectedEventAllocationComponent(_mouseCell);
      if(allocatedComponent == null)
        return;      

      var row = (UltraDataRow)_mouseCell.Row.ListObject;
      var rowTag = (AllocationRowTag)row.Tag;
      var allocationItem = rowTag.RowAllocationItem;

      var part = allocationItem.ChassisTemplatePartId == 0 ? null : allocationItem.TemplatePart.Part;
      var partClass = allocationItem.ChassisTemplatePartId != 0 ? null : allocationItem.TemplatePart.PartClass;

      var selectComponentForm = new FormSelectComponent(null, part, partClass);
      if(selectComponentForm.ShowDialog() != DialogResult.OK)
        return;

      // Records the chosen component as fitted. The cell turns light green when it matches the
      // allocated component and orange otherwise.
      allocatedComponent.ConfirmAllocation(selectComponentForm.SelectedComponent().Id);
      _mouseCell.Appearance.BackColor = allocatedComponent.AllocatedComponentId == allocatedComponent.FittedComponentId ? Color.LightGreen : Color.Orange;
    }

    private void tsmiConfirmFitted_Click(object sender, EventArgs e)
    {
      // Confirms the slot's record as fitted and paints the cell light green without checking the
      // ids again.
      var allocatedComponent = GetSelectedEventAllocationComponent(_mouseCell);
      if(allocatedComponent == null)
        return;
      allocatedComponent.ConfirmAllocation();
      _mouseCell.Appearance.BackColor = Color.LightGreen;
    }

    /// <summary>
    /// Steps right from the clicked cell in strides of one event's columns, confirming each
    /// slot that has an allocated component. The clicked slot itself is not confirmed.
    /// </summary>
    private void tsmiConfirmSession_Click(object sender, EventArgs e)
    {
      var allocatedComponent = GetSelectedEventAllocationComponent(_mouseCell);
      if(allocatedComponent == null)
        return;

      // In confirm mode each slot spans two columns, so for example 3 sessions by 2 chassis gives
      // a width of 12.
      var repeatIndex = _allocationSessions.Count * _allocationChassis.Count * (_confirmMode ? 2 : 1);

      var sourceIndex = _mouseCell.Column.Index + repeatIndex;

      while(sourceIndex < _mouseCell.Column.Band.Columns.Count)
      {
        var cell = _mouseCell.Row.Cells[sourceIndex];
        allocatedComponent = GetSelectedEventAllocationComponent(cell);
        // Only slots that have a record with an allocated component are confirmed.
        if(allocatedComponent != null && allocatedComponent.AllocatedComponentId != 0)
        {
          allocatedComponent.ConfirmAllocation();
          cell.Appearance.BackColor = Color.LightGreen;
        }

        sourceIndex = sourceIndex + repeatIndex;
      }
    }

    /// <summary>
    /// Snaps back to the first column of the clicked session block, as in
    /// tsmiFillAcrossChassis_Click. It then confirms each slot found in strides of one event's
    /// columns to the right of each session column.
    /// </summary>
    private void tsmiConfirmChassis_Click(object sender, EventArgs e)
    {
      if(_mouseCell == null)
        return;

      var sourceIndex = _mouseCell.Column.Index;

      // Columns one chassis spans in one event; in confirm mode each session counts twice.
      var chassisColumns = _allocationSessions.Count * (_confirmMode ? 2 : 1);
      var repeatIndex = chassisColumns * _allocationChassis.Count;

      var x = (sourceIndex-1) % chassisColumns;
      if(x > 0)
        sourceIndex = sourceIndex - x;

      for(var i=0; i<chassisColumns; i++)
      {
        var fillAcrossIndex = sourceIndex + repeatIndex + i;
        while(fillAcrossIndex < _mouseCell.Column.Band.Columns.Count)
        {
          var cell = _mouseCell.Row.Cells[fillAcrossIndex];
          var allocatedComponent = GetSelectedEventAllocationComponent(cell);
          // Any slot with a record is confirmed, even one without an allocated component.
          if(allocatedComponent != null)
          {
            allocatedComponent.ConfirmAllocation();
            cell.Appearance.BackColor = Color.LightGreen;
          }

          fillAcrossIndex = fillAcrossIndex + repeatIndex;
        }
      }
    }

    /// <summary>
    /// Snaps back as in tsmiFillAcrossEvent_Click. It then confirms each slot found in strides of
    /// one event's columns to the right of every column in the block.
    /// </summary>
    private void tsmiConfirmEvent_Click(object sender, EventArgs e)
    {
      if(_mouseCell == null)
        return;

      var sourceIndex = _mouseCell.Column.Index;

      var repeatIndex = _allocationSessions.Count * _allocationChassis.Count * (_confirmMode ? 2 : 1);

      // For example, with a width of 12, column 7 gives x = 6, so the block starts at column 1.
      var x = (sourceIndex-1) % repeatIndex;
      if(x > 0)
        sourceIndex = sourceIndex - x;

      for(int i=0; i<repeatIndex; i++)
      {
        var destIndex = sourceIndex + repeatIndex + i;
        while(destIndex < _mouseCell.Column.Band.Columns.Count)
        {
          var cell = _mouseCell.Row.Cells[destIndex];
          var allocatedComponent = GetSelectedEventAllocationComponent(cell);
          if(allocatedComponent != null)
          {
            allocatedComponent.ConfirmAllocation();
            cell.Appearance.BackColor = Color.LightGreen;
          }

          destIndex = destIndex + repeatIndex;
        }
      }
    }

    private void tsmiViewConfirmComponent_Click(object sender, EventArgs e)
    {
      // Opens the viewer for the fitted component of _mouseCell.
      var component = GetAllocatedComponent(true);

      if(component != null)
      {
        var viewComponentForm = new FormViewComponent(component);
        viewComponentForm.ShowDialog();
      }
    }

    private void tsmiConfimProperties_Click(object sender, EventArgs e)
    {
      // Shows properties for the fitted component of _mouseCell.
      var component = GetAllocatedComponent(true);

      if(component != null)
      {
        var propertiesForm = new FormComponentProperties(component);
        propertiesForm.ShowDialog();
      }
    }

    /// <summary>
    /// Returns the allocation record behind a cell, or null when there is no cell or no record. In
    /// confirm mode the allocated and fitted columns of a slot give the same record.
    /// </summary>
    private EventAllocationComponent GetSelectedEventAllocationComponent(UltraGridCell forCell)
    {
      if(forCell == null)
        return null;     

      var row = (UltraDataRow)forCell.Row.ListObject;
      var rowTag = (AllocationRowTag)row.Tag;

      var columnIndex = forCell.Column.Index;
      return rowTag.RowAllocationComponents[columnIndex-1];
    }
  }
}
