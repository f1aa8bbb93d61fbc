using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinSchedule;
using System.Globalization;
using Infragistics.Shared;
 

namespace CALDARIO.LifeCheck
{
    public partial class FormAddAppointment : Form
    {
        /// <summary>
        /// This is the collection of messages declared outside of the resource file.
        /// </summary>
        #region ***  Local Message Constants  ***
        private static readonly string MSG_SAVE_CHANGES = "Do you want to save changes?";
        private static readonly string MSG_CONFIRM_DELETE = "This item has been changed. Are you sure you want to delete it?";
        private static readonly string APP_TITLE = "LifeCheck Event";
        private static readonly string APPOINTMENT_IN_THE_PAST = "This appointment occurs in the past.";
        private static readonly string APPOINTMENT_CONFLICTS = "Conflicts with another appointment on your Calendar.";
        private static readonly string APPOINTMENT_TIME_INVALID = "Please enter a valid time.";
        #endregion

        #region ***  Member Fields  ***
        private Appointment _initialAppointment;
        private CalendarEvent _initialEvent;
        private UltraCalendarInfo _calendarInfo;
        private UltraCalendarLook _calendarLook;
        /// <summary>
        /// This is true only while InitializeUI fills the controls.
        /// </summary>
        private bool _isInitializing;
        /// <summary>
        /// Any user edit sets this flag, which drives the save prompt on closing and the delete
        /// confirmation.
        /// </summary>
        private bool _modified;
        private bool _isExistingAppointment;
        #endregion

        #region ***  Events  ***
        /// <summary>
        /// This is raised before the update and may cancel it; AppointmentChanged follows after a
        /// successful save.
        /// </summary>
        public event AppointmentChangingHandler AppointmentChanging;
        public event AppointmentChangedHandler AppointmentChanged;
        #endregion

        #region ***  Constructors  ***

        /// <summary>
        /// Initializes a new instance of the <see cref="FormAddAppointment"/> class.
        /// </summary>
        /// <param name="theAppointment">The Appointment instance whose properties are to be displayed in this dialog.</param>
        /// <param name="calendarInfo">The UltraCalendarInfo instance for the associated UltraCalendar control.</param>
        /// <param name="calendarLook">The UltraCalendarLook instance for the associated UltraCalendar control.</param>
        public FormAddAppointment( Appointment theAppointment, UltraCalendarInfo calendarInfo, UltraCalendarLook calendarLook )
        {
            // This must run first, because everything below reads the designer's controls.
            InitializeComponent();

            this._initialAppointment = theAppointment;

            // An appointment not yet bound to an event gets a fresh one holding only its start and
            // end times.
            if( null == theAppointment.BindingListObject )
            {
                _initialEvent = new CalendarEvent();
                _initialEvent.StartDateTime = _initialAppointment.StartDateTime;
                _initialEvent.EndDateTime = _initialAppointment.EndDateTime;
            }
            else
            {
                _initialEvent = theAppointment.BindingListObject as CalendarEvent;
            }

            this._calendarInfo = calendarInfo;
            this._calendarLook = calendarLook;
            // A nonzero Id marks an event already stored. This decides whether Save adds the
            // appointment to the calendar, whether Delete removes it, and how many overlaps
            // VerifyAppointmentStatus tolerates.
            this._isExistingAppointment = _initialEvent.Id != 0;

            // This runs last because it needs the event, the calendar objects and the
            // existing-event flag set above.
            InitializeUI();
        }
        #endregion

        #region ***  Properties  ***

        /// <summary>
        /// Gets or sets the name associated with the start of day time zone.
        /// </summary>
        /// <value>The name, as registered in Windows, of the start day time zone.</value>
        public string StartTimeZoneName
        {
            get
            {
                return _initialEvent.StartTimeZoneName;
            }
            set
            {
                _initialEvent.StartTimeZoneName = value;
                cboTimeZoneStart.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets the name associated with the end of day time zone.
        /// </summary>
        /// <value>The name, as registered in Windows, of the end day time zone.</value>
        public string EndTimeZoneName
        {
            get
            {
                return _initialEvent.EndTimeZoneName;
            }
            set
            {
                _initialEvent.EndTimeZoneName = value;
                cboTimeZoneEnd.Text = value;
            }
        }

        /// <summary>
        /// Returns time format string (hh:mm tt) based on the Culture settings.
        /// </summary>
        private static string TimeFormat
        {
            get
            {
                // Seconds are removed so the list shows hours and minutes only. A pattern without
                // "ss", such as "h:mm tt", passes through unchanged.
                return CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern.Replace( "ss", string.Empty );
            }
        }
        #endregion  //Properties

        #region ***  Initialization  ***

        private void InitializeUI()
        {
            try
            {
                // While this flag is set, change events fired by filling the controls do not mark
                // the dialog as modified.
                _isInitializing = true;

                string subject = _initialEvent.Subject;
                bool isAllDayEvent = _initialEvent.AllDayEvent;
                string subjectTitle = ( subject == null || subject.Length == 0 ? "Untitled" : subject );
                string appointmentType = isAllDayEvent ? "Event" : "Appointment";

                // An event with no subject that is not all day is titled "Untitled - Appointment".
                this.Text = string.Format( "{0} - {1}", subjectTitle, appointmentType );

                Outlook2007ColorScheme colors = _calendarLook.Outlook2007ColorSchemes.DefaultScheme;
                this.BackColor = colors.ControlBackColor;
                lblSeparator1.Appearance.BackColor = colors.ControlBorderColor;
                lblSeparator2.Appearance.BackColor = colors.ControlBorderColor;
                lblStatus.Appearance.BackColor = colors.BaseColor;
                lblStatus.Appearance.BorderColor = colors.SelectedTimeSlotBackColor;
                // The status text uses the border colour, so both match the calendar's colour
                // scheme.
                lblStatus.Appearance.ForeColor = lblStatus.Appearance.BorderColor;
                lblStatus.Appearance.TextVAlign = VAlign.Middle;

                // Nulls are refused so that UpdateAppointment can cast Value straight to DateTime.
                dtpStartTime.AllowNull = false;
                dtpEndTime.AllowNull = false;

                // The ribbon and time lists are built before PopulateDialogFields, so the loaded
                // times are shown against filled lists.
                PopulateRibbon();
                PopulateAppointmentTimeCombos( true );

                CircuitList circuits = CircuitList.GetAll();
                // The placeholder has ID 0, which is the value stored as no circuit and is
                // selected when CircuitId is 0.
                circuits.Insert( 0, new Circuit( "<Select>", 0 ) );
                comboCircuits.DataSource = circuits;
                comboCircuits.SelectedIndex = 0;

                SessionList sessions = SessionList.GetAll();
                // The same placeholder rule applies to sessions: ID 0 means none has been chosen.
                sessions.Insert( 0, new Session( "<Select>", 0, 0 ) );
                comboSession.DataSource = sessions;
                comboSession.SelectedIndex = 0;

                PopulateDialogFields();

                //
                //  Enable spelling proofing for description field
                //
                ultraSpellChecker1.Mode = Infragistics.Win.UltraWinSpellChecker.SpellCheckingMode.SuggestionsWithMainDictionary;
                txtDescription.SpellChecker = ultraSpellChecker1;

                // This runs after the fields are loaded, still inside the initialization guard.
                VerifyAppointmentStatus();

                // LifeChecking-begin
                bnSessionDetails.Visible = cbRecorded.Visible = (_initialEvent.ChassisHistoryId != 0);
                // LifeChecking-end
            }
            finally
            {
                _isInitializing = false;
                // These are reset in finally, so a failure during setup still leaves the dialog
                // unmodified and accepting user edits.
                _modified = false;
            }
        }

        private void PopulateRibbon()
        {
            Infragistics.Win.UltraWinToolbars.Ribbon ribbon = this.ultraToolbarsManager1.Ribbon;
            // The designer's placeholder tab is cleared before the Event tab is built.
            ribbon.Tabs.Clear();
            ribbon.ApplicationMenuButtonImage = Properties.Resources.application_ribbon;

            Infragistics.Win.UltraWinToolbars.RibbonTab tab = ribbon.Tabs.Add( "event" );
            tab.Caption = "Event";

            Infragistics.Win.UltraWinToolbars.RibbonGroup groupActions = tab.Groups.Add( "Event_Actions" );
            Infragistics.Win.UltraWinToolbars.RibbonGroup groupProofing = tab.Groups.Add( "Event_Proofing" );
            groupActions.Settings.CanCollapse = Infragistics.Win.DefaultableBoolean.False;
            groupProofing.Settings.CanCollapse = Infragistics.Win.DefaultableBoolean.False;
            groupActions.Caption = "Actions";
            groupProofing.Caption = "Proofing";

            groupActions.Tools.AddTool( "Event_Actions_Save" ).InstanceProps.MinimumSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Normal;
            groupActions.Tools.AddTool( "AppMenu_Delete" ).InstanceProps.MinimumSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Normal;
            groupProofing.Tools.AddTool( "Event_Proofing_Spelling" ).InstanceProps.MinimumSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Normal;

            Infragistics.Win.UltraWinToolbars.ApplicationMenuArea toolAreaLeft = ribbon.ApplicationMenu.ToolAreaLeft;
            // Delete appears both on the ribbon and in the application menu, and both raise
            // OnToolClick with the same key.
            toolAreaLeft.Tools.AddTool( "AppMenu_Delete" );
            toolAreaLeft.Tools.AddTool( "AppMenu_Close" );

            ribbon.ApplicationMenu.ToolAreaRight.Tools.AddTool( "AppMenu_About" );

            ribbon.Visible = true;
        }

        private void PopulateAppointmentTimeCombos( bool initialize )
        {
            string timeFormat = TimeFormat;
            string formattedTime = string.Empty;
            DateTime dt = DateTime.Today;

            //
            //  Populate Appointment Start Time dropdown
            //
            if( initialize )
            {
                cboStartTime.Items.Clear();

                // 48 half-hour steps cover a whole day, from 0:00 to 23:30.
                for( int i = 0; i < 48; i++ )
                {
                    TimeSpan offset = TimeSpan.FromMinutes( i * 30 );
                    dt = DateTime.Today.Add( offset );

                    formattedTime = dt.ToString( timeFormat );
                    cboStartTime.Items.Add( formattedTime );
                }

                // This default start of 8:30 is replaced by the event's own start in
                // PopulateDialogFields.
                cboStartTime.Value = TimeSpan.FromMinutes( 8.5 * 60 );
            }

            //
            //  Populate Appointment End Time dropdown
            //
            cboEndTime.Items.Clear();

            dt = DateTime.Today;
            TimeSpan appointmentStartTime = TimeSpan.Zero;

            // If the start text does not parse, the end list starts at midnight.
            if( GetAppointmentTime( cboStartTime, out appointmentStartTime ) )
                dt = dt.Add( appointmentStartTime );

            // The end list starts at the start time and runs for 24 hours, so times past midnight
            // wrap. For example, a 22:00 start lists 22:00, 22:30 and so on up to 21:30.
            for( int i = 0; i < 48; i++ )
            {
                double minutes = i * 30;

                dt = DateTime.Today.Add( appointmentStartTime );
                dt = dt.Add( TimeSpan.FromMinutes( minutes ) );

                formattedTime = dt.ToString( timeFormat );
                cboEndTime.Items.Add( formattedTime );
            }

            // The end time defaults to 30 minutes after the start, so 8:30 gives 9:00.
            SetAppointmentTime( cboEndTime, appointmentStartTime.Add( TimeSpan.FromMinutes( 30 ) ) );

            if( initialize )
            {
                cboEndTime.DropDownListWidth = -1;
                cboEndTime.DropDownListAlignment = DropDownListAlignment.Left;
            }
        }
        
        #endregion


        #region ***  Events  ***

        /// <summary>
        /// Called to handle state updates when the content of the dialog is modified in any way.
        /// </summary>
        /// <param name="control">The control affected by the modification.</param>
        private void OnDialogControlModified( Control control )
        {
            // Programmatic changes made during InitializeUI are ignored; only user edits set the
            // flag.
            if( false == this._isInitializing )
            {
                this._modified = true;
            }
        }
        #endregion  //Internal Utilities

        #region ***  Appointment Interface Actions  ***

        #region ***  Display/Dismiss Routines  ***

        private void PopulateDialogFields()
        {
            // With no event there are no fields to load, so the controls keep their defaults.
            if( null == this._initialEvent )
                return;

            txtSubject.Text = _initialEvent.Subject;
            txtDescription.Text = _initialEvent.Description;

            chkAllDayEvent.Checked = _initialEvent.AllDayEvent;

            DateTime start = _initialEvent.StartDateTime;
            DateTime end = _initialEvent.EndDateTime;

            dtpStartTime.Value = start.Date;
            dtpEndTime.Value = end.Date;

            SetAppointmentTime( cboStartTime, start.TimeOfDay );
            // The end time must be set after the start time, because setting the start time
            // overwrites the end time with start plus 30 minutes.
            SetAppointmentTime( cboEndTime, end.TimeOfDay );

            CalendarEvent.EVENTTYPE etype = _initialEvent.Category;

            // The list position is used as the enum value in both directions. The designer lists
            // Race to Lifed with DataValues 0 to 6 in that order, so the enum must keep the same
            // numbering.
            comboType.SelectedIndex = (int)etype;
            // Meeting and the types after it have no circuit, session or distance, so the race
            // panel is disabled for them.
            panelRaceEvent.Enabled = etype < CalendarEvent.EVENTTYPE.Meeting;

            if( panelRaceEvent.Enabled )
            {
                if (_initialEvent.CircuitId == 0)
                {
                    comboCircuits.SelectedIndex = 0;
                    comboSession.SelectedIndex = 0;
                    ntbDistance.Text = "0";
                }
                else
                {
                    // If no circuit matches the stored ID, the placeholder chosen in InitializeUI
                    // stays selected. The same holds for sessions below.
                    foreach (ValueListItem vli in comboCircuits.Items)
                    {
                        if ((vli.ListObject as Circuit).ID == _initialEvent.CircuitId)
                        {
                            comboCircuits.SelectedItem = vli;
                            break;
                        }
                    }
                    foreach (ValueListItem vli in comboSession.Items)
                    {
                        if ((vli.ListObject as Session).ID == _initialEvent.SessionID)
                        {
                            comboSession.SelectedItem = vli;
                            break;
                        }
                    }
                    ntbDistance.Text = _initialEvent.Distance.ToString();
                }
            }

            //
            //  Populate the Time-Zone fields, but only if the entity field(s) are not blank
            //
            if( _initialEvent.StartTimeZoneName.Length > 0 || _initialEvent.EndTimeZoneName.Length > 0 )
            {
                if( _initialEvent.StartTimeZoneName.Length > 0 )
                {
                    cboTimeZoneStart.Text = _initialEvent.StartTimeZoneName;

                    //
                    //  Update the time, calendar, and related controls in response to the new setting
                    //
                    TimeSpan apptTime = TimeSpan.Zero;                  // Pull from current calendar controls..
                    GetAppointmentTime( cboStartTime, out apptTime );

                    dtpStartTime.Value = start.Date;                     // The calendar Value might change (can roll to an adjacent day) - so keep the time component synchronized
                    SetAppointmentTime( cboStartTime, start.TimeOfDay );
                }

                if( _initialEvent.EndTimeZoneName.Length > 0 )
                {
                    cboTimeZoneEnd.Text = _initialEvent.EndTimeZoneName;

                    //
                    //  Update the time, calendar, and related controls in response to the new setting
                    //
                    TimeSpan apptTime = TimeSpan.Zero;                  // Pull from current calendar controls..
                    GetAppointmentTime( cboEndTime, out apptTime );

                    dtpEndTime.Value = end.Date;                        // The calendar Value might change (can roll to an adjacent day) - so keep the time component synchronized
                    // This must come after the start-zone block, because re-applying the start
                    // time there resets the end time.
                    SetAppointmentTime( cboEndTime, end.TimeOfDay );
                }
            }
        }
        #endregion

        #region ***  Appointment Time Manipulations  ***

        /// <summary>
        /// Sets the dialog's appointment-time to the indicated time-of-day.
        /// When the start time is set, the end time drop-down is repopulated.
        /// </summary>
        /// <param name="comboEditor">The Time-combo control on the dialog to be updated/populated.</param>
        /// <param name="value">The time of day to be shown on the UI.</param>
        private void SetAppointmentTime( UltraComboEditor comboEditor, TimeSpan value )
        {
            DateTime dt = DateTime.Today.Add( value );

            // The value is stored as text in the same format as the list items, so it matches one
            // of them.
            comboEditor.Value = dt.ToString( TimeFormat );

            // Setting the start time rebuilds the end list and resets the end time to start plus
            // 30 minutes. The nested call back into SetAppointmentTime for cboEndTime does not
            // recurse, because only cboStartTime triggers the rebuild.
            if( comboEditor == cboStartTime )
                PopulateAppointmentTimeCombos( false );
        }

        /// <summary>
        /// Parses the time of day shown in the given time-combo control.
        /// Returns 'true' if the time value in the appointment UI is valid, 'false' otherwise.
        /// </summary>
        private bool GetAppointmentTime( UltraComboEditor comboEditor, out TimeSpan time )
        {
            // The out value is zero whenever parsing fails, so callers that ignore the result get
            // midnight.
            time = TimeSpan.Zero;

            try
            {
                // Extract the appointment's time ...
                //
                string appointmentText = comboEditor.Text;
                // Parsing uses the current culture, the same one that formats the list items.
                // Empty or unparseable text lands in the catch.
                DateTime appointmentTime = DateTime.Parse( appointmentText );

                time = appointmentTime.TimeOfDay;
                return true;
            }
            catch
            {
            }

            return false;
        }
        #endregion  //Appointment Time Manipulations
        #endregion  //Appointment Interface Actions

        private void rdLaps_CheckedChanged( object sender, EventArgs e )
        {
            if (comboCircuits.SelectedIndex == -1)
                return;

            Circuit circuit = comboCircuits.SelectedItem.ListObject as Circuit;
            double result;

            // CheckedChanged on rdLaps fires on both transitions, because checking either radio
            // button clears the other. With a lap distance of 2.5, 10 laps become 25, and 25
            // becomes 10 laps again.
            if( rdDistance.Checked )
            {
                result = (double)ntbDistance.FloatValue * circuit.LapDistance;
                ntbDistance.Text = result.ToString();
            }
            else
            {
                result = (double)ntbDistance.FloatValue / circuit.LapDistance;
                ntbDistance.Text = result.ToString();
            }
        }

        public void Save()
        {
            // New events are always saved, even if untouched, while existing ones are saved only
            // when a field changed. In both cases the dialog closes.
            if (_modified || !_isExistingAppointment)
            {
                AppointmentChangingEventArgs e = new AppointmentChangingEventArgs(_initialAppointment);

                if (AppointmentChanging != null)
                {
                    // A handler may set Cancel to skip the update, yet the flags below are still
                    // reset and the dialog closes without a save prompt.
                    AppointmentChanging(this, e);
                }

                if (!e.Cancel)
                {
                    UpdateAppointment();

                    if (!_isExistingAppointment)
                    {
                        _calendarInfo.Appointments.Add(_initialAppointment);

                        // Note: The following statement enables subsequent modifications to be made to
                        // the appointment in-place vs. being treated as a new appointment
                        //
                        (_initialAppointment.BindingListObject as CalendarEvent).Initialize(_initialEvent);
                    }

                    Color c = _initialEvent.CategoryColor;

                    // An empty category colour leaves the appointment's current back colour
                    // unchanged.
                    if (c != Color.Empty)
                    {
                        _initialAppointment.Appearance.BackColor = c;
                    }

                    AppointmentChangedEventArgs args = new AppointmentChangedEventArgs(_initialAppointment);

                    if (AppointmentChanged != null)
                    {
                        AppointmentChanged(this, args);
                    }
                }

                // Clearing the flag before Close keeps FormClosing from asking to save again and
                // calling Save a second time.
                this._modified = false;
                this._isExistingAppointment = true; // The appointment has now been saved (whether it is new or not).
            }

            Close();            // Close the dialog and save changes, if any.
        }

        /// <summary>
        /// Invoked when the 'OK' button is clicked. This routine simply stores all field updates made in the
        /// UI to the Appointment object that was passed in to the constructor.
        /// </summary>
        private void UpdateAppointment()
        {
            // Whether we are now creating a new appointment, or are updating the start/end times of an existing
            // one, we need to store the combined date-and-time values on the appointment ...
            //
            DateTime startTimeDetails = (DateTime)dtpStartTime.Value;
            DateTime endTimeDetails = (DateTime)dtpEndTime.Value;

            TimeSpan appointmentStartTime;
            GetAppointmentTime( cboStartTime, out appointmentStartTime );

            TimeSpan appointmentEndTime;
            GetAppointmentTime( cboEndTime, out appointmentEndTime );

            // The calendar combos hold a date at midnight, and adding the parsed time of day gives
            // the full value. For example, 30 March plus 14:30 gives 30 March at 14:30.
            startTimeDetails = startTimeDetails.Add( appointmentStartTime );
            endTimeDetails = endTimeDetails.Add( appointmentEndTime );

            //
            //  Store the start and end time to the actual appointment instance.
            //
            _initialAppointment.StartDateTime = _initialEvent.StartDateTime = startTimeDetails;
            _initialAppointment.EndDateTime = _initialEvent.EndDateTime = endTimeDetails;
            _initialAppointment.AllDayEvent = _initialEvent.AllDayEvent = chkAllDayEvent.Checked;
            _initialAppointment.Description = _initialEvent.Description = txtDescription.Text;

            Infragistics.Win.TimeZoneInfo startTimeZone = cboTimeZoneStart.Value as Infragistics.Win.TimeZoneInfo;
            Infragistics.Win.TimeZoneInfo endTimeZone = cboTimeZoneEnd.Value as Infragistics.Win.TimeZoneInfo;
            string currentTZName = TimeZone.CurrentTimeZone.StandardName;
            string subject = txtSubject.Text;

            // "(Local)" is added when the start zone's standard name differs from the machine's,
            // and only once. The EndsWith check stops a second suffix on later saves.
            if( startTimeZone != null && startTimeZone.StandardName != currentTZName && !subject.EndsWith( "(Local)" ) )
            {
                subject += "(Local)";
            }

            _initialAppointment.Subject = _initialEvent.Subject = subject;
            // An empty string rather than null is stored when no zone is chosen, because
            // PopulateDialogFields reads the Length of these names.
            _initialEvent.StartTimeZoneName = startTimeZone == null ? "" : startTimeZone.DisplayName;
            _initialEvent.EndTimeZoneName = endTimeZone == null ? "" : endTimeZone.DisplayName;

            _initialEvent.Category = (CalendarEvent.EVENTTYPE)comboType.SelectedIndex;
            Circuit circuit = comboCircuits.SelectedItem.ListObject as Circuit;
            _initialEvent.CircuitId = circuit.ID;
            _initialEvent.SessionID = ( comboSession.SelectedItem.ListObject as Session ).ID;
            _initialEvent.Category = (CalendarEvent.EVENTTYPE)comboType.SelectedIndex;

            // Distance is always stored in distance units, so a lap count is multiplied by the
            // circuit's lap distance.
            _initialEvent.Distance = ( rdDistance.Checked ) ? ntbDistance.FloatValue : ntbDistance.FloatValue * circuit.LapDistance;

            _initialEvent.Update();
        }

        private void VerifyAppointmentStatus()
        {
            lblStatus.Text = string.Empty;

            // This checks the event's stored start, not the values in the controls, and runs only
            // once during InitializeUI.
            if (_initialEvent.StartDateTime < DateTime.Now)
            {
                lblStatus.Text = APPOINTMENT_IN_THE_PAST;
            }
            else
            {
                int nConflicts = _calendarInfo.GetAppointmentsInRange(_initialEvent.StartDateTime, _initialEvent.EndDateTime).Count;

                // An existing appointment falls within its own range, so only further matches
                // count as conflicts. A new one is not yet on the calendar, so any match is a
                // conflict.
                if (nConflicts > 1 || (nConflicts > 0 && !_isExistingAppointment))
                {
                    lblStatus.Text = APPOINTMENT_CONFLICTS;
                }
            }

            if (lblStatus.Text.Length == 0)
            {
                // With no message, the status strip is hidden rather than shown empty.
                lblStatus.Visible = false;
            }
        }

        #region ***  Control Events/Event-Handlers  ***

        private void OnAllDayEventChanged(object sender, EventArgs e)
        {
            UltraCheckEditor allDayEvent = sender as UltraCheckEditor;
            // A null sender is treated as unchecked, which leaves the time fields enabled.
            bool enabled = !( allDayEvent != null && allDayEvent.Checked );

            cboStartTime.Enabled = enabled;
            cboEndTime.Enabled = enabled;
            // Time zones do not apply to an all-day event, so they are disabled along with the
            // times.
            cboTimeZoneStart.Enabled = enabled;
            cboTimeZoneEnd.Enabled = enabled;

            OnDialogControlModified( allDayEvent );
        }

        /// <summary>
        /// Handles changes to the appointment subject.
        /// </summary>
        private void OnSubjectChanged( object sender, EventArgs e )
        {
            UltraTextEditor editor = sender as UltraTextEditor;
            OnDialogControlModified( editor );
        }

        /// <summary>
        ///  Handles change to Description
        /// </summary>
        private void OnDescriptionChanged( object sender, EventArgs e )
        {
            UltraTextEditor editor = sender as UltraTextEditor;
            OnDialogControlModified( editor );
        }

        private void OnCustomFieldChanged( object sender, EventArgs e )
        {
            Control cc = sender as Control;
            OnDialogControlModified( cc );
        }

        private void comboType_SelectionChanged( object sender, EventArgs e )
        {
            // Index 4 is the Meeting item, so this keeps to the same rule as the Meeting
            // comparison in PopulateDialogFields.
            panelRaceEvent.Enabled = comboType.SelectedIndex < 4;

            Control cc = sender as Control;
            OnDialogControlModified( cc );
        }

        /// <summary>
        /// Adjust day-rollings as applicable as the appointment time is changed.
        /// </summary>
        private void OnAppointmentTimeChanged( object sender, EventArgs e )
        {
            Control control = sender as Control;

            //
            //  First, make sure the start [time] combo will be populated for the first time
            //
            if( sender == cboStartTime )
            {
                // A new start rebuilds the end list and resets the end to start plus 30 minutes.
                PopulateAppointmentTimeCombos( false );
            }
            else if( sender == cboEndTime )
            {
                //
                //  End time should immediately make the proper day calculation to work out what the appointment end time is going to fall into.
                //
                TimeSpan start = TimeSpan.Zero;
                TimeSpan end = TimeSpan.Zero;

                bool startResult = GetAppointmentTime( cboStartTime, out start );
                bool endResult = GetAppointmentTime( cboEndTime, out end );

                if( startResult && endResult )
                {
                    double elapsedTime = end.Subtract( start ).TotalMinutes;

                    // An end time earlier than the start time is taken as the next day. For
                    // example, a start of 23:30 with an end of 00:00 gives -1410 minutes, so the
                    // end date moves forward one day.
                    if( elapsedTime < 0 && false == this._isInitializing )
                    {
                        DateTime dt = (DateTime)dtpEndTime.Value;
                        dtpEndTime.Value = dt.AddDays( 1 );
                    }
                }
            }

            OnDialogControlModified( control );
        }

        private void OnAppointmentTimeValidating( object sender, CancelEventArgs e )
        {
            UltraComboEditor editor = sender as UltraComboEditor;
            TimeSpan temp = TimeSpan.Zero;

            if( false == GetAppointmentTime( editor, out temp ) )
            {
                // Focus stays in the time field until it holds a parseable time.
                e.Cancel = true;

                MessageBox.Show( this, APPOINTMENT_TIME_INVALID, APP_TITLE,  MessageBoxButtons.OK, MessageBoxIcon.Warning );
                editor.Select();
                editor.SelectAll();
            }
        }

        #region ***  Action Ribbon Event Handler(s)  ***

        #region ***  ToolClick event Handler  ***

        /// <summary>
        /// Handles the ToolClick event of the ultraToolbarsManager1 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Infragistics.Win.UltraWinToolbars.ToolClickEventArgs"/> instance containing the event data.</param>
        private void OnToolClick( object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e )
        {
            // The keys match the tool keys registered in the designer and in PopulateRibbon.
            string key = e.Tool.Key;

            switch( key )
            {
                case "Event_Actions_Save":
                    Save();
                    break;

                case "Event_Proofing_Spelling":
                    ultraSpellChecker1.ShowSpellCheckDialog( txtDescription );
                    break;

                case "AppMenu_Save":
                    Save();
                    break;
                
                case "AppMenu_Delete":
                    {
                        DialogResult deleteAnswer = DialogResult.None;
                        Appointment currentAppointment = this._initialAppointment;

                        // A new, untouched event has nothing to delete, so the dialog just closes.
                        if( !_isExistingAppointment && !_modified )
                        {
                            this.Close();
                            break;
                        }
                        else
                        {
                            deleteAnswer = DialogResult.Yes;
                        }

                        // If there are any changes to the appointment then we're going to prompt users for
                        // confirmation. If there are no changes, then we can delete it without prompting.
                        // The prompt helps to protect the user from accidentally deleting a lot of work.
                        //
                        if( _modified )
                        {
                            // Only edited items prompt for confirmation; an unchanged existing
                            // item is deleted at once.
                            deleteAnswer = MessageBox.Show( this, MSG_CONFIRM_DELETE, APP_TITLE, MessageBoxButtons.YesNo );
                        }

                        if( deleteAnswer == DialogResult.Yes )
                        {
                            // A new event was never added to the calendar, so there is nothing to
                            // remove.
                            if( this._isExistingAppointment )
                                this._calendarInfo.Appointments.Remove( currentAppointment );

                            // The flag is cleared so FormClosing does not offer to save the
                            // deleted item.
                            _modified = false;
                            this.Close();
                        }
                    }
                    break;

                case "AppMenu_Close":
                    {
                        // This goes through Save, so a new event is stored and a changed one is
                        // updated before closing.
                        Save();
                    }
                    break;
            }
        }
        #endregion  //ToolClick event Handler

        #region ***  Form Closing event Handler  ***

        /// <summary>
        /// Handles the FormClosing event of the dialog.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.FormClosingEventArgs"/> instance containing the event data.</param>
        private void FormAddAppointment_FormClosing( object sender, FormClosingEventArgs e )
        {
            //
            // If there are any changes to the appointment then we're going to prompt users for confirmation.
            // The prompt helps to protect the user from accidentally discarding changes to an appointment.
            //
            if( this._modified )
            {
                // Cancel keeps the dialog open, Yes saves, and No closes without saving.
                DialogResult saveAnswer = MessageBox.Show( this, MSG_SAVE_CHANGES, APP_TITLE, MessageBoxButtons.YesNoCancel );

                if( saveAnswer == DialogResult.Cancel )
                {
                    e.Cancel = true;
                    return;
                }
                else if( saveAnswer == DialogResult.Yes )
                {
                    Save();
                }
            }
        }
        #endregion //FormClosing event Handler
        #endregion  //Action Ribbon Event Handler(s)

        #region ***  Time-Zone Editor/Selector Event Handlers  ***

        private void OnTimeZoneChanged(object sender, EventArgs e)
        {
            UltraTimeZoneEditor changed = sender as UltraTimeZoneEditor;
            
            if( changed == cboTimeZoneStart )
            {
                // The start and end zone editors always show the same zone, so a change to either
                // copies its index to the other.
                cboTimeZoneEnd.SelectedIndex = changed.SelectedIndex;
                StartTimeZoneName = cboTimeZoneStart.Text;
            }
            else
            {
                cboTimeZoneStart.SelectedIndex = changed.SelectedIndex;
                EndTimeZoneName = cboTimeZoneEnd.Text;
            }
        }

        /// <summary>
        /// Closing goes through FormClosing, so unsaved edits still prompt.
        /// </summary>
        private void OnCancelButtonClick( object sender, EventArgs e )
        {
            Close();
        }

        /// <summary>
        /// Close dialog and go to the Session History screen
        /// </summary>
        private void BnSessionDetails_Click( object sender, EventArgs e )
        {
            // LifeChecking-begin
            SessionHistoryControl session = (SessionHistoryControl)( (FormMain)( GlobalSettings.Instance.GetMainForm ) ).DisplayPanel( "Session History" );
            // The button is shown only when ChassisHistoryId is nonzero, so the event carries a
            // chassis history to open.
            Location l = _initialEvent.ChassisHistory.Chassis;
            session.SelectSession( l, _initialEvent.ChassisHistory );
            // The dialog closes after the main form switches to the Session History panel.
            Close();
            // LifeChecking-end
        }

        #endregion //Event Handlers
        #endregion //Events/Event-Handlers
    }
}
