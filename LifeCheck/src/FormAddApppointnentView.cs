/*
 * Two view modes for adding an appointment: appointment or scheduling.
 */
namespace CALDARIO.LifeCheck {
    public enum FormAddApppointnentView { Appointment, Scheduling }
}
