/*
 * Shows calendar events in a month view and lets the user add or edit them. RefreshPanel reloads
 * the event list and binds it to the calendar info that the month view draws from. Opening the
 * panel and closing the edit dialog both call it, so the view always shows the list as last
 * loaded. The New and Edit buttons, and a double-click on the month view, all go through
 * EditAppointment.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CALDARIO.Common;
using Infragistics.Win.UltraWinSchedule;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// The Race Calendar panel: a month view of the calendar events, bound to the events stored in
    /// the database. New and existing events are edited in FormAddAppointment, which saves them.
    /// </summary>
    public class RaceCalendarControl : LifeCheckMainPanel
    {
        private UltraCalendarInfo _calendarInfo;
        private UltraCalendarLook _calendarLook;
        private UltraMonthViewSingle monthView;
        private Button bnNewEvent;
        private Button bnEditEvent;
        private CalendarEventList _events;

        public RaceCalendarControl()
        {
            InitializeComponent();
        }

        public override void OnPanelOpening()
        {
            base.OnPanelOpening();
            RefreshPanel();
        }

        public override void RefreshPanel()
        {
            using (new WaitCursor())
            {
                // The list is reloaded on every refresh, so events saved by the dialog appear. A
                // date two years before today is passed in as one of the query values.
                _events = CalendarEventList.GetAll(0, DateTime.Today.AddYears(-2), null, false, false);
                _calendarInfo.DataBindingsForAppointments.SubjectMember = "Subject";
                _calendarInfo.DataBindingsForAppointments.DescriptionMember = "Description";
                _calendarInfo.DataBindingsForAppointments.StartDateTimeMember = "StartDateTime";
                _calendarInfo.DataBindingsForAppointments.EndDateTimeMember = "EndDateTime";
                _calendarInfo.DataBindingsForAppointments.AllDayEventMember = "AllDayEvent";
                _calendarInfo.DataBindingsForAppointments.DataKeyMember = "Id";
                // DataSource is assigned after the member mappings, so the list is read through
                // them. Id keys each appointment to its stored event.
                _calendarInfo.DataBindingsForAppointments.DataSource = _events;
            }
        }

        private void EditAppointment(Appointment appointment)
        {
            FormAddAppointment form = new FormAddAppointment(appointment, _calendarInfo, _calendarLook);
            form.ShowDialog(this);
            // This runs whatever the dialog returns, since the dialog does its own saving.
            RefreshPanel();
        }

        private void bnNewEvent_Click(object sender, EventArgs e)
        {
            // With no active day the new event goes on today. Either way it runs from day + 9 h to
            // day + 17 h, which is 09:00 to 17:00.
            DateTime day = _calendarInfo.ActiveDay == null ? DateTime.Today : _calendarInfo.ActiveDay.Date;
            EditAppointment(new Appointment(day.AddHours(9), day.AddHours(17)));
        }

        private void bnEditEvent_Click(object sender, EventArgs e)
        {
            // Only the first selected appointment is edited. With none selected, a button click or
            // double-click does nothing.
            if (_calendarInfo.SelectedAppointments.Count > 0)
                EditAppointment(_calendarInfo.SelectedAppointments[0]);
        }

        private void InitializeComponent()
        {
            this._calendarInfo = new UltraCalendarInfo();
            this._calendarLook = new UltraCalendarLook();
            this.monthView = new UltraMonthViewSingle();
            this.bnNewEvent = new Button();
            this.bnEditEvent = new Button();
            this.SuspendLayout();
            this.monthView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.monthView.CalendarInfo = this._calendarInfo;
            this.monthView.CalendarLook = this._calendarLook;
            this.monthView.Location = new Point(8, 40);
            this.monthView.Size = new Size(984, 552);
            this.monthView.DoubleClick += new EventHandler(this.bnEditEvent_Click);
            this.bnNewEvent.Location = new Point(8, 8);
            this.bnNewEvent.Size = new Size(90, 26);
            this.bnNewEvent.Text = "New Event...";
            this.bnNewEvent.Click += new EventHandler(this.bnNewEvent_Click);
            this.bnEditEvent.Location = new Point(104, 8);
            this.bnEditEvent.Size = new Size(90, 26);
            this.bnEditEvent.Text = "Edit Event...";
            this.bnEditEvent.Click += new EventHandler(this.bnEditEvent_Click);
            this.Controls.AddRange(new Control[] { this.monthView, this.bnNewEvent, this.bnEditEvent });
            this.Dock = DockStyle.Fill;
            this.Size = new Size(1000, 600);
            this.ResumeLayout(false);
        }
    }
}
