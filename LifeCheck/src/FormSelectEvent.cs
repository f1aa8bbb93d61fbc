using System;
using System.Windows.Forms;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Picks a calendar event (for a purchase order or line); "(none)" gives a null SelectedEvent.
    /// </summary>
    public class FormSelectEvent : EditDialog
    {
        private const string None = "(none)";
        private readonly ListBox lbEvents;

        public CalendarEvent SelectedEvent => lbEvents.SelectedItem as CalendarEvent;

        public FormSelectEvent()
        {
            Text = "Select Event";
            lbEvents = AddField(null, new ListBox(), 240);
            lbEvents.Items.Add(None);
            foreach (CalendarEvent calendarEvent in CalendarEventList.GetAll(0, DateTime.Today.AddYears(-1), null, false, false))
                lbEvents.Items.Add(calendarEvent);
            lbEvents.SelectedIndex = 0;
            lbEvents.DoubleClick += (s, e) => bnOk.PerformClick();
        }
    }
}
