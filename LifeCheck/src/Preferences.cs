/*
 * Handler delegate types for appointment changing and changed events.
 */
namespace CALDARIO.LifeCheck {
    public delegate void AppointmentChangedHandler(object sender, AppointmentChangedEventArgs e);

    public delegate void AppointmentChangingHandler(object sender, AppointmentChangingEventArgs e);
}
