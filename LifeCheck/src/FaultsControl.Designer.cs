namespace CALDARIO.LifeCheck
{
    partial class FaultsControl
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
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup2 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup3 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup4 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup5 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            this.ultraExplorerBarContainerControl1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.lblPrimaryContainer = new System.Windows.Forms.Label();
            this.comboChassis = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label1 = new System.Windows.Forms.Label();
            this.comboEventName = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraExplorerBarContainerControl4 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.lblChassisType = new System.Windows.Forms.Label();
            this.comboChassisType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label4 = new System.Windows.Forms.Label();
            this.comboAssignedTo = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label3 = new System.Windows.Forms.Label();
            this.comboCreatedBy = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblTeam = new System.Windows.Forms.Label();
            this.comboTeam = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraExplorerBarContainerControl3 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.cbShowClosedChildren = new System.Windows.Forms.CheckBox();
            this.rbClosedFaults = new Infragistics.Win.UltraWinEditors.UltraRadioButton();
            this.rbOpenFaults = new Infragistics.Win.UltraWinEditors.UltraRadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.comboStatus = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label5 = new System.Windows.Forms.Label();
            this.comboPriority = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraExplorerBarContainerControl5 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.dteLoggedBefore = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.dteLoggedAfter = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.ultraExplorerBarContainerControl2 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.bnClearPart = new Infragistics.Win.Misc.UltraButton();
            this.label9 = new System.Windows.Forms.Label();
            this.tbPartNumber = new System.Windows.Forms.TextBox();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.panelProgress = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.panelLeft = new System.Windows.Forms.Panel();
            this.panelLeftBottom = new System.Windows.Forms.Panel();
            this.ultraExplorerBar1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            this.panelLeftTop = new System.Windows.Forms.Panel();
            this.bnFindFault = new Infragistics.Win.Misc.UltraButton();
            this.tbSearchString = new System.Windows.Forms.TextBox();
            this.bnNewFault = new Infragistics.Win.Misc.UltraButton();
            this.bnSearch = new Infragistics.Win.Misc.UltraButton();
            this.ultraStatusBar1 = new Infragistics.Win.UltraWinStatusBar.UltraStatusBar();
            this.faultsGridUserControl1 = new CALDARIO.LifeCheck.UserControls.FaultsGridUserControl();
            this.ultraExplorerBarContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboChassis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboEventName)).BeginInit();
            this.ultraExplorerBarContainerControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboChassisType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboAssignedTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboCreatedBy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboTeam)).BeginInit();
            this.ultraExplorerBarContainerControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbClosedFaults)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbOpenFaults)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboPriority)).BeginInit();
            this.ultraExplorerBarContainerControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dteLoggedBefore)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteLoggedAfter)).BeginInit();
            this.ultraExplorerBarContainerControl2.SuspendLayout();
            this.panelProgress.SuspendLayout();
            this.panelLeft.SuspendLayout();
            this.panelLeftBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBar1)).BeginInit();
            this.ultraExplorerBar1.SuspendLayout();
            this.panelLeftTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraStatusBar1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraExplorerBarContainerControl1
            // 
            this.ultraExplorerBarContainerControl1.Controls.Add(this.lblPrimaryContainer);
            this.ultraExplorerBarContainerControl1.Controls.Add(this.comboChassis);
            this.ultraExplorerBarContainerControl1.Controls.Add(this.label1);
            this.ultraExplorerBarContainerControl1.Controls.Add(this.comboEventName);
            this.ultraExplorerBarContainerControl1.Location = new System.Drawing.Point(18, 37);
            this.ultraExplorerBarContainerControl1.Name = "ultraExplorerBarContainerControl1";
            this.ultraExplorerBarContainerControl1.Size = new System.Drawing.Size(243, 93);
            this.ultraExplorerBarContainerControl1.TabIndex = 0;
            // 
            // lblPrimaryContainer
            // 
            this.lblPrimaryContainer.AutoSize = true;
            this.lblPrimaryContainer.Location = new System.Drawing.Point(-3, 45);
            this.lblPrimaryContainer.Name = "lblPrimaryContainer";
            this.lblPrimaryContainer.Size = new System.Drawing.Size(43, 13);
            this.lblPrimaryContainer.TabIndex = 48;
            this.lblPrimaryContainer.Text = "Chassis";
            // 
            // comboChassis
            // 
            this.comboChassis.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem1.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem1.DataValue = -1;
            valueListItem1.DisplayText = "All";
            this.comboChassis.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1});
            this.comboChassis.Location = new System.Drawing.Point(0, 61);
            this.comboChassis.MaxDropDownItems = 30;
            this.comboChassis.Name = "comboChassis";
            this.comboChassis.Size = new System.Drawing.Size(223, 21);
            this.comboChassis.TabIndex = 47;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(66, 13);
            this.label1.TabIndex = 46;
            this.label1.Text = "Event Name";
            // 
            // comboEventName
            // 
            this.comboEventName.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem2.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem2.DataValue = -1;
            valueListItem2.DisplayText = "All";
            this.comboEventName.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem2});
            this.comboEventName.Location = new System.Drawing.Point(0, 16);
            this.comboEventName.Name = "comboEventName";
            this.comboEventName.Size = new System.Drawing.Size(223, 21);
            this.comboEventName.TabIndex = 45;
            this.comboEventName.SelectionChanged += new System.EventHandler(this.comboEventName_SelectionChanged);
            // 
            // ultraExplorerBarContainerControl4
            // 
            this.ultraExplorerBarContainerControl4.Controls.Add(this.lblChassisType);
            this.ultraExplorerBarContainerControl4.Controls.Add(this.comboChassisType);
            this.ultraExplorerBarContainerControl4.Controls.Add(this.label4);
            this.ultraExplorerBarContainerControl4.Controls.Add(this.comboAssignedTo);
            this.ultraExplorerBarContainerControl4.Controls.Add(this.label3);
            this.ultraExplorerBarContainerControl4.Controls.Add(this.comboCreatedBy);
            this.ultraExplorerBarContainerControl4.Controls.Add(this.lblTeam);
            this.ultraExplorerBarContainerControl4.Controls.Add(this.comboTeam);
            this.ultraExplorerBarContainerControl4.Location = new System.Drawing.Point(18, 183);
            this.ultraExplorerBarContainerControl4.Margin = new System.Windows.Forms.Padding(2);
            this.ultraExplorerBarContainerControl4.Name = "ultraExplorerBarContainerControl4";
            this.ultraExplorerBarContainerControl4.Size = new System.Drawing.Size(226, 0);
            this.ultraExplorerBarContainerControl4.TabIndex = 3;
            this.ultraExplorerBarContainerControl4.Visible = false;
            // 
            // lblChassisType
            // 
            this.lblChassisType.AutoSize = true;
            this.lblChassisType.Location = new System.Drawing.Point(0, 52);
            this.lblChassisType.Name = "lblChassisType";
            this.lblChassisType.Size = new System.Drawing.Size(70, 13);
            this.lblChassisType.TabIndex = 54;
            this.lblChassisType.Text = "Chassis Type";
            // 
            // comboChassisType
            // 
            this.comboChassisType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem3.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem3.DataValue = -1;
            valueListItem3.DisplayText = "All";
            this.comboChassisType.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem3});
            this.comboChassisType.Location = new System.Drawing.Point(0, 68);
            this.comboChassisType.Name = "comboChassisType";
            this.comboChassisType.Size = new System.Drawing.Size(223, 21);
            this.comboChassisType.TabIndex = 53;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(0, 158);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(66, 13);
            this.label4.TabIndex = 52;
            this.label4.Text = "Assigned To";
            // 
            // comboAssignedTo
            // 
            this.comboAssignedTo.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem4.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem4.DataValue = -1;
            valueListItem4.DisplayText = "All";
            this.comboAssignedTo.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem4});
            this.comboAssignedTo.Location = new System.Drawing.Point(0, 174);
            this.comboAssignedTo.Name = "comboAssignedTo";
            this.comboAssignedTo.Size = new System.Drawing.Size(223, 21);
            this.comboAssignedTo.TabIndex = 51;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(0, 108);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 13);
            this.label3.TabIndex = 50;
            this.label3.Text = "Created By";
            // 
            // comboCreatedBy
            // 
            this.comboCreatedBy.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem5.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem5.DataValue = -1;
            valueListItem5.DisplayText = "All";
            this.comboCreatedBy.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem5});
            this.comboCreatedBy.Location = new System.Drawing.Point(0, 124);
            this.comboCreatedBy.Name = "comboCreatedBy";
            this.comboCreatedBy.Size = new System.Drawing.Size(223, 21);
            this.comboCreatedBy.TabIndex = 49;
            // 
            // lblTeam
            // 
            this.lblTeam.AutoSize = true;
            this.lblTeam.Location = new System.Drawing.Point(0, 3);
            this.lblTeam.Name = "lblTeam";
            this.lblTeam.Size = new System.Drawing.Size(65, 13);
            this.lblTeam.TabIndex = 48;
            this.lblTeam.Text = "Team Name";
            // 
            // comboTeam
            // 
            this.comboTeam.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem6.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem6.DataValue = -1;
            valueListItem6.DisplayText = "All";
            this.comboTeam.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem6});
            this.comboTeam.Location = new System.Drawing.Point(0, 19);
            this.comboTeam.Name = "comboTeam";
            this.comboTeam.Size = new System.Drawing.Size(223, 21);
            this.comboTeam.TabIndex = 47;
            // 
            // ultraExplorerBarContainerControl3
            // 
            this.ultraExplorerBarContainerControl3.Controls.Add(this.cbShowClosedChildren);
            this.ultraExplorerBarContainerControl3.Controls.Add(this.rbClosedFaults);
            this.ultraExplorerBarContainerControl3.Controls.Add(this.rbOpenFaults);
            this.ultraExplorerBarContainerControl3.Controls.Add(this.label2);
            this.ultraExplorerBarContainerControl3.Controls.Add(this.comboStatus);
            this.ultraExplorerBarContainerControl3.Controls.Add(this.label5);
            this.ultraExplorerBarContainerControl3.Controls.Add(this.comboPriority);
            this.ultraExplorerBarContainerControl3.Location = new System.Drawing.Point(18, 217);
            this.ultraExplorerBarContainerControl3.Name = "ultraExplorerBarContainerControl3";
            this.ultraExplorerBarContainerControl3.Size = new System.Drawing.Size(243, 0);
            this.ultraExplorerBarContainerControl3.TabIndex = 2;
            this.ultraExplorerBarContainerControl3.Visible = false;
            // 
            // cbShowClosedChildren
            // 
            this.cbShowClosedChildren.AutoSize = true;
            this.cbShowClosedChildren.Location = new System.Drawing.Point(18, 125);
            this.cbShowClosedChildren.Name = "cbShowClosedChildren";
            this.cbShowClosedChildren.Size = new System.Drawing.Size(140, 17);
            this.cbShowClosedChildren.TabIndex = 57;
            this.cbShowClosedChildren.Text = "Show closed child faults";
            this.cbShowClosedChildren.UseVisualStyleBackColor = true;
            // 
            // rbClosedFaults
            // 
            this.rbClosedFaults.Location = new System.Drawing.Point(120, 100);
            this.rbClosedFaults.Name = "rbClosedFaults";
            this.rbClosedFaults.Size = new System.Drawing.Size(106, 20);
            this.rbClosedFaults.TabIndex = 56;
            this.rbClosedFaults.Text = "Closed Faults";
            this.rbClosedFaults.CheckedChanged += new System.EventHandler(this.rbOpenFaults_CheckedChanged);
            // 
            // rbOpenFaults
            // 
            this.rbOpenFaults.Checked = global::CALDARIO.LifeCheck.Properties.Settings.Default.FaultsShowOpen;
            this.rbOpenFaults.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::CALDARIO.LifeCheck.Properties.Settings.Default, "FaultsShowOpen", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.rbOpenFaults.Location = new System.Drawing.Point(1, 99);
            this.rbOpenFaults.Name = "rbOpenFaults";
            this.rbOpenFaults.Size = new System.Drawing.Size(113, 20);
            this.rbOpenFaults.TabIndex = 55;
            this.rbOpenFaults.Text = "Open Faults";
            this.rbOpenFaults.CheckedChanged += new System.EventHandler(this.rbOpenFaults_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(0, 46);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(37, 13);
            this.label2.TabIndex = 54;
            this.label2.Text = "Status";
            // 
            // comboStatus
            // 
            this.comboStatus.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem7.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem7.DataValue = -1;
            valueListItem7.DisplayText = "All";
            this.comboStatus.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem7});
            this.comboStatus.Location = new System.Drawing.Point(0, 62);
            this.comboStatus.Name = "comboStatus";
            this.comboStatus.Size = new System.Drawing.Size(223, 21);
            this.comboStatus.TabIndex = 53;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(0, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(38, 13);
            this.label5.TabIndex = 52;
            this.label5.Text = "Priority";
            // 
            // comboPriority
            // 
            this.comboPriority.DropDownListWidth = -1;
            this.comboPriority.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem8.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem8.DataValue = -1;
            valueListItem8.DisplayText = "All";
            this.comboPriority.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem8});
            this.comboPriority.Location = new System.Drawing.Point(0, 16);
            this.comboPriority.Name = "comboPriority";
            this.comboPriority.Size = new System.Drawing.Size(223, 21);
            this.comboPriority.TabIndex = 51;
            // 
            // ultraExplorerBarContainerControl5
            // 
            this.ultraExplorerBarContainerControl5.Controls.Add(this.dteLoggedBefore);
            this.ultraExplorerBarContainerControl5.Controls.Add(this.dteLoggedAfter);
            this.ultraExplorerBarContainerControl5.Controls.Add(this.label8);
            this.ultraExplorerBarContainerControl5.Controls.Add(this.label7);
            this.ultraExplorerBarContainerControl5.Location = new System.Drawing.Point(18, 251);
            this.ultraExplorerBarContainerControl5.Name = "ultraExplorerBarContainerControl5";
            this.ultraExplorerBarContainerControl5.Size = new System.Drawing.Size(243, 0);
            this.ultraExplorerBarContainerControl5.TabIndex = 6;
            this.ultraExplorerBarContainerControl5.Visible = false;
            // 
            // dteLoggedBefore
            // 
            this.dteLoggedBefore.DateTime = new System.DateTime(2019, 10, 22, 0, 0, 0, 0);
            this.dteLoggedBefore.Location = new System.Drawing.Point(131, 19);
            this.dteLoggedBefore.MaskInput = "{date}";
            this.dteLoggedBefore.Name = "dteLoggedBefore";
            this.dteLoggedBefore.NullText = "All";
            this.dteLoggedBefore.Size = new System.Drawing.Size(95, 21);
            this.dteLoggedBefore.TabIndex = 52;
            this.dteLoggedBefore.Value = new System.DateTime(2019, 10, 22, 0, 0, 0, 0);
            // 
            // dteLoggedAfter
            // 
            this.dteLoggedAfter.DateTime = new System.DateTime(2019, 10, 22, 0, 0, 0, 0);
            this.dteLoggedAfter.Location = new System.Drawing.Point(3, 19);
            this.dteLoggedAfter.MaskInput = "{date}";
            this.dteLoggedAfter.Name = "dteLoggedAfter";
            this.dteLoggedAfter.NullText = "All";
            this.dteLoggedAfter.Size = new System.Drawing.Size(95, 21);
            this.dteLoggedAfter.TabIndex = 51;
            this.dteLoggedAfter.Value = new System.DateTime(2019, 10, 22, 0, 0, 0, 0);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(128, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(77, 13);
            this.label8.TabIndex = 50;
            this.label8.Text = "Logged Before";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(0, 3);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(68, 13);
            this.label7.TabIndex = 49;
            this.label7.Text = "Logged After";
            // 
            // ultraExplorerBarContainerControl2
            // 
            this.ultraExplorerBarContainerControl2.Controls.Add(this.bnClearPart);
            this.ultraExplorerBarContainerControl2.Controls.Add(this.label9);
            this.ultraExplorerBarContainerControl2.Controls.Add(this.tbPartNumber);
            this.ultraExplorerBarContainerControl2.Location = new System.Drawing.Point(18, 285);
            this.ultraExplorerBarContainerControl2.Name = "ultraExplorerBarContainerControl2";
            this.ultraExplorerBarContainerControl2.Size = new System.Drawing.Size(243, 0);
            this.ultraExplorerBarContainerControl2.TabIndex = 7;
            this.ultraExplorerBarContainerControl2.Visible = false;
            // 
            // bnClearPart
            // 
            appearance2.FontData.SizeInPoints = 8F;
            this.bnClearPart.Appearance = appearance2;
            this.bnClearPart.Location = new System.Drawing.Point(142, 46);
            this.bnClearPart.Name = "bnClearPart";
            this.bnClearPart.Size = new System.Drawing.Size(98, 34);
            this.bnClearPart.TabIndex = 51;
            this.bnClearPart.Text = "Clear";
            this.bnClearPart.Click += new System.EventHandler(this.bnClearPart_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(0, 5);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(66, 13);
            this.label9.TabIndex = 50;
            this.label9.Text = "Part Number";
            // 
            // tbPartNumber
            // 
            this.tbPartNumber.Location = new System.Drawing.Point(0, 21);
            this.tbPartNumber.Name = "tbPartNumber";
            this.tbPartNumber.Size = new System.Drawing.Size(240, 20);
            this.tbPartNumber.TabIndex = 15;
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            // 
            // panelProgress
            // 
            this.panelProgress.BackColor = System.Drawing.Color.White;
            this.panelProgress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelProgress.Controls.Add(this.label6);
            this.panelProgress.Controls.Add(this.progressBar);
            this.panelProgress.Location = new System.Drawing.Point(360, 166);
            this.panelProgress.Name = "panelProgress";
            this.panelProgress.Size = new System.Drawing.Size(550, 100);
            this.panelProgress.TabIndex = 7;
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
            this.label6.Size = new System.Drawing.Size(318, 24);
            this.label6.TabIndex = 11;
            this.label6.Text = "Querying the database, please wait...";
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
            // panelLeft
            // 
            this.panelLeft.Controls.Add(this.panelLeftBottom);
            this.panelLeft.Controls.Add(this.panelLeftTop);
            this.panelLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelLeft.Location = new System.Drawing.Point(0, 0);
            this.panelLeft.Name = "panelLeft";
            this.panelLeft.Size = new System.Drawing.Size(272, 616);
            this.panelLeft.TabIndex = 5;
            // 
            // panelLeftBottom
            // 
            this.panelLeftBottom.Controls.Add(this.ultraExplorerBar1);
            this.panelLeftBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelLeftBottom.Location = new System.Drawing.Point(0, 93);
            this.panelLeftBottom.Name = "panelLeftBottom";
            this.panelLeftBottom.Size = new System.Drawing.Size(272, 523);
            this.panelLeftBottom.TabIndex = 1;
            // 
            // ultraExplorerBar1
            // 
            this.ultraExplorerBar1.ColumnSpacing = 2;
            this.ultraExplorerBar1.Controls.Add(this.ultraExplorerBarContainerControl1);
            this.ultraExplorerBar1.Controls.Add(this.ultraExplorerBarContainerControl3);
            this.ultraExplorerBar1.Controls.Add(this.ultraExplorerBarContainerControl4);
            this.ultraExplorerBar1.Controls.Add(this.ultraExplorerBarContainerControl5);
            this.ultraExplorerBar1.Controls.Add(this.ultraExplorerBarContainerControl2);
            this.ultraExplorerBar1.Dock = System.Windows.Forms.DockStyle.Fill;
            ultraExplorerBarGroup1.Container = this.ultraExplorerBarContainerControl1;
            ultraExplorerBarGroup1.Settings.ContainerHeight = 93;
            ultraExplorerBarGroup1.Text = "Events";
            ultraExplorerBarGroup2.Container = this.ultraExplorerBarContainerControl4;
            ultraExplorerBarGroup2.Expanded = false;
            ultraExplorerBarGroup2.Key = "Teams & People";
            ultraExplorerBarGroup2.Settings.ContainerHeight = 195;
            ultraExplorerBarGroup2.Text = "Teams & People";
            ultraExplorerBarGroup3.Container = this.ultraExplorerBarContainerControl3;
            ultraExplorerBarGroup3.Expanded = false;
            ultraExplorerBarGroup3.Settings.ContainerHeight = 161;
            ultraExplorerBarGroup3.Text = "Priority & Status";
            ultraExplorerBarGroup4.Container = this.ultraExplorerBarContainerControl5;
            ultraExplorerBarGroup4.Expanded = false;
            ultraExplorerBarGroup4.Settings.ContainerHeight = 49;
            ultraExplorerBarGroup4.Text = "Dates";
            ultraExplorerBarGroup5.Container = this.ultraExplorerBarContainerControl2;
            ultraExplorerBarGroup5.Expanded = false;
            ultraExplorerBarGroup5.Settings.ContainerHeight = 93;
            ultraExplorerBarGroup5.Text = "Parts";
            this.ultraExplorerBar1.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            ultraExplorerBarGroup1,
            ultraExplorerBarGroup2,
            ultraExplorerBarGroup3,
            ultraExplorerBarGroup4,
            ultraExplorerBarGroup5});
            this.ultraExplorerBar1.GroupSettings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.Property;
            this.ultraExplorerBar1.GroupSpacing = 5;
            this.ultraExplorerBar1.Location = new System.Drawing.Point(0, 0);
            this.ultraExplorerBar1.Margins.Bottom = 5;
            this.ultraExplorerBar1.Margins.Left = 5;
            this.ultraExplorerBar1.Margins.Right = 5;
            this.ultraExplorerBar1.Margins.Top = 5;
            this.ultraExplorerBar1.Name = "ultraExplorerBar1";
            this.ultraExplorerBar1.Size = new System.Drawing.Size(272, 523);
            this.ultraExplorerBar1.TabIndex = 4;
            this.ultraExplorerBar1.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // panelLeftTop
            // 
            this.panelLeftTop.Controls.Add(this.bnFindFault);
            this.panelLeftTop.Controls.Add(this.tbSearchString);
            this.panelLeftTop.Controls.Add(this.bnNewFault);
            this.panelLeftTop.Controls.Add(this.bnSearch);
            this.panelLeftTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelLeftTop.Location = new System.Drawing.Point(0, 0);
            this.panelLeftTop.Name = "panelLeftTop";
            this.panelLeftTop.Size = new System.Drawing.Size(272, 93);
            this.panelLeftTop.TabIndex = 0;
            // 
            // bnFindFault
            // 
            appearance3.FontData.SizeInPoints = 8F;
            appearance3.Image = global::CALDARIO.LifeCheck.Properties.Resources.Search_16;
            this.bnFindFault.Appearance = appearance3;
            this.bnFindFault.Location = new System.Drawing.Point(226, 52);
            this.bnFindFault.Name = "bnFindFault";
            this.bnFindFault.Size = new System.Drawing.Size(32, 34);
            this.bnFindFault.TabIndex = 15;
            this.bnFindFault.Click += new System.EventHandler(this.bnFindFault_Click);
            // 
            // tbSearchString
            // 
            this.tbSearchString.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbSearchString.Location = new System.Drawing.Point(19, 57);
            this.tbSearchString.Name = "tbSearchString";
            this.tbSearchString.Size = new System.Drawing.Size(202, 26);
            this.tbSearchString.TabIndex = 14;
            // 
            // bnNewFault
            // 
            appearance4.FontData.SizeInPoints = 8F;
            appearance4.Image = global::CALDARIO.LifeCheck.Properties.Resources.add16;
            this.bnNewFault.Appearance = appearance4;
            this.bnNewFault.Location = new System.Drawing.Point(125, 14);
            this.bnNewFault.Name = "bnNewFault";
            this.bnNewFault.Size = new System.Drawing.Size(98, 34);
            this.bnNewFault.TabIndex = 13;
            this.bnNewFault.Text = "New...";
            this.bnNewFault.Click += new System.EventHandler(this.bnNewFault_Click);
            // 
            // bnSearch
            // 
            appearance5.FontData.SizeInPoints = 8F;
            appearance5.Image = global::CALDARIO.LifeCheck.Properties.Resources.Refresh;
            this.bnSearch.Appearance = appearance5;
            this.bnSearch.Location = new System.Drawing.Point(18, 14);
            this.bnSearch.Name = "bnSearch";
            this.bnSearch.Size = new System.Drawing.Size(98, 34);
            this.bnSearch.TabIndex = 12;
            this.bnSearch.Text = "Refresh";
            this.bnSearch.Click += new System.EventHandler(this.bnSearch_Click);
            // 
            // ultraStatusBar1
            // 
            this.ultraStatusBar1.Location = new System.Drawing.Point(272, 593);
            this.ultraStatusBar1.Name = "ultraStatusBar1";
            this.ultraStatusBar1.Size = new System.Drawing.Size(728, 23);
            this.ultraStatusBar1.TabIndex = 8;
            // 
            // faultsGridUserControl1
            // 
            this.faultsGridUserControl1.DisplayFlat = false;
            this.faultsGridUserControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.faultsGridUserControl1.Location = new System.Drawing.Point(272, 0);
            this.faultsGridUserControl1.Name = "faultsGridUserControl1";
            this.faultsGridUserControl1.Size = new System.Drawing.Size(728, 593);
            this.faultsGridUserControl1.TabIndex = 9;
            // 
            // FaultsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.faultsGridUserControl1);
            this.Controls.Add(this.ultraStatusBar1);
            this.Controls.Add(this.panelProgress);
            this.Controls.Add(this.panelLeft);
            this.Name = "FaultsControl";
            this.Size = new System.Drawing.Size(1000, 616);
            this.Load += new System.EventHandler(this.FaultsControl_Load);
            this.ultraExplorerBarContainerControl1.ResumeLayout(false);
            this.ultraExplorerBarContainerControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboChassis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboEventName)).EndInit();
            this.ultraExplorerBarContainerControl4.ResumeLayout(false);
            this.ultraExplorerBarContainerControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboChassisType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboAssignedTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboCreatedBy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboTeam)).EndInit();
            this.ultraExplorerBarContainerControl3.ResumeLayout(false);
            this.ultraExplorerBarContainerControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbClosedFaults)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbOpenFaults)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboPriority)).EndInit();
            this.ultraExplorerBarContainerControl5.ResumeLayout(false);
            this.ultraExplorerBarContainerControl5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dteLoggedBefore)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteLoggedAfter)).EndInit();
            this.ultraExplorerBarContainerControl2.ResumeLayout(false);
            this.ultraExplorerBarContainerControl2.PerformLayout();
            this.panelProgress.ResumeLayout(false);
            this.panelProgress.PerformLayout();
            this.panelLeft.ResumeLayout(false);
            this.panelLeftBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBar1)).EndInit();
            this.ultraExplorerBar1.ResumeLayout(false);
            this.panelLeftTop.ResumeLayout(false);
            this.panelLeftTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraStatusBar1)).EndInit();
            this.ResumeLayout(false);

		}

		#endregion
		private System.Windows.Forms.Panel panelLeft;
        private System.Windows.Forms.Panel panelLeftBottom;
        private System.Windows.Forms.Panel panelLeftTop;
        private System.Windows.Forms.Panel panelProgress;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Label label6;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private Infragistics.Win.UltraWinStatusBar.UltraStatusBar ultraStatusBar1;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar ultraExplorerBar1;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl1;
        private System.Windows.Forms.Label label1;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboEventName;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl3;
        private System.Windows.Forms.Label label2;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboStatus;
        private System.Windows.Forms.Label label5;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboPriority;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl4;
        private System.Windows.Forms.Label label4;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboAssignedTo;
        private System.Windows.Forms.Label label3;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboCreatedBy;
        private System.Windows.Forms.Label lblTeam;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboTeam;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl5;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dteLoggedBefore;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dteLoggedAfter;
        private Infragistics.Win.Misc.UltraButton bnSearch;
        private Infragistics.Win.Misc.UltraButton bnNewFault;
        private System.Windows.Forms.Label lblPrimaryContainer;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor comboChassis;
		private System.Windows.Forms.Label lblChassisType;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor comboChassisType;
		private UserControls.FaultsGridUserControl faultsGridUserControl1;
		private Infragistics.Win.Misc.UltraButton bnFindFault;
		private System.Windows.Forms.TextBox tbSearchString;
		private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl2;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox tbPartNumber;
        private Infragistics.Win.UltraWinEditors.UltraRadioButton rbClosedFaults;
        private Infragistics.Win.UltraWinEditors.UltraRadioButton rbOpenFaults;
        private System.Windows.Forms.CheckBox cbShowClosedChildren;
        private Infragistics.Win.Misc.UltraButton bnClearPart;
    }
}
