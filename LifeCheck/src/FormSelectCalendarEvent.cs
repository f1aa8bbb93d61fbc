/*
 * Shows past calendar events from a chosen start date up to today that have both a circuit and a
 * session, and hands back the one the user picks. Load sets the start date, fills the list and
 * restores column widths. Each valid date change stores the date in settings and refills the list,
 * and closing saves the column widths. Each row's Tag carries its event, and SelectedEvent reads
 * it back from the selected row.
 */
using System;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;

using CALDARIO.Common;

namespace CALDARIO.LifeCheck {
  /// <summary>
  /// Picks one past event that is linked to both a circuit and a session.
  /// </summary>
  public class FormSelectCalendarEvent : CALDARIO.LifeCheck.FormSizedShaded {
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.Container components = null;
    private Infragistics.Win.UltraWinListView.UltraListView lvEvents;
    private Infragistics.Win.Misc.UltraButton bnCancel;
    private Infragistics.Win.Misc.UltraButton bnOk;
    private Infragistics.Win.Misc.UltraLabel ultraLabel1;
    private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo uccStartDate;

    public CalendarEvent SelectedEvent {
      get {
        // Valid only while an item is selected. The Select button is enabled only then, so read
        // this after an OK result.
        return (CalendarEvent) lvEvents.SelectedItems[0].Tag; 
      }
    }

    public FormSelectCalendarEvent() {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();
    }

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing ) {
      if( disposing && components != null ) {
        components.Dispose();
      }
      base.Dispose( disposing );
    }


    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn1 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("Circuit");
      Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn2 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("Session");
      Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSelectCalendarEvent));
      Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton2 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
      this.lvEvents = new Infragistics.Win.UltraWinListView.UltraListView();
      this.bnCancel = new Infragistics.Win.Misc.UltraButton();
      this.bnOk = new Infragistics.Win.Misc.UltraButton();
      this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
      this.uccStartDate = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
      ((System.ComponentModel.ISupportInitialize)(this.lvEvents)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uccStartDate)).BeginInit();
      this.SuspendLayout();
      // 
      // lvEvents
      // 
      this.lvEvents.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      appearance1.Image = global::CALDARIO.LifeCheck.Properties.Resources.session_history_16;
      this.lvEvents.ItemSettings.Appearance = appearance1;
      this.lvEvents.ItemSettings.HideSelection = false;
      this.lvEvents.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Single;
      this.lvEvents.Location = new System.Drawing.Point(15, 55);
      this.lvEvents.MainColumn.DataType = typeof(System.DateTime);
      this.lvEvents.MainColumn.Sorting = Infragistics.Win.UltraWinListView.Sorting.Descending;
      this.lvEvents.MainColumn.Text = "Date";
      this.lvEvents.MainColumn.Width = 80;
      this.lvEvents.Name = "lvEvents";
      this.lvEvents.Size = new System.Drawing.Size(557, 345);
      ultraListViewSubItemColumn1.DataType = typeof(string);
      ultraListViewSubItemColumn1.Key = "Circuit";
      ultraListViewSubItemColumn1.Text = "Circuit";
      ultraListViewSubItemColumn2.DataType = typeof(string);
      ultraListViewSubItemColumn2.Key = "Session";
      ultraListViewSubItemColumn2.Text = "Session";
      this.lvEvents.SubItemColumns.AddRange(new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn[] {
            ultraListViewSubItemColumn1,
            ultraListViewSubItemColumn2});
      this.lvEvents.TabIndex = 16;
      this.lvEvents.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;
      this.lvEvents.ViewSettingsDetails.AutoFitColumns = Infragistics.Win.UltraWinListView.AutoFitColumns.ResizeAllColumns;
      this.lvEvents.ViewSettingsDetails.ColumnAutoSizeMode = ((Infragistics.Win.UltraWinListView.ColumnAutoSizeMode)((Infragistics.Win.UltraWinListView.ColumnAutoSizeMode.ResizeAllVisibleColumns | Infragistics.Win.UltraWinListView.ColumnAutoSizeMode.AfterItemCollectionChange)));
      this.lvEvents.ViewSettingsDetails.FullRowSelect = true;
      this.lvEvents.ItemSelectionChanged += new Infragistics.Win.UltraWinListView.ItemSelectionChangedEventHandler(this.lvEvents_ItemSelectionChanged);
      // 
      // bnCancel
      // 
      this.bnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      appearance5.Image = global::CALDARIO.LifeCheck.Properties.Resources.Cancel;
      this.bnCancel.Appearance = appearance5;
      this.bnCancel.CausesValidation = false;
      this.bnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.bnCancel.Location = new System.Drawing.Point(498, 406);
      this.bnCancel.Name = "bnCancel";
      this.bnCancel.Size = new System.Drawing.Size(75, 28);
      this.bnCancel.TabIndex = 22;
      this.bnCancel.Text = "&Close";
      // 
      // bnOk
      // 
      this.bnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      appearance3.Image = ((object)(resources.GetObject("appearance3.Image")));
      this.bnOk.Appearance = appearance3;
      this.bnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.bnOk.Enabled = false;
      this.bnOk.Location = new System.Drawing.Point(402, 406);
      this.bnOk.Name = "bnOk";
      this.bnOk.Size = new System.Drawing.Size(90, 28);
      this.bnOk.TabIndex = 21;
      this.bnOk.Text = "&Select";
      // 
      // ultraLabel1
      // 
      appearance2.BackColor = System.Drawing.Color.Transparent;
      this.ultraLabel1.Appearance = appearance2;
      this.ultraLabel1.AutoSize = true;
      this.ultraLabel1.Location = new System.Drawing.Point(16, 19);
      this.ultraLabel1.Name = "ultraLabel1";
      this.ultraLabel1.Size = new System.Drawing.Size(116, 14);
      this.ultraLabel1.TabIndex = 18;
      this.ultraLabel1.Text = "Include Events Since :";
      // 
      // uccStartDate
      // 
      this.uccStartDate.DateButtons.Add(dateButton2);
      this.uccStartDate.Location = new System.Drawing.Point(152, 16);
      this.uccStartDate.Name = "uccStartDate";
      this.uccStartDate.NonAutoSizeHeight = 21;
      this.uccStartDate.Size = new System.Drawing.Size(92, 21);
      this.uccStartDate.TabIndex = 16;
      this.uccStartDate.ValueChanged += new System.EventHandler(this.uccStartDate_ValueChanged);
      // 
      // FormSelectCalendarEvent
      // 
      this.AcceptButton = this.bnOk;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.bnCancel;
      this.ClientSize = new System.Drawing.Size(584, 446);
      this.Controls.Add(this.ultraLabel1);
      this.Controls.Add(this.bnCancel);
      this.Controls.Add(this.uccStartDate);
      this.Controls.Add(this.bnOk);
      this.Controls.Add(this.lvEvents);
      this.MinimumSize = new System.Drawing.Size(430, 300);
      this.Name = "FormSelectCalendarEvent";
      this.Text = "Select Sessions";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormSelectSession_FormClosing);
      this.Load += new System.EventHandler(this.FormSelectSession_Load);
      ((System.ComponentModel.ISupportInitialize)(this.lvEvents)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uccStartDate)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion

    private void FormSelectSession_Load(object sender, System.EventArgs e) {
      // AddMonths clamps the day, so opening the dialog on 31 March starts the filter at 28 or 29
      // February.
      uccStartDate.Value = DateTime.Now.AddMonths(-1);
      DisplayEvents();

      // Runs after the list is filled because the list resizes its columns after each item change,
      // which would override the saved widths.
      WindowSizes.RestoreListViewColumnSizes(lvEvents);
    }

    private void uccStartDate_ValueChanged(object sender, System.EventArgs e) {
      // Parses the shown text with the current culture. Text that is not a date is ignored
      // until it becomes one.
      DateTime startDate;
      if (!DateTime.TryParse(uccStartDate.Text, out startDate)) {
        return;
      }
      // Stored on each valid change, though Load always starts the filter one month before now
      // rather than reading this setting back.
      Properties.Settings.Default.SessionFilterStartDate = startDate;
      DisplayEvents();
    }

    private void DisplayEvents() {
      // Clearing first makes each call rebuild the rows, so a new start date replaces the list
      // instead of adding to it.
      lvEvents.Items.Clear();

      // Reads the combo's text, not its Value, and Parse throws on text that is not a date. Load
      // sets a real date first, and the change handler calls this only after TryParse succeeds.
      // The range ends at today.
      foreach (CalendarEvent calendarEvent in CalendarEventList.GetAll(DateTime.Parse(uccStartDate.Text), DateTime.Today, true, false)) {
        // Only show events that are linked to a session
        if (calendarEvent.CircuitId != 0 && calendarEvent.SessionID != 0) {
          // Then add the row.
          UltraListViewSubItem[] subItems = new UltraListViewSubItem[3];
          // Index order must match SubItemColumns: 0 is Circuit and 1 is Session.
          subItems[0] = new UltraListViewSubItem { Value = calendarEvent.GetCircuit.Name };
          subItems[1] = new UltraListViewSubItem { Value = calendarEvent.GetSession.Name };
          // The start time fills the main Date column, which is typed DateTime and sorted
          // descending, so the newest event comes first.
          UltraListViewItem item = new UltraListViewItem(calendarEvent.StartDateTime, subItems);
          // SelectedEvent casts this Tag back, so it must be the CalendarEvent itself.
          item.Tag = calendarEvent;

          lvEvents.Items.Add(item);
        }
      }
    }

    private void FormSelectSession_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e) {
      // Pairs with the restore call in the Load handler.
      WindowSizes.SaveListViewColumnSizes(lvEvents);
    }

    private void lvEvents_ItemSelectionChanged(object sender, Infragistics.Win.UltraWinListView.ItemSelectionChangedEventArgs e) {
      // Single selection keeps the count at zero or one, so Select is enabled exactly while a row
      // is selected.
      bnOk.Enabled = lvEvents.SelectedItems.Count == 1;
    }
  }
}
