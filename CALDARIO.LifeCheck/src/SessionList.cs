/*
 * A list of sessions with one entry per ID. Sessions can be found by ID or by name, and factories
 * load all sessions or build them from a DataTable.
 */
using System;
using System.Collections.Generic;
using System.Data;


namespace CALDARIO.LifeCheck
{
    public class SessionList : List<Session>
    {
        public SessionList()
            : base()
        {
        }

        /// <summary>
        /// Hides List.Add. An ID that is already present is skipped, and the result is always 0.
        /// </summary>
        public new int Add(Session Session)
        {            
            if (Find(Session.ID) == null)
            {
                base.Add(Session);
            }
            return 0;
        }

        public Session Find(int thisID)
        {
            foreach (Session session in this)
            {
                if (session.ID == thisID)
                {
                    return session;
                }
            }
            return null;
        }

        /// <summary>
        /// With allowSubsessions, a name followed by a space and an opening bracket also matches,
        /// so Find("Race", true) returns a session named "Race (wet)". The list is scanned in order
        /// and the first hit wins, so an earlier sub-session beats a later exact match.
        /// </summary>
        public Session Find(string name, bool allowSubsessions=false)
        {
            foreach (Session session in this)
            {
                if (session.Name == name || ( allowSubsessions && session.Name.StartsWith(name + " (")) )
                {
                    return session;
                }
            }
            return null;
        }

        public static SessionList GetAll()
        {
            return new LifeCheckDataAccess().EnumerateSessions();
        }

        /// <summary>
        /// A DataRow that fails to read makes the Session constructor throw, which stops the whole
        /// build.
        /// </summary>
        public static SessionList FromTable(DataTable table)
        {
            SessionList sl = new SessionList();
            foreach (DataRow r in table.Rows)
            {
                sl.Add(new Session(r));
            }
            return sl;
        }
    }

    
}
