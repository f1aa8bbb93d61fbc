namespace CALDARIO.LifeCheck {
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class ComponentEntryControl : LifeCheckMainPanel{
        
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraPanel panelTop;
        private Infragistics.Win.Misc.UltraPanel panelBottom;
        private System.Windows.Forms.Panel panelMain;
        private Infragistics.Win.Misc.UltraGroupBox gbAddComponents;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private System.Windows.Forms.TextBox tbLifeCode;
        private System.Windows.Forms.TextBox tbDescription;
        private System.Windows.Forms.TextBox tbPartNumber;
        private Infragistics.Win.Misc.UltraLabel labelLifeCode;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraButton bnAddComponent;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager1;
        private Infragistics.Win.Misc.UltraButton bnPreviousPart;
        private Infragistics.Win.Misc.UltraButton bnNextPart;
        private Infragistics.Win.Misc.UltraButton bnRefresh;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private ComponentTree tvComponents;
        private Infragistics.Win.Misc.UltraButton bnFind;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox pbLocked;
        private Infragistics.Win.Misc.UltraButton bnUnlock;
        private Infragistics.Win.Misc.UltraButton bnLock;
        private Infragistics.Win.Misc.UltraButton bnDatabaseFind;
        private Infragistics.Win.UltraWinGrid.UltraGrid _exportGrid = new Infragistics.Win.UltraWinGrid.UltraGrid();

        #region Component Designer generated code
        
        protected override void Dispose( bool disposing ) {
            if( disposing && components != null ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Display the previous part in the list", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            var ultraToolTipInfo2 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Display the next part in the list", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo3 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Click to add a new instance of an existing part", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            var ultraToolTipInfo4 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("This is the Life Code which will be assigned to this part", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            var ultraToolTipInfo5 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Enter a Description for the part to be added", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            var ultraToolTipInfo6 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Enter all or part of the Part Number.", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo7 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Click to 'Lock' this location to prevent changes", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ComponentEntryControl));
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo8 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("This location is LOCKED - click to Unlock", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            var ultraToolTipInfo9 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Display the 'Find component' form", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            var ultraToolTipInfo10 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Click to refresh this display", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinDataSource.UltraDataBand ultraDataBand1 = new Infragistics.Win.UltraWinDataSource.UltraDataBand("Band 1");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Name");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Name");
            Infragistics.Win.UltraWinTree.Override @override = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            panelBottom = new Infragistics.Win.Misc.UltraPanel();
            gbAddComponents = new Infragistics.Win.Misc.UltraGroupBox();
            bnPreviousPart = new Infragistics.Win.Misc.UltraButton();
            bnNextPart = new Infragistics.Win.Misc.UltraButton();
            bnAddComponent = new Infragistics.Win.Misc.UltraButton();
            tbLifeCode = new TextBox();
            tbDescription = new TextBox();
            tbPartNumber = new TextBox();
            labelLifeCode = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            panelTop = new Infragistics.Win.Misc.UltraPanel();
            selectLocationControl = new CALDARIO.LifeCheck.Forms.UserControls.SelectLocationControl();
            bnDatabaseFind = new Infragistics.Win.Misc.UltraButton();
            bnLock = new Infragistics.Win.Misc.UltraButton();
            pbLocked = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            bnUnlock = new Infragistics.Win.Misc.UltraButton();
            bnFind = new Infragistics.Win.Misc.UltraButton();
            bnRefresh = new Infragistics.Win.Misc.UltraButton();
            ultraDataSource1 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(components);
            panelMain = new Panel();
            tvComponents = new ComponentTree();
            ultraToolTipManager1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(components);
            contextMenuStrip1 = new ContextMenuStrip(components);
            toolStripSeparator1 = new ToolStripSeparator();
            toolStripMenuItem1 = new ToolStripMenuItem();
            bnFilter = new Infragistics.Win.Misc.UltraButton();
            panelBottom.ClientArea.SuspendLayout();
            panelBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(gbAddComponents)).BeginInit();
            gbAddComponents.SuspendLayout();
            panelTop.ClientArea.SuspendLayout();
            panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(ultraDataSource1)).BeginInit();
            panelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(tvComponents)).BeginInit();
            contextMenuStrip1.SuspendLayout();
            SuspendLayout();
            // 
            // panelBottom
            // 
            appearance1.BackColor = System.Drawing.Color.LightSlateGray;
            panelBottom.Appearance = appearance1;
            // 
            // panelBottom.ClientArea
            // 
            panelBottom.ClientArea.Controls.Add(this.gbAddComponents);
            panelBottom.Dock = DockStyle.Bottom;
            panelBottom.Location = new Point(0, 412);
            panelBottom.Name = "panelBottom";
            panelBottom.Size = new Size(994, 168);
            panelBottom.TabIndex = 1;
            // 
            // gbAddComponents
            // 
            gbAddComponents.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            appearance2.BorderColor = System.Drawing.Color.DarkGray;
            appearance2.ForeColor = System.Drawing.Color.White;
            gbAddComponents.Appearance = appearance2;
            gbAddComponents.Controls.Add(this.bnPreviousPart);
            gbAddComponents.Controls.Add(this.bnNextPart);
            gbAddComponents.Controls.Add(this.bnAddComponent);
            gbAddComponents.Controls.Add(this.tbLifeCode);
            gbAddComponents.Controls.Add(this.tbDescription);
            gbAddComponents.Controls.Add(this.tbPartNumber);
            gbAddComponents.Controls.Add(this.labelLifeCode);
            gbAddComponents.Controls.Add(this.ultraLabel3);
            gbAddComponents.Controls.Add(this.ultraLabel2);
            gbAddComponents.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            appearance3.ForeColor = System.Drawing.Color.White;
            gbAddComponents.HeaderAppearance = appearance3;
            gbAddComponents.Location = new Point(15, 15);
            gbAddComponents.Name = "gbAddComponents";
            gbAddComponents.Size = new Size(964, 120);
            gbAddComponents.TabIndex = 0;
            gbAddComponents.Text = "Add a Component";
            // 
            // bnPreviousPart
            // 
            appearance4.Image = CALDARIO.LifeCheck.Properties.Resources.Left_24;
            bnPreviousPart.Appearance = appearance4;
            bnPreviousPart.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Popup;
            bnPreviousPart.Location = new Point(19, 72);
            bnPreviousPart.Name = "bnPreviousPart";
            bnPreviousPart.Size = new Size(75, 23);
            bnPreviousPart.TabIndex = 10;
            bnPreviousPart.Text = "Prev";
            ultraToolTipInfo.ToolTipText = "Display the previous part in the list";
            ultraToolTipManager1.SetUltraToolTip(bnPreviousPart, ultraToolTipInfo);
            bnPreviousPart.Click += new System.EventHandler(this.bnPreviousPart_Click);
            // 
            // bnNextPart
            // 
            appearance5.Image = CALDARIO.LifeCheck.Properties.Resources.Right_24;
            appearance5.ImageHAlign = Infragistics.Win.HAlign.Right;
            bnNextPart.Appearance = appearance5;
            bnNextPart.Location = new Point(106, 72);
            bnNextPart.Name = "bnNextPart";
            bnNextPart.Size = new Size(75, 23);
            bnNextPart.TabIndex = 9;
            bnNextPart.Text = "Next";
            ultraToolTipInfo2.ToolTipText = "Display the next part in the list";
            ultraToolTipManager1.SetUltraToolTip(bnNextPart, ultraToolTipInfo2);
            bnNextPart.Click += new System.EventHandler(this.bnNextPart_Click);
            // 
            // bnAddComponent
            // 
            appearance6.Image = CALDARIO.LifeCheck.Properties.Resources.add16;
            bnAddComponent.Appearance = appearance6;
            bnAddComponent.Location = new Point(778, 40);
            bnAddComponent.Name = "bnAddComponent";
            bnAddComponent.Size = new Size(85, 30);
            bnAddComponent.TabIndex = 8;
            bnAddComponent.Text = "&Add";
            ultraToolTipInfo3.ToolTipText = "Click to add a new instance of an existing part";
            ultraToolTipManager1.SetUltraToolTip(bnAddComponent, ultraToolTipInfo3);
            bnAddComponent.Click += new System.EventHandler(this.bnAddComponent_Click);
            // 
            // tbLifeCode
            // 
            tbLifeCode.Location = new Point(652, 44);
            tbLifeCode.Name = "tbLifeCode";
            tbLifeCode.Size = new Size(120, 22);
            tbLifeCode.TabIndex = 7;
            ultraToolTipInfo4.ToolTipText = "This is the Life Code which will be assigned to this part";
            ultraToolTipManager1.SetUltraToolTip(tbLifeCode, ultraToolTipInfo4);
            // 
            // tbDescription
            // 
            tbDescription.Location = new Point(305, 44);
            tbDescription.Name = "tbDescription";
            tbDescription.Size = new Size(330, 22);
            tbDescription.TabIndex = 6;
            ultraToolTipInfo5.ToolTipText = "Enter a Description for the part to be added";
            ultraToolTipManager1.SetUltraToolTip(tbDescription, ultraToolTipInfo5);
            // 
            // tbPartNumber
            // 
            tbPartNumber.Location = new Point(19, 44);
            tbPartNumber.Name = "tbPartNumber";
            tbPartNumber.Size = new Size(269, 22);
            tbPartNumber.TabIndex = 5;
            ultraToolTipInfo6.ToolTipText = "Enter all or part of the Part Number.";
            ultraToolTipManager1.SetUltraToolTip(tbPartNumber, ultraToolTipInfo6);
            tbPartNumber.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbPartNumber_KeyDown);
            tbPartNumber.Leave += new System.EventHandler(this.tbPartNumber_Leave);
            // 
            // labelLifeCode
            // 
            appearance7.ForeColor = System.Drawing.Color.White;
            labelLifeCode.Appearance = appearance7;
            labelLifeCode.Location = new Point(652, 24);
            labelLifeCode.Name = "labelLifeCode";
            labelLifeCode.Size = new Size(100, 23);
            labelLifeCode.TabIndex = 3;
            labelLifeCode.Text = "Life Code";
            // 
            // ultraLabel3
            // 
            appearance8.ForeColor = System.Drawing.Color.White;
            ultraLabel3.Appearance = appearance8;
            ultraLabel3.Location = new Point(305, 24);
            ultraLabel3.Name = "ultraLabel3";
            ultraLabel3.Size = new Size(100, 23);
            ultraLabel3.TabIndex = 2;
            ultraLabel3.Text = "Description";
            // 
            // ultraLabel2
            // 
            appearance9.ForeColor = System.Drawing.Color.White;
            ultraLabel2.Appearance = appearance9;
            ultraLabel2.Location = new Point(19, 24);
            ultraLabel2.Name = "ultraLabel2";
            ultraLabel2.Size = new Size(100, 23);
            ultraLabel2.TabIndex = 1;
            ultraLabel2.Text = "Part Number";
            // 
            // panelTop
            // 
            appearance10.BackColor = System.Drawing.Color.LightSlateGray;
            panelTop.Appearance = appearance10;
            // 
            // panelTop.ClientArea
            // 
            panelTop.ClientArea.Controls.Add(this.bnFilter);
            panelTop.ClientArea.Controls.Add(this.selectLocationControl);
            panelTop.ClientArea.Controls.Add(this.bnDatabaseFind);
            panelTop.ClientArea.Controls.Add(this.bnLock);
            panelTop.ClientArea.Controls.Add(this.pbLocked);
            panelTop.ClientArea.Controls.Add(this.bnUnlock);
            panelTop.ClientArea.Controls.Add(this.bnFind);
            panelTop.ClientArea.Controls.Add(this.bnRefresh);
            panelTop.Dock = DockStyle.Top;
            panelTop.Location = new Point(0, 0);
            panelTop.Name = "panelTop";
            panelTop.Size = new Size(994, 52);
            panelTop.TabIndex = 1;
            // 
            // selectLocationControl
            // 
            selectLocationControl.BackColor = System.Drawing.Color.Transparent;
            selectLocationControl.Department = null;
            selectLocationControl.IncludeChassis = true;
            selectLocationControl.IncludePrefixes = true;
            selectLocationControl.IncludeSharedLocations = true;
            selectLocationControl.Location = new Point(15, 11);
            selectLocationControl.Name = "selectLocationControl";
            selectLocationControl.Size = new Size(569, 33);
            selectLocationControl.TabIndex = 55;
            // 
            // bnDatabaseFind
            // 
            bnDatabaseFind.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            appearance11.Image = CALDARIO.LifeCheck.Properties.Resources.database_search_icon;
            bnDatabaseFind.Appearance = appearance11;
            bnDatabaseFind.Location = new Point(803, 11);
            bnDatabaseFind.Name = "bnDatabaseFind";
            bnDatabaseFind.Size = new Size(75, 30);
            bnDatabaseFind.TabIndex = 54;
            bnDatabaseFind.Text = "&DB Find";
            bnDatabaseFind.Click += new System.EventHandler(this.bnDatabaseFind_Click);
            // 
            // bnLock
            // 
            bnLock.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            appearance12.BackColor2 = System.Drawing.Color.FromArgb(192, 255, 192);
            appearance12.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
            appearance12.Image = CALDARIO.LifeCheck.Properties.Resources.lock_48;
            bnLock.Appearance = appearance12;
            bnLock.Location = new Point(889, 12);
            bnLock.Name = "bnLock";
            bnLock.Size = new Size(90, 28);
            bnLock.TabIndex = 49;
            bnLock.Text = "LOCK";
            ultraToolTipInfo7.ToolTipText = "Click to 'Lock' this location to prevent changes";
            ultraToolTipManager1.SetUltraToolTip(bnLock, ultraToolTipInfo7);
            bnLock.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            bnLock.Visible = false;
            bnLock.Click += new System.EventHandler(this.bnLock_Click);
            // 
            // pbLocked
            // 
            pbLocked.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            pbLocked.AutoSize = true;
            pbLocked.BorderShadowColor = System.Drawing.Color.Empty;
            pbLocked.Image = resources.GetObject("pbLocked.Image");
            pbLocked.Location = new Point(1716, 1);
            pbLocked.Name = "pbLocked";
            pbLocked.Size = new Size(48, 48);
            pbLocked.TabIndex = 48;
            pbLocked.Visible = false;
            // 
            // bnUnlock
            // 
            bnUnlock.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            appearance13.BackColor2 = System.Drawing.Color.FromArgb(255, 128, 128);
            appearance13.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
            appearance13.Image = CALDARIO.LifeCheck.Properties.Resources.unlock_16;
            bnUnlock.Appearance = appearance13;
            bnUnlock.Location = new Point(889, 11);
            bnUnlock.Name = "bnUnlock";
            bnUnlock.Size = new Size(90, 28);
            bnUnlock.TabIndex = 47;
            bnUnlock.Text = "UNLOCK";
            ultraToolTipInfo8.ToolTipText = "This location is LOCKED - click to Unlock";
            ultraToolTipManager1.SetUltraToolTip(bnUnlock, ultraToolTipInfo8);
            bnUnlock.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            bnUnlock.Visible = false;
            bnUnlock.Click += new System.EventHandler(this.bnUnlock_Click);
            // 
            // bnFind
            // 
            bnFind.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            appearance14.Image = CALDARIO.LifeCheck.Properties.Resources.Search_16;
            bnFind.Appearance = appearance14;
            bnFind.Location = new Point(722, 11);
            bnFind.Name = "bnFind";
            bnFind.Size = new Size(75, 30);
            bnFind.TabIndex = 31;
            bnFind.Text = "&Find";
            ultraToolTipInfo9.ToolTipText = "Display the 'Find component' form";
            ultraToolTipManager1.SetUltraToolTip(bnFind, ultraToolTipInfo9);
            bnFind.Click += new System.EventHandler(this.bnFind_Click);
            // 
            // bnRefresh
            // 
            appearance15.BackColor = System.Drawing.Color.Transparent;
            appearance15.BackColor2 = System.Drawing.Color.Transparent;
            appearance15.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance15.BorderColor = System.Drawing.Color.Transparent;
            appearance15.BorderColor2 = System.Drawing.Color.Transparent;
            appearance15.Image = CALDARIO.LifeCheck.Properties.Resources.Refresh;
            bnRefresh.Appearance = appearance15;
            bnRefresh.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            bnRefresh.Location = new Point(599, 11);
            bnRefresh.Name = "bnRefresh";
            bnRefresh.Size = new Size(26, 28);
            bnRefresh.TabIndex = 6;
            ultraToolTipInfo10.ToolTipText = "Click to refresh this display";
            ultraToolTipManager1.SetUltraToolTip(bnRefresh, ultraToolTipInfo10);
            bnRefresh.Click += new System.EventHandler(this.bnRefresh_Click);
            // 
            // ultraDataSource1
            // 
            ultraDataBand1.Columns.AddRange(new object[] {
            ultraDataColumn1});
            ultraDataSource1.Band.ChildBands.AddRange(new object[] {
            ultraDataBand1});
            ultraDataSource1.Band.Columns.AddRange(new object[] {
            ultraDataColumn2});
            // 
            // panelMain
            // 
            panelMain.BackColor = System.Drawing.Color.WhiteSmoke;
            panelMain.Controls.Add(this.tvComponents);
            panelMain.Dock = DockStyle.Fill;
            panelMain.Location = new Point(0, 52);
            panelMain.Name = "panelMain";
            panelMain.Size = new Size(994, 360);
            panelMain.TabIndex = 2;
            // 
            // tvComponents
            // 
            tvComponents.AllowComponentRetireOption = false;
            tvComponents.AllowDrop = true;
            tvComponents.AutoScrollHorizontal = Infragistics.Win.DefaultableBoolean.False;
            tvComponents.DataOnly = false;
            tvComponents.DisplayMode = BasicComponentTree.DISPLAYMODE.component;
            tvComponents.DisplayStyle = Infragistics.Win.UltraWinTree.UltraTreeDisplayStyle.WindowsVista;
            tvComponents.Dock = DockStyle.Fill;
            tvComponents.HideSelection = false;
            tvComponents.ImageTransparentColor = System.Drawing.Color.Transparent;
            tvComponents.Location = new Point(0, 0);
            tvComponents.Name = "tvComponents";
            tvComponents.NodeConnectorColor = System.Drawing.SystemColors.ControlDark;
            tvComponents.OfflineMode = false;
            @override.NodeSpacingBefore = 4;
            @override.SelectionType = Infragistics.Win.UltraWinTree.SelectType.Extended;
            @override.ShowExpansionIndicator = Infragistics.Win.UltraWinTree.ShowExpansionIndicator.CheckOnExpand;
            @override.Sort = Infragistics.Win.UltraWinTree.SortType.None;
            tvComponents.Override = @override;
            tvComponents.ScrollBounds = Infragistics.Win.UltraWinTree.ScrollBounds.ScrollToFill;
            tvComponents.SelectionBehavior = Infragistics.Win.UltraWinTree.SelectionBehavior.Default;
            tvComponents.SettingsKey = "ComponentEntryControl.tvComponents";
            tvComponents.ShowEmptyAssemblies = true;
            tvComponents.SimulatedDistance = 0;
            tvComponents.Size = new Size(994, 360);
            tvComponents.StatusBar = null;
            tvComponents.TabIndex = 0;
            tvComponents.TargetChassis = null;
            tvComponents.Title = "";
            tvComponents.ViewStyle = Infragistics.Win.UltraWinTree.ViewStyle.OutlookExpress;
            tvComponents.OnTimedRefresh += new ComponentTree.TimedRefresh(this.tvComponents_OnTimedRefresh);
            tvComponents.RaiseComponentDeletedEvent += new System.EventHandler<DeleteComponentEventArgs>(this.tvComponents_RaiseComponentDeletedEvent);
            tvComponents.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.tvComponents_AfterSelect);
            // 
            // ultraToolTipManager1
            // 
            ultraToolTipManager1.ContainingControl = this;
            // 
            // contextMenuStrip1
            // 
            contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
            toolStripSeparator1,
            toolStripMenuItem1});
            contextMenuStrip1.Name = "contextMenuStrip1";
            contextMenuStrip1.Size = new Size(181, 32);
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new Size(177, 6);
            // 
            // toolStripMenuItem1
            // 
            toolStripMenuItem1.Name = "toolStripMenuItem1";
            toolStripMenuItem1.Size = new Size(180, 22);
            toolStripMenuItem1.Text = "toolStripMenuItem1";
            // 
            // bnFilter
            // 
            appearance16.Image = CALDARIO.LifeCheck.Properties.Resources.filter;
            bnFilter.Appearance = appearance16;
            bnFilter.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            bnFilter.Location = new Point(631, 12);
            bnFilter.Name = "bnFilter";
            bnFilter.Size = new Size(26, 28);
            bnFilter.TabIndex = 56;
            bnFilter.Click += new System.EventHandler(this.bnFilter_Click);
            // 
            // ComponentEntryControl
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            Controls.Add(this.panelMain);
            Controls.Add(this.panelTop);
            Controls.Add(this.panelBottom);
            Name = "ComponentEntryControl";
            Size = new Size(994, 580);
            Load += new System.EventHandler(this.ComponentEntryControl_Load);
            panelBottom.ClientArea.ResumeLayout(false);
            panelBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(gbAddComponents)).EndInit();
            gbAddComponents.ResumeLayout(false);
            gbAddComponents.PerformLayout();
            panelTop.ClientArea.ResumeLayout(false);
            panelTop.ClientArea.PerformLayout();
            panelTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(ultraDataSource1)).EndInit();
            panelMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(tvComponents)).EndInit();
            contextMenuStrip1.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion

        // constructor
        public ComponentEntryControl() {
            InitializeComponent();
        }

        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource1;
        private CALDARIO.LifeCheck.Forms.UserControls.SelectLocationControl selectLocationControl;
        private Infragistics.Win.Misc.UltraButton bnFilter;
    }
}
