/*
 * Two event argument types, each holding one read-only scheduling Appointment; the second is
 * cancelable through CancelEventArgs.
 */
using System;
using System.ComponentModel;
using Infragistics.Win.UltraWinSchedule;

namespace CALDARIO.LifeCheck
{
    public class AppointmentChangedEventArgs : System.EventArgs
    {
        private Appointment _appointment;

        public AppointmentChangedEventArgs( Appointment appointment )
        {
            _appointment = appointment;
        }

        public Appointment Appointment
        {
            get { return _appointment; }
        }
    }

    /// <summary>
    /// Inherits a Cancel flag, which starts false, so a handler can mark the change for
    /// cancellation.
    /// </summary>
    public class AppointmentChangingEventArgs : System.ComponentModel.CancelEventArgs
    {
        private Appointment _appointment;

        public AppointmentChangingEventArgs(Appointment appointment)
        {
            _appointment = appointment;
        }

        public Appointment Appointment
        {
            get { return _appointment; }
        }

    }
}
