/*
 * Keeps a chassis's history entries as a list. It provides totals over entries that belong to a
 * named session, XML export and import, and static loaders that fetch entries through
 * LifeCheckDataProvider. The GetChassisHistory loaders can fold sub-sessions into their first
 * sub-session. CombineSessions adds a later sub-session's counts into an earlier matching entry
 * already in the result, and only entries it cannot merge are appended. Entries pass through this
 * class's own Add, which ignores a second entry with the same non-zero Id.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace CALDARIO.LifeCheck
{
    public class ChassisHistoryList : List<ChassisHistory>
    {
        #region list properties

        /// <summary>
        /// Counts only entries with a non-empty SessionName. A null SessionName is still counted,
        /// because it is not equal to the empty string. TotalDistance and TotalTimes use the same
        /// filter.
        /// </summary>
        public int SessionCount
        {
            get
            {
                return this.Where(ch => ch.SessionName != "").Count();
            }
        }

        public float TotalDistance
        {
            get
            {
                return this.Where(ch => ch.SessionName != "").Sum(ch => ch.Distance);
            }
        }

        /// <summary>
        /// Walks the list twice, once per duration, with the same session filter. Enumerable.Sum
        /// over ints is checked, so a total beyond int.MaxValue throws OverflowException.
        /// </summary>
        public void TotalTimes(out int time1, out int time2)
        {
            time1 = this.Where(ch => ch.SessionName != "").Sum(ch => ch.Duration1);
            time2 = this.Where(ch => ch.SessionName != "").Sum(ch => ch.Duration2);
        }

        #endregion


        #region populate methods

        public static ChassisHistoryList PopulateToExport(Location chassis)
        {
            return new LifeCheckDataProvider().EnumerateChassisHistoryToExport(chassis);
        }
        #endregion

        #region instance methods

        /// <summary>
        /// Hides List.Add, so only calls made through a ChassisHistoryList reference get this
        /// check. Entries with Id 0 are always appended, so several unsaved entries can coexist. An
        /// entry whose non-zero Id is already present is ignored. The return value is always 0.
        /// </summary>
        public int Add(ChassisHistory chassisHistory)
        {
            if (chassisHistory.Id == 0 || Find(chassisHistory.Id) == null)
            {
                base.Add(chassisHistory);
            }
            return 0;
        }

        /// <summary>
        /// Linear scan that returns the first entry with the given Id, or null when none matches.
        /// </summary>
        public ChassisHistory Find(int thisId)
        {
            foreach (ChassisHistory b in this)
            {
                if (b.Id == thisId)
                {
                    return b;
                }
            }
            return null;    //no exact match
        }

        /// <summary>
        /// Builds a chassis list in first-seen order, treating two chassis with the same Name as
        /// one.
        /// </summary>
        public LocationList GetChassis()
        {
            var chassiss = new LocationList();
            foreach (ChassisHistory chistory in this)
            {
                if (chassiss.FindByName(chistory.Chassis.Name) == null)
                {
                    chassiss.Add(chistory.Chassis);
                }
            }

            return chassiss;
        }

        /// <summary>
        /// Writes a single 'chassishistory' container under the given parent and lets each entry
        /// write itself into that container.
        /// </summary>
        public void ToXml(XElement xParentElement)
        {
            var xThis = new XElement("chassishistory");
            xParentElement.Add(xThis);
            foreach(var chistory in this)
            {
                chistory.ToXml(xThis);
            }
        }
        /// <summary>
        /// Reads 'chrecord' children directly under the given element, so the caller passes the
        /// container element itself rather than the parent that was given to ToXml. Each record
        /// goes through the Id-checking Add.
        /// </summary>
        public void FromXml(XElement xParentElement)
        {
            foreach (var ch in xParentElement.Elements("chrecord"))
            {
                ChassisHistory obj = ChassisHistory.FromXml(ch);    //property bag for new object
                Add(obj);
            }

        }
        #endregion

        #region static methods

        /// <summary>
        /// Merges a sub-session into the most recent matching first sub-session already in the
        /// list. Only entries with Subsession above 1 are merged. A match must have Subsession 1
        /// and equal ChassisId, Description and SessionName. The scan runs from the end, so the
        /// latest such session wins when names repeat. Starts, Cycles, Distance and both durations
        /// are added into the matched entry in place, which changes that object wherever it is
        /// referenced. Example: sub-sessions 1, 2 and 3 of one session with distances 10, 12 and 8
        /// leave one entry with Distance 30.
        /// </summary>
        private static bool CombineSessions(ChassisHistoryList listChassisHistory, ChassisHistory chassisHistory)
        {
            bool found = false;
            if (chassisHistory.Subsession > 1)
            {
                for (int index = listChassisHistory.Count; index > 0; index--)
                {
                    ChassisHistory ch = listChassisHistory[index - 1];
                    if (ch.Subsession == 1)
                    {
                        if (ch.ChassisId == chassisHistory.ChassisId && ch.Description == chassisHistory.Description && ch.SessionName == chassisHistory.SessionName)
                        {
                            ch.Starts += chassisHistory.Starts;
                            ch.Cycles += chassisHistory.Cycles;
                            ch.Distance += chassisHistory.Distance;
                            ch.Duration1 += chassisHistory.Duration1;
                            ch.Duration2 += chassisHistory.Duration2;
                            found = true;
                            break;
                        }
                    }
                }
            }
            return found;
        }

        public static ChassisHistoryList GetChassisHistory(Location forChassis, DateTime sinceDate, DateTime beforeDate, bool combineSessions)
        {
            //get single subsession history entries
            var rawdata = new LifeCheckDataProvider().ChassisHistoryEnumerate(forChassis, sinceDate, beforeDate);
            // Without combining, the provider's list is returned as is, with one entry per
            // sub-session.
            if (!combineSessions)	//leave as individual subsessions
            {
                return rawdata;
            }

            //need to combine subsessions into a master session
            var data = new ChassisHistoryList();
            // Rows are processed in provider order, so a sub-session only merges if its first
            // sub-session came earlier; otherwise it is kept as its own entry.
            foreach (var chistory in rawdata)
            {
                if (!CombineSessions(data, chistory))
                {
                    data.Add(chistory);
                }
            }
            return data;
        }

        /// <summary>
        /// Combines entries in the same way as the date-range overload, over the entries the
        /// provider returns for one event.
        /// </summary>
        public static ChassisHistoryList GetChassisHistory(Location forChassis, string forEvent, bool combineSessions)
        {
            var data = new ChassisHistoryList();

            var rawdata = new LifeCheckDataProvider().ChassisHistoryEnumerate(forChassis, forEvent);

            if (!combineSessions)
            {
                return rawdata;
            }

            foreach (var chistory in rawdata)
            {
                if (!CombineSessions(data, chistory))
                {
                    data.Add(chistory);
                }
            }

            return data;
        }

        public static ChassisHistoryList GetAllForEventName(string eventname)
        {
            return new LifeCheckDataProvider().EnumerateChassisHistoryForEventName(eventname);
        }

        public static ChassisHistoryList GetAllWithFaults(EventName eventname, Location chassis)
        {
            return new LifeCheckDataProvider().EnumerateChassisHistoryWithFaults(eventname, chassis);
        }

        public static ChassisHistoryList GetForComponent(int componentId)
        {
            return new LifeCheckDataProvider().ChassisHistoryGetForComponent(componentId);
        }

        public static List<string> EventNames(DateTime? sinceDate = null)
        {
            return new LifeCheckDataProvider().EnumerateChassisHistoryEventNames(sinceDate);
        }

        #endregion

        #region static conversions

        public static ChassisHistoryList FromTable(DataTable table)
        {
            var list = new ChassisHistoryList();
            foreach (DataRow row in table.Rows)
            {
                list.Add(ChassisHistory.FromData(row));
            }
            return list;
        }
        #endregion
    }
}
