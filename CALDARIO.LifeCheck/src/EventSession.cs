/*
 * Holds one event session record linking an event name id to a session id, and stores, updates,
 * deletes or loads it through LifeCheckDataAccess. Id stays 0 until Add stores it. Add and Update
 * hand off to each other when the Id does not match.
 */
using System.Data;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
    public class EventSession
    {
        public int Id { get; private set; }
        /// <summary>
        /// The setter is private, so only FromData and the copy constructor fill it, and a new
        /// EventSession keeps 0 here.
        /// </summary>
        public int EventNameId { get; private set; }
        public int SessionId { get; set; }

        public EventSession()
        {
            Id = 0;
            SessionId = 0;
        }

        public static EventSession FromData(DataRow dataRow)
        {
            return new EventSession
            {
                Id = dataRow.GetDataColumnValueAsInt("ieventsession_id"),
                EventNameId = dataRow.GetDataColumnValueAsInt("ieventname_id"),
                SessionId = dataRow.GetDataColumnValueAsInt("isession_id")
            };
        }

        /// <summary>
        /// The copy keeps Id, so saving it updates the original's record.
        /// </summary>
        public EventSession(EventSession other)
        {
            Id = other.Id;
            EventNameId = other.EventNameId;
            SessionId = other.SessionId;
        }

        public void Add()
        {
            if (Id != 0)
            {
                Update();
                return;
            }
            Id = new LifeCheckDataAccess().EventSessionAdd(this);
        }

        public void Update()
        {
            if (Id == 0)
            {
                Add();
                return;
            }
            new LifeCheckDataAccess().EventSessionUpdate(this);
        }

        public void Delete()
        {
            new LifeCheckDataAccess().EventSessionDelete(this);
        }

        #region Static methods

        public static EventSession Get(int id)
        {
            return new LifeCheckDataAccess().EventSessionGet(id);
        }

        #endregion
    }
}
