namespace CALDARIO.LifeCheck
{
	partial class RelocateControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinTree.Override _override1 = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("This location is LOCKED - click to Unlock", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RelocateControl));
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTree.Override _override2 = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo2 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("This location is LOCKED - click to Unlock", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tvComponents1 = new CALDARIO.LifeCheck.ComponentTree();
            this.panelTargetTop = new Infragistics.Win.Misc.UltraPanel();
            this.selectLocationControl1 = new CALDARIO.LifeCheck.Forms.UserControls.SelectLocationControl();
            this.bnDatabaseFind = new Infragistics.Win.Misc.UltraButton();
            this.bnUnlockTop = new Infragistics.Win.Misc.UltraButton();
            this.bnLockTop = new Infragistics.Win.Misc.UltraButton();
            this.pbTopLocked = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.bnFindInTop = new Infragistics.Win.Misc.UltraButton();
            this.comboDepartment1 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.bnRefreshTop = new Infragistics.Win.Misc.UltraButton();
            this.tvComponents2 = new CALDARIO.LifeCheck.ComponentTree();
            this.panelSourceTop = new Infragistics.Win.Misc.UltraPanel();
            this.selectLocationControl2 = new CALDARIO.LifeCheck.Forms.UserControls.SelectLocationControl();
            this.bnUnlockBottom = new Infragistics.Win.Misc.UltraButton();
            this.bnLockBottom = new Infragistics.Win.Misc.UltraButton();
            this.pbBottomLocked = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.bnFindInBottom = new Infragistics.Win.Misc.UltraButton();
            this.comboDepartment2 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.bnRefreshBottom = new Infragistics.Win.Misc.UltraButton();
            this.ultraToolTipManager1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.bnFilterTop = new Infragistics.Win.Misc.UltraButton();
            this.bnFilterBottom = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tvComponents1)).BeginInit();
            this.panelTargetTop.ClientArea.SuspendLayout();
            this.panelTargetTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboDepartment1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tvComponents2)).BeginInit();
            this.panelSourceTop.ClientArea.SuspendLayout();
            this.panelSourceTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboDepartment2)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tvComponents1);
            this.splitContainer1.Panel1.Controls.Add(this.panelTargetTop);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tvComponents2);
            this.splitContainer1.Panel2.Controls.Add(this.panelSourceTop);
            this.splitContainer1.Size = new System.Drawing.Size(1100, 800);
            this.splitContainer1.SplitterDistance = 403;
            this.splitContainer1.TabIndex = 0;
            // 
            // tvComponents1
            // 
            this.tvComponents1.AllowComponentRetireOption = false;
            this.tvComponents1.AllowDrop = true;
            this.tvComponents1.AutoScrollHorizontal = Infragistics.Win.DefaultableBoolean.False;
            this.tvComponents1.DataOnly = false;
            this.tvComponents1.DisplayMode = CALDARIO.LifeCheck.BasicComponentTree.DISPLAYMODE.relocate;
            this.tvComponents1.DisplayStyle = Infragistics.Win.UltraWinTree.UltraTreeDisplayStyle.WindowsVista;
            this.tvComponents1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvComponents1.FilterText = "";
            this.tvComponents1.HideSelection = false;
            this.tvComponents1.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tvComponents1.Location = new System.Drawing.Point(0, 79);
            this.tvComponents1.Name = "tvComponents1";
            this.tvComponents1.NodeConnectorColor = System.Drawing.SystemColors.ControlDark;
            this.tvComponents1.OfflineMode = false;
            _override1.NodeSpacingBefore = 4;
            _override1.SelectionType = Infragistics.Win.UltraWinTree.SelectType.Single;
            _override1.ShowExpansionIndicator = Infragistics.Win.UltraWinTree.ShowExpansionIndicator.CheckOnExpand;
            _override1.Sort = Infragistics.Win.UltraWinTree.SortType.Ascending;
            this.tvComponents1.Override = _override1;
            this.tvComponents1.ScrollBounds = Infragistics.Win.UltraWinTree.ScrollBounds.ScrollToFill;
            this.tvComponents1.SelectionBehavior = Infragistics.Win.UltraWinTree.SelectionBehavior.OnMouseUpWithCtrlShift;
            this.tvComponents1.SettingsKey = "RelocateControl.tvTopComponents";
            this.tvComponents1.ShowEmptyAssemblies = true;
            this.tvComponents1.SimulatedDistance = 0;
            this.tvComponents1.Size = new System.Drawing.Size(1100, 324);
            this.tvComponents1.StatusBar = null;
            this.tvComponents1.TabIndex = 3;
            this.tvComponents1.TargetChassis = null;
            this.tvComponents1.Title = "";
            this.tvComponents1.ViewStyle = Infragistics.Win.UltraWinTree.ViewStyle.Standard;
            // 
            // panelTargetTop
            // 
            this.panelTargetTop.BackColorInternal = System.Drawing.Color.LightSlateGray;
            // 
            // panelTargetTop.ClientArea
            // 
            this.panelTargetTop.ClientArea.Controls.Add(this.bnFilterTop);
            this.panelTargetTop.ClientArea.Controls.Add(this.selectLocationControl1);
            this.panelTargetTop.ClientArea.Controls.Add(this.bnDatabaseFind);
            this.panelTargetTop.ClientArea.Controls.Add(this.bnUnlockTop);
            this.panelTargetTop.ClientArea.Controls.Add(this.bnLockTop);
            this.panelTargetTop.ClientArea.Controls.Add(this.pbTopLocked);
            this.panelTargetTop.ClientArea.Controls.Add(this.bnFindInTop);
            this.panelTargetTop.ClientArea.Controls.Add(this.comboDepartment1);
            this.panelTargetTop.ClientArea.Controls.Add(this.ultraLabel3);
            this.panelTargetTop.ClientArea.Controls.Add(this.bnRefreshTop);
            this.panelTargetTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTargetTop.Location = new System.Drawing.Point(0, 0);
            this.panelTargetTop.Name = "panelTargetTop";
            this.panelTargetTop.Size = new System.Drawing.Size(1100, 79);
            this.panelTargetTop.TabIndex = 2;
            // 
            // selectLocationControl1
            // 
            this.selectLocationControl1.AutoSize = true;
            this.selectLocationControl1.BackColor = System.Drawing.Color.Transparent;
            this.selectLocationControl1.Department = null;
            this.selectLocationControl1.ForeColor = System.Drawing.Color.White;
            this.selectLocationControl1.IncludeChassis = false;
            this.selectLocationControl1.IncludePrefixes = false;
            this.selectLocationControl1.IncludeSharedLocations = false;
            this.selectLocationControl1.Location = new System.Drawing.Point(14, 40);
            this.selectLocationControl1.Name = "selectLocationControl1";
            this.selectLocationControl1.Size = new System.Drawing.Size(674, 33);
            this.selectLocationControl1.TabIndex = 54;
            // 
            // bnDatabaseFind
            // 
            this.bnDatabaseFind.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance2.Image = global::CALDARIO.LifeCheck.Properties.Resources.database_search_icon;
            this.bnDatabaseFind.Appearance = appearance2;
            this.bnDatabaseFind.Location = new System.Drawing.Point(990, 40);
            this.bnDatabaseFind.Name = "bnDatabaseFind";
            this.bnDatabaseFind.Size = new System.Drawing.Size(90, 28);
            this.bnDatabaseFind.TabIndex = 53;
            this.bnDatabaseFind.Text = "&DB Find";
            this.bnDatabaseFind.Click += new System.EventHandler(this.bnDatabaseFind_Click);
            // 
            // bnUnlockTop
            // 
            this.bnUnlockTop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance3.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
            appearance3.Image = global::CALDARIO.LifeCheck.Properties.Resources.unlock_16;
            this.bnUnlockTop.Appearance = appearance3;
            this.bnUnlockTop.Location = new System.Drawing.Point(990, 9);
            this.bnUnlockTop.Name = "bnUnlockTop";
            this.bnUnlockTop.Size = new System.Drawing.Size(90, 28);
            this.bnUnlockTop.TabIndex = 52;
            this.bnUnlockTop.Text = "UNLOCK";
            ultraToolTipInfo1.ToolTipText = "This location is LOCKED - click to Unlock";
            this.ultraToolTipManager1.SetUltraToolTip(this.bnUnlockTop, ultraToolTipInfo1);
            this.bnUnlockTop.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.bnUnlockTop.Visible = false;
            this.bnUnlockTop.Click += new System.EventHandler(this.bnUnlockTop_Click);
            // 
            // bnLockTop
            // 
            this.bnLockTop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance4.BackColor2 = System.Drawing.Color.PaleGreen;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
            appearance4.Image = global::CALDARIO.LifeCheck.Properties.Resources.lock_48;
            this.bnLockTop.Appearance = appearance4;
            this.bnLockTop.Location = new System.Drawing.Point(990, 9);
            this.bnLockTop.Name = "bnLockTop";
            this.bnLockTop.Size = new System.Drawing.Size(90, 28);
            this.bnLockTop.TabIndex = 51;
            this.bnLockTop.Text = "LOCK";
            this.bnLockTop.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.bnLockTop.Visible = false;
            this.bnLockTop.Click += new System.EventHandler(this.bnLockTop_Click);
            // 
            // pbTopLocked
            // 
            this.pbTopLocked.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbTopLocked.AutoSize = true;
            this.pbTopLocked.BorderShadowColor = System.Drawing.Color.Empty;
            this.pbTopLocked.Image = ((object)(resources.GetObject("pbTopLocked.Image")));
            this.pbTopLocked.Location = new System.Drawing.Point(1763, 2);
            this.pbTopLocked.Name = "pbTopLocked";
            this.pbTopLocked.Size = new System.Drawing.Size(48, 48);
            this.pbTopLocked.TabIndex = 50;
            this.pbTopLocked.Visible = false;
            // 
            // bnFindInTop
            // 
            this.bnFindInTop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance5.Image = global::CALDARIO.LifeCheck.Properties.Resources.Search_16;
            this.bnFindInTop.Appearance = appearance5;
            this.bnFindInTop.Location = new System.Drawing.Point(894, 40);
            this.bnFindInTop.Name = "bnFindInTop";
            this.bnFindInTop.Size = new System.Drawing.Size(90, 28);
            this.bnFindInTop.TabIndex = 9;
            this.bnFindInTop.Text = "&Find";
            this.bnFindInTop.Click += new System.EventHandler(this.bnFindInTop_Click);
            // 
            // comboDepartment1
            // 
            this.comboDepartment1.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.comboDepartment1.Location = new System.Drawing.Point(88, 13);
            this.comboDepartment1.Name = "comboDepartment1";
            this.comboDepartment1.Size = new System.Drawing.Size(205, 21);
            this.comboDepartment1.TabIndex = 8;
            this.comboDepartment1.SelectionChanged += new System.EventHandler(this.comboDepartment1_SelectionChanged);
            // 
            // ultraLabel3
            // 
            appearance6.ForeColor = System.Drawing.Color.White;
            appearance6.TextHAlignAsString = "Left";
            this.ultraLabel3.Appearance = appearance6;
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Location = new System.Drawing.Point(12, 16);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(70, 14);
            this.ultraLabel3.TabIndex = 7;
            this.ultraLabel3.Text = "Department :";
            // 
            // bnRefreshTop
            // 
            appearance7.BackColor = System.Drawing.Color.Transparent;
            appearance7.BackColor2 = System.Drawing.Color.Transparent;
            appearance7.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance7.BorderColor = System.Drawing.Color.Transparent;
            appearance7.BorderColor2 = System.Drawing.Color.Transparent;
            appearance7.Image = global::CALDARIO.LifeCheck.Properties.Resources.Refresh;
            this.bnRefreshTop.Appearance = appearance7;
            this.bnRefreshTop.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            this.bnRefreshTop.Location = new System.Drawing.Point(299, 9);
            this.bnRefreshTop.Name = "bnRefreshTop";
            this.bnRefreshTop.Size = new System.Drawing.Size(26, 28);
            this.bnRefreshTop.TabIndex = 6;
            this.bnRefreshTop.Click += new System.EventHandler(this.bnRefresh1_Click);
            // 
            // tvComponents2
            // 
            this.tvComponents2.AllowComponentRetireOption = false;
            this.tvComponents2.AllowDrop = true;
            this.tvComponents2.AutoScrollHorizontal = Infragistics.Win.DefaultableBoolean.False;
            this.tvComponents2.DataOnly = false;
            this.tvComponents2.DisplayMode = CALDARIO.LifeCheck.BasicComponentTree.DISPLAYMODE.relocate;
            this.tvComponents2.DisplayStyle = Infragistics.Win.UltraWinTree.UltraTreeDisplayStyle.WindowsVista;
            this.tvComponents2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvComponents2.FilterText = "";
            this.tvComponents2.HideSelection = false;
            this.tvComponents2.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tvComponents2.Location = new System.Drawing.Point(0, 79);
            this.tvComponents2.Name = "tvComponents2";
            this.tvComponents2.NodeConnectorColor = System.Drawing.SystemColors.ControlDark;
            this.tvComponents2.OfflineMode = false;
            _override2.NodeSpacingBefore = 4;
            _override2.SelectionType = Infragistics.Win.UltraWinTree.SelectType.Single;
            _override2.ShowExpansionIndicator = Infragistics.Win.UltraWinTree.ShowExpansionIndicator.CheckOnExpand;
            _override2.Sort = Infragistics.Win.UltraWinTree.SortType.Ascending;
            this.tvComponents2.Override = _override2;
            this.tvComponents2.ScrollBounds = Infragistics.Win.UltraWinTree.ScrollBounds.ScrollToFill;
            this.tvComponents2.SelectionBehavior = Infragistics.Win.UltraWinTree.SelectionBehavior.OnMouseUpWithCtrlShift;
            this.tvComponents2.SettingsKey = "RelocateControl.tvBottomComponents";
            this.tvComponents2.ShowEmptyAssemblies = true;
            this.tvComponents2.SimulatedDistance = 0;
            this.tvComponents2.Size = new System.Drawing.Size(1100, 314);
            this.tvComponents2.StatusBar = null;
            this.tvComponents2.TabIndex = 3;
            this.tvComponents2.TargetChassis = null;
            this.tvComponents2.Title = "";
            this.tvComponents2.ViewStyle = Infragistics.Win.UltraWinTree.ViewStyle.Standard;
            // 
            // panelSourceTop
            // 
            this.panelSourceTop.BackColorInternal = System.Drawing.Color.LightSlateGray;
            // 
            // panelSourceTop.ClientArea
            // 
            this.panelSourceTop.ClientArea.Controls.Add(this.bnFilterBottom);
            this.panelSourceTop.ClientArea.Controls.Add(this.selectLocationControl2);
            this.panelSourceTop.ClientArea.Controls.Add(this.bnUnlockBottom);
            this.panelSourceTop.ClientArea.Controls.Add(this.bnLockBottom);
            this.panelSourceTop.ClientArea.Controls.Add(this.pbBottomLocked);
            this.panelSourceTop.ClientArea.Controls.Add(this.bnFindInBottom);
            this.panelSourceTop.ClientArea.Controls.Add(this.comboDepartment2);
            this.panelSourceTop.ClientArea.Controls.Add(this.ultraLabel4);
            this.panelSourceTop.ClientArea.Controls.Add(this.bnRefreshBottom);
            this.panelSourceTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSourceTop.Location = new System.Drawing.Point(0, 0);
            this.panelSourceTop.Name = "panelSourceTop";
            this.panelSourceTop.Size = new System.Drawing.Size(1100, 79);
            this.panelSourceTop.TabIndex = 2;
            // 
            // selectLocationControl2
            // 
            this.selectLocationControl2.BackColor = System.Drawing.Color.Transparent;
            this.selectLocationControl2.Department = null;
            this.selectLocationControl2.ForeColor = System.Drawing.Color.White;
            this.selectLocationControl2.IncludeChassis = false;
            this.selectLocationControl2.IncludePrefixes = false;
            this.selectLocationControl2.IncludeSharedLocations = false;
            this.selectLocationControl2.Location = new System.Drawing.Point(14, 39);
            this.selectLocationControl2.Name = "selectLocationControl2";
            this.selectLocationControl2.Size = new System.Drawing.Size(674, 33);
            this.selectLocationControl2.TabIndex = 55;
            // 
            // bnUnlockBottom
            // 
            this.bnUnlockBottom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance8.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            appearance8.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
            appearance8.Image = global::CALDARIO.LifeCheck.Properties.Resources.unlock_16;
            this.bnUnlockBottom.Appearance = appearance8;
            this.bnUnlockBottom.Location = new System.Drawing.Point(990, 9);
            this.bnUnlockBottom.Name = "bnUnlockBottom";
            this.bnUnlockBottom.Size = new System.Drawing.Size(90, 28);
            this.bnUnlockBottom.TabIndex = 54;
            this.bnUnlockBottom.Text = "UNLOCK";
            ultraToolTipInfo2.ToolTipText = "This location is LOCKED - click to Unlock";
            this.ultraToolTipManager1.SetUltraToolTip(this.bnUnlockBottom, ultraToolTipInfo2);
            this.bnUnlockBottom.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.bnUnlockBottom.Visible = false;
            this.bnUnlockBottom.Click += new System.EventHandler(this.bnUnlockBottom_Click);
            // 
            // bnLockBottom
            // 
            this.bnLockBottom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance9.BackColor2 = System.Drawing.Color.PaleGreen;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
            appearance9.Image = global::CALDARIO.LifeCheck.Properties.Resources.lock_48;
            this.bnLockBottom.Appearance = appearance9;
            this.bnLockBottom.Location = new System.Drawing.Point(990, 9);
            this.bnLockBottom.Name = "bnLockBottom";
            this.bnLockBottom.Size = new System.Drawing.Size(90, 28);
            this.bnLockBottom.TabIndex = 53;
            this.bnLockBottom.Text = "LOCK";
            this.bnLockBottom.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.bnLockBottom.Visible = false;
            this.bnLockBottom.Click += new System.EventHandler(this.bnLockBottom_Click);
            // 
            // pbBottomLocked
            // 
            this.pbBottomLocked.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbBottomLocked.AutoSize = true;
            this.pbBottomLocked.BorderShadowColor = System.Drawing.Color.Empty;
            this.pbBottomLocked.Image = ((object)(resources.GetObject("pbBottomLocked.Image")));
            this.pbBottomLocked.Location = new System.Drawing.Point(1763, 2);
            this.pbBottomLocked.Name = "pbBottomLocked";
            this.pbBottomLocked.Size = new System.Drawing.Size(48, 48);
            this.pbBottomLocked.TabIndex = 52;
            this.pbBottomLocked.Visible = false;
            // 
            // bnFindInBottom
            // 
            this.bnFindInBottom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance10.Image = global::CALDARIO.LifeCheck.Properties.Resources.Search_16;
            this.bnFindInBottom.Appearance = appearance10;
            this.bnFindInBottom.Location = new System.Drawing.Point(990, 43);
            this.bnFindInBottom.Name = "bnFindInBottom";
            this.bnFindInBottom.Size = new System.Drawing.Size(90, 28);
            this.bnFindInBottom.TabIndex = 11;
            this.bnFindInBottom.Text = "&Find";
            this.bnFindInBottom.Click += new System.EventHandler(this.bnFindInBottom_Click);
            // 
            // comboDepartment2
            // 
            this.comboDepartment2.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.comboDepartment2.Location = new System.Drawing.Point(88, 12);
            this.comboDepartment2.Name = "comboDepartment2";
            this.comboDepartment2.Size = new System.Drawing.Size(205, 21);
            this.comboDepartment2.TabIndex = 10;
            this.comboDepartment2.SelectionChanged += new System.EventHandler(this.comboDepartment2_SelectionChanged);
            // 
            // ultraLabel4
            // 
            appearance11.ForeColor = System.Drawing.Color.White;
            appearance11.TextHAlignAsString = "Left";
            this.ultraLabel4.Appearance = appearance11;
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.Location = new System.Drawing.Point(12, 16);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(70, 14);
            this.ultraLabel4.TabIndex = 9;
            this.ultraLabel4.Text = "Department :";
            // 
            // bnRefreshBottom
            // 
            appearance12.BackColor = System.Drawing.Color.Transparent;
            appearance12.BackColor2 = System.Drawing.Color.Transparent;
            appearance12.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance12.BorderColor = System.Drawing.Color.Transparent;
            appearance12.BorderColor2 = System.Drawing.Color.Transparent;
            appearance12.Image = global::CALDARIO.LifeCheck.Properties.Resources.Refresh;
            this.bnRefreshBottom.Appearance = appearance12;
            this.bnRefreshBottom.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            this.bnRefreshBottom.Location = new System.Drawing.Point(299, 9);
            this.bnRefreshBottom.Name = "bnRefreshBottom";
            this.bnRefreshBottom.Size = new System.Drawing.Size(26, 28);
            this.bnRefreshBottom.TabIndex = 6;
            this.bnRefreshBottom.Click += new System.EventHandler(this.bnRefresh2_Click);
            // 
            // ultraToolTipManager1
            // 
            this.ultraToolTipManager1.ContainingControl = this;
            // 
            // bnFilterTop
            // 
            appearance13.Image = global::CALDARIO.LifeCheck.Properties.Resources.filter;
            this.bnFilterTop.Appearance = appearance13;
            this.bnFilterTop.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            this.bnFilterTop.Location = new System.Drawing.Point(331, 9);
            this.bnFilterTop.Name = "bnFilterTop";
            this.bnFilterTop.Size = new System.Drawing.Size(26, 28);
            this.bnFilterTop.TabIndex = 57;
            this.bnFilterTop.Click += new System.EventHandler(this.bnFilterTop_Click);
            // 
            // bnFilterBottom
            // 
            appearance14.Image = global::CALDARIO.LifeCheck.Properties.Resources.filter;
            this.bnFilterBottom.Appearance = appearance14;
            this.bnFilterBottom.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            this.bnFilterBottom.Location = new System.Drawing.Point(331, 9);
            this.bnFilterBottom.Name = "bnFilterBottom";
            this.bnFilterBottom.Size = new System.Drawing.Size(26, 28);
            this.bnFilterBottom.TabIndex = 57;
            this.bnFilterBottom.Click += new System.EventHandler(this.bnFilterBottom_Click);
            // 
            // RelocateControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "RelocateControl";
            this.Size = new System.Drawing.Size(1100, 800);
            this.Load += new System.EventHandler(this.RelocateControl_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tvComponents1)).EndInit();
            this.panelTargetTop.ClientArea.ResumeLayout(false);
            this.panelTargetTop.ClientArea.PerformLayout();
            this.panelTargetTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboDepartment1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tvComponents2)).EndInit();
            this.panelSourceTop.ClientArea.ResumeLayout(false);
            this.panelSourceTop.ClientArea.PerformLayout();
            this.panelSourceTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboDepartment2)).EndInit();
            this.ResumeLayout(false);

		}

		#endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private ComponentTree tvComponents1;
        private Infragistics.Win.Misc.UltraPanel panelTargetTop;
        private Infragistics.Win.Misc.UltraButton bnRefreshTop;
        private ComponentTree tvComponents2;
        private Infragistics.Win.Misc.UltraPanel panelSourceTop;
        private Infragistics.Win.Misc.UltraButton bnRefreshBottom;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboDepartment1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboDepartment2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraButton bnFindInTop;
        private Infragistics.Win.Misc.UltraButton bnFindInBottom;
        private Infragistics.Win.Misc.UltraButton bnLockTop;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox pbTopLocked;
        private Infragistics.Win.Misc.UltraButton bnLockBottom;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox pbBottomLocked;
        private Infragistics.Win.Misc.UltraButton bnUnlockTop;
        private Infragistics.Win.Misc.UltraButton bnUnlockBottom;
        private Infragistics.Win.Misc.UltraButton bnDatabaseFind;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager1;
        private CALDARIO.LifeCheck.Forms.UserControls.SelectLocationControl selectLocationControl1;
        private CALDARIO.LifeCheck.Forms.UserControls.SelectLocationControl selectLocationControl2;
        private Infragistics.Win.Misc.UltraButton bnFilterTop;
        private Infragistics.Win.Misc.UltraButton bnFilterBottom;
    }
}
