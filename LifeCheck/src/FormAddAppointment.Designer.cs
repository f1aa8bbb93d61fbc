namespace CALDARIO.LifeCheck
{
    partial class FormAddAppointment
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.ValueListItem sessionItemRace = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( FormAddAppointment ) );
            Infragistics.Win.ValueListItem sessionItemPractice = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem sessionItemQualifying = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem sessionItemTesting = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem sessionItemMeeting = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem sessionItemOther = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem circuitItemRace = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem circuitItemPractice = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem circuitItemQualifying = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem circuitItemTesting = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem circuitItemMeeting = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem circuitItemOther = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem typeItemRace = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem typeItemPractice = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem typeItemQualifying = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem typeItemTesting = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem typeItemMeeting = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem typeItemOther = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem typeItemLifed = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton1 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton2 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.OptionSet optionSet1 = new Infragistics.Win.UltraWinToolbars.OptionSet( "View" );
            Infragistics.Win.UltraWinToolbars.OptionSet optionSet2 = new Infragistics.Win.UltraWinToolbars.OptionSet( "AppointmentCategory" );
            Infragistics.Win.UltraWinToolbars.RibbonTab ribbonTab1 = new Infragistics.Win.UltraWinToolbars.RibbonTab( "ribbon1" );
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool( "Event_Actions_Save" );
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool( "Event_Proofing_Spelling" );
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool( "AppMenu_Delete" );
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool( "AppMenu_Close" );
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.LabelTool labelTool1 = new Infragistics.Win.UltraWinToolbars.LabelTool( "AppMenu_About" );
            this.frmAppointmentDialog_Fill_Panel = new System.Windows.Forms.Panel();
            this.pnlAppointment = new System.Windows.Forms.Panel();
            this.bnSessionDetails = new Infragistics.Win.Misc.UltraButton();
            this.cbRecorded = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.panelRaceEvent = new System.Windows.Forms.Panel();
            this.rdDistance = new System.Windows.Forms.RadioButton();
            this.rdLaps = new System.Windows.Forms.RadioButton();
            this.ntbDistance = new CALDARIO.Common.NumericTextBox();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.comboSession = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.comboCircuits = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.comboType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.cboTimeZoneEnd = new Infragistics.Win.UltraWinEditors.UltraTimeZoneEditor();
            this.cboTimeZoneStart = new Infragistics.Win.UltraWinEditors.UltraTimeZoneEditor();
            this.txtDescription = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblSeparator2 = new Infragistics.Win.Misc.UltraLabel();
            this.chkAllDayEvent = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cboEndTime = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cboStartTime = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.dtpEndTime = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.dtpStartTime = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.lblEndTime = new Infragistics.Win.Misc.UltraLabel();
            this.lblStartTime = new Infragistics.Win.Misc.UltraLabel();
            this.lblSeparator1 = new Infragistics.Win.Misc.UltraLabel();
            this.txtSubject = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblSubject = new Infragistics.Win.Misc.UltraLabel();
            this.lblStatus = new Infragistics.Win.Misc.UltraLabel();
            this.ultraSpellChecker1 = new Infragistics.Win.UltraWinSpellChecker.UltraSpellChecker( this.components );
            this._AppointmentDialog2007_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager( this.components );
            this._AppointmentDialog2007_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._AppointmentDialog2007_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._AppointmentDialog2007_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.frmAppointmentDialog_Fill_Panel.SuspendLayout();
            this.pnlAppointment.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.cbRecorded ) ).BeginInit();
            this.panelRaceEvent.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.comboSession ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.comboCircuits ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.comboType ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.cboTimeZoneEnd ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.cboTimeZoneStart ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.txtDescription ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.chkAllDayEvent ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.cboEndTime ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.cboStartTime ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.dtpEndTime ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.dtpStartTime ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.txtSubject ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.ultraSpellChecker1 ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.ultraToolbarsManager1 ) ).BeginInit();
            this.SuspendLayout();
            // 
            // frmAppointmentDialog_Fill_Panel
            // 
            this.frmAppointmentDialog_Fill_Panel.Controls.Add( this.pnlAppointment );
            this.frmAppointmentDialog_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.frmAppointmentDialog_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.frmAppointmentDialog_Fill_Panel.Location = new System.Drawing.Point( 8, 162 );
            this.frmAppointmentDialog_Fill_Panel.Name = "frmAppointmentDialog_Fill_Panel";
            this.frmAppointmentDialog_Fill_Panel.Size = new System.Drawing.Size( 912, 370 );
            this.frmAppointmentDialog_Fill_Panel.TabIndex = 0;
            // 
            // pnlAppointment
            // 
            this.pnlAppointment.Controls.Add( this.bnSessionDetails );
            this.pnlAppointment.Controls.Add( this.cbRecorded );
            this.pnlAppointment.Controls.Add( this.panelRaceEvent );
            this.pnlAppointment.Controls.Add( this.comboType );
            this.pnlAppointment.Controls.Add( this.ultraLabel1 );
            this.pnlAppointment.Controls.Add( this.cboTimeZoneEnd );
            this.pnlAppointment.Controls.Add( this.cboTimeZoneStart );
            this.pnlAppointment.Controls.Add( this.txtDescription );
            this.pnlAppointment.Controls.Add( this.lblSeparator2 );
            this.pnlAppointment.Controls.Add( this.chkAllDayEvent );
            this.pnlAppointment.Controls.Add( this.cboEndTime );
            this.pnlAppointment.Controls.Add( this.cboStartTime );
            this.pnlAppointment.Controls.Add( this.dtpEndTime );
            this.pnlAppointment.Controls.Add( this.dtpStartTime );
            this.pnlAppointment.Controls.Add( this.lblEndTime );
            this.pnlAppointment.Controls.Add( this.lblStartTime );
            this.pnlAppointment.Controls.Add( this.lblSeparator1 );
            this.pnlAppointment.Controls.Add( this.txtSubject );
            this.pnlAppointment.Controls.Add( this.lblSubject );
            this.pnlAppointment.Controls.Add( this.lblStatus );
            this.pnlAppointment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAppointment.Location = new System.Drawing.Point( 0, 0 );
            this.pnlAppointment.Name = "pnlAppointment";
            this.pnlAppointment.Size = new System.Drawing.Size( 912, 370 );
            this.pnlAppointment.TabIndex = 0;
            // 
            // bnSessionDetails
            // 
            this.bnSessionDetails.Location = new System.Drawing.Point( 808, 66 );
            this.bnSessionDetails.Name = "bnSessionDetails";
            this.bnSessionDetails.Size = new System.Drawing.Size( 96, 30 );
            this.bnSessionDetails.TabIndex = 19;
            this.bnSessionDetails.Text = "Session Details";
            this.bnSessionDetails.Click += new System.EventHandler( this.BnSessionDetails_Click );
            // 
            // cbRecorded
            // 
            this.cbRecorded.BackColor = System.Drawing.Color.Transparent;
            this.cbRecorded.BackColorInternal = System.Drawing.Color.Transparent;
            this.cbRecorded.Checked = true;
            this.cbRecorded.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRecorded.Enabled = false;
            this.cbRecorded.Location = new System.Drawing.Point( 577, 74 );
            this.cbRecorded.Name = "cbRecorded";
            this.cbRecorded.Size = new System.Drawing.Size( 186, 15 );
            this.cbRecorded.TabIndex = 18;
            this.cbRecorded.Text = "Session has been Recorded";
            this.cbRecorded.UseMnemonics = true;
            // 
            // panelRaceEvent
            // 
            this.panelRaceEvent.Controls.Add( this.rdDistance );
            this.panelRaceEvent.Controls.Add( this.rdLaps );
            this.panelRaceEvent.Controls.Add( this.ntbDistance );
            this.panelRaceEvent.Controls.Add( this.ultraLabel4 );
            this.panelRaceEvent.Controls.Add( this.comboSession );
            this.panelRaceEvent.Controls.Add( this.ultraLabel3 );
            this.panelRaceEvent.Controls.Add( this.comboCircuits );
            this.panelRaceEvent.Controls.Add( this.ultraLabel2 );
            this.panelRaceEvent.Location = new System.Drawing.Point( 0, 99 );
            this.panelRaceEvent.Name = "panelRaceEvent";
            this.panelRaceEvent.Size = new System.Drawing.Size( 902, 39 );
            this.panelRaceEvent.TabIndex = 5;
            // 
            // rdDistance
            // 
            this.rdDistance.AutoSize = true;
            this.rdDistance.BackColor = System.Drawing.Color.Transparent;
            this.rdDistance.Checked = true;
            this.rdDistance.DataBindings.Add( new System.Windows.Forms.Binding( "Text", global::CALDARIO.LifeCheck.Properties.Settings.Default, "DistanceMeasurement", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged ) );
            this.rdDistance.Location = new System.Drawing.Point( 780, 13 );
            this.rdDistance.Name = "rdDistance";
            this.rdDistance.Size = new System.Drawing.Size( 49, 17 );
            this.rdDistance.TabIndex = 23;
            this.rdDistance.TabStop = true;
            this.rdDistance.Text = global::CALDARIO.LifeCheck.Properties.Settings.Default.DistanceMeasurement;
            this.rdDistance.UseVisualStyleBackColor = false;
            // 
            // rdLaps
            // 
            this.rdLaps.AutoSize = true;
            this.rdLaps.BackColor = System.Drawing.Color.Transparent;
            this.rdLaps.Location = new System.Drawing.Point( 715, 13 );
            this.rdLaps.Name = "rdLaps";
            this.rdLaps.Size = new System.Drawing.Size( 48, 17 );
            this.rdLaps.TabIndex = 22;
            this.rdLaps.Text = "Laps";
            this.rdLaps.UseVisualStyleBackColor = false;
            this.rdLaps.CheckedChanged += new System.EventHandler( this.rdLaps_CheckedChanged );
            // 
            // ntbDistance
            // 
            this.ntbDistance.AllowSpace = false;
            this.ntbDistance.Location = new System.Drawing.Point( 639, 11 );
            this.ntbDistance.Name = "ntbDistance";
            this.ntbDistance.Size = new System.Drawing.Size( 70, 20 );
            this.ntbDistance.TabIndex = 5;
            this.ntbDistance.TextChanged += new System.EventHandler( this.OnCustomFieldChanged );
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel4.Location = new System.Drawing.Point( 582, 14 );
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size( 51, 14 );
            this.ultraLabel4.TabIndex = 4;
            this.ultraLabel4.Text = "Distance:";
            // 
            // comboSession
            // 
            this.comboSession.DisplayMember = "Name";
            this.comboSession.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            appearance1.Image = resources.GetObject( "appearance1.Image" );
            appearance1.TextHAlignAsString = "Right";
            sessionItemRace.Appearance = appearance1;
            sessionItemRace.DataValue = 0;
            sessionItemRace.DisplayText = "Race";
            appearance2.Image = resources.GetObject( "appearance2.Image" );
            sessionItemPractice.Appearance = appearance2;
            sessionItemPractice.DataValue = 1;
            sessionItemPractice.DisplayText = "Practice";
            appearance3.Image = resources.GetObject( "appearance3.Image" );
            sessionItemQualifying.Appearance = appearance3;
            sessionItemQualifying.DataValue = 2;
            sessionItemQualifying.DisplayText = "Qualifying";
            appearance4.Image = resources.GetObject( "appearance4.Image" );
            sessionItemTesting.Appearance = appearance4;
            sessionItemTesting.DataValue = 3;
            sessionItemTesting.DisplayText = "Testing";
            appearance5.Image = resources.GetObject( "appearance5.Image" );
            sessionItemMeeting.Appearance = appearance5;
            sessionItemMeeting.DataValue = 4;
            sessionItemMeeting.DisplayText = "Meeting";
            sessionItemOther.DataValue = 5;
            sessionItemOther.DisplayText = "Other";
            this.comboSession.Items.AddRange( new Infragistics.Win.ValueListItem[] {
            sessionItemRace,
            sessionItemPractice,
            sessionItemQualifying,
            sessionItemTesting,
            sessionItemMeeting,
            sessionItemOther} );
            this.comboSession.Location = new System.Drawing.Point( 364, 11 );
            this.comboSession.Name = "comboSession";
            this.comboSession.Size = new System.Drawing.Size( 186, 21 );
            this.comboSession.TabIndex = 3;
            this.comboSession.ValueMember = "Id";
            this.comboSession.SelectionChanged += new System.EventHandler( this.OnCustomFieldChanged );
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel3.Location = new System.Drawing.Point( 310, 14 );
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size( 48, 14 );
            this.ultraLabel3.TabIndex = 2;
            this.ultraLabel3.Text = "Session:";
            // 
            // comboCircuits
            // 
            this.comboCircuits.DisplayMember = "Name";
            this.comboCircuits.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            appearance6.Image = resources.GetObject( "appearance6.Image" );
            appearance6.TextHAlignAsString = "Right";
            circuitItemRace.Appearance = appearance6;
            circuitItemRace.DataValue = 0;
            circuitItemRace.DisplayText = "Race";
            appearance7.Image = resources.GetObject( "appearance7.Image" );
            circuitItemPractice.Appearance = appearance7;
            circuitItemPractice.DataValue = 1;
            circuitItemPractice.DisplayText = "Practice";
            appearance8.Image = resources.GetObject( "appearance8.Image" );
            circuitItemQualifying.Appearance = appearance8;
            circuitItemQualifying.DataValue = 2;
            circuitItemQualifying.DisplayText = "Qualifying";
            appearance9.Image = resources.GetObject( "appearance9.Image" );
            circuitItemTesting.Appearance = appearance9;
            circuitItemTesting.DataValue = 3;
            circuitItemTesting.DisplayText = "Testing";
            appearance10.Image = resources.GetObject( "appearance10.Image" );
            circuitItemMeeting.Appearance = appearance10;
            circuitItemMeeting.DataValue = 4;
            circuitItemMeeting.DisplayText = "Meeting";
            circuitItemOther.DataValue = 5;
            circuitItemOther.DisplayText = "Other";
            this.comboCircuits.Items.AddRange( new Infragistics.Win.ValueListItem[] {
            circuitItemRace,
            circuitItemPractice,
            circuitItemQualifying,
            circuitItemTesting,
            circuitItemMeeting,
            circuitItemOther} );
            this.comboCircuits.Location = new System.Drawing.Point( 86, 11 );
            this.comboCircuits.Name = "comboCircuits";
            this.comboCircuits.Size = new System.Drawing.Size( 218, 21 );
            this.comboCircuits.TabIndex = 1;
            this.comboCircuits.ValueMember = "Id";
            this.comboCircuits.SelectionChanged += new System.EventHandler( this.OnCustomFieldChanged );
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel2.Location = new System.Drawing.Point( 8, 14 );
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size( 40, 14 );
            this.ultraLabel2.TabIndex = 0;
            this.ultraLabel2.Text = "Circuit:";
            // 
            // comboType
            // 
            this.comboType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            appearance11.Image = global::CALDARIO.LifeCheck.Properties.Resources.category_race_16;
            typeItemRace.Appearance = appearance11;
            typeItemRace.DataValue = 0;
            typeItemRace.DisplayText = "Race";
            appearance12.Image = global::CALDARIO.LifeCheck.Properties.Resources.category_practice_16;
            typeItemPractice.Appearance = appearance12;
            typeItemPractice.DataValue = 1;
            typeItemPractice.DisplayText = "Practice";
            appearance13.Image = global::CALDARIO.LifeCheck.Properties.Resources.category_qualifying_16;
            typeItemQualifying.Appearance = appearance13;
            typeItemQualifying.DataValue = 2;
            typeItemQualifying.DisplayText = "Qualifying";
            appearance14.Image = global::CALDARIO.LifeCheck.Properties.Resources.category_testing_16;
            typeItemTesting.Appearance = appearance14;
            typeItemTesting.DataValue = 3;
            typeItemTesting.DisplayText = "Testing";
            appearance15.Image = global::CALDARIO.LifeCheck.Properties.Resources.category_meeting_16;
            typeItemMeeting.Appearance = appearance15;
            typeItemMeeting.DataValue = 4;
            typeItemMeeting.DisplayText = "Meeting";
            appearance16.Image = global::CALDARIO.LifeCheck.Properties.Resources.category_other_16;
            typeItemOther.Appearance = appearance16;
            typeItemOther.DataValue = 5;
            typeItemOther.DisplayText = "Other";
            appearance17.Image = global::CALDARIO.LifeCheck.Properties.Resources.category_lifing_16;
            typeItemLifed.Appearance = appearance17;
            typeItemLifed.DataValue = 6;
            typeItemLifed.DisplayText = "Lifed";
            this.comboType.Items.AddRange( new Infragistics.Win.ValueListItem[] {
            typeItemRace,
            typeItemPractice,
            typeItemQualifying,
            typeItemTesting,
            typeItemMeeting,
            typeItemOther,
            typeItemLifed} );
            this.comboType.Location = new System.Drawing.Point( 86, 70 );
            this.comboType.Name = "comboType";
            this.comboType.Size = new System.Drawing.Size( 169, 21 );
            this.comboType.TabIndex = 4;
            this.comboType.SelectionChanged += new System.EventHandler( this.comboType_SelectionChanged );
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel1.Location = new System.Drawing.Point( 8, 74 );
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size( 64, 14 );
            this.ultraLabel1.TabIndex = 3;
            this.ultraLabel1.Text = "Event Type:";
            // 
            // cboTimeZoneEnd
            // 
            this.cboTimeZoneEnd.Location = new System.Drawing.Point( 310, 176 );
            this.cboTimeZoneEnd.Name = "cboTimeZoneEnd";
            this.cboTimeZoneEnd.Size = new System.Drawing.Size( 240, 21 );
            this.cboTimeZoneEnd.TabIndex = 16;
            this.cboTimeZoneEnd.SelectionChanged += new System.EventHandler( this.OnTimeZoneChanged );
            // 
            // cboTimeZoneStart
            // 
            this.cboTimeZoneStart.Location = new System.Drawing.Point( 310, 149 );
            this.cboTimeZoneStart.Name = "cboTimeZoneStart";
            this.cboTimeZoneStart.Size = new System.Drawing.Size( 240, 21 );
            this.cboTimeZoneStart.TabIndex = 11;
            this.cboTimeZoneStart.SelectionChanged += new System.EventHandler( this.OnTimeZoneChanged );
            // 
            // txtDescription
            // 
            this.txtDescription.AlwaysInEditMode = true;
            this.txtDescription.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
                        | System.Windows.Forms.AnchorStyles.Left )
                        | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.txtDescription.Location = new System.Drawing.Point( 8, 212 );
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDescription.Size = new System.Drawing.Size( 894, 97 );
            this.txtDescription.TabIndex = 0;
            this.txtDescription.TextChanged += new System.EventHandler( this.OnDescriptionChanged );
            // 
            // lblSeparator2
            // 
            this.lblSeparator2.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
                        | System.Windows.Forms.AnchorStyles.Right ) ) );
            appearance18.BackColor = System.Drawing.SystemColors.ControlDark;
            this.lblSeparator2.Appearance = appearance18;
            this.lblSeparator2.Location = new System.Drawing.Point( 10, 205 );
            this.lblSeparator2.Name = "lblSeparator2";
            this.lblSeparator2.Size = new System.Drawing.Size( 896, 1 );
            this.lblSeparator2.TabIndex = 17;
            // 
            // chkAllDayEvent
            // 
            this.chkAllDayEvent.BackColor = System.Drawing.Color.Transparent;
            this.chkAllDayEvent.BackColorInternal = System.Drawing.Color.Transparent;
            this.chkAllDayEvent.Location = new System.Drawing.Point( 570, 153 );
            this.chkAllDayEvent.Name = "chkAllDayEvent";
            this.chkAllDayEvent.Size = new System.Drawing.Size( 88, 15 );
            this.chkAllDayEvent.TabIndex = 12;
            this.chkAllDayEvent.Text = "All day e&vent";
            this.chkAllDayEvent.UseMnemonics = true;
            this.chkAllDayEvent.CheckedChanged += new System.EventHandler( this.OnAllDayEventChanged );
            // 
            // cboEndTime
            // 
            this.cboEndTime.AutoSize = false;
            this.cboEndTime.Location = new System.Drawing.Point( 226, 177 );
            this.cboEndTime.Name = "cboEndTime";
            this.cboEndTime.Size = new System.Drawing.Size( 78, 21 );
            this.cboEndTime.TabIndex = 15;
            this.cboEndTime.ValueChanged += new System.EventHandler( this.OnAppointmentTimeChanged );
            this.cboEndTime.Validating += new System.ComponentModel.CancelEventHandler( this.OnAppointmentTimeValidating );
            // 
            // cboStartTime
            // 
            this.cboStartTime.AutoSize = false;
            this.cboStartTime.Location = new System.Drawing.Point( 226, 149 );
            this.cboStartTime.Name = "cboStartTime";
            this.cboStartTime.Size = new System.Drawing.Size( 78, 21 );
            this.cboStartTime.TabIndex = 9;
            this.cboStartTime.ValueChanged += new System.EventHandler( this.OnAppointmentTimeChanged );
            this.cboStartTime.Validating += new System.ComponentModel.CancelEventHandler( this.OnAppointmentTimeValidating );
            // 
            // dtpEndTime
            // 
            this.dtpEndTime.DateButtons.Add( dateButton1 );
            this.dtpEndTime.Format = "ddd MM/d/yyyy";
            this.dtpEndTime.Location = new System.Drawing.Point( 88, 176 );
            this.dtpEndTime.Name = "dtpEndTime";
            this.dtpEndTime.NonAutoSizeHeight = 21;
            this.dtpEndTime.Size = new System.Drawing.Size( 132, 21 );
            this.dtpEndTime.TabIndex = 14;
            this.dtpEndTime.Value = new System.DateTime( 2021, 3, 30, 0, 0, 0, 0 );
            this.dtpEndTime.ValueChanged += new System.EventHandler( this.OnAppointmentTimeChanged );
            // 
            // dtpStartTime
            // 
            this.dtpStartTime.DateButtons.Add( dateButton2 );
            this.dtpStartTime.Format = "ddd MM/d/yyyy";
            this.dtpStartTime.Location = new System.Drawing.Point( 88, 149 );
            this.dtpStartTime.Name = "dtpStartTime";
            this.dtpStartTime.NonAutoSizeHeight = 21;
            this.dtpStartTime.Size = new System.Drawing.Size( 132, 21 );
            this.dtpStartTime.TabIndex = 8;
            this.dtpStartTime.Value = new System.DateTime( 2021, 3, 30, 0, 0, 0, 0 );
            this.dtpStartTime.ValueChanged += new System.EventHandler( this.OnAppointmentTimeChanged );
            // 
            // lblEndTime
            // 
            this.lblEndTime.AutoSize = true;
            this.lblEndTime.BackColorInternal = System.Drawing.Color.Transparent;
            this.lblEndTime.Location = new System.Drawing.Point( 14, 177 );
            this.lblEndTime.Name = "lblEndTime";
            this.lblEndTime.Size = new System.Drawing.Size( 56, 14 );
            this.lblEndTime.TabIndex = 13;
            this.lblEndTime.Text = "En&d Time:";
            // 
            // lblStartTime
            // 
            this.lblStartTime.AutoSize = true;
            this.lblStartTime.BackColorInternal = System.Drawing.Color.Transparent;
            this.lblStartTime.Location = new System.Drawing.Point( 14, 153 );
            this.lblStartTime.Name = "lblStartTime";
            this.lblStartTime.Size = new System.Drawing.Size( 56, 14 );
            this.lblStartTime.TabIndex = 7;
            this.lblStartTime.Text = "Sta&rt time:";
            // 
            // lblSeparator1
            // 
            this.lblSeparator1.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
                        | System.Windows.Forms.AnchorStyles.Right ) ) );
            appearance19.BackColor = System.Drawing.SystemColors.ControlDark;
            this.lblSeparator1.Appearance = appearance19;
            this.lblSeparator1.Location = new System.Drawing.Point( 8, 142 );
            this.lblSeparator1.Name = "lblSeparator1";
            this.lblSeparator1.Size = new System.Drawing.Size( 896, 1 );
            this.lblSeparator1.TabIndex = 6;
            // 
            // txtSubject
            // 
            this.txtSubject.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
                        | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.txtSubject.AutoSize = false;
            this.txtSubject.Location = new System.Drawing.Point( 90, 40 );
            this.txtSubject.Name = "txtSubject";
            this.txtSubject.Size = new System.Drawing.Size( 818, 21 );
            this.txtSubject.TabIndex = 2;
            this.txtSubject.TextChanged += new System.EventHandler( this.OnSubjectChanged );
            // 
            // lblSubject
            // 
            this.lblSubject.AutoSize = true;
            this.lblSubject.BackColorInternal = System.Drawing.Color.Transparent;
            this.lblSubject.Location = new System.Drawing.Point( 8, 44 );
            this.lblSubject.Name = "lblSubject";
            this.lblSubject.Size = new System.Drawing.Size( 45, 14 );
            this.lblSubject.TabIndex = 1;
            this.lblSubject.Text = "S&ubject:";
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
                        | System.Windows.Forms.AnchorStyles.Right ) ) );
            appearance20.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 144 ) ) ) ), ( (int)( ( (byte)( 153 ) ) ) ), ( (int)( ( (byte)( 174 ) ) ) ) );
            appearance20.BorderColor = System.Drawing.SystemColors.ControlDark;
            appearance20.ForeColor = System.Drawing.SystemColors.HighlightText;
            appearance20.TextHAlignAsString = "Left";
            this.lblStatus.Appearance = appearance20;
            this.lblStatus.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this.lblStatus.Location = new System.Drawing.Point( 8, 11 );
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size( 896, 23 );
            this.lblStatus.TabIndex = 0;
            this.lblStatus.Text = "[Appointment status]";
            this.lblStatus.WrapText = false;
            // 
            // ultraSpellChecker1
            // 
            this.ultraSpellChecker1.ContainingControl = this;
            // 
            // _AppointmentDialog2007_Toolbars_Dock_Area_Left
            // 
            this._AppointmentDialog2007_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._AppointmentDialog2007_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 191 ) ) ) ), ( (int)( ( (byte)( 219 ) ) ) ), ( (int)( ( (byte)( 255 ) ) ) ) );
            this._AppointmentDialog2007_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._AppointmentDialog2007_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._AppointmentDialog2007_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._AppointmentDialog2007_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point( 0, 162 );
            this._AppointmentDialog2007_Toolbars_Dock_Area_Left.Name = "_AppointmentDialog2007_Toolbars_Dock_Area_Left";
            this._AppointmentDialog2007_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size( 8, 370 );
            this._AppointmentDialog2007_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.AlwaysShowMenusExpanded = Infragistics.Win.DefaultableBoolean.False;
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof( System.Windows.Forms.Form );
            optionSet1.AllowAllUp = false;
            optionSet2.AllowAllUp = false;
            this.ultraToolbarsManager1.OptionSets.Add( optionSet1 );
            this.ultraToolbarsManager1.OptionSets.Add( optionSet2 );
            ribbonTab1.Caption = "ribbon1";
            this.ultraToolbarsManager1.Ribbon.NonInheritedRibbonTabs.AddRange( new Infragistics.Win.UltraWinToolbars.RibbonTab[] {
            ribbonTab1} );
            this.ultraToolbarsManager1.Ribbon.Visible = true;
            this.ultraToolbarsManager1.ShowFullMenusDelay = 500;
            appearance21.Image = resources.GetObject( "appearance21.Image" );
            buttonTool1.SharedPropsInternal.AppearancesSmall.Appearance = appearance21;
            buttonTool1.SharedPropsInternal.Caption = "Save and Close";
            buttonTool1.SharedPropsInternal.ToolTipText = "Save this item and close the window.";
            buttonTool1.SharedPropsInternal.ToolTipTitle = "Save and Close";
            appearance22.Image = resources.GetObject( "appearance22.Image" );
            buttonTool2.SharedPropsInternal.AppearancesSmall.Appearance = appearance22;
            buttonTool2.SharedPropsInternal.Caption = "Spelling";
            buttonTool2.SharedPropsInternal.ToolTipText = "Check the spelling of the contents of the 'Description' field.";
            buttonTool2.SharedPropsInternal.ToolTipTitle = "Check Spelling";
            appearance23.Image = resources.GetObject( "appearance23.Image" );
            buttonTool3.SharedPropsInternal.AppearancesSmall.Appearance = appearance23;
            buttonTool3.SharedPropsInternal.Caption = "Delete";
            buttonTool3.SharedPropsInternal.ToolTipText = "Delete this event.";
            appearance24.Image = resources.GetObject( "appearance24.Image" );
            buttonTool4.SharedPropsInternal.AppearancesSmall.Appearance = appearance24;
            buttonTool4.SharedPropsInternal.Caption = "Close";
            buttonTool4.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlIns;
            buttonTool4.SharedPropsInternal.ToolTipText = "Close the window. You will be prompted to save changes, if any were made, before the window is actually closed.";
            buttonTool4.SharedPropsInternal.ToolTipTitle = "Close this Window";
            labelTool1.SharedPropsInternal.Caption = "LifeCheck Event";
            labelTool1.SharedPropsInternal.DescriptionOnMenu = "<p style=\"text-align:Left;\"><br/></p>";
            this.ultraToolbarsManager1.Tools.AddRange( new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2,
            buttonTool3,
            buttonTool4,
            labelTool1} );
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler( this.OnToolClick );
            // 
            // _AppointmentDialog2007_Toolbars_Dock_Area_Right
            // 
            this._AppointmentDialog2007_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._AppointmentDialog2007_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 191 ) ) ) ), ( (int)( ( (byte)( 219 ) ) ) ), ( (int)( ( (byte)( 255 ) ) ) ) );
            this._AppointmentDialog2007_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._AppointmentDialog2007_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._AppointmentDialog2007_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._AppointmentDialog2007_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point( 920, 162 );
            this._AppointmentDialog2007_Toolbars_Dock_Area_Right.Name = "_AppointmentDialog2007_Toolbars_Dock_Area_Right";
            this._AppointmentDialog2007_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size( 8, 370 );
            this._AppointmentDialog2007_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _AppointmentDialog2007_Toolbars_Dock_Area_Top
            // 
            this._AppointmentDialog2007_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._AppointmentDialog2007_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 191 ) ) ) ), ( (int)( ( (byte)( 219 ) ) ) ), ( (int)( ( (byte)( 255 ) ) ) ) );
            this._AppointmentDialog2007_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._AppointmentDialog2007_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._AppointmentDialog2007_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point( 0, 0 );
            this._AppointmentDialog2007_Toolbars_Dock_Area_Top.Name = "_AppointmentDialog2007_Toolbars_Dock_Area_Top";
            this._AppointmentDialog2007_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size( 928, 162 );
            this._AppointmentDialog2007_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _AppointmentDialog2007_Toolbars_Dock_Area_Bottom
            // 
            this._AppointmentDialog2007_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._AppointmentDialog2007_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 191 ) ) ) ), ( (int)( ( (byte)( 219 ) ) ) ), ( (int)( ( (byte)( 255 ) ) ) ) );
            this._AppointmentDialog2007_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._AppointmentDialog2007_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._AppointmentDialog2007_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._AppointmentDialog2007_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point( 0, 532 );
            this._AppointmentDialog2007_Toolbars_Dock_Area_Bottom.Name = "_AppointmentDialog2007_Toolbars_Dock_Area_Bottom";
            this._AppointmentDialog2007_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size( 928, 8 );
            this._AppointmentDialog2007_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // FormAddAppointment
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size( 5, 13 );
            this.ClientSize = new System.Drawing.Size( 928, 540 );
            this.Controls.Add( this.frmAppointmentDialog_Fill_Panel );
            this.Controls.Add( this._AppointmentDialog2007_Toolbars_Dock_Area_Left );
            this.Controls.Add( this._AppointmentDialog2007_Toolbars_Dock_Area_Right );
            this.Controls.Add( this._AppointmentDialog2007_Toolbars_Dock_Area_Bottom );
            this.Controls.Add( this._AppointmentDialog2007_Toolbars_Dock_Area_Top );
            this.Name = "FormAddAppointment";
            this.Text = "New / Edit Event";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler( this.FormAddAppointment_FormClosing );
            this.frmAppointmentDialog_Fill_Panel.ResumeLayout( false );
            this.pnlAppointment.ResumeLayout( false );
            this.pnlAppointment.PerformLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.cbRecorded ) ).EndInit();
            this.panelRaceEvent.ResumeLayout( false );
            this.panelRaceEvent.PerformLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.comboSession ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.comboCircuits ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.comboType ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.cboTimeZoneEnd ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.cboTimeZoneStart ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.txtDescription ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.chkAllDayEvent ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.cboEndTime ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.cboStartTime ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.dtpEndTime ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.dtpStartTime ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.txtSubject ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.ultraSpellChecker1 ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.ultraToolbarsManager1 ) ).EndInit();
            this.ResumeLayout( false );
        }

        #endregion

        private System.Windows.Forms.Panel frmAppointmentDialog_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _AppointmentDialog2007_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _AppointmentDialog2007_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _AppointmentDialog2007_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _AppointmentDialog2007_Toolbars_Dock_Area_Bottom;
        private System.Windows.Forms.Panel pnlAppointment;
        private Infragistics.Win.UltraWinEditors.UltraTimeZoneEditor cboTimeZoneEnd;
        private Infragistics.Win.UltraWinEditors.UltraTimeZoneEditor cboTimeZoneStart;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDescription;
        private Infragistics.Win.Misc.UltraLabel lblSeparator2;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkAllDayEvent;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cboEndTime;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cboStartTime;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo dtpEndTime;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo dtpStartTime;
        private Infragistics.Win.Misc.UltraLabel lblEndTime;
        private Infragistics.Win.Misc.UltraLabel lblStartTime;
        private Infragistics.Win.Misc.UltraLabel lblSeparator1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSubject;
        private Infragistics.Win.Misc.UltraLabel lblSubject;
        private Infragistics.Win.Misc.UltraLabel lblStatus;
        private Infragistics.Win.UltraWinSpellChecker.UltraSpellChecker ultraSpellChecker1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboType;
        private System.Windows.Forms.Panel panelRaceEvent;
        private CALDARIO.Common.NumericTextBox ntbDistance;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboSession;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboCircuits;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private System.Windows.Forms.RadioButton rdDistance;
        private System.Windows.Forms.RadioButton rdLaps;
        private Infragistics.Win.Misc.UltraButton bnSessionDetails;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbRecorded;
    }
}
