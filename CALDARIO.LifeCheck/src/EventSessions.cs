/*
 * Loads the sessions of one event through LifeCheckDataAccess, one EventSession per row in table
 * order. Find looks one up in memory by Id, giving the first match or null.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace CALDARIO.LifeCheck
{
    public class EventSessions : List<EventSession>
    {
        public EventSession Find(int Id)
        {
            return this.FirstOrDefault(EventSession => EventSession.Id == Id);
        }

        #region Static methods

        public static EventSessions GetAll(EventName forEvent)
        {
            EventSessions sessions = new EventSessions();
            DataTable table = new LifeCheckDataAccess().EnumerateEventSessions(forEvent);
            foreach (DataRow row in table.Rows)
            {
                sessions.Add(EventSession.FromData(row));
            }
            return sessions;
        }

        #endregion
    }
}
