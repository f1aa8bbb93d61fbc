/*
 * Shows one chassis at a time, picked from a combo list fetched for a date range, as a component
 * tree with distance covered, last session, component count and lock state above it. Load sets up
 * the tree columns and fills the combo; OnPanelOpening fetches the list again and reselects the
 * chassis kept by OnPanelClosing. Each selection change runs RefreshChassisData and then updates
 * the count and the lock controls. The column layout lives as a string in Settings.Default; it is
 * written both when columns change and when the panel closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;

using CALDARIO.Common;

using CALDARIO.LifeCheck.Properties;

namespace CALDARIO.LifeCheck
{
	public class ChassisViewControl : LifeCheckMainPanel
	{
		private System.ComponentModel.IContainer components;

		#region User Interface Widgets
		private Infragistics.Win.Misc.UltraPanel panelTop;
		private	Infragistics.Win.Misc.UltraButton bnRefresh;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor comboChassis;
		private Infragistics.Win.Misc.UltraLabel lblPrimaryContainerToDisplay;
    private ComponentTree tvComponents;
		private System.Windows.Forms.TextBox tbCheckCount;
		private System.Windows.Forms.Label label17;
		private Infragistics.Win.Misc.UltraButton bnFind;
		private System.Windows.Forms.TextBox tbLastSessionDate;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox tbLastSession;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox tbDistanceCovered;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private Infragistics.Win.Misc.UltraButton bnUnlock;
		private Infragistics.Win.Misc.UltraButton bnLock;
		private Infragistics.Win.UltraWinEditors.UltraPictureBox pbLocked;
		private Infragistics.Win.Misc.UltraButton bnChassisDetails;
		private Infragistics.Win.Misc.UltraButton bnDatabaseFind;
    private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager1;
		private int _selectedChassisIdx = -1;
		/// <summary>
		/// Id of the chassis selected when the panel last closed. Null means nothing was selected,
		/// so OnPanelOpening falls back to the first entry.
		/// </summary>
		private object _selectedChassisID = null;
    #endregion
		
		#region Constructor/Destructor
		public ChassisViewControl()
		{
      // This call is required by the Windows.Forms Designer.
      InitializeComponent();
    }
		#endregion

		public override void OnPanelClosing ()
		{
      tvComponents.CloseFindForm();
			// The chassis ID is kept. OnPanelOpening looks it up again in a freshly
			// fetched list.
			_selectedChassisIdx = comboChassis.SelectedIndex;
			// The Id is boxed as object so that null can stand for "no selection"; OnPanelOpening
			// compares it with object.Equals.
			_selectedChassisID = comboChassis.SelectedItem != null ? (object)((Location)comboChassis.SelectedItem.ListObject).Id : null;
			// Only the in-memory setting is updated here. Unlike
			// tvComponents_OnTreeColumnsChanged, no Save call follows.
			ColumnLayoutList columns = tvComponents.GetLayout();
			Settings.Default.ChassisViewColumns = columns.ToString();
		}

		public override void OnPanelOpening ()
		{
			lblPrimaryContainerToDisplay.Text = "Display " + GlobalSettings.Instance.PrimaryContainerName;
			// Uses the same query and arguments as ChassisViewControl_Load, so a freshly opened
			// panel shows the current list rather than the one bound at load time.
			LocationList locs = LocationList.GetChassis(Settings.Default.ChassisStartDate, DateTimeExtensions.StringToDate(Settings.Default.ChassisBeforeDate), false, null, 0, false);
			comboChassis.DataSource = locs;
      comboChassis.DisplayMember = "Name";
      comboChassis.ValueMember   = "ID";
      if (locs.Count != 0)
      {
 				// If no chassis was kept, or it is no longer in the list, the first chassis is shown.
 				// Setting the index raises SelectionChanged, which loads the tree, totals and lock
 				// state.
 				int idx = 0;
 				// The loop has no break, so with duplicate Ids the last match wins. For example,
 				// Ids [5, 7, 5] with 5 kept gives idx 2.
 				for (int i = 0; i < locs.Count; i++)
 				{
 					if (_selectedChassisID != null && object.Equals(locs[i].Id, _selectedChassisID))
 					{
 						idx = i;
 					}
 				}
 				comboChassis.SelectedIndex = idx;
      }
      // Dropping onto the tree is only ever switched off, by either condition. Nothing in this
      // class turns it back on.
      if ((GlobalSettings.Instance.LoggedInUser.CanBuildChassis == false) || (GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.DisableChassisEditing, "N") == "Y"))
      {
        tvComponents.AllowDrop = false;
      }
    }
    /// <summary>
    /// Does nothing without a selection. It reloads the tree, distance and last session only; the
    /// component count and lock controls are set in comboChassis_SelectionChanged alone.
    /// </summary>
    protected void RefreshChassisData ()
    {
      if (comboChassis.SelectedItem != null)
      {
        Location chassis = (Location)comboChassis.SelectedItem.ListObject;
        tvComponents.RefreshTree(chassis, null);
        // The distance and last session cover only the period from DisplayStartDate up to now.
        ChassisHistoryList hists = ChassisHistoryList.GetChassisHistory(chassis, Settings.Default.DisplayStartDate, DateTime.Now, false);
        // The cast suggests TotalDistance is not already a double. The number of decimal places
        // comes from the DistanceDecimalPlaces setting.
        tbDistanceCovered.Text = Utility.FormatDouble((double)hists.TotalDistance, Settings.Default.DistanceDecimalPlaces);
        if (hists.Count == 0)
        {
          tbLastSession.Text = "None";
          tbLastSessionDate.Text = "-";
        }
        else
        {
          // The last entry in the list is taken as the most recent session.
          ChassisHistory ch = hists[hists.Count - 1];
          // The session text joins the history entry's Description with FullSessionName(true),
          // separated by a single space.
          tbLastSession.Text = ch.Description + " " + ch.FullSessionName(true);
          tbLastSessionDate.Text = ch.Date.ToShortDateString();
        }
      }
    }

    #region Event Handlers
    /// <summary>
    /// Both layouts are parsed from setting strings: the default one to fall back on and the saved
    /// one to show.
    /// </summary>
    private void ChassisViewControl_Load(object sender, System.EventArgs e)
    {
      //A dummy/default layout for when the user hasn't changed the display and wants to go back to the default layout.
      ColumnLayoutList defaultColumnLayout = ColumnLayoutList.FromString(Settings.Default.DefaultChassisViewColumns);
      //The current layout which is always saved.			
      ColumnLayoutList columnLayout = ColumnLayoutList.FromString(Settings.Default.ChassisViewColumns);
      // The column-change handler is attached only after the display has been set up.
      tvComponents.InitializeDisplay(BasicComponentTree.DISPLAYMODE.chassis, defaultColumnLayout, columnLayout, false, false);
      tvComponents.OnTreeColumnsChanged += new ComponentTree.TreeColumnsChanged(tvComponents_OnTreeColumnsChanged);

      // The combo is bound here as well as in OnPanelOpening, so it has a list even before the
      // panel is opened.
      LocationList locs = LocationList.GetChassis(Settings.Default.ChassisStartDate, DateTimeExtensions.StringToDate(Settings.Default.ChassisBeforeDate), false, null, 0, false);
			comboChassis.DataSource = locs;
      comboChassis.DisplayMember = "Name";
      comboChassis.ValueMember   = "ID";
      if (locs.Count != 0)
      {
 				// On first load the first chassis is always selected. Any remembered position is
 				// applied in OnPanelOpening.
 				comboChassis.SelectedIndex = 0;
      }
    }

    /// <summary>
    /// Reached through the OnTreeColumnsChanged subscription made in Load. The handler always
    /// returns true.
    /// </summary>
    protected bool tvComponents_OnTreeColumnsChanged(ColumnLayoutList columns)
    {
      // Saved at once so the layout survives even if the panel is never closed. The refresh then
      // fills the new columns.
      Settings.Default.ChassisViewColumns = columns.ToString();
      Settings.Default.Save();
      RefreshChassisData();
      return true;
    }

    private void comboChassis_SelectionChanged(object sender, System.EventArgs e)
    {
			if (comboChassis.SelectedItem != null)
      {
        // The tree and totals are refreshed before the count and lock state are read for the same
        // chassis.
        RefreshChassisData();
        Location chassis = (Location)comboChassis.SelectedItem.ListObject;
				// The count is fetched separately from the tree, once per selection change.
				int numberOfComponents = new LifeCheckDataAccess().ComponentCount(chassis);
				tbCheckCount.Text = numberOfComponents.ToString();
				// Users without CanLockLocation keep both buttons at their designer value, which
				// is hidden.
				if (GlobalSettings.Instance.LoggedInUser.CanLockLocation)
				{
					// Lock and Unlock sit at the same spot, so exactly one of them is shown, and
					// only to users who may lock. The padlock picture below is shown to everyone.
					bnLock.Visible   = !chassis.IsLocked;
					bnUnlock.Visible = !bnLock.Visible;
				}
				pbLocked.Visible = chassis.IsLocked;
			}
		}

		private void bnFind_Click(object sender, System.EventArgs e)
		{
      // The tree owns the find form; OnPanelClosing closes it through CloseFindForm.
      tvComponents.CreateFindForm();
		}

    private void bnDatabaseFind_Click(object sender, System.EventArgs e)
    {
      FormFindComponents frm = new FormFindComponents();
      // The dialog is modal. If it leaves JumpToComponent null, nothing further happens.
      frm.ShowDialog();
      if (frm.JumpToComponent != null)
      {
        // This assumes the main form is a FormMain. It switches to the Relocate panel before
        // showing the found component.
        RelocateControl rc = (RelocateControl)((FormMain)GlobalSettings.Instance.GetMainForm).DisplayPanel("Relocate");
        rc.DisplayComponent(frm.JumpToComponent);
      }
    }

    private void bnRefresh_Click(object sender, System.EventArgs e)
    {
      RefreshChassisData();
		}

		private void bnChassisDetails_Click(object sender, System.EventArgs e)
		{
			if (comboChassis.SelectedItem != null)
			{
				// The details dialog is modal and gets the selected Location. Nothing on this
				// panel is refreshed after it closes.
				FormChassisDetails frm = new FormChassisDetails((Location)comboChassis.SelectedItem.ListObject);
				frm.ShowDialog();
			}
		}

    /// <summary>
    /// Attached to the tree's OnTimedRefresh in InitializeComponent. It reloads the same data as
    /// the Refresh button and always returns true.
    /// </summary>
    private bool tvComponents_OnTimedRefresh()
    {
      RefreshChassisData();
      return true;
    }

    private void bnUnlock_Click(object sender, System.EventArgs e)
    {
      // This assumes a chassis is selected. The button only becomes visible after a selection.
      Location chassis = (Location)comboChassis.SelectedItem.ListObject;
      chassis.Lock(false);
			// Visibility follows IsLocked as read back after Lock, not the value requested.
			bnLock.Visible   = !chassis.IsLocked;
			bnUnlock.Visible = !bnLock.Visible;
      // The padlock is set from the action requested, while the buttons follow IsLocked as read
      // back.
      pbLocked.Visible = false;
      // RefreshChassisData leaves the lock controls alone, so the values just set stay in place.
      RefreshChassisData();
    }

    private void bnLock_Click(object sender, System.EventArgs e)
    {
      Location chassis = (Location)comboChassis.SelectedItem.ListObject;
      chassis.Lock(true);
      bnLock.Visible   = !chassis.IsLocked;
			bnUnlock.Visible = !bnLock.Visible;
      // Mirrors bnUnlock_Click with the opposite value. This also assumes a chassis is selected.
      pbLocked.Visible = true;
			RefreshChassisData();
    }
    #endregion

    #region Component Designer generated code
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
		{
			// When disposing, the components container is disposed; it holds the tooltip manager
			// created with it.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Designer layout. Lock, Unlock and the padlock all start hidden, Lock and Unlock share
		/// one position, and AllowDrop starts true. OnPanelOpening may later turn AllowDrop off,
		/// and selection changes set the visibility of the lock controls.
		/// </summary>
		private void InitializeComponent()
		{
      this.components = new System.ComponentModel.Container();
      Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChassisViewControl));
      Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinTree.Override tvm_Override = new Infragistics.Win.UltraWinTree.Override();
      this.panelTop = new Infragistics.Win.Misc.UltraPanel();
      this.bnDatabaseFind = new Infragistics.Win.Misc.UltraButton();
      this.bnChassisDetails = new Infragistics.Win.Misc.UltraButton();
      this.pbLocked = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
      this.bnUnlock = new Infragistics.Win.Misc.UltraButton();
      this.bnLock = new Infragistics.Win.Misc.UltraButton();
      this.tbLastSessionDate = new System.Windows.Forms.TextBox();
      this.label3 = new System.Windows.Forms.Label();
      this.tbLastSession = new System.Windows.Forms.TextBox();
      this.label2 = new System.Windows.Forms.Label();
      this.label1 = new System.Windows.Forms.Label();
      this.tbDistanceCovered = new System.Windows.Forms.TextBox();
      this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
      this.bnFind = new Infragistics.Win.Misc.UltraButton();
      this.tbCheckCount = new System.Windows.Forms.TextBox();
      this.label17 = new System.Windows.Forms.Label();
      this.bnRefresh = new Infragistics.Win.Misc.UltraButton();
      this.comboChassis = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
      this.lblPrimaryContainerToDisplay = new Infragistics.Win.Misc.UltraLabel();
      this.tvComponents = new ComponentTree();
      this.ultraToolTipManager1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
      this.panelTop.ClientArea.SuspendLayout();
      this.panelTop.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.comboChassis)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tvComponents)).BeginInit();
      this.SuspendLayout();
      // 
      // panelTop
      // 
      appearance1.BackColor = System.Drawing.Color.LightSlateGray;
      this.panelTop.Appearance = appearance1;
      // 
      // panelTop.ClientArea
      // 
      this.panelTop.ClientArea.Controls.Add(this.bnDatabaseFind);
      this.panelTop.ClientArea.Controls.Add(this.bnChassisDetails);
      this.panelTop.ClientArea.Controls.Add(this.pbLocked);
      this.panelTop.ClientArea.Controls.Add(this.bnUnlock);
      this.panelTop.ClientArea.Controls.Add(this.bnLock);
      this.panelTop.ClientArea.Controls.Add(this.tbLastSessionDate);
      this.panelTop.ClientArea.Controls.Add(this.label3);
      this.panelTop.ClientArea.Controls.Add(this.tbLastSession);
      this.panelTop.ClientArea.Controls.Add(this.label2);
      this.panelTop.ClientArea.Controls.Add(this.label1);
      this.panelTop.ClientArea.Controls.Add(this.tbDistanceCovered);
      this.panelTop.ClientArea.Controls.Add(this.ultraLabel2);
      this.panelTop.ClientArea.Controls.Add(this.bnFind);
      this.panelTop.ClientArea.Controls.Add(this.tbCheckCount);
      this.panelTop.ClientArea.Controls.Add(this.label17);
      this.panelTop.ClientArea.Controls.Add(this.bnRefresh);
      this.panelTop.ClientArea.Controls.Add(this.comboChassis);
      this.panelTop.ClientArea.Controls.Add(this.lblPrimaryContainerToDisplay);
      this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelTop.Location = new System.Drawing.Point(0, 0);
      this.panelTop.Name = "panelTop";
      this.panelTop.Size = new System.Drawing.Size(1000, 81);
      this.panelTop.TabIndex = 3;
      // 
      // bnDatabaseFind
      // 
      appearance2.Image = global::CALDARIO.LifeCheck.Properties.Resources.database_search_icon;
      this.bnDatabaseFind.Appearance = appearance2;
      this.bnDatabaseFind.Location = new System.Drawing.Point(540, 9);
      this.bnDatabaseFind.Name = "bnDatabaseFind";
      this.bnDatabaseFind.Size = new System.Drawing.Size(90, 28);
      this.bnDatabaseFind.TabIndex = 48;
      this.bnDatabaseFind.Text = "&DB Find";
      this.bnDatabaseFind.Click += new System.EventHandler(this.bnDatabaseFind_Click);
      // 
      // bnChassisDetails
      // 
      appearance3.Image = global::CALDARIO.LifeCheck.Properties.Resources.chassis_16;
      this.bnChassisDetails.Appearance = appearance3;
      this.bnChassisDetails.Location = new System.Drawing.Point(348, 9);
      this.bnChassisDetails.Name = "bnChassisDetails";
      this.bnChassisDetails.Size = new System.Drawing.Size(90, 28);
      this.bnChassisDetails.TabIndex = 47;
      this.bnChassisDetails.Text = "&Details";
      this.bnChassisDetails.Click += new System.EventHandler(this.bnChassisDetails_Click);
      // 
      // pbLocked
      // 
      this.pbLocked.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.pbLocked.AutoSize = true;
      this.pbLocked.BorderShadowColor = System.Drawing.Color.Empty;
      this.pbLocked.Image = ((object)(resources.GetObject("pbLocked.Image")));
      this.pbLocked.Location = new System.Drawing.Point(1749, 15);
      this.pbLocked.Name = "pbLocked";
      this.pbLocked.Size = new System.Drawing.Size(48, 48);
      this.pbLocked.TabIndex = 46;
      this.pbLocked.Visible = false;
      // 
      // bnUnlock
      // 
      this.bnUnlock.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      appearance4.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
      appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.HorizontalBottomTop;
      appearance4.Image = global::CALDARIO.LifeCheck.Properties.Resources.unlock_16;
      this.bnUnlock.Appearance = appearance4;
      this.bnUnlock.Location = new System.Drawing.Point(892, 9);
      this.bnUnlock.Name = "bnUnlock";
      this.bnUnlock.Size = new System.Drawing.Size(90, 28);
      this.bnUnlock.TabIndex = 45;
      this.bnUnlock.Text = "&UNLOCK";
      this.ultraToolTipManager1.SetUltraToolTip(this.bnUnlock, new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("This location is LOCKED - click to Unlock", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default));
      this.bnUnlock.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
      this.bnUnlock.Visible = false;
      this.bnUnlock.Click += new System.EventHandler(this.bnUnlock_Click);
      // 
      // bnLock
      // 
      this.bnLock.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      appearance7.BackColor2 = System.Drawing.Color.PaleGreen;
      appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.HorizontalBottomTop;
      appearance7.Image = global::CALDARIO.LifeCheck.Properties.Resources.lock_48;
      this.bnLock.Appearance = appearance7;
      this.bnLock.Location = new System.Drawing.Point(892, 9);
      this.bnLock.Name = "bnLock";
      this.bnLock.Size = new System.Drawing.Size(90, 28);
      this.bnLock.TabIndex = 44;
      this.bnLock.Text = "&LOCK";
      this.ultraToolTipManager1.SetUltraToolTip(this.bnLock, new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Click to 'Lock' this location to prevent changes", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default));
      this.bnLock.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
      this.bnLock.Visible = false;
      this.bnLock.Click += new System.EventHandler(this.bnLock_Click);
      // 
      // tbLastSessionDate
      // 
      this.tbLastSessionDate.BackColor = System.Drawing.SystemColors.Window;
      this.tbLastSessionDate.Location = new System.Drawing.Point(593, 46);
      this.tbLastSessionDate.Name = "tbLastSessionDate";
      this.tbLastSessionDate.ReadOnly = true;
      this.tbLastSessionDate.Size = new System.Drawing.Size(69, 20);
      this.tbLastSessionDate.TabIndex = 43;
      this.tbLastSessionDate.Text = "12345";
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.BackColor = System.Drawing.Color.Transparent;
      this.label3.ForeColor = System.Drawing.Color.White;
      this.label3.Location = new System.Drawing.Point(566, 50);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(21, 13);
      this.label3.TabIndex = 42;
      this.label3.Text = "On";
      // 
      // tbLastSession
      // 
      this.tbLastSession.BackColor = System.Drawing.SystemColors.Window;
      this.tbLastSession.Location = new System.Drawing.Point(308, 46);
      this.tbLastSession.Name = "tbLastSession";
      this.tbLastSession.ReadOnly = true;
      this.tbLastSession.Size = new System.Drawing.Size(252, 20);
      this.tbLastSession.TabIndex = 41;
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.BackColor = System.Drawing.Color.Transparent;
      this.label2.ForeColor = System.Drawing.Color.White;
      this.label2.Location = new System.Drawing.Point(229, 50);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(73, 13);
      this.label2.TabIndex = 40;
      this.label2.Text = "Last Session :";
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.BackColor = System.Drawing.Color.Transparent;
      this.label1.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::CALDARIO.LifeCheck.Properties.Settings.Default, "DistanceMeasurement", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
      this.label1.ForeColor = System.Drawing.Color.White;
      this.label1.Location = new System.Drawing.Point(175, 50);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(31, 13);
      this.label1.TabIndex = 39;
      this.label1.Text = global::CALDARIO.LifeCheck.Properties.Settings.Default.DistanceMeasurement;
      // 
      // tbDistanceCovered
      // 
      this.tbDistanceCovered.BackColor = System.Drawing.SystemColors.Window;
      this.tbDistanceCovered.Location = new System.Drawing.Point(107, 46);
      this.tbDistanceCovered.Name = "tbDistanceCovered";
      this.tbDistanceCovered.ReadOnly = true;
      this.tbDistanceCovered.Size = new System.Drawing.Size(62, 20);
      this.tbDistanceCovered.TabIndex = 38;
      // 
      // ultraLabel2
      // 
      appearance5.ForeColor = System.Drawing.Color.White;
      appearance5.TextHAlignAsString = "Left";
      this.ultraLabel2.Appearance = appearance5;
      this.ultraLabel2.AutoSize = true;
      this.ultraLabel2.Location = new System.Drawing.Point(5, 49);
      this.ultraLabel2.Name = "ultraLabel2";
      this.ultraLabel2.Size = new System.Drawing.Size(92, 14);
      this.ultraLabel2.TabIndex = 37;
      this.ultraLabel2.Text = "Distance Shown :";
      // 
      // bnFind
      // 
      appearance9.Image = global::CALDARIO.LifeCheck.Properties.Resources.Search_16;
      this.bnFind.Appearance = appearance9;
      this.bnFind.Location = new System.Drawing.Point(444, 9);
      this.bnFind.Name = "bnFind";
      this.bnFind.Size = new System.Drawing.Size(90, 28);
      this.bnFind.TabIndex = 36;
      this.bnFind.Text = "&Find";
      this.bnFind.Click += new System.EventHandler(this.bnFind_Click);
      // 
      // tbCheckCount
      // 
      this.tbCheckCount.BackColor = System.Drawing.SystemColors.Window;
      this.tbCheckCount.Location = new System.Drawing.Point(794, 46);
      this.tbCheckCount.Name = "tbCheckCount";
      this.tbCheckCount.ReadOnly = true;
      this.tbCheckCount.Size = new System.Drawing.Size(69, 20);
      this.tbCheckCount.TabIndex = 35;
      // 
      // label17
      // 
      this.label17.AutoSize = true;
      this.label17.BackColor = System.Drawing.Color.Transparent;
      this.label17.ForeColor = System.Drawing.Color.White;
      this.label17.Location = new System.Drawing.Point(690, 50);
      this.label17.Name = "label17";
      this.label17.Size = new System.Drawing.Size(98, 13);
      this.label17.TabIndex = 34;
      this.label17.Text = "Component Count :";
      // 
      // bnRefresh
      // 
      appearance6.BackColor = System.Drawing.Color.Transparent;
      appearance6.BackColor2 = System.Drawing.Color.Transparent;
      appearance6.BorderAlpha = Infragistics.Win.Alpha.Transparent;
      appearance6.BorderColor = System.Drawing.Color.Transparent;
      appearance6.BorderColor2 = System.Drawing.Color.Transparent;
      appearance6.Image = global::CALDARIO.LifeCheck.Properties.Resources.Refresh;
      this.bnRefresh.Appearance = appearance6;
      this.bnRefresh.ButtonStyle = Infragistics.Win.UIElementButtonStyle.HeaderButtonUIElement;
      this.bnRefresh.Location = new System.Drawing.Point(308, 9);
      this.bnRefresh.Name = "bnRefresh";
      this.bnRefresh.Size = new System.Drawing.Size(26, 28);
      this.bnRefresh.TabIndex = 6;
      this.bnRefresh.Click += new System.EventHandler(this.bnRefresh_Click);
      // 
      // comboChassis
      // 
      this.comboChassis.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
      this.comboChassis.Location = new System.Drawing.Point(107, 12);
      this.comboChassis.MaxDropDownItems = 30;
      this.comboChassis.Name = "comboChassis";
      this.comboChassis.Size = new System.Drawing.Size(195, 21);
      this.comboChassis.TabIndex = 5;
      this.comboChassis.SelectionChanged += new System.EventHandler(this.comboChassis_SelectionChanged);
      // 
      // lblPrimaryContainerToDisplay
      // 
      appearance8.ForeColor = System.Drawing.Color.White;
      appearance8.TextHAlignAsString = "Left";
      this.lblPrimaryContainerToDisplay.Appearance = appearance8;
      this.lblPrimaryContainerToDisplay.AutoSize = true;
      this.lblPrimaryContainerToDisplay.Location = new System.Drawing.Point(5, 16);
      this.lblPrimaryContainerToDisplay.Name = "lblPrimaryContainerToDisplay";
      this.lblPrimaryContainerToDisplay.Size = new System.Drawing.Size(91, 14);
      this.lblPrimaryContainerToDisplay.TabIndex = 4;
      this.lblPrimaryContainerToDisplay.Text = "Display Chassis :";
      // 
      // tvComponents
      // 
      this.tvComponents.AllowComponentRetireOption = false;
      this.tvComponents.AllowDrop = true;
      this.tvComponents.AutoScrollHorizontal = Infragistics.Win.DefaultableBoolean.False;
      this.tvComponents.DataOnly = false;
      this.tvComponents.DisplayMode = BasicComponentTree.DISPLAYMODE.component;
      this.tvComponents.DisplayStyle = Infragistics.Win.UltraWinTree.UltraTreeDisplayStyle.WindowsVista;
      this.tvComponents.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tvComponents.HideSelection = false;
      this.tvComponents.ImageTransparentColor = System.Drawing.Color.Transparent;
      this.tvComponents.Location = new System.Drawing.Point(0, 81);
      this.tvComponents.Name = "tvComponents";
      this.tvComponents.NodeConnectorColor = System.Drawing.SystemColors.ControlDark;
      this.tvComponents.OfflineMode = false;
      tvm_Override.ColumnSetIndex = 0;
      tvm_Override.NodeSpacingBefore = 4;
      tvm_Override.SelectionType = Infragistics.Win.UltraWinTree.SelectType.Extended;
      tvm_Override.ShowExpansionIndicator = Infragistics.Win.UltraWinTree.ShowExpansionIndicator.CheckOnDisplay;
      tvm_Override.Sort = Infragistics.Win.UltraWinTree.SortType.Ascending;
      this.tvComponents.Override = tvm_Override;
      this.tvComponents.ShowEmptyAssemblies = true;
      this.tvComponents.SimulatedDistance = 0;
      this.tvComponents.Size = new System.Drawing.Size(1000, 382);
      this.tvComponents.StatusBar = null;
      this.tvComponents.TabIndex = 4;
      this.tvComponents.Title = "";
      this.tvComponents.ViewStyle = Infragistics.Win.UltraWinTree.ViewStyle.OutlookExpress;
      this.tvComponents.OnTimedRefresh += new ComponentTree.TimedRefresh(this.tvComponents_OnTimedRefresh);
      // 
      // ultraToolTipManager1
      // 
      this.ultraToolTipManager1.ContainingControl = this;
      // 
      // ChassisViewControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.tvComponents);
      this.Controls.Add(this.panelTop);
      this.MinimumSize = new System.Drawing.Size(1000, 400);
      this.Name = "ChassisViewControl";
      this.Size = new System.Drawing.Size(1000, 463);
      this.Load += new System.EventHandler(this.ChassisViewControl_Load);
      this.panelTop.ClientArea.ResumeLayout(false);
      this.panelTop.ClientArea.PerformLayout();
      this.panelTop.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.comboChassis)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tvComponents)).EndInit();
      this.ResumeLayout(false);

    }
		#endregion

	}
}
