using System.Collections.Generic;
using System.Data;
using System.Linq;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Represents an allocation session.
    /// </summary>
    public class AllocationSession
    {
        /// <summary>
        /// Gets the unique identifier for the allocation session.
        /// </summary>
        public int Id { get; private set; }

        /// <summary>
        /// Gets or sets the sequence number for the allocation session.
        /// </summary>
        public int Sequence { get; set; }

        /// <summary>
        /// Represents the type of an allocation session.
        /// </summary>
        public enum AllocationSessionType
        {
            /// <summary>
            /// Standard allocation session type.
            /// </summary>
            Standard = 0,

            /// <summary>
            /// Spares allocation session type.
            /// </summary>
            Spares = 1,
        }

        /// <summary>
        /// Gets or sets the type of the allocation session.
        /// </summary>
        public AllocationSessionType Type { get; set; }

        /// <summary>
        /// Gets or sets the name of the allocation session.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="AllocationSession"/> class with default values.
        /// </summary>
        public AllocationSession()
        {
            Id = 0;
            Name = string.Empty;
            Sequence = 0;
            Type = AllocationSessionType.Standard;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AllocationSession"/> class with the specified
        /// name and type.
        /// </summary>
        /// <param name="name">The name of the allocation session.</param>
        /// <param name="type">The type of the allocation session.</param>
        public AllocationSession(string name, AllocationSessionType type) : this()
        {
            Name = name;
            Type = type;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AllocationSession"/> class with the specified
        /// name.
        /// </summary>
        /// <param name="name">The name of the allocation session.</param>
        public AllocationSession(string name) : this()
        {
            Name = name;
        }

        /// <summary>
        /// Creates an <see cref="AllocationSession"/> object from a data row.
        /// </summary>
        /// <param name="dataRow">The data row containing the allocation session information.</param>
        /// <returns>An <see cref="AllocationSession"/> object.</returns>
        public static AllocationSession FromData(DataRow dataRow)
        {
            return new AllocationSession()
            {
                Id = Utility.GetDataColumnValueAsInt(dataRow, "iallocationsession_id", 0),
                Name = Utility.GetDataColumnValueAsString(dataRow, "iallocationsession_name"),
                Sequence = Utility.GetDataColumnValueAsInt(dataRow, "iallocationsession_sequence", 0),
                Type = (AllocationSessionType)Utility.GetDataColumnValueAsInt(dataRow, "iallocationsession_type", 0)
            };
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AllocationSession"/> class by copying
        /// another instance.
        /// </summary>
        /// <param name="other">The other <see cref="AllocationSession"/> instance to copy.</param>
        public AllocationSession(AllocationSession other)
        {
            // Id is copied, so the copy refers to the same stored session. Add on it updates that
            // row.
            Id = other.Id;
            Sequence = other.Sequence;
            Name = other.Name;
            Type = other.Type;
        }

        /// <summary>
        /// Adds or updates this session in the database. Set Id to 0 first to ensure it gets added.
        /// </summary>
        public void Add()
        {
            // A nonzero Id makes this an update.
            if(Id != 0)
            {
                // Just update instead.
                Update();
                return;
            }
            Id = new LifeCheckDataProvider().AllocationSessionAdd(this);
            // The row is read back to pick up the Sequence the provider gave it. If Get returns
            // null, Sequence keeps its previous value.
            var hydrated = Get(Id);
            if(hydrated != null)
            {
                Sequence = hydrated.Sequence;
            }
        }

        /// <summary>
        /// Updates this session in the database.
        /// </summary>
        public void Update()
        {
            // Update and Add hand off to each other on Id, so either works for a new or a stored
            // session.
            if(Id == 0)
            {
                Add();
                return;
            }
            new LifeCheckDataProvider().AllocationSessionUpdate(this);
        }

        /// <summary>
        /// Deletes this session from the database. Note that this should only
        /// be called when there are no allocations using this session.
        /// </summary>
        public void Delete()
        {
            new LifeCheckDataProvider().AllocationSessionDelete(this);
        }

        /// <summary>
        /// Get one row from the database as an instance, or null if it doesn't exist.
        /// </summary>
        public static AllocationSession Get(int id)
        {
            return new LifeCheckDataProvider().AllocationSessionGet(id);
        }
    }

    /// <summary>
    /// Represents a collection of allocation sessions.
    /// </summary>
    public partial class AllocationSessions : List<AllocationSession>
    {
        /// <summary>
        /// Finds an allocation session with the specified ID.
        /// </summary>
        /// <param name="Id">The ID of the allocation session.</param>
        /// <returns>The allocation session with the specified ID.</returns>
        public AllocationSession Find(int Id)
        {
            return this.FirstOrDefault(item => item.Id == Id);
        }

        /// <summary>
        /// Finds an allocation session with the specified name.
        /// </summary>
        /// <param name="name">The name of the allocation session.</param>
        /// <returns>The allocation session with the specified name.</returns>
        public AllocationSession Find(string name)
        {
            // Names compare ordinally and case-sensitively, and the first match wins.
            return this.FirstOrDefault(item => item.Name == name);
        }

        /// <summary>
        /// Gets all allocation sessions of the specified type.
        /// </summary>
        /// <param name="type">The type of the allocation sessions to retrieve.</param>
        /// <returns>All allocation sessions of the specified type.</returns>
        public static AllocationSessions GetAll(AllocationSession.AllocationSessionType type)
        {
            AllocationSessions sessions = new AllocationSessions();
            foreach(DataRow row in new LifeCheckDataProvider().EnumerateAllocationSessions(type).Rows)
            {
                sessions.Add(AllocationSession.FromData(row));
            }
            // Reading is not side-effect free. If any two sessions share a Sequence, every session
            // is renumbered from 0 and written back.
            bool hasDuplicates = sessions
                .GroupBy(s => s.Sequence)
                .Any(g => g.Count() > 1);
            if(hasDuplicates)
            {
                // Id breaks ties, so the renumbering is repeatable. For example, sequences 0, 1,
                // 1, 3 on ids 4, 2, 7, 5 become 0, 1, 2, 3 on ids 4, 2, 7, 5.
                List<AllocationSession> list = sessions.OrderBy(s => s.Sequence).ThenBy(s => s.Id).ToList();
                sessions.Clear();
                sessions.AddRange(list);
                int seq = 0;
                foreach(AllocationSession session in sessions)
                {
                    session.Sequence = seq++;
                    // Each session is a separate write, made even when its number is unchanged. A
                    // failure partway leaves the earlier ones renumbered.
                    session.Update();
                }
            }
            return sessions;
        }

        /// <summary>
        /// Returns the allocation sessions linked and usable for a given allocation event.
        /// </summary>
        /// <param name="forEvent">The allocation event.</param>
        /// <returns>The linked allocation sessions, or all sessions if none are linked.
        /// May return an empty collection.</returns>
        public AllocationSessions GetAllocationSessionsForEvent(CalendarEvent forEvent)
        {
            AllocationEventSessions linkedSessions = AllocationEventSessions.GetAllForEvent(forEvent);

            // With no links, every session is usable. This same instance is returned, in its
            // current order and without sorting.
            if(linkedSessions.Count == 0)
            {
                return this;
            }

            // Duplicate links collapse to one id.
            HashSet<int> linkedIds = new HashSet<int>(linkedSessions.Select(aes => aes.AllocationSessionId));

            AllocationSessions result = new AllocationSessions();
            // Linked sessions missing from this collection are left out. The result is sorted by
            // Sequence.
            result.AddRange(
                this.Where(session => linkedIds.Contains(session.Id))
                    .OrderBy(session => session.Sequence)
            );

            return result;
        }
    }
}
