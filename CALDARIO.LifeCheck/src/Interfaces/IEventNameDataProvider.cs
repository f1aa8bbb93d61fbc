using CALDARIO;

namespace CALDARIO.LifeCheck.Interfaces
{
    /// <summary>
    /// Event names are read by id or by name through two EventNameGetDetails overloads. Other
    /// members take the whole EventName.
    /// </summary>
    public interface IEventNameDataProvider
    {
        /// <summary>
        /// Enumerate event names.
        /// </summary>
        EventNames EnumerateEventNames();

        /// <summary>
        /// Add a new event name.
        /// </summary>
        int EventNameAdd(EventName item);

        /// <summary>
        /// Update an event name.
        /// </summary>
        void EventNameUpdate(EventName item);

        /// <summary>
        /// Remove an event name.
        /// </summary>
        void EventNameDelete(EventName item);

        /// <summary>
        /// Get details of an event name.
        /// </summary>
        EventName EventNameGetDetails(int id);

        /// <summary>
        /// Get details of an event name.
        /// </summary>
        EventName EventNameGetDetails(string name);
    }
}
