/*
 * Puts one object between the application and its stored data, and passes each request to either a
 * web API client or a direct database client. Most methods read UseWebAPI, which asks the shared
 * CALDARIODataConnection instance for its mode. They then build a new WebApiDataAccess or
 * DatabaseDataAccess for that one call, and pass along ids, names or plain values taken from the
 * objects handed in. In web mode the generic Add, Update, Delete, Get and GetAll calls stand in
 * for many named database methods. Several groups (allocation, security questions and answers,
 * UIIL submissions) throw NotImplementedException in web mode, and most team and team-user calls
 * return empty or default values there. The version fields feed the schema upgrade path, and the
 * ReadDatabaseVersion override sends version reads through the same mode switch.
 */
#region "Using"
using System;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;

using System.Collections.Generic;
using System.Linq;

using CALDARIO.Common;
using CALDARIO.DataAccess;

#endregion

namespace CALDARIO.LifeCheck
{

    /// <summary>
    /// Facade over two back ends. Every call reads UseWebAPI and then builds a fresh
    /// WebApiDataAccess or DatabaseDataAccess, so no back-end state carries over from one call to
    /// the next.
    /// </summary>
    public class LifeCheckDataAccess : DataAccessBase
    {
        /// <summary>
        /// Read by DatabaseUpgrade when it builds the schema number the database has to reach.
        /// Because it is static readonly, the value is set once for the process and shared by all
        /// instances.
        /// </summary>
        public static readonly int MajorVersion = 5;
        /// <summary>
        /// DatabaseUpgrade pads this to at least two digits. A value of 100 would print in full as
        /// three digits, so 5 and 100 would give 5100.
        /// </summary>
        public static readonly int MinorVersion = 74;
        /// <summary>
        /// Static readonly like the other two version fields. DatabaseUpgrade does not add it to
        /// the required schema number, so a beta number does not change the upgrade target.
        /// </summary>
        public static readonly int BetaVersion = 2;

        /// <summary>
        /// This is read on every call rather than cached, so if the shared connection changes mode,
        /// the very next call goes to the other back end.
        /// </summary>
        public bool UseWebAPI { get { return CALDARIODataConnection.Instance.IsUsingWebAPI; } }

        #region Database Administration

        /// <summary>
        /// Returns 0 when the connection is usable and non-zero when it is not. In database mode
        /// the code comes from DatabaseDataAccess and LastError is copied across. In web mode the
        /// result is 0 or -1 and LastError is left as it was.
        /// </summary>
        public int ValidateDatabaseConnection()
        {
            // Starts at -1. In web mode, a failure passes through the empty catch and reaches the
            // final return with this value unchanged, so the caller gets -1.
            int Error = -1;

            // Set to zero because a ref argument must be definitely assigned before the call. The
            // web branch below fills both values.
            int dbMajorVersion = 0;
            int dbMinorVersion = 0;
            // The mode is read once. The web branch returns early on success, while the database
            // branch replaces Error with the code from the database client.
            if (UseWebAPI)
            {
                // An exception from building the client or from reading the version goes to the
                // catch. A failed web connection therefore gives -1 rather than an exception.
                try
                {
                    var da = new WebApiDataAccess();
                    // If this read throws, control jumps to the catch and the "return 0" after it
                    // never runs.
                    da.ReadDatabaseVersion(ref dbMajorVersion, ref dbMinorVersion);
                    // A successful version read is enough to count as connected. The version
                    // numbers read are not compared with MajorVersion or MinorVersion here.
                    return 0;
                }
                catch (Exception)
                {
                }
            }
            else
            {
                // Database mode passes the whole check to the database client and keeps its
                // numeric result as the return value.
                var da = new DatabaseDataAccess();
                Error = da.ValidateDatabaseConnection();
                // LastError is copied only when the code is non-zero. After a successful check it
                // still holds whatever an earlier failure left there.
                if (Error != 0)
                {
                    LastError = da.LastError;
                }
            }
            // The database branch reaches this with its own code. The web branch reaches it only
            // after an exception, with the starting value of -1.
            return Error;
        }


        /// <summary>
        /// There is no UseWebAPI test, so this runs against a new DatabaseDataAccess even when the
        /// shared connection is in web mode. The int result comes back unchanged.
        /// </summary>
        public int CreateDatabase()
        {
            return new DatabaseDataAccess().CreateDatabase();
        }


        /// <summary>
        /// The || in the body short-circuits. When UseWebAPI is true no DatabaseDataAccess is built
        /// at all. Otherwise the database write test alone decides the result.
        /// </summary>
        public bool ConfirmWriteAccess()
        {
            // In web mode the result is always true, because no write test runs against the
            // server.
            return (UseWebAPI || new DatabaseDataAccess().ConfirmWriteAccess()); // Webapi doesn't do check, just connects
        }


        /// <summary>
        /// Returns the text that the chosen back end produces for the upgrade. The web branch
        /// leaves before any version number or folder path is worked out.
        /// </summary>
        public string DatabaseUpgrade()
        {
            if (UseWebAPI)
            {
                // The web path takes no script folder or required version. Those are only computed
                // for a direct database upgrade.
                return new WebApiDataAccess().DatabaseUpgrade();
            }
            // The required schema version is the major number followed by a two-digit minor: 5 and
            // 74 give "574", which parses to 574. A minor of 4 gives 504, because "{1:00}" pads
            // it.
            int databaseVersionRequired = int.Parse(string.Format("{0}{1:00}", MajorVersion, MinorVersion));

            // Upgrade scripts are looked up in a "Database Scripts" folder under the application
            // folder.
            string databaseScriptFolder = System.IO.Path.Combine(_applicationFolder, "Database Scripts");

            // The database client gets the script folder and the numeric target, for example 574,
            // and its string result is returned as is.
            return new DatabaseDataAccess().DatabaseUpgrade(databaseScriptFolder, databaseVersionRequired);
        }

        #endregion
        /// <summary>
        /// The attachment type and parent id go unchanged to whichever back end is active, and its
        /// bool is the answer.
        /// </summary>
        public bool HasAttachments(int type, int parentId)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().HasAttachments(type, parentId);
            }
            else
            {
                return new DatabaseDataAccess().HasAttachments(type, parentId);
            }
        }

        public void Upgrade_574_Beta2()
        {
        }

        #region EventSession

        /// <summary>
        /// In web mode no server call is made and an empty table comes back. The database branch
        /// returns the table read by DatabaseDataAccess.
        /// </summary>
        public DataTable EnumerateEventSessions(EventName forEvent)
        {
            // This branch does not read forEvent, so a null event reaches no back end in web mode.
            if (UseWebAPI)
            {
                return new DataTable();
            }
            // Database mode passes the EventName object itself to the back end rather than an id
            // taken from it.
            return new DatabaseDataAccess().EnumerateEventSessions(forEvent);
        }

        /// <summary>
        /// In web mode nothing is stored and 0 is returned in place of a new id.
        /// </summary>
        public int EventSessionAdd(EventSession item)
        {
            // The item is not read here, and a caller that stores the result as a new id gets 0.
            if (UseWebAPI)
            {
                return 0;
            }
            // In database mode the returned int comes straight from the database client's add.
            return new DatabaseDataAccess().EventSessionAdd(item);
        }

        /// <summary>
        /// In web mode the method returns at once and sends nothing. In database mode the whole
        /// item goes to the database client.
        /// </summary>
        public void EventSessionUpdate(EventSession item)
        {
            if (UseWebAPI)
            {
                return;
            }
            new DatabaseDataAccess().EventSessionUpdate(item);
        }

        /// <summary>
        /// As with the update, web mode returns at once, so the session stays in storage and no
        /// error is raised.
        /// </summary>
        public void EventSessionDelete(EventSession item)
        {
            if (UseWebAPI)
            {
                return;
            }
            new DatabaseDataAccess().EventSessionDelete(item);
        }

        /// <summary>
        /// In web mode the result is always null.
        /// </summary>
        public EventSession EventSessionGet(int id)
        {
            // The id is not read in web mode, so a caller cannot tell this null apart from a
            // missing session.
            if (UseWebAPI)
            {
                return null;
            }
            return new DatabaseDataAccess().EventSessionGet(id);
        }

        #endregion

        #region AllocationItem

        /// <summary>
        /// The allocation operations in this region all throw NotImplementedException in web mode,
        /// so callers must only use them in database mode.
        /// </summary>
        public DataTable EnumerateAllocationItems()
        {
            // The check comes first, so the exception is raised before any DatabaseDataAccess is
            // built and nothing is touched.
            if (UseWebAPI)
            {
                throw new NotImplementedException("EnumerateAllocationItems");
            }
            // The database client returns its DataTable unchanged.
            return new DatabaseDataAccess().EnumerateAllocationItems();
        }
        
        /// <summary>
        /// The new id comes only from the database client. In web mode the exception is raised
        /// before any value exists.
        /// </summary>
        public int AllocationItemAdd(AllocationItem item)
        {
            if (UseWebAPI)
            {
                throw new NotImplementedException("AllocationItemAdd");
            }
            return new DatabaseDataAccess().AllocationItemAdd(item);
        }
        
        /// <summary>
        /// The whole item goes to the database client, which carries out the update.
        /// </summary>
        public void AllocationItemUpdate(AllocationItem item)
        {
            if (UseWebAPI)
            {
                throw new NotImplementedException("AllocationItemUpdate");
            }
            new DatabaseDataAccess().AllocationItemUpdate(item);
        }
        
        /// <summary>
        /// In database mode the whole item is handed over for deletion. In web mode the item is not
        /// read.
        /// </summary>
        public void AllocationItemDelete(AllocationItem item)
        {
            if (UseWebAPI)
            {
                throw new NotImplementedException("AllocationItemDelete");
            }
            new DatabaseDataAccess().AllocationItemDelete(item);
        }
        
        /// <summary>
        /// The id goes unchanged to the database lookup, and its result, including a possible null,
        /// is returned.
        /// </summary>
        public AllocationItem AllocationItemGet(int id)
        {
            if (UseWebAPI)
            {
                throw new NotImplementedException("AllocationItemGet");
            }
            return new DatabaseDataAccess().AllocationItemGet(id);
        }
        #endregion

        #region AllocationSession
        /// <summary>
        /// Allocation sessions follow the same split as allocation items. Web mode throws with the
        /// method name as the message, and database mode returns the table unchanged.
        /// </summary>
        public DataTable EnumerateAllocationSessions()
        {
            if (UseWebAPI)
            {
                throw new NotImplementedException("EnumerateAllocationSessions");
            }
            return new DatabaseDataAccess().EnumerateAllocationSessions();
        }

        /// <summary>
        /// The int from the database client is returned as the new session's id.
        /// </summary>
        public int AllocationSessionAdd(AllocationSession item)
        {
            if (UseWebAPI)
            {
                throw new NotImplementedException("AllocationSessionAdd");
            }
            return new DatabaseDataAccess().AllocationSessionAdd(item);
        }

        /// <summary>
        /// The session object goes to the database client whole. No fields are pulled out here.
        /// </summary>
        public void AllocationSessionUpdate(AllocationSession item)
        {
            if (UseWebAPI)
            {
                throw new NotImplementedException("AllocationSessionUpdate");
            }
            new DatabaseDataAccess().AllocationSessionUpdate(item);
        }

        /// <summary>
        /// In web mode the exception message names this method, which makes the failing call easy
        /// to spot in a log.
        /// </summary>
        public void AllocationSessionDelete(AllocationSession item)
        {
            if (UseWebAPI)
            {
                throw new NotImplementedException("AllocationSessionDelete");
            }
            new DatabaseDataAccess().AllocationSessionDelete(item);
        }

        /// <summary>
        /// In database mode the lookup by id is passed through, and whatever the database client
        /// finds is returned.
        /// </summary>
        public AllocationSession AllocationSessionGet(int id)
        {
            if (UseWebAPI)
            {
                throw new NotImplementedException("AllocationSessionGet");
            }
            return new DatabaseDataAccess().AllocationSessionGet(id);
        }
        #endregion

        #region AllocationStatus
        /// <summary>
        /// Allocation statuses follow the same rule as the other allocation groups: web mode
        /// throws, and database mode returns the table.
        /// </summary>
        public DataTable AllocationStatusEnumerate()
        {
            if (UseWebAPI)
            {
                throw new NotImplementedException("AllocationStatusEnumerate");
            }
            return new DatabaseDataAccess().AllocationStatusEnumerate();
        }

        /// <summary>
        /// The new status id comes from the database client. The web branch throws before that.
        /// </summary>
        public int AllocationStatusAdd(AllocationStatus item)
        {
            if (UseWebAPI)
            {
                throw new NotImplementedException("AllocationStatusAdd");
            }
            return new DatabaseDataAccess().AllocationStatusAdd(item);
        }

        /// <summary>
        /// The status object goes to the database client, which performs the update.
        /// </summary>
        public void AllocationStatusUpdate(AllocationStatus item)
        {
            if (UseWebAPI)
            {
                throw new NotImplementedException("AllocationStatusUpdate");
            }
            new DatabaseDataAccess().AllocationStatusUpdate(item);
        }

        /// <summary>
        /// The status object is handed over for deletion in database mode only.
        /// </summary>
        public void AllocationStatusDelete(AllocationStatus item)
        {
            if (UseWebAPI)
            {
                throw new NotImplementedException("AllocationStatusDelete");
            }
            new DatabaseDataAccess().AllocationStatusDelete(item);
        }

        /// <summary>
        /// This overload looks up by numeric id. The string overload below looks up by name, and
        /// both throw with the same message text in web mode.
        /// </summary>
        public AllocationStatus AllocationStatusFind(int id)
        {
            if (UseWebAPI)
            {
                throw new NotImplementedException("AllocationStatusFind");
            }
            return new DatabaseDataAccess().AllocationStatusFind(id);
        }

        /// <summary>
        /// This name-based overload passes the string unchanged to the database client.
        /// </summary>
        public AllocationStatus AllocationStatusFind(string name)
        {
            if (UseWebAPI)
            {
                throw new NotImplementedException("AllocationStatusFind");
            }
            return new DatabaseDataAccess().AllocationStatusFind(name);
        }
        #endregion

        #region EventAllocationChassis        
        /// <summary>
        /// This overload takes a calendar event, and the next one takes an allocation session. Both
        /// pass the object itself to the database client rather than an id.
        /// </summary>
        public DataTable EnumerateEventAllocationChassis(CalendarEvent forEvent)
        {
            if (UseWebAPI)
            {
                throw new NotImplementedException("EnumerateEventAllocationChassis");
            }
            return new DatabaseDataAccess().EnumerateEventAllocationChassis(forEvent);
        }

        /// <summary>
        /// The session object goes to the database client whole. In web mode the exception message
        /// is the same as in the calendar-event overload.
        /// </summary>
        public DataTable EnumerateEventAllocationChassis(AllocationSession forSession)
        {
            if (UseWebAPI)
            {
                throw new NotImplementedException("EnumerateEventAllocationChassis");
            }
            return new DatabaseDataAccess().EnumerateEventAllocationChassis(forSession);
        }

        /// <summary>
        /// The int from the database add is returned. In web mode no id is produced.
        /// </summary>
        public int EventAllocationChassisAdd(EventAllocationChassis item)
        {
            if (UseWebAPI)
            {
                throw new NotImplementedException("EventAllocationChassisAdd");
            }
            return new DatabaseDataAccess().EventAllocationChassisAdd(item);
        }

        /// <summary>
        /// The chassis allocation object goes to the database client whole for the update.
        /// </summary>
        public void EventAllocationChassisUpdate(EventAllocationChassis item)
        {
            if (UseWebAPI)
            {
                throw new NotImplementedException("EventAllocationChassisUpdate");
            }
            new DatabaseDataAccess().EventAllocationChassisUpdate(item);
        }

        /// <summary>
        /// In database mode the allocation object is handed over for deletion.
        /// </summary>
        public void EventAllocationChassisDelete(EventAllocationChassis item)
        {
            if (UseWebAPI)
            {
                throw new NotImplementedException("EventAllocationChassisDelete");
            }
            new DatabaseDataAccess().EventAllocationChassisDelete(item);
        }

        /// <summary>
        /// The id goes unchanged to the database lookup, whose result is returned.
        /// </summary>
        public EventAllocationChassis EventAllocationChassisGet(int id)
        {
            if (UseWebAPI)
            {
                throw new NotImplementedException("EventAllocationChassisGet");
            }
            return new DatabaseDataAccess().EventAllocationChassisGet(id);
        }
        #endregion

        #region EventAllocationComponent
        /// <summary>
        /// Components are listed for one chassis allocation, and the object itself is passed to the
        /// database client.
        /// </summary>
        public DataTable EnumerateEventAllocationComponents(EventAllocationChassis forAllocationChassis)
        {
            if (UseWebAPI)
            {
                throw new NotImplementedException("EnumerateEventAllocationComponents");
            }
            return new DatabaseDataAccess().EnumerateEventAllocationComponents(forAllocationChassis);
        }

        /// <summary>
        /// The returned int comes from the database add of the component allocation.
        /// </summary>
        public int EventAllocationComponentAdd(EventAllocationComponent item)
        {
            if (UseWebAPI)
            {
                throw new NotImplementedException("EventAllocationComponentAdd");
            }
            return new DatabaseDataAccess().EventAllocationComponentAdd(item);
        }

        /// <summary>
        /// The component allocation goes to the database client, which performs the update.
        /// </summary>
        public void EventAllocationComponentUpdate(EventAllocationComponent item)
        {
            if (UseWebAPI)
            {
                throw new NotImplementedException("EventAllocationComponentUpdate");
            }
            new DatabaseDataAccess().EventAllocationComponentUpdate(item);
        }

        /// <summary>
        /// The component allocation object is handed over for deletion in database mode only.
        /// </summary>
        public void EventAllocationComponentDelete(EventAllocationComponent item)
        {
            if (UseWebAPI)
            {
                throw new NotImplementedException("EventAllocationComponentDelete");
            }
            new DatabaseDataAccess().EventAllocationComponentDelete(item);
        }

        /// <summary>
        /// The id is passed unchanged, and the database lookup result is returned.
        /// </summary>
        public EventAllocationComponent EventAllocationComponentGet(int id)
        {
            if (UseWebAPI)
            {
                throw new NotImplementedException("EventAllocationComponentGet");
            }
            return new DatabaseDataAccess().EventAllocationComponentGet(id);
        }

        /// <summary>
        /// The float distance comes from the database client, which receives the component object
        /// and the cut-off date unchanged.
        /// </summary>
        public float EventAllocationForecastDistance(Component forComponent, DateTime beforeDate)
        {
            if (UseWebAPI)
            {
                throw new NotImplementedException("EventAllocationForecastDistance");
            }
            return new DatabaseDataAccess().EventAllocationForecastDistance(forComponent, beforeDate);
        }
        #endregion

        #region Audit

        /// <summary>
        /// The date and the three include flags pass through unchanged. Only the user object is
        /// turned into its login string before dispatch.
        /// </summary>
        public Audits EnumerateAudits(DateTime sinceDate, User forUser, bool includeParts, bool includeComponents, bool includeOther)
        {
            // A null user passes a null login to the back end.
            string login = forUser?.Login;
            if (UseWebAPI)
            {
                return new WebApiDataAccess().EnumerateAudits(sinceDate, login, includeParts, includeComponents, includeOther);
            }
            return new DatabaseDataAccess().EnumerateAudits(sinceDate, login, includeParts, includeComponents, includeOther);
        }

        /// <summary>
        /// This overload finds audits by a part number and life code pair instead of a date and
        /// user, with the same back-end split.
        /// </summary>
        public Audits EnumerateAudits(string partnumber, string lifecode)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().EnumerateAudits(partnumber, lifecode);
            }
            return new DatabaseDataAccess().EnumerateAudits(partnumber, lifecode);
        }

        /// <summary>
        /// The cut-off date goes unchanged to the active back end, which decides which audits count
        /// as older.
        /// </summary>
        public void PurgeAudits(DateTime beforeDate)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().PurgeAudits(beforeDate);
            }
            else
            {
                new DatabaseDataAccess().PurgeAudits(beforeDate);
            }
        }

        /// <summary>
        /// Both back ends are given the whole audit, and the returned int is passed back to the
        /// caller.
        /// </summary>
        public int AuditAdd(Audit item)
        {
            if (UseWebAPI)
            {
                 return new WebApiDataAccess().AuditAdd(item);
            }
            return new DatabaseDataAccess().AuditAdd(item);
        }

        /// <summary>
        /// Looks up one audit by id through the active back end and returns its result.
        /// </summary>
        public Audit AuditFind(int id)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().AuditFind(id);
            }
            return new DatabaseDataAccess().AuditFind(id);
        }

        /// <summary>
        /// Both branches pass the whole audit object to a delete method of the same name.
        /// </summary>
        public void AuditDelete(Audit item)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().AuditDelete(item);
            }
            else
            {
                new DatabaseDataAccess().AuditDelete(item);
            }
        }
        #endregion

        #region Calibration

        /// <summary>
        /// Web mode uses the generic GetAll with the part id as its argument. Database mode calls a
        /// named enumeration with the same id.
        /// </summary>
        public CalibrationList EnumerateCalibrations(int partId)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().GetAll<CalibrationList>(partId);
            }
            return new DatabaseDataAccess().EnumerateCalibrations(partId);
        }

        /// <summary>
        /// Web mode uses the generic Add&lt;Calibration&gt;. Either way the int produced by the
        /// back end is returned.
        /// </summary>
        public int CalibrationAdd(Calibration calibration)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Add<Calibration>(calibration);
            }
            return new DatabaseDataAccess().CalibrationAdd(calibration);
        }

        /// <summary>
        /// The int returned by Update&lt;Calibration&gt; or by the named database update is passed
        /// back, so the caller sees the same kind of result in both modes.
        /// </summary>
        public int CalibrationUpdate(Calibration calibration)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Update<Calibration>(calibration);
            }
            return new DatabaseDataAccess().CalibrationUpdate(calibration);
        }

        /// <summary>
        /// Web mode uses the generic Delete&lt;Calibration&gt; and drops its int result. Database
        /// mode calls the named delete.
        /// </summary>
        public void CalibrationDelete(Calibration calibration)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().Delete<Calibration>(calibration);
            }
            else
            {
                new DatabaseDataAccess().CalibrationDelete(calibration);
            }
        }

        /// <summary>
        /// Both the calibration object and the part id are forwarded, and both back ends expose a
        /// method of the same name for this.
        /// </summary>
        public void CalibrationDeleteForPart(Calibration calibration, int partId)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().CalibrationDeleteForPart(calibration, partId);
            }
            else
            {
                new DatabaseDataAccess().CalibrationDeleteForPart(calibration, partId);
            }
        }

        /// <summary>
        /// Web mode uses the generic Get&lt;Calibration&gt; by id. Database mode calls
        /// CalibrationGetDetails with the same id.
        /// </summary>
        public Calibration CalibrationGetDetails(int id)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Get<Calibration>(id);
            }
            return new DatabaseDataAccess().CalibrationGetDetails(id);
        }

        /// <summary>
        /// Only the chassis id is forwarded, so chassis must not be null.
        /// </summary>
        public void CalibrationValuesAddMiles(Location chassis, DateTime date, float distance, int factorId, float factorValue)
        {
            // The date, distance, factor id and factor value pass through unchanged in both
            // branches.
            if (UseWebAPI)
            {
                new WebApiDataAccess().CalibrationValuesAddMiles(chassis.Id, date, distance, factorId, factorValue);
            }
            else
            {
                new DatabaseDataAccess().CalibrationValuesAddMiles(chassis.Id, date, distance, factorId, factorValue);
            }
        }

        #endregion

        #region Calibration Value

        /// <summary>
        /// The three arguments, including the returnLastOnly flag, go to a method of the same name
        /// on whichever client is active.
        /// </summary>
        public CalibrationValueList EnumerateCalibrationValues(int calibrationId, int componentId, bool returnLastOnly)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().EnumerateCalibrationValues(calibrationId, componentId, returnLastOnly);
            }

            return new DatabaseDataAccess().EnumerateCalibrationValues(calibrationId, componentId, returnLastOnly);
        }

        /// <summary>
        /// Web mode adds through the generic Add&lt;CalibrationValue&gt;, and the int from either
        /// back end is returned.
        /// </summary>
        public int CalibrationValueAdd(CalibrationValue calibrationValue)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Add<CalibrationValue>(calibrationValue);
            }
            return new DatabaseDataAccess().CalibrationValueAdd(calibrationValue);
        }

        /// <summary>
        /// Update results are ints in both modes, and they are passed back unchanged.
        /// </summary>
        public int CalibrationValueUpdate(CalibrationValue calibrationValue)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Update<CalibrationValue>(calibrationValue);
            }
            return new DatabaseDataAccess().CalibrationValueUpdate(calibrationValue);
        }

        /// <summary>
        /// Web mode deletes through the generic call. Database mode calls the named delete, and no
        /// result is returned.
        /// </summary>
        public void CalibrationValueDelete(CalibrationValue calibrationValue)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().Delete<CalibrationValue>(calibrationValue);
            }
            else
            {
                new DatabaseDataAccess().CalibrationValueDelete(calibrationValue);
            }
        }

        /// <summary>
        /// Web mode loads through the generic Get by id, and database mode through the named
        /// details method.
        /// </summary>
        public CalibrationValue CalibrationValueGetDetails(int id)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Get<CalibrationValue>(id);
            }

            return new DatabaseDataAccess().CalibrationValueGetDetails(id);
        }
        #endregion
        #region ChassisHistory

        /// <summary>
        /// Both date limits pass through unchanged. Only the chassis is turned into an id before
        /// dispatch.
        /// </summary>
        public ChassisHistoryList ChassisHistoryEnumerate(Location chassis, DateTime sinceDate, DateTime beforeDate)
        {
            // A null chassis is sent as id 0 rather than throwing.
            int id = chassis == null ? 0 : chassis.Id;
            if (UseWebAPI)
            {
                return new WebApiDataAccess().ChassisHistoryEnumerate(id, sinceDate, beforeDate);
            }
            return new DatabaseDataAccess().ChassisHistoryEnumerate(id, sinceDate, beforeDate);
        }

        /// <summary>
        /// This uses the same null handling as the date-range overload but filters by event name
        /// instead of dates.
        /// </summary>
        public ChassisHistoryList ChassisHistoryEnumerate(Location chassis, string eventname)
        {
            // A null chassis gives 0 here, as in the overload above.
            int id = chassis == null ? 0 : chassis.Id;
            if (UseWebAPI)
            {
                return new WebApiDataAccess().ChassisHistoryEnumerate(id, eventname);
            }
            return new DatabaseDataAccess().ChassisHistoryEnumerate(id, eventname);
        }

        /// <summary>
        /// The chassis is turned into an id, with null as 0, and the last-session lookup then runs
        /// on the active back end.
        /// </summary>
        public ChassisHistoryList ChassisHistoryGetLastSession(Location chassis)
        {
            int id = chassis == null ? 0 : chassis.Id;
            if (UseWebAPI)
            {
                return new WebApiDataAccess().ChassisHistoryGetLastSession(id);

            }
            return new DatabaseDataAccess().ChassisHistoryGetLastSession(id);
        }

        /// <summary>
        /// Web mode uses the generic Add&lt;ChassisHistory&gt;, and the int from either back end is
        /// returned.
        /// </summary>
        public int ChassisHistoryAdd(ChassisHistory chassisHistory)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Add<ChassisHistory>(chassisHistory);
            }
            return new DatabaseDataAccess().ChassisHistoryAdd(chassisHistory);
        }

        /// <summary>
        /// The int from the update is passed back in both modes.
        /// </summary>
        public int ChassisHistoryUpdate(ChassisHistory chassisHistory)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Update<ChassisHistory>(chassisHistory);
            }
            return new DatabaseDataAccess().ChassisHistoryUpdate(chassisHistory);
        }

        /// <summary>
        /// Web mode uses Get&lt;ChassisHistory&gt; by id. Database mode calls the named find
        /// method.
        /// </summary>
        public ChassisHistory ChassisHistoryFind(int id)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Get<ChassisHistory>(id);
            }
            return new DatabaseDataAccess().ChassisHistoryFind(id);
        }

        /// <summary>
        /// Web mode deletes through the generic call, and database mode through the named delete.
        /// </summary>
        public void ChassisHistoryDelete(ChassisHistory chassisHistory)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().Delete<ChassisHistory>(chassisHistory);
            }
            else
            {
                new DatabaseDataAccess().ChassisHistoryDelete(chassisHistory);
            }
        }
        #endregion

        #region ChassisHistory - Additional methods to be reviewed when abstraction is in place
        /// <summary>
        /// The session name, chassis id and date go unchanged to a method of the same name on
        /// either client, and its int index is returned.
        /// </summary>
        public int GetSubSessionIndex(string sessionName, int chassisId, DateTime onDate)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().GetSubSessionIndex(sessionName, chassisId, onDate);
            }
            return new DatabaseDataAccess().GetSubSessionIndex(sessionName, chassisId, onDate);
        }

        /// <summary>
        /// Only the session id and the new distance are sent, not a whole ChassisHistory object.
        /// </summary>
        public void ChassisHistoryUpdateDistance(int chassisHistoryId, float newDistance)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().ChassisHistoryUpdateDistance(chassisHistoryId, newDistance);
            }
            else
            {
                new DatabaseDataAccess().ChassisHistoryUpdateDistance(chassisHistoryId, newDistance);
            }
        }

        /// <summary>
        /// The two duration values are sent as given, next to the session id.
        /// </summary>
        public void ChassisHistoryUpdateDurations(int chassisHistoryId, int newDuration1, int newDuration2)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().ChassisHistoryUpdateDurations(chassisHistoryId, newDuration1, newDuration2);
            }
            else
            {
                new DatabaseDataAccess().ChassisHistoryUpdateDurations(chassisHistoryId, newDuration1, newDuration2);
            }
        }

        /// <summary>
        /// A null sinceDate is passed on as null, and the back end decides what an open start
        /// means.
        /// </summary>
        public List<string> EnumerateChassisHistoryEventNames(DateTime? sinceDate)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().EnumerateChassisHistoryEventNames(sinceDate);
            }
            return new DatabaseDataAccess().EnumerateChassisHistoryEventNames(sinceDate);
        }

        /// <summary>
        /// The event name string goes to a method of the same name on the active client.
        /// </summary>
        public ChassisHistoryList EnumerateChassisHistoryForEventName(string eventName)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().EnumerateChassisHistoryForEventName(eventName);
            }
            return new DatabaseDataAccess().EnumerateChassisHistoryForEventName(eventName);
        }

        /// <summary>
        /// Unlike ChassisHistoryEnumerate, this reads eventName.Name and chassis.Id directly, so
        /// neither argument may be null in either mode.
        /// </summary>
        public ChassisHistoryList EnumerateChassisHistoryWithFaults(EventName eventName, Location chassis)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().EnumerateChassisHistoryWithFaults(eventName.Name, chassis.Id);
            }
            return new DatabaseDataAccess().EnumerateChassisHistoryWithFaults(eventName.Name, chassis.Id);
        }

        /// <summary>
        /// chassis.Id is read in both branches, so a null chassis throws NullReferenceException
        /// here rather than being sent as 0.
        /// </summary>
        public ChassisHistoryList GetLastSessionRun(Location chassis)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().GetLastSessionRun(chassis.Id);
            }
            return new DatabaseDataAccess().GetLastSessionRun(chassis.Id);
        }

        /// <summary>
        /// As in GetLastSessionRun, the chassis must be non-null because its Id is read directly.
        /// </summary>
        public ChassisHistoryList EnumerateChassisHistoryToExport(Location chassis)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().EnumerateChassisHistoryToExport(chassis.Id);
            }
            return new DatabaseDataAccess().EnumerateChassisHistoryToExport(chassis.Id);
        }

        #endregion
        #region ChassisDetails

        /// <summary>
        /// Web mode uses the generic Add&lt;ChassisDetails&gt;. The int from either back end is
        /// returned.
        /// </summary>
        public int ChassisDetailsAdd(ChassisDetails chassisDetails)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Add<ChassisDetails>(chassisDetails);
            }
            return new DatabaseDataAccess().ChassisDetailsAdd(chassisDetails);
        }

        /// <summary>
        /// The method is void, so the int that Update&lt;T&gt; returns is not kept in web mode.
        /// </summary>
        public void ChassisDetailsUpdate(ChassisDetails chassisDetails)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().Update<ChassisDetails>(chassisDetails);
            }
            else
            {
                new DatabaseDataAccess().ChassisDetailsUpdate(chassisDetails);
            }
        }

        /// <summary>
        /// Web mode deletes through the generic call, and database mode through the named delete.
        /// </summary>
        public void ChassisDetailsDelete(ChassisDetails chassisDetails)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().Delete<ChassisDetails>(chassisDetails);
            }
            else
            {
                new DatabaseDataAccess().ChassisDetailsDelete(chassisDetails);
            }
        }

        /// <summary>
        /// Web mode uses the string overload of the generic Get, which looks up by name. Database
        /// mode calls the named find with the same string.
        /// </summary>
        public ChassisDetails ChassisDetailsFind(string name)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Get<ChassisDetails>(name);
            }
            return new DatabaseDataAccess().ChassisDetailsFind(name);
        }

        /// <summary>
        /// This overload looks up by numeric id in both modes.
        /// </summary>
        public ChassisDetails ChassisDetailsGetDetails(int id)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Get<ChassisDetails>(id);
            }
            return new DatabaseDataAccess().ChassisDetailsGetDetails(id);
        }

        #endregion

        #region BuildTemplate

        /// <summary>
        /// The template id is forwarded unchanged, and the bool from the active back end is
        /// returned.
        /// </summary>
        public bool BuildTemplateInUse(int id)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().BuildTemplateInUse(id);
            }
            return new DatabaseDataAccess().BuildTemplateInUse(id);
        }

        /// <summary>
        /// The template type and the retiredOnly flag pass through unchanged to both clients.
        /// </summary>
        public BuildTemplates EnumerateBuildTemplates(BuildTemplate.TemplateType ofType, bool retiredOnly)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().EnumerateBuildTemplates(ofType, retiredOnly);
            }
            return new DatabaseDataAccess().EnumerateBuildTemplates(ofType, retiredOnly);
        }

        /// <summary>
        /// part.ID is read in both branches, so the part must not be null.
        /// </summary>
        public BuildTemplates EnumerateBuildTemplateForPart(Part part)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().EnumerateBuildTemplateForPart(part.ID);
            }
            return new DatabaseDataAccess().EnumerateBuildTemplateForPart(part.ID);
        }

        /// <summary>
        /// Web mode uses the generic Add&lt;BuildTemplate&gt;. The returned int comes from the
        /// active back end.
        /// </summary>
        public int BuildTemplateAdd(BuildTemplate template)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Add<BuildTemplate>(template);
            }
            return new DatabaseDataAccess().BuildTemplateAdd(template);
        }

        /// <summary>
        /// The int from Update&lt;BuildTemplate&gt; is not kept, because this method is void in
        /// both modes.
        /// </summary>
        public void BuildTemplateUpdate(BuildTemplate template)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().Update<BuildTemplate>(template);
            }
            else
            {
                new DatabaseDataAccess().BuildTemplateUpdate(template);
            }
        }

        /// <summary>
        /// Web mode deletes through the generic call, and database mode through the named delete.
        /// </summary>
        public void BuildTemplateDelete(BuildTemplate template)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().Delete<BuildTemplate>(template);
            }
            else
            {
                new DatabaseDataAccess().BuildTemplateDelete(template);
            }
        }

        /// <summary>
        /// Both back ends have a method of the same name that receives the whole template object.
        /// </summary>
        public void BuildTemplateRetire(BuildTemplate template)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().BuildTemplateRetire(template);
            }
            else
            {
                new DatabaseDataAccess().BuildTemplateRetire(template);
            }
        }

        /// <summary>
        /// The id overload uses Get&lt;BuildTemplate&gt; in web mode and GetBuildTemplate in
        /// database mode.
        /// </summary>
        public BuildTemplate GetBuildTemplate(int id)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Get<BuildTemplate>(id);
            }
            return new DatabaseDataAccess().GetBuildTemplate(id);
        }

        /// <summary>
        /// The name overload uses the string form of Get&lt;BuildTemplate&gt; in web mode.
        /// </summary>
        public BuildTemplate GetBuildTemplate(string name)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Get<BuildTemplate>(name);
            }
            return new DatabaseDataAccess().GetBuildTemplate(name);
        }

        /// <summary>
        /// The chassis name string goes to a named method on both clients, and the template found
        /// is returned.
        /// </summary>
        public BuildTemplate GetBuildTemplateForChassis(string name)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().GetBuildTemplateForChassis(name);
            }
            return new DatabaseDataAccess().GetBuildTemplateForChassis(name);
        }

        #endregion

        #region BuildTemplatePart

        /// <summary>
        /// The public name says ChassisTemplatePart, while both clients use the shorter
        /// TemplateParts name. The two ids are forwarded unchanged.
        /// </summary>
        public BuildTemplateParts EnumerateChassisTemplatePart(int templateChassisId, int parentPartId)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().EnumerateTemplateParts(templateChassisId, parentPartId);
            }
            return new DatabaseDataAccess().EnumerateTemplateParts(templateChassisId, parentPartId);
        }

        /// <summary>
        /// Web mode adds through the generic Add&lt;BuildTemplatePart&gt;. Database mode calls
        /// TemplatePartAdd, and the int is returned.
        /// </summary>
        public int ChassisTemplatePartAdd(BuildTemplatePart item)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Add<BuildTemplatePart>(item);
            }
            return new DatabaseDataAccess().TemplatePartAdd(item);
        }

        /// <summary>
        /// The whole part object to remove goes to a method named TemplatePartRemove on both
        /// clients.
        /// </summary>
        public void ChassisTemplatePartRemove(BuildTemplatePart partToRemove)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().TemplatePartRemove(partToRemove);
            }
            else
            {
                new DatabaseDataAccess().TemplatePartRemove(partToRemove);
            }
        }
        /// <summary>
        /// The void method does not keep the int from the generic update in web mode.
        /// </summary>
        public void ChassisTemplatePartUpdate(BuildTemplatePart item)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().Update<BuildTemplatePart>(item);
            }
            else
            {
                new DatabaseDataAccess().TemplatePartUpdate(item);
            }
        }

        /// <summary>
        /// Web mode reads through Get&lt;BuildTemplatePart&gt; by id. Database mode calls
        /// GetTemplatePart.
        /// </summary>
        public BuildTemplatePart GetTemplatePart(int id)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Get<BuildTemplatePart>(id);
            }
            return new DatabaseDataAccess().GetTemplatePart(id);
        }

        /// <summary>
        /// forPart.ID is read in both branches, so forPart must be non-null.
        /// </summary>
        public BuildTemplateParts TemplatePartEnumerateForPart(Part forPart)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().TemplatePartEnumerateForPart(forPart.ID);
            }
            return new DatabaseDataAccess().TemplatePartEnumerateForPart(forPart.ID);
        }

        /// <summary>
        /// forPartClass.Id is read before dispatch in both branches, so a null part class throws
        /// NullReferenceException.
        /// </summary>
        public BuildTemplateParts TemplatePartEnumerateForPartClass(PartClass forPartClass)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().TemplatePartEnumerateForPartClass(forPartClass.Id);
            }
            return new DatabaseDataAccess().TemplatePartEnumerateForPartClass(forPartClass.Id);
        }

        /// <summary>
        /// Only the id and the comment text are sent, so other changed fields on the object are not
        /// saved by this call.
        /// </summary>
        public void ChassisTemplatePartSetComment(BuildTemplatePart ctp)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().TemplatePartSetComment(ctp.Id, ctp.Comment);
            }
            else
            {
                new DatabaseDataAccess().TemplatePartSetComment(ctp.Id, ctp.Comment);
            }
        }

        /// <summary>
        /// Only the id and the Optional flag are sent, so this writes one setting rather than the
        /// whole template part.
        /// </summary>
        public void ChassisTemplatePartSetOptional(BuildTemplatePart ctp)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().TemplatePartSetOptional(ctp.Id, ctp.Optional);
            }
            else
            {
                new DatabaseDataAccess().TemplatePartSetOptional(ctp.Id, ctp.Optional);
            }
        }

        #endregion

        #region BuildTemplateComponent

        /// <summary>
        /// The template is passed by Id but the chassis by Name. Both objects must be non-null.
        /// </summary>
        public BuildTemplateComponents EnumerateTemplateComponents(BuildTemplate template, Location chassis)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().EnumerateTemplateComponents(template.Id, chassis.Name);
            }
            return new DatabaseDataAccess().EnumerateTemplateComponents(template.Id, chassis.Name);
        }

        /// <summary>
        /// Web mode uses the generic Add&lt;BuildTemplateComponent&gt;, and the int from either
        /// back end is returned.
        /// </summary>
        public int TemplateComponentAdd(BuildTemplateComponent item)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Add<BuildTemplateComponent>(item);
            }
            return new DatabaseDataAccess().TemplateComponentAdd(item);
        }

        /// <summary>
        /// The int that the generic update gives in web mode is dropped, because the method is
        /// void.
        /// </summary>
        public void TemplateComponentUpdate(BuildTemplateComponent item)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().Update<BuildTemplateComponent>(item);
            }
            else
            {
                new DatabaseDataAccess().TemplateComponentUpdate(item);
            }
        }

        /// <summary>
        /// The public name adds "Chassis", while the database client's delete is named
        /// TemplateComponentDelete.
        /// </summary>
        public void ChassisTemplateComponentDelete(BuildTemplateComponent item)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().Delete<BuildTemplateComponent>(item);
            }
            else
            {
                new DatabaseDataAccess().TemplateComponentDelete(item);
            }
        }

        /// <summary>
        /// This id overload uses Get&lt;BuildTemplateComponent&gt; in web mode and
        /// GetTemplateComponent in database mode.
        /// </summary>
        public BuildTemplateComponent GetChassisTemplateComponent(int id)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Get<BuildTemplateComponent>(id);
            }
            return new DatabaseDataAccess().GetTemplateComponent(id);
        }

        /// <summary>
        /// This overload looks up by the component's Id through a named method on both clients, so
        /// the component must not be null.
        /// </summary>
        public BuildTemplateComponent GetChassisTemplateComponent(Component forComponent)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().GetTemplateComponentForComponent(forComponent.Id);
            }
            return new DatabaseDataAccess().GetTemplateComponentForComponent(forComponent.Id);
        }

        /// <summary>
        /// The template entries tied to the component are removed by component id, not by template
        /// component id.
        /// </summary>
        public void ChassisTemplateComponentRemoveForComponent(Component component)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().TemplateComponentRemoveForComponent(component.Id);
            }
            else
            {
                new DatabaseDataAccess().TemplateComponentRemoveForComponent(component.Id);
            }
        }
        #endregion

        #region ChassisType

        public ChassisTypes EnumerateChassisTypes()
        {
            if (UseWebAPI)
            {
                // GetAll with a null argument requests the whole list, with no parent filter.
                return new WebApiDataAccess().GetAll<ChassisTypes>(null);
            }
            // Database mode calls the named enumeration, which takes no arguments.
            return new DatabaseDataAccess().EnumerateChassisTypes();
        }
        /// <summary>
        /// Web mode adds through the generic Add&lt;ChassisType&gt;, and the int is returned from
        /// either back end.
        /// </summary>
        public int ChassisTypeAdd(ChassisType chassisType)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Add<ChassisType>(chassisType);
            }
            return new DatabaseDataAccess().ChassisTypeAdd(chassisType);
        }

        /// <summary>
        /// The void method does not keep the int that the generic update returns.
        /// </summary>
        public void ChassisTypeUpdate(ChassisType chassisType)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().Update<ChassisType>(chassisType);
            }
            else
            {
                new DatabaseDataAccess().ChassisTypeUpdate(chassisType);
            }
        }

        /// <summary>
        /// Web mode deletes through the generic call, and database mode through the named delete.
        /// </summary>
        public void ChassisTypeDelete(ChassisType chassisType)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().Delete<ChassisType>(chassisType);
            }
            else
            {
                new DatabaseDataAccess().ChassisTypeDelete(chassisType);
            }
        }

        /// <summary>
        /// Loads one chassis type by id through the generic Get or the named details method.
        /// </summary>
        public ChassisType ChassisTypeGetDetails(int id)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Get<ChassisType>(id);
            }
            return new DatabaseDataAccess().ChassisTypeGetDetails(id);
        }

        #endregion

        #region CheckNames
        /// <summary>
        /// Web mode asks GetAll for the full list with a null argument, and database mode calls the
        /// named enumeration.
        /// </summary>
        public CheckNameList EnumerateCheckNames()
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().GetAll<CheckNameList>(null);
            }
            return new DatabaseDataAccess().EnumerateCheckNames();
        }

        /// <summary>
        /// forPart.ID is read in both branches, so the part must be non-null.
        /// </summary>
        public CheckNameList EnumerateChecksForPart(Part forPart)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().EnumerateChecksForPart(forPart.ID);
            }
            return new DatabaseDataAccess().EnumerateChecksForPart(forPart.ID);
        }

        /// <summary>
        /// The int from the generic or the named add is returned as the result.
        /// </summary>
        public int CheckNamesAdd(CheckName checkName)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Add<CheckName>(checkName);
            }
            return new DatabaseDataAccess().CheckNamesAdd(checkName);
        }

        /// <summary>
        /// The update result is not kept in either mode.
        /// </summary>
        public void CheckNamesUpdate(CheckName checkName)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().Update<CheckName>(checkName);
            }
            else
            {
                new DatabaseDataAccess().CheckNamesUpdate(checkName);
            }
        }

        /// <summary>
        /// Web mode deletes through Delete&lt;CheckName&gt;, and database mode through the named
        /// delete.
        /// </summary>
        public void CheckNamesDelete(CheckName checkName)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().Delete<CheckName>(checkName);
            }
            else
            {
                new DatabaseDataAccess().CheckNamesDelete(checkName);
            }
        }

        /// <summary>
        /// Loads one check by id, using the generic Get in web mode.
        /// </summary>
        public CheckName CheckNamesGetDetails(int id)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Get<CheckName>(id);
            }
            return new DatabaseDataAccess().CheckNamesGetDetails(id);
        }

        /// <summary>
        /// Looks up a check by name, using the string overload of the generic Get in web mode.
        /// </summary>
        public CheckName GetCheck(string name)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Get<CheckName>(name);
            }
            return new DatabaseDataAccess().GetCheck(name);
        }

        /// <summary>
        /// Both the check id and the component id go to a method of the same name on both clients,
        /// and the single CheckValue found is returned.
        /// </summary>
        public CheckValue CheckNamesGetValue(int id, int componentId)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().CheckNamesGetValue(id, componentId);
            }
            return new DatabaseDataAccess().CheckNamesGetValue(id, componentId);
        }
        #endregion
        #region CheckValues

        /// <summary>
        /// The whole CheckValue and the reset date pass through unchanged to a method of the same
        /// name.
        /// </summary>
        public void CheckReset(CheckValue checkValues, DateTime dtReset)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().CheckReset(checkValues, dtReset);
            }
            else
            {
                new DatabaseDataAccess().CheckReset(checkValues, dtReset);
            }
        }

        /// <summary>
        /// Only the part id and the check id are sent, so both objects must be non-null.
        /// </summary>
        public void PartRemoveCheck(Part forPart, CheckName forCheck)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().PartRemoveCheck(forPart.ID, forCheck.Id);
            }
            else
            {
                new DatabaseDataAccess().PartRemoveCheck(forPart.ID, forCheck.Id);
            }
        }

        /// <summary>
        /// check.Id and part.ID are read before either client is called.
        /// </summary>
        public CheckValues CheckValuesEnumerateForPart(CheckName check, Part part)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().CheckValuesEnumerateForPart(check.Id, part.ID);
            }
            return new DatabaseDataAccess().CheckValuesEnumerateForPart(check.Id, part.ID);

        }

        /// <summary>
        /// This part-class version reads check.Id and partclass.Id, so both arguments must be
        /// non-null.
        /// </summary>
        public CheckValues CheckValuesEnumerateForPartClass(CheckName check, PartClass partclass)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().CheckValuesEnumerateForPartClass(check.Id, partclass.Id);
            }
            return new DatabaseDataAccess().CheckValuesEnumerateForPartClass(check.Id, partclass.Id);
        }

        /// <summary>
        /// Web mode passes the component id to the generic GetAll. Database mode calls the named
        /// enumeration with the same id.
        /// </summary>
        public CheckValues CheckValuesEnumerate(int componentId)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().GetAll<CheckValues>(componentId);
            }
            return new DatabaseDataAccess().CheckValuesEnumerate(componentId);
        }

        /// <summary>
        /// The new id comes back from either the generic Add&lt;CheckValue&gt; or the named
        /// database add.
        /// </summary>
        public int CheckValuesAdd(CheckValue checkValues)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Add<CheckValue>(checkValues);
            }
            return new DatabaseDataAccess().CheckValuesAdd(checkValues);
        }

        /// <summary>
        /// The update result is an int in both modes and is passed back unchanged.
        /// </summary>
        public int CheckValuesUpdate(CheckValue checkValues)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Update<CheckValue>(checkValues);
            }
            return new DatabaseDataAccess().CheckValuesUpdate(checkValues);
        }

        /// <summary>
        /// Loads one check value by id, using the generic Get in web mode.
        /// </summary>
        public CheckValue CheckValuesDetails(int id)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Get<CheckValue>(id);
            }
            return new DatabaseDataAccess().CheckValuesDetails(id);
        }

        /// <summary>
        /// Web mode deletes through the generic call, and database mode through the named delete.
        /// </summary>
        public void CheckValuesDelete(CheckValue checkValues)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().Delete<CheckValue>(checkValues);
            }
            else
            {
                new DatabaseDataAccess().CheckValuesDelete(checkValues);
            }
        }

        #endregion
        #region Check Methods

        /// <summary>
        /// Both check.Id and check.Name are sent along with the session id, date and component id,
        /// so the check must be non-null.
        /// </summary>
        public int CheckUpdateResetDate(int chassisHistoryId, CheckName check, DateTime newDate, int componentId)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().CheckUpdateResetDate(chassisHistoryId, check.Id, check.Name, newDate, componentId);
            }
            return new DatabaseDataAccess().CheckUpdateResetDate(chassisHistoryId, check.Id, check.Name, newDate, componentId);
        }

        /// <summary>
        /// Wheel and wheelset components are sent to the wheel recalculation, and the early return stops the
        /// general recalculation from also running.
        /// </summary>
        public void CheckRecalculate(CheckName check, Component component)
        {
            // component.PartType is read before any back end is chosen, so a null component throws
            // NullReferenceException in both modes.
            if ((component.PartType == Part.PARTTYPE.wheel) || (component.PartType == Part.PARTTYPE.wheelset))
            {
                if (UseWebAPI)
                {
                    new WebApiDataAccess().CheckRecalculateWheel(check.Id, check.Name, component.Id);
                }
                else
                {
                    new DatabaseDataAccess().CheckRecalculateWheel(check.Id, check.Name, component.Id);
                }
                return;
            }
            // Reached only for parts other than wheels and wheelsets. The check's id and name are
            // sent with the component id.
            if (UseWebAPI)
            {
                new WebApiDataAccess().CheckRecalculate(check.Id, check.Name, component.Id);
            }
            else
            {
                new DatabaseDataAccess().CheckRecalculate(check.Id, check.Name, component.Id);
            }
        }
        /// <summary>
        /// PartType is not tested here, so the wheel recalculation runs for whatever component is
        /// passed in.
        /// </summary>
        public void CheckRecalculateWheel(CheckName check, Component component)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().CheckRecalculateWheel(check.Id, check.Name, component.Id);
            }
            else
            {
                new DatabaseDataAccess().CheckRecalculateWheel(check.Id, check.Name, component.Id);
            }
        }

        public void CheckDeleteReset(int chassisHistoryId, CheckName check, Component component)
        {
            // The wheel/wheelset flag is worked out once here and passed to both back ends, so
            // they can treat wheel resets apart from other resets.
            bool WheelOrWheelset = (component.PartType == Part.PARTTYPE.wheel) || (component.PartType == Part.PARTTYPE.wheelset);
                        
            // Both back ends receive the same five values, including the computed flag, in the
            // same order.
            if (UseWebAPI)
            {
                new WebApiDataAccess().CheckDeleteReset(chassisHistoryId, check.Id, check.Name, component.Id, WheelOrWheelset);
            }
            else
            {
                new DatabaseDataAccess().CheckDeleteReset(chassisHistoryId, check.Id, check.Name, component.Id, WheelOrWheelset);
            }
        }

        /// <summary>
        /// Only the check's Name is sent, not its Id, together with the component id.
        /// </summary>
        public CheckValueLastReset CheckGetLastReset(CheckName check, Component component)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().CheckGetLastReset(check.Name, component.Id);
            }
            return new DatabaseDataAccess().CheckGetLastReset(check.Name, component.Id);
        }
        #endregion

        #region Circuit

        /// <summary>
        /// Web mode asks GetAll for the whole circuit list with a null argument.
        /// </summary>
        public CircuitList EnumerateCircuits()
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().GetAll<CircuitList>(null);
            }
            return new DatabaseDataAccess().EnumerateCircuits();
        }

        /// <summary>
        /// The int from the generic or the named add is returned.
        /// </summary>
        public int CircuitAdd(Circuit circuit)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Add<Circuit>(circuit);
            }
            return new DatabaseDataAccess().CircuitAdd(circuit);
        }

        /// <summary>
        /// The void method does not keep the web update's int result.
        /// </summary>
        public void CircuitUpdate(Circuit circuit)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().Update<Circuit>(circuit);
            }
            else
            {
                new DatabaseDataAccess().CircuitUpdate(circuit);
            }
        }

        /// <summary>
        /// Web mode deletes through the generic call, and database mode through the named delete.
        /// </summary>
        public void CircuitDelete(Circuit circuit)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().Delete<Circuit>(circuit);
            }
            else
            {
                new DatabaseDataAccess().CircuitDelete(circuit);
            }
        }

        /// <summary>
        /// This id overload uses the generic Get&lt;Circuit&gt; in web mode.
        /// </summary>
        public Circuit CircuitGetDetails(int id)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Get<Circuit>(id);
            }
            return new DatabaseDataAccess().CircuitGetDetails(id);
        }

        /// <summary>
        /// This name overload uses the string form of Get&lt;Circuit&gt; in web mode and a name
        /// overload of CircuitGetDetails in database mode.
        /// </summary>
        public Circuit CircuitGetDetails(string name)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Get<Circuit>(name);
            }
            return new DatabaseDataAccess().CircuitGetDetails(name);
        }

        #endregion

        #region Component

        /// <summary>
        /// department.Id is read in both branches, so the department must be non-null.
        /// </summary>
        public bool DepartmentHasComponents(Department department)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().DepartmentHasComponents(department.Id);
            }
            return new DatabaseDataAccess().DepartmentHasComponents(department.Id);
        }

        /// <summary>
        /// The issue and batch strings, the team id and the excludeNonTeam, excludeParentPath and
        /// holdingAreaLocationId values go to the back end in the same order in both branches.
        /// </summary>
        public ComponentList GetComponents(Part forPart, int parentComponentId, Location location, string issueNumber,
            string batchNumber, int teamId, bool excludeNonTeam, bool excludeChassis, bool excludeParentPath, int holdingAreaLocationId)
        {
            // A null part or location is sent as id 0.
            int partId = forPart == null ? 0 : forPart.ID;
            // A null location becomes 0 in the same way as a null part.
            int locationId = location == null ? 0 : location.Id;
            if (UseWebAPI)
            {
                return new WebApiDataAccess().GetComponents(partId, parentComponentId, locationId, issueNumber, batchNumber,
                    teamId, excludeNonTeam, excludeParentPath, holdingAreaLocationId);
            }
            return new DatabaseDataAccess().GetComponents(partId, parentComponentId, locationId, issueNumber, batchNumber,
                teamId, excludeNonTeam, excludeParentPath, holdingAreaLocationId);
        }

        /// <summary>
        /// The display column list goes unchanged to the back end, which uses it to shape the
        /// returned table.
        /// </summary>
        public DataTable GetComponentsExtended(Part forPart, int parentComponentId, Location location, bool excludeChassis, List<string> displayColumns)
        {
            // These use the same null-to-0 mapping as GetComponents.
            int partId = forPart == null ? 0 : forPart.ID;
            int locationId = location == null ? 0 : location.Id;
            if (UseWebAPI)
            {
                return new WebApiDataAccess().GetComponentsExtended(partId, parentComponentId, locationId, excludeChassis, displayColumns);
            }
            return new DatabaseDataAccess().GetComponentsExtended(partId, parentComponentId, locationId, excludeChassis, displayColumns);
        }

        /// <summary>
        /// The first-used date and its accompanying text come back together as one tuple from the
        /// back end.
        /// </summary>
        public (DateTime, string) ComponentGetFirstUsed(Component component)
        {
            // The web client takes only the id, while the database client gets the whole
            // component. Either way component must be non-null.
            if (UseWebAPI)
            {
                return new WebApiDataAccess().ComponentGetFirstUsed(component.Id);
            }
            return new DatabaseDataAccess().ComponentGetFirstUsed(component);
        }

        /// <summary>
        /// The ?. and ?? operators give the same null-to-0 mapping that GetComponents writes with
        /// the conditional operator.
        /// </summary>
        public CheckValues GetAllCheckValuesForComponents(Part forPart, int parentComponentId, Location location, bool excludeChassis)
        {
            int partId = forPart?.ID ?? 0;
            int locationId = location?.Id ?? 0;
            if (UseWebAPI)
            {
                return new WebApiDataAccess().GetAllCheckValuesForComponents(partId, parentComponentId, locationId, excludeChassis);
            }
            return new DatabaseDataAccess().GetAllCheckValuesForComponents(partId, parentComponentId, locationId, excludeChassis);
        }

        /// <summary>
        /// Same argument handling as GetAllCheckValuesForComponents, but this returns a DataTable
        /// of extension values.
        /// </summary>
        public DataTable GetAllExtensionValuesForComponents(Part forPart, int parentComponentId, Location location, bool excludeChassis)
        {
            int partId = forPart?.ID ?? 0;
            int locationId = location?.Id ?? 0;
            if (UseWebAPI)
            {
                return new WebApiDataAccess().GetAllExtensionValuesForComponents(partId, parentComponentId, locationId, excludeChassis);
            }
            return new DatabaseDataAccess().GetAllExtensionValuesForComponents(partId, parentComponentId, locationId, excludeChassis);
        }

        /// <summary>
        /// The dictionary keyed by int comes straight from the active client, with no arguments
        /// sent.
        /// </summary>
        public Dictionary<int, DateTime> GetUiilComponentsFirstUsedDate()
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().GetUiilComponentsFirstUsedDate();
            }
            return new DatabaseDataAccess().GetUiilComponentsFirstUsedDate();
        }

        /// <summary>
        /// The search text, life code, holding flag and match mode pass through unchanged to a
        /// method of the same name.
        /// </summary>
        public ComponentList FindComponents(string searchText, string lifeCode, bool includeHolding, ComponentList.MatchOn matchOn)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().FindComponents(searchText, lifeCode, includeHolding, matchOn);
            }
            return new DatabaseDataAccess().FindComponents(searchText, lifeCode, includeHolding, matchOn);
        }

        /// <summary>
        /// The result is a four-part tuple of components, extension values, check values and a
        /// DataTable, taken as is from the chosen client.
        /// </summary>
        public (ComponentList, ComponentExtensionValues, CheckValues, DataTable) EnumerateComponentsForLife(List<int> locationIds, bool includeHoldingAll, int teamId,
            bool includeNotTeamOwned, string partclasses, List<int> forPartIds, int status, int expirydays, int historyMonths, DateTime changedSinceDate, List<string> columns, string check1, string check2)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().EnumerateComponentsForLife(locationIds, includeHoldingAll, teamId, includeNotTeamOwned, partclasses,
                    forPartIds, status, expirydays, historyMonths, changedSinceDate, columns, check1, check2);
            }
            // The database method takes two more arguments, the literal "" and 0, placed between
            // forPartIds and status. The thirteen caller values keep their order around them.
            return new DatabaseDataAccess().EnumerateComponentsForLife(locationIds, includeHoldingAll, teamId, includeNotTeamOwned, partclasses,
                    forPartIds, "", 0, status, expirydays, historyMonths, changedSinceDate, columns, check1, check2);
        }

        /// <summary>
        /// In web mode this returns null rather than an empty list.
        /// </summary>
        public ComponentList EnumerateComponentsDetached(int departmentId)
        {
            if (UseWebAPI)
            {
                return null;
            }

            // The department id goes unchanged to the database client, which returns the list.
            return new DatabaseDataAccess().EnumerateComponentsDetached(departmentId);
        }

        /// <summary>
        /// A null location is sent as 0 and otherwise as its Id. The int count is returned
        /// unchanged.
        /// </summary>
        public int ComponentCount(Location location)
        {
            int locationId = location == null ? 0 : location.Id;
            if (UseWebAPI)
            {
                return new WebApiDataAccess().ComponentCount(locationId);
            }
            return new DatabaseDataAccess().ComponentCount(locationId);
        }


        #region ComponentStatusCounts???
        public ComponentList EnumerateComponentsOnChassis(Location chassis, List<SubSection> subSections)
        {
            // Ids are projected before choosing the back end, so subSections must be non-null in
            // both modes. An empty list gives an empty id list.
            List<int> SubSectionIds = (from s in subSections
                                       select s.ID).ToList();
            // chassis.Id is read in both branches, so the chassis must be non-null as well as the
            // sub-section list.
            if (UseWebAPI)
            {
                return new WebApiDataAccess().EnumerateComponentsOnChassis(chassis.Id, SubSectionIds);
            }
            return new DatabaseDataAccess().EnumerateComponentsOnChassis(chassis.Id, SubSectionIds);
        }

        /// <summary>
        /// chassis.Id is read directly, so a null chassis throws NullReferenceException instead of
        /// being sent as 0.
        /// </summary>
        public ComponentList EnumerateCalibrationComponentsOnChassis(Location chassis)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().EnumerateCalibrationComponentsOnChassis(chassis.Id);
            }
            return new DatabaseDataAccess().EnumerateCalibrationComponentsOnChassis(chassis.Id);
        }

        /// <summary>
        /// Only the session's Id is sent, so chassisHistory must be non-null.
        /// </summary>
        public ComponentList EnumerateComponentsOnChassisAndSession(ChassisHistory chassisHistory)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().EnumerateComponentsOnChassisAndSession(chassisHistory.Id);
            }
            return new DatabaseDataAccess().EnumerateComponentsOnChassisAndSession(chassisHistory.Id);
        }
        #endregion


        /// <summary>
        /// The chassis id, component id and both dates are sent. Both objects must be non-null.
        /// </summary>
        public DataTable ComponentEnumerateSessionsToAdd(Location chassis, Component component, DateTime sinceDate, DateTime beforeDate)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().ComponentEnumerateSessionsToAdd(chassis.Id, component.Id, sinceDate, beforeDate);
            }
            return new DatabaseDataAccess().ComponentEnumerateSessionsToAdd(chassis.Id, component.Id, sinceDate, beforeDate);
        }

        /// <summary>
        /// Unlike the add variant, no chassis is taken. Only the component id and the date range
        /// are sent.
        /// </summary>
        public DataTable ComponentEnumerateSessionsToRemove(Component component, DateTime sinceDate, DateTime beforeDate)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().ComponentEnumerateSessionsToRemove(component.Id, sinceDate, beforeDate);
            }
            return new DatabaseDataAccess().ComponentEnumerateSessionsToRemove(component.Id, sinceDate, beforeDate);
        }

        /// <summary>
        /// Web mode uses the generic Add&lt;Component&gt;, and the int from either back end is
        /// returned.
        /// </summary>
        public int ComponentAdd(Component component)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Add<Component>(component);
            }
            return new DatabaseDataAccess().ComponentAdd(component);
        }

        /// <summary>
        /// The void method does not keep the int from Update&lt;Component&gt; in web mode.
        /// </summary>
        public void ComponentUpdate(Component component)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().Update<Component>(component);
            }
            else
            {
                new DatabaseDataAccess().ComponentUpdate(component);
            }
        }

        /// <summary>
        /// The whole component goes over with the two target ids, so the back end can read the
        /// component's current placement itself.
        /// </summary>
        public void ComponentMove(Component component, int toLocationId, int toParentComponentId)
        { 
            if (UseWebAPI)
            {
                new WebApiDataAccess().ComponentMove(component, toLocationId, toParentComponentId);
            }
            else
            {
                new DatabaseDataAccess().ComponentMove(component, toLocationId, toParentComponentId);
            }
        }

        /// <summary>
        /// Only the component id is sent.
        /// </summary>
        public void ComponentResetLastUsed(Component component)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().ComponentResetLastUsed(component.Id);
            }
            else
            {
                new DatabaseDataAccess().ComponentResetLastUsed(component.Id);
            }
        }

        /// <summary>
        /// Both clients get the whole component through a method named ComponentUpdateFull, apart
        /// from the generic update used by ComponentUpdate.
        /// </summary>
        public void ComponentUpdateFull(Component component)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().ComponentUpdateFull(component);
            }
            else
            {
                new DatabaseDataAccess().ComponentUpdateFull(component);
            }
        }

        /// <summary>
        /// Only the id and the new life code string are sent, so other fields on a loaded component
        /// are not written by this call.
        /// </summary>
        public void ComponentUpdateLifeCode(int componentId, string lifeCode)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().ComponentUpdateLifeCode(componentId, lifeCode);
            }
            else
            {
                new DatabaseDataAccess().ComponentUpdateLifeCode(componentId, lifeCode);
            }
        }


        /// <summary>
        /// Writes the accident flag alone for the given component id.
        /// </summary>
        public void ComponentUpdateAccident(int componentId, bool accident)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().ComponentUpdateAccident(componentId, accident);
            }
            else
            {
                new DatabaseDataAccess().ComponentUpdateAccident(componentId, accident);
            }
        }

        /// <summary>
        /// Writes the starts count alone for the given component id.
        /// </summary>
        public void ComponentUpdateStarts(int componentId, int starts)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().ComponentUpdateStarts(componentId, starts);
            }
            else
            {
                new DatabaseDataAccess().ComponentUpdateStarts(componentId, starts);
            }
        }


        /// <summary>
        /// The database client takes an extra empty-string argument between the status and the all
        /// flag. The web client does not take it.
        /// </summary>
        public void ComponentUpdateStatus(Component component, bool all)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().ComponentUpdateStatus(component.Id, component.Status, all);
            }
            else
            {
                new DatabaseDataAccess().ComponentUpdateStatus(component.Id, component.Status, "", all);
            }
        }

        /// <summary>
        /// Only the id and the two UIIL values are sent from the component.
        /// </summary>
        public void ComponentUpdateTD017(Component component)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().ComponentUpdateTD017(component.Id, component.UIIL_Informed, component.UIIL_Scrapped);
            }
            else
            {
                new DatabaseDataAccess().ComponentUpdateTD017(component.Id, component.UIIL_Informed, component.UIIL_Scrapped);
            }
        }


        /// <summary>
        /// This overload sends the component's own TeamId and the updateAll flag.
        /// </summary>
        public void ComponentSetTeam(Component component, bool updateAll)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().ComponentSetTeam(component.Id, component.TeamId, updateAll);
            }
            else
            {
                new DatabaseDataAccess().ComponentSetTeam(component.Id, component.TeamId, updateAll);
            }
        }

        /// <summary>
        /// This overload assigns a team by location, sending the location id and team id. Both
        /// objects must be non-null.
        /// </summary>
        public void ComponentSetTeam(Location location, Team team)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().ComponentSetTeam(location.Id, team.Id);
            }
            else
            {
                new DatabaseDataAccess().ComponentSetTeam(location.Id, team.Id);
            }

        }

        /// <summary>
        /// Only the id and CurrentDirection are read from the component and sent.
        /// </summary>
        public void ComponentSetDirection(Component component)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().ComponentSetDirection(component.Id, component.CurrentDirection);
            }
            else
            {
                new DatabaseDataAccess().ComponentSetDirection(component.Id, component.CurrentDirection);
            }
        }


        /// <summary>
        /// Database mode passes a literal false as a second argument to ComponentGetDetails. The
        /// web lookup takes only the id.
        /// </summary>
        public Component ComponentGetDetails(int componentId)
        {
            if (UseWebAPI)
            {
                // The value is kept in a local and returned unchanged.
                var x = new WebApiDataAccess().Get<Component>(componentId);
                return x;
            }
            return new DatabaseDataAccess().ComponentGetDetails(componentId, false);
        }

        /// <summary>
        /// Both clients receive the whole component through a method of the same name.
        /// </summary>
        public void ComponentUpdateLife(Component component)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().ComponentUpdateLife(component);
            }
            else{
                new DatabaseDataAccess().ComponentUpdateLife(component);
            }
        }

        /// <summary>
        /// Web mode returns the int from Delete&lt;Component&gt;. Database mode calls a void-style
        /// delete and then returns 0.
        /// </summary>
        public int ComponentDelete(Component component)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Delete<Component>(component);
            }
            new DatabaseDataAccess().ComponentDelete(component);
            // The database path has no result to pass back, so 0 is returned after the delete.
            return 0;
        }



        /// <summary>
        /// The part number and life code pass through unchanged, and the component found, or the
        /// back end's not-found value, is returned.
        /// </summary>
        public Component ComponentFind(string partnumber, string lifeCode)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().ComponentFind(partnumber, lifeCode);
            }
            return new DatabaseDataAccess().ComponentFind(partnumber, lifeCode);
        }


        /// <summary>
        /// The lookup uses the sundry's part id and the location's id. Both arguments must be
        /// non-null.
        /// </summary>
        public Component ComponentFindSundry(Component sundry, Location inLocation)
        {
            if (UseWebAPI)
            {
                // GetSundry is given the sundry's PartId, not its own Id, together with the
                // location's Id.
                return new WebApiDataAccess().GetSundry(sundry.PartId, inLocation.Id);
            }
            return new DatabaseDataAccess().GetSundry(sundry.PartId, inLocation.Id);
        }

        /// <summary>
        /// Same pair of strings as ComponentFind, matched against the manufacturer part number
        /// instead.
        /// </summary>
        public Component ComponentFindByMfrPartNumber(string partnumber, string lifeCode)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().ComponentFindByMfrPartNumber(partnumber, lifeCode);
            }
            return new DatabaseDataAccess().ComponentFindByMfrPartNumber(partnumber, lifeCode);
        }

        /// <summary>
        /// The barcode string goes unchanged to a method of the same name on both clients.
        /// </summary>
        public Component ComponentFindByBarcode(string barcode)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().ComponentFindByBarcode(barcode);
            }
            return new DatabaseDataAccess().ComponentFindByBarcode(barcode);
        }

        /// <summary>
        /// In web mode this always returns null, which callers cannot tell apart from "not found".
        /// </summary>
        public Component ComponentFindNotDetached(int partId, string lifeCode)
        {
            // partId and lifeCode are not read on this branch.
            if (UseWebAPI)
            {
                return null;
            }
            return new DatabaseDataAccess().ComponentFindNotDetached(partId, lifeCode);
        }

        /// <summary>
        /// Both components are turned into ids, so neither may be null.
        /// </summary>
        public void ComponentReparentChildren(Component component, Component newParent)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().ComponentReparentChildren(component.Id, newParent.Id);
            }
            else
            {
                new DatabaseDataAccess().ComponentReparentChildren(component.Id, newParent.Id);
            }
        }

        /// <summary>
        /// In database mode this calls CheckValueFind, a method with a different name, with the
        /// same id.
        /// </summary>
        public CheckValue ComponentCheckValue(int id)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().ComponentCheckValue(id);
            }
            return new DatabaseDataAccess().CheckValueFind(id);
        }
        /// <summary>
        /// This overload looks up by component id and check name instead of by check value id.
        /// </summary>
        public CheckValue ComponentCheckValue(Component component, string checkName)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().ComponentCheckValue(component.Id, checkName);
            }
            return new DatabaseDataAccess().ComponentCheckValue(component.Id, checkName);
        }

        /// <summary>
        /// Only the component id is sent, and the latest note, as the back end picks it, is
        /// returned.
        /// </summary>
        public Note ComponentGetlastNote(Component component)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().ComponentGetlastNote(component.Id);
            }
            return new DatabaseDataAccess().ComponentGetlastNote(component.Id);
        }

        /// <summary>
        /// A null sinceDate is passed on as null together with the component id.
        /// </summary>
        public string ComponentPreviousLocation(Component component, DateTime? sinceDate)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().ComponentPreviousLocation(component.Id, sinceDate);
            }
            return new DatabaseDataAccess().ComponentPreviousLocation(component.Id, sinceDate);
        }


        /// <summary>
        /// In web mode nothing is detached and 0 is returned.
        /// </summary>
        public int ComponentDetach(Component component, int detachedDepartmentId)
        {
            if (UseWebAPI)
            {
                return 0;
            }
            // The database call runs for its effect. The facade does not read a value from it.
            new DatabaseDataAccess().ComponentDetach(component, detachedDepartmentId);
            // Both modes return 0, so the result carries no information about the detach.
            return 0;
        }

        /// <summary>
        /// Takes no arguments and returns the list of components that the active client reports for
        /// synchronising.
        /// </summary>
        public ComponentList EnumerateComponentsToSynchronize()
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().EnumerateComponentsToSynchronize();
            }
            return new DatabaseDataAccess().EnumerateComponentsToSynchronize();
        }

        public ComponentList EnumerateComponentsUIIL()
        {

            if (UseWebAPI)
            {
                // This throws in web mode, unlike ComponentsMarkAddedToUIIL, which is routed to
                // the server.
                throw new NotImplementedException();
            }

            // The database result is an object whose aToCreateOrUpdate member is the list returned
            // here. Any other members of that result are not passed on.
            return new DatabaseDataAccess().EnumerateComponentsUIIL().aToCreateOrUpdate;
        }

        /// <summary>
        /// The all flag goes unchanged to a method of the same name on both clients.
        /// </summary>
        public void ComponentsMarkAddedToUIIL(bool all)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().ComponentsMarkAddedToUIIL(all);
            }
            else
            {
                new DatabaseDataAccess().ComponentsMarkAddedToUIIL(all);
            }
        }

        /// <summary>
        /// forTeamId defaults to 0 and excludeNonTeam to false. partclass.Id is read in both
        /// branches, and database mode uses EnumerateComponentsForPartClass.
        /// </summary>
        public ComponentList EnumerateComponents(PartClass partclass, int forTeamId = 0, bool excludeNonTeam = false)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().EnumerateComponents(partclass.Id, forTeamId, excludeNonTeam);
            }
            return new DatabaseDataAccess().EnumerateComponentsForPartClass(partclass.Id, forTeamId, excludeNonTeam);

        }

        /// <summary>
        /// This overload filters by part type, passing the enum value unchanged.
        /// </summary>
        public ComponentList EnumerateComponents(Part.PARTTYPE parttype)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().EnumerateComponents(parttype);
            }
            return new DatabaseDataAccess().EnumerateComponents(parttype);
        }

        /// <summary>
        /// The int filter goes unchanged to a method of the same name.
        /// </summary>
        public ComponentList EnumerateComponentsByService(int filter)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().EnumerateComponentsByService(filter);
            }
            return new DatabaseDataAccess().EnumerateComponentsByService(filter);
        }

        /// <summary>
        /// Same shape as the service filter, with the int passed unchanged to the life enumeration.
        /// </summary>
        public ComponentList EnumerateComponentsByLife(int filter)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().EnumerateComponentsByLife(filter);
            }
            return new DatabaseDataAccess().EnumerateComponentsByLife(filter);
        }

        public ComponentList ComponentEnumerateInSessions(ChassisHistoryList sessions)
        {
            // The session ids are collected up front. An empty sessions list sends an empty id
            // list.
            List<int> idList = (from session in sessions
                                select session.Id).ToList();
            // The same id list goes to whichever back end is active.
            if (UseWebAPI)
            {
                return new WebApiDataAccess().ComponentEnumerateInSessions(idList);
            }
            return new DatabaseDataAccess().ComponentEnumerateInSessions(idList);
        }

        /// <summary>
        /// Only the id and the flag are sent. No component object is needed.
        /// </summary>
        public void ComponentSetNoteToAcknowledge(int componentid, bool toacknowledge)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().ComponentSetNoteToAcknowledge(componentid, toacknowledge);
            }
            else
            {
                new DatabaseDataAccess().ComponentSetNoteToAcknowledge(componentid, toacknowledge);
            }
        }

        /// <summary>
        /// The ids of components changed since the given date come back as a plain list.
        /// </summary>
        public List<int> GetUpdatedComponents(DateTime sinceDate)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().GetUpdatedComponents(sinceDate);
            }
            return new DatabaseDataAccess().GetUpdatedComponents(sinceDate);
        }

        /// <summary>
        /// The part type is read from component.Part, so Part must be loaded.
        /// </summary>
        public DateTime? ComponentGetFirstUseDate(Component component)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().ComponentGetFirstUseDate(component.Id, component.Part.PartType);
            }
            // Database mode reuses ComponentGetFirstUsed and keeps only the firstUsed element of
            // its tuple. The text part is not used here.
            return new DatabaseDataAccess().ComponentGetFirstUsed(component).firstUsed;
        }

        /// <summary>
        /// The two nullable flags pass through unchanged, so null can be sent as a "no filter"
        /// value for the back end to read.
        /// </summary>
        public ComponentList ComponentGetAllChildren(Component parentComponent, bool? singleUse, bool? directional)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().ComponentGetAllChildren(parentComponent.Id, singleUse, directional);
            }
            return new DatabaseDataAccess().ComponentGetAllChildren(parentComponent.Id, singleUse, directional);
        }

        /// <summary>
        /// The component id and date are sent, and the double distance from the back end is
        /// returned.
        /// </summary>
        public double ComponentDistanceRunAtDate(Component component, DateTime date)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().ComponentDistanceRunAtDate(component.Id, date);
            }
            return new DatabaseDataAccess().ComponentDistanceRunAtDate(component.Id, date);
        }
        
        #endregion

        #region ComponentExtension

        /// <summary>
        /// Web mode asks GetAll for the whole extension list with a null argument.
        /// </summary>
        public ComponentExtensionList EnumerateComponentExtensions()
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().GetAll<ComponentExtensionList>(null);
            }
            return new DatabaseDataAccess().EnumerateComponentExtensions();
        }

        /// <summary>
        /// The new id is the int from the generic or the named add.
        /// </summary>
        public int ComponentExtensionAdd(ComponentExtension componentExtension)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Add<ComponentExtension>(componentExtension);
            }
            return new DatabaseDataAccess().ComponentExtensionAdd(componentExtension);
        }

        /// <summary>
        /// Web mode returns the int from Update&lt;ComponentExtension&gt;. Database mode calls the
        /// named update and then returns 0.
        /// </summary>
        public int ComponentExtensionUpdate(ComponentExtension componentExtension)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Update<ComponentExtension>(componentExtension);
            }
            new DatabaseDataAccess().ComponentExtensionUpdate(componentExtension);
            // This 0 is the database path's result, whatever the update did.
            return 0;
        }

        /// <summary>
        /// Web mode deletes through the generic call, and database mode through the named delete.
        /// </summary>
        public void ComponentExtensionDelete(ComponentExtension componentExtension)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().Delete<ComponentExtension>(componentExtension);
            }
            else
            {
                new DatabaseDataAccess().ComponentExtensionDelete(componentExtension);
            }
        }

        /// <summary>
        /// Only the extension's Id is sent, and the int usage figure from the back end is returned.
        /// </summary>
        public int ComponentExtensionInUse(ComponentExtension componentExtension)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().ComponentExtensionInUse(componentExtension.Id);
            }
            return new DatabaseDataAccess().ComponentExtensionInUse(componentExtension.Id);
        }

        /// <summary>
        /// This id overload uses the generic Get in web mode and GetComponentExtension in database
        /// mode.
        /// </summary>
        public ComponentExtension GetComponentExtension(int id)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Get<ComponentExtension>(id);
            }
            return new DatabaseDataAccess().GetComponentExtension(id);
        }
        #endregion

        #region ComponentExtensionValue

        /// <summary>
        /// Both ids are read before dispatch, so the extension and the component must be non-null.
        /// </summary>
        public ComponentExtensionValue ComponentExtensionGetValue(ComponentExtension componentExtension, Component forComponent)
        {
            if (UseWebAPI)
            {

                return new WebApiDataAccess().ComponentExtensionGetValue(componentExtension.Id, forComponent.Id);
            }
            return new DatabaseDataAccess().ComponentExtensionGetValue(componentExtension.Id, forComponent.Id);
        }


        /// <summary>
        /// This name overload uses the string form of the generic Get in web mode.
        /// </summary>
        public ComponentExtension GetComponentExtension(string name)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Get<ComponentExtension>(name);
            }
            return new DatabaseDataAccess().GetComponentExtension(name);
        }

        /// <summary>
        /// Web mode asks the generic GetAll for a DataTable keyed by the component id, in parallel
        /// with the named database call.
        /// </summary>
        public DataTable EnumerateComponentExtensionValues(int componentId)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().GetAll<DataTable>(componentId);
            }
            return new DatabaseDataAccess().EnumerateComponentExtensionValues(componentId);
        }

        /// <summary>
        /// The int from the generic or the named add is returned as the new value's id.
        /// </summary>
        public int ComponentExtensionValueAdd(ComponentExtensionValue extensionValue)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Add<ComponentExtensionValue>(extensionValue);
            }
            return new DatabaseDataAccess().ComponentExtensionValueAdd(extensionValue);
        }

        /// <summary>
        /// Web mode returns the update's int. Database mode returns 0 after calling the named
        /// update.
        /// </summary>
        public int ComponentExtensionValueUpdate(ComponentExtensionValue extensionValue)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Update<ComponentExtensionValue>(extensionValue);
            }
            new DatabaseDataAccess().ComponentExtensionValueUpdate(extensionValue);
            // 0 is returned whatever the database update did.
            return 0;
        }

        /// <summary>
        /// Web mode passes back the int from Delete&lt;T&gt;. Database mode returns 0 after the
        /// named delete.
        /// </summary>
        public int ComponentExtensionValueDelete(ComponentExtensionValue extensionValue)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Delete<ComponentExtensionValue>(extensionValue);
            }
            new DatabaseDataAccess().ComponentExtensionValueDelete(extensionValue);
            // As with the update, the database path has no result of its own to return.
            return 0;
        }

        /// <summary>
        /// Loads one extension value by id, using the generic Get in web mode.
        /// </summary>
        public ComponentExtensionValue GetComponentExtensionValue(int id)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Get<ComponentExtensionValue>(id);
            }
            return new DatabaseDataAccess().GetComponentExtensionValue(id);
        }



        #endregion

        #region ComponentHistory

        /// <summary>
        /// The component id goes unchanged to a method of the same name on both clients.
        /// </summary>
        public ComponentHistoryList ComponentHistoryEnumerateForComponent(int componentId)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().ComponentHistoryEnumerateForComponent(componentId);
            }
            return new DatabaseDataAccess().ComponentHistoryEnumerateForComponent(componentId);
        }

        /// <summary>
        /// Lists component history rows for one chassis session id.
        /// </summary>
        public ComponentHistoryList ComponentHistoryEnumerateForChassisHistory(int chassisHistoryId)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().ComponentHistoryEnumerateForChassisHistory(chassisHistoryId);
            }
            return new DatabaseDataAccess().ComponentHistoryEnumerateForChassisHistory(chassisHistoryId);
        }

        /// <summary>
        /// Lists component history rows for one part id.
        /// </summary>
        public ComponentHistoryList ComponentHistoryEnumerateForPart(int partId)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().ComponentHistoryEnumerateForPart(partId);
            }
            return new DatabaseDataAccess().ComponentHistoryEnumerateForPart(partId);
        }

        /// <summary>
        /// The new id comes from the generic Add&lt;ComponentHistory&gt; or from the named add.
        /// </summary>
        public int ComponentHistoryAdd(ComponentHistory componentHistory)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Add<ComponentHistory>(componentHistory);
            }
            return new DatabaseDataAccess().ComponentHistoryAdd(componentHistory);
        }

        /// <summary>
        /// Web mode uses Get&lt;ComponentHistory&gt; by id, and database mode the named find.
        /// </summary>
        public ComponentHistory ComponentHistoryFind(int componentHistoryId)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Get<ComponentHistory>(componentHistoryId);
            }
            return new DatabaseDataAccess().ComponentHistoryFind(componentHistoryId);
        }

        /// <summary>
        /// Finds the single history row that joins a component to a chassis session, using both
        /// ids.
        /// </summary>
        public ComponentHistory ComponentHistoryFindSession(int componentId, int chassisHistoryId)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().ComponentHistoryFindSession(componentId, chassisHistoryId);
            }
            return new DatabaseDataAccess().ComponentHistoryFindSession(componentId, chassisHistoryId);
        }

        /// <summary>
        /// Finds the latest history row for a component. What counts as latest is left to the back
        /// end.
        /// </summary>
        public ComponentHistory ComponentHistoryFindLastSession(int componentId)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().ComponentHistoryFindLastSession(componentId);
            }
            return new DatabaseDataAccess().ComponentHistoryFindLastSession(componentId);
        }

        /// <summary>
        /// Web mode deletes through the generic call, and database mode through the named delete.
        /// </summary>
        public void ComponentHistoryDelete(ComponentHistory componentHistory)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().Delete<ComponentHistory>(componentHistory);
            }
            else
            {
                new DatabaseDataAccess().ComponentHistoryDelete(componentHistory);
            }
        }

        #endregion

        #region ComponentStatus

        /// <summary>
        /// Web mode asks GetAll for the whole status list with a null argument.
        /// </summary>
        public ComponentStatusList ComponentStatusEnumerate()
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().GetAll<ComponentStatusList>(null);
            }
            return new DatabaseDataAccess().ComponentStatusEnumerate();
        }

        /// <summary>
        /// The int from the add is returned in both modes.
        /// </summary>
        public int ComponentStatusAdd(ComponentStatus componentStatus)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Add<ComponentStatus>(componentStatus);
            }
            return new DatabaseDataAccess().ComponentStatusAdd(componentStatus);
        }

        /// <summary>
        /// The void method does not keep the generic update's int.
        /// </summary>
        public void ComponentStatusUpdate(ComponentStatus componentStatus)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().Update<ComponentStatus>(componentStatus);
            }
            else
            {
                new DatabaseDataAccess().ComponentStatusUpdate(componentStatus);
            }
        }

        /// <summary>
        /// Web mode deletes through the generic call, and database mode through the named delete.
        /// </summary>
        public void ComponentStatusDelete(ComponentStatus componentStatus)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().Delete<ComponentStatus>(componentStatus);
            }
            else
            {
                new DatabaseDataAccess().ComponentStatusDelete(componentStatus);
            }
        }

        /// <summary>
        /// This id overload uses the generic Get&lt;ComponentStatus&gt; in web mode.
        /// </summary>
        public ComponentStatus ComponentStatusFind(int id)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Get<ComponentStatus>(id);
            }
            return new DatabaseDataAccess().ComponentStatusFind(id);
        }

        /// <summary>
        /// This name overload uses the string form of the generic Get, and ComponentStatusFind by
        /// name in database mode.
        /// </summary>
        public ComponentStatus ComponentStatusFind(string name)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Get<ComponentStatus>(name);
            }
            return new DatabaseDataAccess().ComponentStatusFind(name);
        }

        #endregion

        #region CostCentre

        /// <summary>
        /// Web mode asks GetAll for the whole list with a null argument.
        /// </summary>
        public CostCentreList EnumerateCostCentres()
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().GetAll<CostCentreList>(null);
            }
            return new DatabaseDataAccess().EnumerateCostCentres();
        }

        /// <summary>
        /// The new cost centre id is the int from either back end.
        /// </summary>
        public int CostCentreAdd(CostCentre costCentre)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Add<CostCentre>(costCentre);
            }
            return new DatabaseDataAccess().CostCentreAdd(costCentre);
        }

        /// <summary>
        /// The update result is not kept in either mode.
        /// </summary>
        public void CostCentreUpdate(CostCentre costCentre)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().Update<CostCentre>(costCentre);
            }
            else
            {
                new DatabaseDataAccess().CostCentreUpdate(costCentre);
            }
        }

        /// <summary>
        /// Web mode deletes through the generic call, and database mode through the named delete.
        /// </summary>
        public void CostCentreDelete(CostCentre costCentre)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().Delete<CostCentre>(costCentre);
            }
            else
            {
                new DatabaseDataAccess().CostCentreDelete(costCentre);
            }
        }

        /// <summary>
        /// Loads one cost centre by id through the generic Get or the named details method.
        /// </summary>
        public CostCentre CostCentreGetDetails(int id)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Get<CostCentre>(id);
            }
            return new DatabaseDataAccess().CostCentreGetDetails(id);
        }

        #endregion

        #region Country

        /// <summary>
        /// Web mode asks GetAll for the whole country list with a null argument.
        /// </summary>
        public CountryList EnumerateCountries()
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().GetAll<CountryList>(null);
            }
            return new DatabaseDataAccess().EnumerateCountries();
        }

        /// <summary>
        /// The int from the add is returned as the new id.
        /// </summary>
        public int CountryAdd(Country country)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Add<Country>(country);
            }
            return new DatabaseDataAccess().CountryAdd(country);
        }

        /// <summary>
        /// The void method does not keep the web update's int.
        /// </summary>
        public void CountryUpdate(Country country)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().Update<Country>(country);
            }
            else
            {
                new DatabaseDataAccess().CountryUpdate(country);
            }
        }

        /// <summary>
        /// Web mode deletes through the generic call, and database mode through the named delete.
        /// </summary>
        public void CountryDelete(Country country)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().Delete<Country>(country);
            }
            else
            {
                new DatabaseDataAccess().CountryDelete(country);
            }
        }

        /// <summary>
        /// This id overload uses Get&lt;Country&gt; in web mode.
        /// </summary>
        public Country CountryGetDetails(int id)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Get<Country>(id);
            }
            return new DatabaseDataAccess().CountryGetDetails(id);
        }

        /// <summary>
        /// This name overload sends the country string through the string form of
        /// Get&lt;Country&gt;.
        /// </summary>
        public Country CountryGetDetails(string forCountry)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Get<Country>(forCountry);
            }
            return new DatabaseDataAccess().CountryGetDetails(forCountry);
        }

        /// <summary>
        /// The id goes unchanged to a method of the same name, and its bool answer is returned.
        /// </summary>
        public bool CountryInUse(int id)
        {

            if (UseWebAPI)
            {
                return new WebApiDataAccess().CountryInUse(id);
            }
            return new DatabaseDataAccess().CountryInUse(id);
        }

        #endregion

        #region Department

        public Departments EnumerateDepartments(int teamId = 0)
        {
            if (UseWebAPI)
            {
                // The optional teamId defaults to 0 and is passed unchanged to both back ends.
                return new WebApiDataAccess().GetAll<Departments>(teamId);
            }
            // Database mode gets the same teamId value as the web call.
            return new DatabaseDataAccess().EnumerateDepartments(teamId);
        }

        /// <summary>
        /// The new department id is the int from either back end.
        /// </summary>
        public int DepartmentAdd(Department department)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Add<Department>(department);
            }
            return new DatabaseDataAccess().DepartmentAdd(department);
        }

        /// <summary>
        /// The whole department object goes to a method named SetLoggedIn on both clients. An
        /// overload of the same name below takes a User.
        /// </summary>
        public void SetLoggedIn(Department department)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().SetLoggedIn(department);
            }
            else
            {
                new DatabaseDataAccess().SetLoggedIn(department);
            }
        }

        /// <summary>
        /// Takes no arguments, so the reset applies to whatever set the back end chooses.
        /// </summary>
        public void ResetAllPasswords()
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().ResetAllPasswords();
            }
            else
            {
                new DatabaseDataAccess().ResetAllPasswords();
            }
        }

        /// <summary>
        /// Both branches return directly, one through the generic Get and one through the named
        /// details method.
        /// </summary>
        public Department DepartmentGetDetails(int id)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Get<Department>(id);
            }
            else
            {
                return new DatabaseDataAccess().DepartmentGetDetails(id);
            }
        }

        /// <summary>
        /// The void method does not keep the generic update's int.
        /// </summary>
        public void DepartmentUpdate(Department department)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().Update<Department>(department);
            }
            else
            {
                new DatabaseDataAccess().DepartmentUpdate(department);
            }
        }

        public bool DepartmentDelete(Department department)
        {
            // Deleting a department with access level A is refused when the administrator count is
            // 1 or lower. The method returns false and nothing is deleted. Otherwise it returns
            // true after the delete call. The count is read through the same data source as the
            // delete.
            if ((department.AccessLevel == Department.AccessLevels.Administrator) && (EnumerateDepartments().Cast<Department>().Count(d => d.AccessLevel == Department.AccessLevels.Administrator) <= 1))
            {
                // No back end is contacted for the delete in this case, so the last administrator
                // department stays in place.
                return false;
            }
            // Reached only when the department is not the last administrator. The UseWebAPI read
            // here can differ from the one inside EnumerateDepartments if the mode changes between
            // them.
            if (UseWebAPI)
            {
                new WebApiDataAccess().Delete<Department>(department);
            }
            else
            {
                // The database client deletes by id, while the web client gets the whole
                // department object.
                new DatabaseDataAccess().DepartmentDelete(department.Id);
            }
            // true means a delete call was made. It does not report whether the back end found the
            // row.
            return true;
        }

        public Department GetHoldingDepartment()
        {
            if (UseWebAPI)
            {
                // In web mode the holding department is requested with id -1.
                return new WebApiDataAccess().Get<Department>(-1);
            }
            // Database mode uses a named method that takes no arguments.
            return new DatabaseDataAccess().GetHoldingDepartment();
        }

        /// <summary>
        /// In web mode this returns false without contacting the server.
        /// </summary>
        public bool DepartmentDetach(Department department, bool detach)
        {
            if (UseWebAPI)
            {
                return false;
            }
            // The department object and the detach flag go unchanged to the database client, and
            // its bool result is returned.
            return new DatabaseDataAccess().DepartmentDetach(department, detach);
        }
        #endregion

        #region Document
        /// <summary>
        /// The owner kind and owner id pass through unchanged to a method of the same name.
        /// </summary>
        public DocumentList DocumentEnumerate(Document.OWNER owner, int ownerId)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().DocumentEnumerate(owner, ownerId);
            }
            return new DatabaseDataAccess().DocumentEnumerate(owner, ownerId);
        }

        /// <summary>
        /// The int from the generic or the named add is returned as the new document id.
        /// </summary>
        public int DocumentAdd(Document document)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Add<Document>(document);
            }
            return new DatabaseDataAccess().DocumentAdd(document);
        }

        /// <summary>
        /// The void method does not keep the generic update's int.
        /// </summary>
        public void DocumentUpdate(Document document)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().Update<Document>(document);
            }
            else
            {
                new DatabaseDataAccess().DocumentUpdate(document);
            }
        }

        /// <summary>
        /// Web mode uses Get&lt;Document&gt; by id, and database mode the named find.
        /// </summary>
        public Document DocumentFind(int id)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Get<Document>(id);
            }
            return new DatabaseDataAccess().DocumentFind(id);
        }

        /// <summary>
        /// Web mode deletes through the generic call, and database mode through the named delete.
        /// </summary>
        public void DocumentDelete(Document document)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().Delete<Document>(document);
            }
            else
            {
                new DatabaseDataAccess().DocumentDelete(document);
            }
        }
        #endregion

        #region Driver

        /// <summary>
        /// Web mode passes the includeRetired bool itself as the GetAll argument. The database
        /// client receives the same flag.
        /// </summary>
        public DriverList EnumerateDrivers(bool includeRetired)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().GetAll<DriverList>(includeRetired);
            }
            return new DatabaseDataAccess().EnumerateDrivers(includeRetired);
        }

        /// <summary>
        /// The new driver id is the int from either back end.
        /// </summary>
        public int DriverAdd(Driver driver)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Add<Driver>(driver);
            }
            return new DatabaseDataAccess().DriverAdd(driver);
        }

        /// <summary>
        /// The void method does not keep the generic update's int.
        /// </summary>
        public void DriverUpdate(Driver driver)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().Update<Driver>(driver);
            }
            else
            {
                new DatabaseDataAccess().DriverUpdate(driver);
            }
        }

        /// <summary>
        /// Web mode deletes through the generic call, and database mode through the named delete.
        /// </summary>
        public void DriverDelete(Driver driver)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().Delete<Driver>(driver);
            }
            else
            {
                new DatabaseDataAccess().DriverDelete(driver);
            }
        }

        /// <summary>
        /// Loads one driver by id through the generic Get or the named details method.
        /// </summary>
        public Driver DriverGetDetails(int id)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Get<Driver>(id);
            }
            return new DatabaseDataAccess().DriverGetDetails(id);
        }

        #endregion

        #region EventNamesHistory

        /// <summary>
        /// A null endDate is passed on as null together with the start date.
        /// </summary>
        public CalendarEventList EnumerateCalendarEvents(DateTime startDate, DateTime? endDate)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().EnumerateCalendarEvents(startDate, endDate);
            }
            return new DatabaseDataAccess().EnumerateCalendarEvents(startDate, endDate);
        }

        /// <summary>
        /// The int from the add is returned as the new calendar event id.
        /// </summary>
        public int CalendarEventAdd(CalendarEvent item)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Add<CalendarEvent>(item);
            }
            return new DatabaseDataAccess().CalendarEventAdd(item);
        }

        /// <summary>
        /// The void method does not keep the generic update's int.
        /// </summary>
        public void CalendarEventUpdate(CalendarEvent item)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().Update<CalendarEvent>(item);
            }
            else
            {
                new DatabaseDataAccess().CalendarEventUpdate(item);
            }
        }

        /// <summary>
        /// Web mode uses Get&lt;CalendarEvent&gt; by id, and database mode the named find.
        /// </summary>
        public CalendarEvent CalendarEventFind(int id)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Get<CalendarEvent>(id);
            }
            return new DatabaseDataAccess().CalendarEventFind(id);
        }

        /// <summary>
        /// Web mode deletes through the generic call, and database mode through the named delete.
        /// </summary>
        public void CalendarEventDelete(CalendarEvent item)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().Delete<CalendarEvent>(item);
            }
            else
            {
                new DatabaseDataAccess().CalendarEventDelete(item);
            }
        }

        #endregion

        #region EventName

        /// <summary>
        /// Web mode asks GetAll for the whole event name list with a null argument.
        /// </summary>
        public EventNames EnumerateEventNames()
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().GetAll<EventNames>(null);
            }
            return new DatabaseDataAccess().EnumerateEventNames();
        }

        /// <summary>
        /// The new id is the int from either back end.
        /// </summary>
        public int EventNameAdd(EventName item)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Add<EventName>(item);
            }
            return new DatabaseDataAccess().EventNameAdd(item);
        }

        /// <summary>
        /// The void method does not keep the generic update's int.
        /// </summary>
        public void EventNameUpdate(EventName item)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().Update<EventName>(item);
            }
            else
            {
                new DatabaseDataAccess().EventNameUpdate(item);
            }
        }

        /// <summary>
        /// Web mode deletes through the generic call, and database mode through the named delete.
        /// </summary>
        public void EventNameDelete(EventName item)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().Delete<EventName>(item);
            }
            else
            {
                new DatabaseDataAccess().EventNameDelete(item);
            }
        }

        /// <summary>
        /// This id overload uses Get&lt;EventName&gt; in web mode.
        /// </summary>
        public EventName EventNameGetDetails(int id)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Get<EventName>(id);
            }
            return new DatabaseDataAccess().EventNameGetDetails(id);
        }

        /// <summary>
        /// This name overload uses the string form of Get&lt;EventName&gt; in web mode.
        /// </summary>
        public EventName EventNameGetDetails(string name)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Get<EventName>(name);
            }
            return new DatabaseDataAccess().EventNameGetDetails(name);
        }

        #endregion

        #region FactorNames

        /// <summary>
        /// Web mode asks GetAll for the whole factor name list with a null argument.
        /// </summary>
        public FactorNames EnumerateFactorNames()
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().GetAll<FactorNames>(null);
            }
            return new DatabaseDataAccess().EnumerateFactorNames();
        }

        /// <summary>
        /// The int from the add is returned.
        /// </summary>
        public int FactorNamesAdd(FactorName factorName)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Add<FactorName>(factorName);
            }
            return new DatabaseDataAccess().FactorNamesAdd(factorName);
        }

        /// <summary>
        /// Unlike many updates here, this one returns the int from both back ends.
        /// </summary>
        public int FactorNamesUpdate(FactorName factorName)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Update<FactorName>(factorName);
            }
            return new DatabaseDataAccess().FactorNamesUpdate(factorName);
        }

        /// <summary>
        /// Delete also returns an int here, taken from Delete&lt;FactorName&gt; or from the named
        /// database delete.
        /// </summary>
        public int FactorNamesDelete(FactorName factorName)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Delete<FactorName>(factorName);
            }
            return new DatabaseDataAccess().FactorNamesDelete(factorName);
        }

        /// <summary>
        /// Loads one factor name by id through the generic Get or the named details method.
        /// </summary>
        public FactorName FactorNamesGetDetails(int id)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Get<FactorName>(id);
            }
            return new DatabaseDataAccess().FactorNamesGetDetails(id);
        }

        #endregion

        #region FactorValues

        /// <summary>
        /// Web mode passes the circuit id as the GetAll argument. Database mode receives the same
        /// id.
        /// </summary>
        public FactorValueList EnumerateFactorValues(int circuitId)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().GetAll<FactorValueList>(circuitId);
            }
            return new DatabaseDataAccess().EnumerateFactorValues(circuitId);
        }

        /// <summary>
        /// The new factor value id is the int from either back end.
        /// </summary>
        public int FactorValuesAdd(FactorValue factorValue)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Add<FactorValue>(factorValue);
            }
            return new DatabaseDataAccess().FactorValuesAdd(factorValue);
        }

        /// <summary>
        /// The update result is an int in both modes and is passed back.
        /// </summary>
        public int FactorValuesUpdate(FactorValue factorValue)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Update<FactorValue>(factorValue);
            }
            return new DatabaseDataAccess().FactorValuesUpdate(factorValue);
        }

        /// <summary>
        /// The delete result is an int in both modes and is passed back.
        /// </summary>
        public int FactorValuesDelete(FactorValue factorValue)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Delete<FactorValue>(factorValue);
            }
            return new DatabaseDataAccess().FactorValuesDelete(factorValue);
        }

        /// <summary>
        /// Loads one factor value by id through the generic Get or the named details method.
        /// </summary>
        public FactorValue FactorValuesGetDetails(int id)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Get<FactorValue>(id);
            }
            return new DatabaseDataAccess().FactorValuesGetDetails(id);
        }

        #endregion

        #region Faults

        /// <summary>
        /// The search string goes unchanged to a method of the same name on both clients.
        /// </summary>
        public Faults FindFaults(string searchString)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().FindFaults(searchString);
            }
            return new DatabaseDataAccess().FindFaults(searchString);
        }

        public Faults EnumerateFaults(EventName eventName, Location chassis, string team, string chassisType, FaultPriority priority,
                                      FaultStatus status, Person createdBy, Person assignedTo,
                                      DateTime? afterDate, DateTime? beforeDate, bool showOpen, bool showClosed, bool showClosedChildren, string partNumber)
        {
            // Null filter objects become empty strings or zero ids before dispatch, so both back
            // ends receive plain values rather than objects.
            string eventNameString = eventName?.Name ?? "";
            // A null chassis becomes an empty name, in the same way as the event name.
            string chassisName = chassis?.Name ?? "";
            // A null priority or status becomes id 0.
            int priorityId = priority?.Id ?? 0;
            int statusId = status?.Id ?? 0;
            // A null creator becomes id 0.
            int createdById = createdBy?.Id ?? 0;
            // A null assignee maps to -1, while the other filters map a null to 0 or "". The two
            // values are distinct and are sent through unchanged.
            int assignedToId = assignedTo?.Id ?? -1;

            // The team, chassis type, dates, three show flags and part number are passed in the
            // same order to both clients.
            if (UseWebAPI)
            {
                return new WebApiDataAccess().EnumerateFaults(eventNameString, chassisName, team, chassisType, priorityId, statusId, createdById, assignedToId, afterDate,beforeDate,showOpen,showClosed,showClosedChildren, partNumber);
            }
            return new DatabaseDataAccess().EnumerateFaults(eventNameString, chassisName, team, chassisType, priorityId, statusId, createdById, assignedToId, afterDate, beforeDate, showOpen, showClosed, showClosedChildren, partNumber);
        }

        /// <summary>
        /// This overload lists faults by part id, so forPart must be non-null.
        /// </summary>
        public Faults EnumerateFaults(Part forPart)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().EnumerateFaultsForPart(forPart.ID);
            }
            return new DatabaseDataAccess().EnumerateFaultsForPart(forPart.ID);
        }

        /// <summary>
        /// This overload lists faults by component id, so forComponent must be non-null.
        /// </summary>
        public Faults EnumerateFaults(Component forComponent)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().EnumerateFaultsForComponent(forComponent.Id);
            }
            return new DatabaseDataAccess().EnumerateFaultsForComponent(forComponent.Id);
        }


        /// <summary>
        /// Only the parent fault's Id is sent, and its child faults come back as a Faults
        /// collection.
        /// </summary>
        public Faults FaultGetChildren(Fault parentFault)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().FaultGetChildren(parentFault.Id);
            }
            return new DatabaseDataAccess().FaultGetChildren(parentFault.Id);
        }

        /// <summary>
        /// The new fault id is the int from the generic or the named add.
        /// </summary>
        public int FaultAdd(Fault fault)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Add<Fault>(fault);
            }
            return new DatabaseDataAccess().FaultAdd(fault);
        }

        /// <summary>
        /// The void method does not keep the generic update's int.
        /// </summary>
        public void FaultUpdate(Fault fault)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().Update<Fault>(fault);
            }
            else
            {
                new DatabaseDataAccess().FaultUpdate(fault);
            }
        }

        /// <summary>
        /// Web mode deletes through the generic call, and database mode through the named delete.
        /// </summary>
        public void FaultDelete(Fault fault)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().Delete<Fault>(fault);
            }
            else
            {
                new DatabaseDataAccess().FaultDelete(fault);
            }
        }

        /// <summary>
        /// Loads one fault by id through the generic Get or the named details method.
        /// </summary>
        public Fault FaultGetDetails(int id)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Get<Fault>(id);
            }
            return new DatabaseDataAccess().FaultGetDetails(id);
        }

        /// <summary>
        /// The id, the close flag and the root-cause text go unchanged to a method of the same
        /// name.
        /// </summary>
        public void FaultClose(int id, bool close, string closeRootcause)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().FaultClose(id, close, closeRootcause);
            }
            else
            {
                new DatabaseDataAccess().FaultClose(id, close, closeRootcause);
            }
        }

        /// <summary>
        /// The statistics methods that follow take no arguments and return the DataTable built by
        /// the active back end.
        /// </summary>
        public DataTable FaultStatistics()
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().FaultStatistics();
            }
            return new DatabaseDataAccess().FaultStatistics();
        }
        /// <summary>
        /// Grouped by priority, as the back end builds it.
        /// </summary>
        public DataTable FaultStatisticsByPriority()
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().FaultStatisticsByPriority();
            }
            return new DatabaseDataAccess().FaultStatisticsByPriority();
        }
        /// <summary>
        /// Grouped by status, as the back end builds it.
        /// </summary>
        public DataTable FaultStatisticsByStatus()
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().FaultStatisticsByStatus();
            }
            return new DatabaseDataAccess().FaultStatisticsByStatus();
        }

        /// <summary>
        /// Grouped by assignee, as the back end builds it.
        /// </summary>
        public DataTable FaultStatisticsByAssignee()
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().FaultStatisticsByAssignee();
            }
            return new DatabaseDataAccess().FaultStatisticsByAssignee();
        }

        /// <summary>
        /// Grouped by the container attribute named in the method, as the back end builds it.
        /// </summary>
        public DataTable FaultStatisticsByContainerAttribute5()
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().FaultStatisticsByContainerAttribute5();
            }
            return new DatabaseDataAccess().FaultStatisticsByContainerAttribute5();
        }

        /// <summary>
        /// Same as the previous method for the sixth attribute.
        /// </summary>
        public DataTable FaultStatisticsByContainerAttribute6()
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().FaultStatisticsByContainerAttribute6();
            }
            return new DatabaseDataAccess().FaultStatisticsByContainerAttribute6();
        }

        /// <summary>
        /// Grouped by part, as the back end builds it.
        /// </summary>
        public DataTable FaultStatisticsByPart()
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().FaultStatisticsByPart();
            }
            return new DatabaseDataAccess().FaultStatisticsByPart();
        }

        /// <summary>
        /// The includeClosed flag is the only argument and goes unchanged to both clients.
        /// </summary>
        public DataTable FaultsByPart(bool includeClosed)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().FaultsByPart(includeClosed);
            }
            return new DatabaseDataAccess().FaultsByPart(includeClosed);
        }

        /// <summary>
        /// Returns the distinct values the back end finds for this chassis attribute, as a list of
        /// strings.
        /// </summary>
        public List<string> GetDistinctChassisAttribute5()
        {
            if(UseWebAPI)
            {
                return new WebApiDataAccess().GetDistinctChassisAttribute5();
            }
            return new DatabaseDataAccess().GetDistinctChassisAttribute5();
        }

        /// <summary>
        /// Same as the previous method for the sixth attribute.
        /// </summary>
        public List<string> GetDistinctChassisAttribute6()
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().GetDistinctChassisAttribute6();
            }
            return new DatabaseDataAccess().GetDistinctChassisAttribute6();
        }

        #endregion

        #region FaultComponent

        /// <summary>
        /// Web mode passes the fault id as the GetAll argument. Database mode calls the named
        /// enumeration.
        /// </summary>
        public FaultComponents EnumerateFaultComponents(int forFaultId)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().GetAll<FaultComponents>(forFaultId);
            }

            return new DatabaseDataAccess().EnumerateFaultComponents(forFaultId);
        }

        /// <summary>
        /// The int from the add is returned as the new link id.
        /// </summary>
        public int FaultComponentAdd(FaultComponent item)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Add<FaultComponent>(item);
            }
            return new DatabaseDataAccess().FaultComponentAdd(item);
        }

        /// <summary>
        /// This overload deletes one link object. The overload below deletes by the fault and
        /// component pair.
        /// </summary>
        public void FaultComponentDelete(FaultComponent faultComponent)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().Delete<FaultComponent>(faultComponent);
            }
            else
            {
                new DatabaseDataAccess().FaultComponentDelete(faultComponent);
            }
        }

        /// <summary>
        /// fault.Id and component.Id are read in both branches, so both must be non-null.
        /// </summary>
        public void FaultComponentDelete(Fault fault, Component component)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().FaultComponentDelete(fault.Id, component.Id);
            }
            else
            {
                new DatabaseDataAccess().FaultComponentDelete(fault.Id, component.Id);
            }
        }

        /// <summary>
        /// Loads one fault-component link by id through the generic Get or the named details
        /// method.
        /// </summary>
        public FaultComponent FaultComponentGetDetails(int id)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Get<FaultComponent>(id);
            }
            return new DatabaseDataAccess().FaultComponentGetDetails(id);
        }

        #endregion

        #region FaultHistory

        /// <summary>
        /// lastOnly defaults to false and goes unchanged to a method of the same name on both
        /// clients.
        /// </summary>
        public FaultHistoryList EnumerateFaultHistories(int faultId, bool lastOnly = false)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().EnumerateFaultHistories(faultId, lastOnly);
            }

            return new DatabaseDataAccess().EnumerateFaultHistories(faultId, lastOnly);
        }

        /// <summary>
        /// The new history id is the int from either back end.
        /// </summary>
        public int FaultHistoryAdd(FaultHistory faultHistory)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Add<FaultHistory>(faultHistory);
            }
            return new DatabaseDataAccess().FaultHistoryAdd(faultHistory);
        }

        /// <summary>
        /// Web mode deletes through the generic call, and database mode through the named delete.
        /// </summary>
        public void FaultHistoryDelete(FaultHistory item)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().Delete<FaultHistory>(item);
            }
            else
            {
                new DatabaseDataAccess().FaultHistoryDelete(item);
            }
        }

        /// <summary>
        /// Loads one fault history entry by id.
        /// </summary>
        public FaultHistory FaultHistoryGetDetails(int id)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Get<FaultHistory>(id);
            }
            return new DatabaseDataAccess().FaultHistoryGetDetails(id);
        }

        #endregion

        #region FaultPriority

        /// <summary>
        /// Web mode asks GetAll for the whole priority list with a null argument.
        /// </summary>
        public FaultPriorityList EnumerateFaultPriorities()
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().GetAll<FaultPriorityList>(null);
            }

            return new DatabaseDataAccess().EnumerateFaultPriorities();
        }

        /// <summary>
        /// The int from the add is returned.
        /// </summary>
        public int FaultPriorityAdd(FaultPriority item)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Add<FaultPriority>(item);
            }
            return new DatabaseDataAccess().FaultPriorityAdd(item);
        }

        /// <summary>
        /// The void method does not keep the generic update's int.
        /// </summary>
        public void FaultPriorityUpdate(FaultPriority item)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().Update<FaultPriority>(item);
            }
            else
            {
                new DatabaseDataAccess().FaultPriorityUpdate(item);
            }
        }

        /// <summary>
        /// Web mode deletes through the generic call, and database mode through the named delete.
        /// </summary>
        public void FaultPriorityDelete(FaultPriority item)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().Delete<FaultPriority>(item);
            }
            else
            {
                new DatabaseDataAccess().FaultPriorityDelete(item);
            }
        }

        /// <summary>
        /// Loads one priority by id through the generic Get or the named details method.
        /// </summary>
        public FaultPriority FaultPriorityGetDetails(int id)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Get<FaultPriority>(id);
            }
            return new DatabaseDataAccess().FaultPriorityGetDetails(id);
        }

        /// <summary>
        /// The id goes to a method of the same name, and its bool tells whether anything refers to
        /// the priority.
        /// </summary>
        public bool FaultPriorityIsReferenced(int id)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().FaultPriorityIsReferenced(id);
            }
            return new DatabaseDataAccess().FaultPriorityIsReferenced(id);
        }

        #endregion

        #region FaultStatus

        /// <summary>
        /// Web mode asks GetAll for the whole status list with a null argument.
        /// </summary>
        public FaultStatusList EnumerateFaultStatuses()
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().GetAll<FaultStatusList>(null);
            }
            return new DatabaseDataAccess().EnumerateFaultStatuses();
        }

        /// <summary>
        /// The int from the add is returned as the new status id.
        /// </summary>
        public int FaultStatusAdd(FaultStatus item)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Add<FaultStatus>(item);
            }
            return new DatabaseDataAccess().FaultStatusAdd(item);
        }

        /// <summary>
        /// The void method does not keep the generic update's int.
        /// </summary>
        public void FaultStatusUpdate(FaultStatus item)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().Update<FaultStatus>(item);
            }
            else
            {
                new DatabaseDataAccess().FaultStatusUpdate(item);
            }
        }

        /// <summary>
        /// Web mode deletes through the generic call, and database mode through the named delete.
        /// </summary>
        public void FaultStatusDelete(FaultStatus item)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().Delete<FaultStatus>(item);
            }
            else
            {
                new DatabaseDataAccess().FaultStatusDelete(item);
            }
        }

        /// <summary>
        /// Loads one fault status by id.
        /// </summary>
        public FaultStatus FaultStatusGetDetails(int id)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Get<FaultStatus>(id);
            }
            return new DatabaseDataAccess().FaultStatusGetDetails(id);
        }

        /// <summary>
        /// The id goes to a method of the same name, and its bool reference answer is returned.
        /// </summary>
        public bool FaultStatusIsReferenced(int id)
        {

            if (UseWebAPI)
            {
                return new WebApiDataAccess().FaultStatusIsReferenced(id);
            }
            return new DatabaseDataAccess().FaultStatusIsReferenced(id);
        }

        #endregion

        #region FOREC

        public DataTable ForecastingPartDistances(Part selectedPart)
        {
            // A null part is sent as id 0.
            int partId = selectedPart?.ID ?? 0;
            // The same part id goes to a method of the same name on either client.
            if (UseWebAPI)
            {
                return new WebApiDataAccess().ForecastingPartDistances(partId);
            }
            return new DatabaseDataAccess().ForecastingPartDistances(partId);
        }


        #endregion

        #region Group

        /// <summary>
        /// Web mode asks GetAll for the whole group list with a null argument.
        /// </summary>
        public Groups GroupEnumerate()
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().GetAll<Groups>(null);
            }
            return new DatabaseDataAccess().GroupEnumerate();
        }

        /// <summary>
        /// The new group id is the int from either back end.
        /// </summary>
        public int GroupAdd(Group item)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Add<Group>(item);
            }
            return new DatabaseDataAccess().GroupAdd(item);
        }

        /// <summary>
        /// The void method does not keep the generic update's int.
        /// </summary>
        public void GroupUpdate(Group item)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().Update<Group>(item);
            }
            else
            {
                new DatabaseDataAccess().GroupUpdate(item);
            }
        }

        /// <summary>
        /// Web mode deletes through the generic call, and database mode through the named delete.
        /// </summary>
        public void GroupDelete(Group item)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().Delete<Group>(item);
            }
            else
            {
                new DatabaseDataAccess().GroupDelete(item);
            }
        }

        /// <summary>
        /// Loads one group by id through the generic Get or the named details method.
        /// </summary>
        public Group GroupGetDetails(int id)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Get<Group>(id);
            }
            return new DatabaseDataAccess().GroupGetDetails(id);
        }

        #endregion

        #region GroupPersonnel

        /// <summary>
        /// The membership object is added through Add&lt;GroupPersonnel&gt; or the named add, and
        /// the int is returned.
        /// </summary>
        public int GroupPersonnelAdd(GroupPersonnel item)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Add<GroupPersonnel>(item);
            }
            return new DatabaseDataAccess().GroupPersonnelAdd(item);
        }

        /// <summary>
        /// Web mode deletes through the generic call, and database mode through the named delete.
        /// </summary>
        public void GroupPersonnelDelete(GroupPersonnel item)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().Delete<GroupPersonnel>(item);
            }
            else
            {
                new DatabaseDataAccess().GroupPersonnelDelete(item);
            }
        }

        /// <summary>
        /// Finds a membership by its group id and personnel id pair through a method of the same
        /// name.
        /// </summary>
        public GroupPersonnel GroupPersonnelFind(int groupId, int personnelId)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().GroupPersonnelFind(groupId, personnelId);
            }
            return new DatabaseDataAccess().GroupPersonnelFind(groupId, personnelId);
        }

        #endregion

        #region Location
        /// <summary>
        /// The two filter flags go unchanged to a method of the same name.
        /// </summary>
        public LocationList EnumerateLocations(bool chassisOnly, bool sharedOnly)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().EnumerateLocations(chassisOnly, sharedOnly);
            }
            return new DatabaseDataAccess().EnumerateLocations(chassisOnly, sharedOnly);
        }

        /// <summary>
        /// The int from the add is returned as the new location id.
        /// </summary>
        public int LocationAdd(Location location)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Add<Location>(location);
            }
            return new DatabaseDataAccess().LocationAdd(location);
        }

        public void LocationUpdate(Location location) //not neccessary to return ID hence void
        {
            if (UseWebAPI)
            {
                // Any int that the generic update returns is not kept here.
                new WebApiDataAccess().Update<Location>(location);
            }
            else
            {
                new DatabaseDataAccess().LocationUpdate(location);
            }
        }

        /// <summary>
        /// Web mode deletes through the generic call, and database mode through the named delete.
        /// </summary>
        public void LocationDelete(Location location)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().Delete<Location>(location);
            }
            else
            {
                new DatabaseDataAccess().LocationDelete(location);
            }
        }

        /// <summary>
        /// Only the location's Id and its own TeamId are sent, so the team has to be set on the
        /// object before the call.
        /// </summary>
        public void LocationSetTeam(Location location)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().LocationSetTeam(location.Id, location.TeamId);
            }
            else
            {
                new DatabaseDataAccess().LocationSetTeam(location.Id, location.TeamId);
            }
        }

        /// <summary>
        /// The location id and the set flag are sent. The same method is used to set and to clear
        /// the lock.
        /// </summary>
        public void LocationLock(Location location, bool set)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().LocationLock(location.Id, set);
            }
            else
            {
                new DatabaseDataAccess().LocationLock(location.Id, set);
            }
        }

        /// <summary>
        /// The location id and the flag are sent to a method named ChassisRetire on both clients.
        /// </summary>
        public void ChassisRetire(Location location, bool set)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().ChassisRetire(location.Id, set);
            }
            else
            {
                new DatabaseDataAccess().ChassisRetire(location.Id, set);
            }
        }

        /// <summary>
        /// location.Id is read directly, so a null location throws NullReferenceException here.
        /// ComponentCount above sends 0 for null instead.
        /// </summary>
        public int LocationComponentCount(Location location)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().LocationComponentCount(location.Id);
            }
            return new DatabaseDataAccess().LocationComponentCount(location.Id);
        }


        /// <summary>
        /// Loads one location by id through the generic Get or the named details method.
        /// </summary>
        public Location LocationGetDetails(int locationId)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Get<Location>(locationId);
            }
            return new DatabaseDataAccess().LocationGetDetails(locationId);
        }

        /// <summary>
        /// Both clients name this LocationShare, and only the location id is sent.
        /// </summary>
        public void LocationMakeShared(Location location)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().LocationShare(location.Id);
            }
            else
            {
                new DatabaseDataAccess().LocationShare(location.Id);
            }
        }

        /// <summary>
        /// In web mode this is a no-op.
        /// </summary>
        public void ChassisDetach(Location location, int detachDepartmentId)
        {
            if (!UseWebAPI)
            {
                new DatabaseDataAccess().ChassisDetach(location, detachDepartmentId);
            }
        }

        #endregion

        #region Manufacturer
        /// <summary>
        /// Web mode asks GetAll for the whole manufacturer list with a null argument.
        /// </summary>
        public Manufacturers EnumerateManufacturers()
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().GetAll<Manufacturers>(null);
            }
            return new DatabaseDataAccess().EnumerateManufacturers();
        }

        /// <summary>
        /// The new manufacturer id is the int from either back end.
        /// </summary>
        public int ManufacturerAdd(Manufacturer manufacturer)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Add<Manufacturer>(manufacturer);
            }
            return new DatabaseDataAccess().ManufacturerAdd(manufacturer);
        }

        /// <summary>
        /// Update returns an int in both modes, and it is passed back.
        /// </summary>
        public int ManufacturerUpdate(Manufacturer manufacturer)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Update<Manufacturer>(manufacturer);
            }
            return new DatabaseDataAccess().ManufacturerUpdate(manufacturer);
        }

        /// <summary>
        /// Delete returns an int in both modes, and it is passed back.
        /// </summary>
        public int ManufacturerDelete(Manufacturer manufacturer)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Delete<Manufacturer>(manufacturer);
            }
            return new DatabaseDataAccess().ManufacturerDelete(manufacturer);
        }

        /// <summary>
        /// This id overload uses the generic Get in web mode.
        /// </summary>
        public Manufacturer ManufacturerGetDetails(int id)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Get<Manufacturer>(id);
            }
            return new DatabaseDataAccess().ManufacturerGetDetails(id);
        }

        /// <summary>
        /// This name overload uses the string form of Get&lt;Manufacturer&gt; in web mode and
        /// ManufacturerGet in database mode.
        /// </summary>
        public Manufacturer ManufacturerGet(string name)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Get<Manufacturer>(name);
            }
            return new DatabaseDataAccess().ManufacturerGet(name);
        }

        /// <summary>
        /// Only the manufacturer's Id is sent, and the int count of parts is returned.
        /// </summary>
        public int ManufacturerPartsCount(Manufacturer manufacturer)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().ManufacturerPartsCount(manufacturer.Id);
            }
            return new DatabaseDataAccess().ManufacturerPartsCount(manufacturer.Id);
        }
        #endregion

        #region Notes

        /// <summary>
        /// The owner kind, owner id and category id pass through unchanged.
        /// </summary>
        public NoteList NoteEnumerate(Note.OWNER owner, int ownerId, int categoryId)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().NoteEnumerate(owner, ownerId, categoryId);
            }
            return new DatabaseDataAccess().NoteEnumerate(owner, ownerId, categoryId);

        }

        /// <summary>
        /// Web mode calls a named NoteAdd rather than the generic Add&lt;Note&gt;, so the
        /// acknowledge and addToChildren flags go along with the note in both modes.
        /// </summary>
        public int NoteAdd(Note note, bool acknowledge, bool addToChildren)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().NoteAdd(note, acknowledge, addToChildren);
            }
            return new DatabaseDataAccess().NoteAdd(note, acknowledge, addToChildren);
        }

        /// <summary>
        /// The update result is an int in both modes.
        /// </summary>
        public int NoteUpdate(Note note)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Update<Note>(note);
            }
            return new DatabaseDataAccess().NoteUpdate(note);

        }

        /// <summary>
        /// Web mode uses Get&lt;Note&gt; by id, and database mode the named find.
        /// </summary>
        public Note NoteFind(int id)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Get<Note>(id);
            }
            return new DatabaseDataAccess().NoteFind(id);

        }

        /// <summary>
        /// The delete result is an int in both modes and is passed back.
        /// </summary>
        public int NoteDelete(Note note)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Delete<Note>(note);
            }
            return new DatabaseDataAccess().NoteDelete(note);

        }

        /// <summary>
        /// Web mode asks GetAll for the whole category list with a null argument.
        /// </summary>
        public NoteCategorys EnumerateNoteCategorys()
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().GetAll<NoteCategorys>(null);
            }
            return new DatabaseDataAccess().EnumerateNoteCategorys();

        }

        /// <summary>
        /// The int from the add is returned as the new category id.
        /// </summary>
        public int NoteCategoryAdd(NoteCategory item)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Add<NoteCategory>(item);
            }
            return new DatabaseDataAccess().NoteCategoryAdd(item);

        }

        /// <summary>
        /// The void method does not keep the generic update's int.
        /// </summary>
        public void NoteCategoryUpdate(NoteCategory item)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().Update<NoteCategory>(item);
            }
            else
            {
                new DatabaseDataAccess().NoteCategoryUpdate(item);
            }

        }

        /// <summary>
        /// Web mode deletes through the generic call, and database mode through the named delete.
        /// </summary>
        public void NoteCategoryDelete(NoteCategory item)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().Delete<NoteCategory>(item);
            }
            else
            {
                new DatabaseDataAccess().NoteCategoryDelete(item);
            }

        }

        /// <summary>
        /// This id overload uses Get&lt;NoteCategory&gt; in web mode.
        /// </summary>
        public NoteCategory NoteCategoryGetDetails(int id)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Get<NoteCategory>(id);
            }
            return new DatabaseDataAccess().NoteCategoryGetDetails(id);
        }

        /// <summary>
        /// This name overload uses the string form of Get&lt;NoteCategory&gt; in web mode.
        /// </summary>
        public NoteCategory NoteCategoryGetDetails(string name)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Get<NoteCategory>(name);
            }
            return new DatabaseDataAccess().NoteCategoryGetDetails(name);
        }
        /// <summary>
        /// The id goes to a method of the same name, and its bool reference answer is returned.
        /// </summary>
        public bool NoteCategoryIsReferenced(int id)
        {

            if (UseWebAPI)
            {
                return new WebApiDataAccess().NoteCategoryIsReferenced(id);
            }
            return new DatabaseDataAccess().NoteCategoryIsReferenced(id);
        }
        #endregion

        #region Notification

        /// <summary>
        /// Web mode asks GetAll for the whole notification list with a null argument.
        /// </summary>
        public Notifications EnumerateNotifications()
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().GetAll<Notifications>(null);
            }
            return new DatabaseDataAccess().EnumerateNotifications();

        }

        /// <summary>
        /// The new notification id is the int from either back end.
        /// </summary>
        public int NotificationAdd(Notification item)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Add<Notification>(item);
            }
            return new DatabaseDataAccess().NotificationAdd(item);

        }

        /// <summary>
        /// The void method does not keep the generic update's int.
        /// </summary>
        public void NotificationUpdate(Notification item)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().Update<Notification>(item);
            }
            else
            {
                new DatabaseDataAccess().NotificationUpdate(item);
            }

        }

        /// <summary>
        /// Web mode deletes through the generic call, and database mode through the named delete.
        /// </summary>
        public void NotificationDelete(Notification item)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().Delete<Notification>(item);
            }
            else
            {
                new DatabaseDataAccess().NotificationDelete(item);
            }

        }

        /// <summary>
        /// Loads one notification by id.
        /// </summary>
        public Notification NotificationGetDetails(int id)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Get<Notification>(id);
            }
            return new DatabaseDataAccess().NotificationGetDetails(id);
        }

        /// <summary>
        /// Looks up the notification of a given enum type through a method of the same name on both
        /// clients.
        /// </summary>
        public Notification NotificationGetOfType(Notification.NotificationType type)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().NotificationGetOfType(type);
            }
            return new DatabaseDataAccess().NotificationGetOfType(type);
        }

        #endregion

        #region Part

        /// <summary>
        /// Only the team object is turned into an id, with null as 0. The location id, search
        /// settings, type filter, class id, row limit and excludeZero flag pass through unchanged.
        /// </summary>
        public PartList EnumerateParts(bool retiredOnly, int locationId, Team forTeam, bool excludeNonCarParts, FindEventArgs.FINDBY findBy, string searchText,
            Part.PARTTYPE? oftype, int partClassId, int maxRows, bool excludeZero)
        {
            int teamId = forTeam == null ? 0 : forTeam.Id;
            if (UseWebAPI)
            {
                return new WebApiDataAccess().EnumerateParts(retiredOnly, locationId, teamId, excludeNonCarParts, findBy, searchText, oftype, partClassId, maxRows, excludeZero);
            }
            return new DatabaseDataAccess().EnumerateParts(retiredOnly, locationId, teamId, excludeNonCarParts, findBy, searchText, oftype, partClassId, maxRows, excludeZero);
        }

        /// <summary>
        /// A null team is sent as id 0, as in EnumerateParts.
        /// </summary>
        public PartList EnumerateObsoleteParts(Team forTeam)
        {
            int teamId = forTeam == null ? 0 : forTeam.Id;
            if (UseWebAPI)
            {
                return new WebApiDataAccess().EnumerateObsoleteParts(teamId);
            }
            return new DatabaseDataAccess().EnumerateObsoleteParts(teamId);
        }

        /// <summary>
        /// Takes no arguments and returns the parts the active client reports for synchronising.
        /// </summary>
        public PartList EnumeratePartsToSynchronize()
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().EnumeratePartsToSynchronize();
            }
            return new DatabaseDataAccess().EnumeratePartsToSynchronize();
        }

        /// <summary>
        /// template.Id is read in both branches, so the template must be non-null.
        /// </summary>
        public PartList EnumeratePartsOnChassisTemplate(BuildTemplate template)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().EnumeratePartsOnChassisTemplate(template.Id);
            }
            return new DatabaseDataAccess().EnumeratePartsOnChassisTemplate(template.Id);
        }

        /// <summary>
        /// Web mode uses the generic Add&lt;Part&gt;, and the int from either back end is returned.
        /// </summary>
        public int PartAdd(Part part)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Add<Part>(part);
            }
            return new DatabaseDataAccess().PartAdd(part);
        }


        /// <summary>
        /// The void method does not keep the generic update's int.
        /// </summary>
        public void PartUpdate(Part part)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().Update<Part>(part);
            }
            else
            {
                new DatabaseDataAccess().PartUpdate(part);
            }
        }

        /// <summary>
        /// Web mode deletes through the generic call, and database mode through the named delete.
        /// </summary>
        public void PartDelete(Part part)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().Delete<Part>(part);
            }
            else
            {
                new DatabaseDataAccess().PartDelete(part);
            }
        }

        /// <summary>
        /// The part id and the retire flag are sent, so the same method retires and un-retires.
        /// </summary>
        public void PartRetire(Part part, bool retire)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().PartRetire(part.ID, retire);
            }
            else
            {
                new DatabaseDataAccess().PartRetire(part.ID, retire);
            }
        }

        /// <summary>
        /// The part id and the expires flag are sent to a method of the same name.
        /// </summary>
        public void PartExpires(Part part, bool expires)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().PartExpires(part.ID, expires);
            }
            else
            {
                new DatabaseDataAccess().PartExpires(part.ID, expires);
            }
        }

        /// <summary>
        /// The Lifed value is read from the part object, so it has to be set before the call.
        /// </summary>
        public void PartSetLifed(Part part)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().PartSetLifed(part.ID, part.Lifed);
            }
            else
            {
                new DatabaseDataAccess().PartSetLifed(part.ID, part.Lifed);
            }
        }

        /// <summary>
        /// The Directional value is read from the part object and sent with the id.
        /// </summary>
        public void PartSetDirectional(Part part)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().PartSetDirectional(part.ID, part.Directional);
            }
            else
            {
                new DatabaseDataAccess().PartSetDirectional(part.ID, part.Directional);
            }
        }

        /// <summary>
        /// This id overload uses Get&lt;Part&gt; in web mode.
        /// </summary>
        public Part PartGetDetails(int id)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Get<Part>(id);
            }
            return new DatabaseDataAccess().PartGetDetails(id);
        }

        /// <summary>
        /// The part id goes unchanged to a method of the same name, and its bool is returned.
        /// </summary>
        public bool PartIsChassisTemplateParent(int partId)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().PartIsChassisTemplateParent(partId);
            }
            return new DatabaseDataAccess().PartIsChassisTemplateParent(partId);
        }

        /// <summary>
        /// Only part.ID is sent, so the part must be non-null.
        /// </summary>
        public bool PartIsParent(Part part)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().PartIsParent(part.ID);
            }
            return new DatabaseDataAccess().PartIsParent(part.ID);
        }

        /// <summary>
        /// This part-number overload uses the string form of Get&lt;Part&gt; in web mode.
        /// </summary>
        public Part PartGetDetails(string partNumber)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Get<Part>(partNumber);
            }
            return new DatabaseDataAccess().PartGetDetails(partNumber);
        }

        /// <summary>
        /// The manufacturer part number string goes unchanged to a method of the same name.
        /// </summary>
        public Part PartFindByMfrPartNumber(string mfrpartNumber)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().PartFindByMfrPartNumber(mfrpartNumber);
            }
            return new DatabaseDataAccess().PartFindByMfrPartNumber(mfrpartNumber);
        }

        /// <summary>
        /// The image string is passed separately rather than read from the part, and only part.ID
        /// is taken from the object.
        /// </summary>
        public void PartImage(Part part, string image)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().PartImage(part.ID, image);
            }
            else
            {
                new DatabaseDataAccess().PartImage(part.ID, image);
            }
        }

        /// <summary>
        /// The Icon value is read from the part object, unlike PartImage, which takes the image as
        /// an argument.
        /// </summary>
        public void PartIcon(Part part)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().PartIcon(part.ID, part.Icon);
            }
            else
            {
                new DatabaseDataAccess().PartIcon(part.ID, part.Icon);
            }
        }

        /// <summary>
        /// The part id, catalog name and page number go unchanged to a method of the same name.
        /// </summary>
        public void PartCatalog(int partId, string catalogName, int catalogPage)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().PartCatalog(partId, catalogName, catalogPage);
            }
            else
            {
                new DatabaseDataAccess().PartCatalog(partId, catalogName, catalogPage);
            }
        }

        /// <summary>
        /// The part id and life code are sent, and the component found is returned.
        /// </summary>
        public Component PartFindComponentByLifeCode(Part part, string lifecode)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().PartFindComponentByLifeCode(part.ID, lifecode);
            }
            return new DatabaseDataAccess().PartFindComponentByLifeCode(part.ID, lifecode);
        }

        /// <summary>
        /// Only part.ID is sent, and the full component list for that part is returned.
        /// </summary>
        public ComponentList PartGetAllComponents(Part part)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().PartGetAllComponents(part.ID);
            }
            return new DatabaseDataAccess().PartGetAllComponents(part.ID);
        }

        /// <summary>
        /// Takes no arguments, so it removes whatever set of parts the back end's PartDeleteAll
        /// covers.
        /// </summary>
        public void PartDeleteAll()
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().PartDeleteAll();
            }
            else
            {
                new DatabaseDataAccess().PartDeleteAll();
            }
        }

        #endregion

        #region Part Class
        /// <summary>
        /// Web mode asks GetAll for the whole part class list with a null argument.
        /// </summary>
        public PartClassList EnumeratePartClasses()
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().GetAll<PartClassList>(null);
            }
            return new DatabaseDataAccess().EnumeratePartClasses();
        }

        /// <summary>
        /// The int from the add is returned as the new class id.
        /// </summary>
        public int PartClassAdd(PartClass partclass)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Add<PartClass>(partclass);
            }
            return new DatabaseDataAccess().PartClassAdd(partclass);
        }

        /// <summary>
        /// Update returns an int in both modes here.
        /// </summary>
        public int PartClassUpdate(PartClass partclass)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Update<PartClass>(partclass);
            }
            return new DatabaseDataAccess().PartClassUpdate(partclass);
        }

        /// <summary>
        /// Web mode deletes through the generic call, and database mode through the named delete.
        /// </summary>
        public void PartClassDelete(PartClass partclass)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().Delete<PartClass>(partclass);
            }
            else
            {
                new DatabaseDataAccess().PartClassDelete(partclass);
            }
        }

        /// <summary>
        /// This id overload uses Get&lt;PartClass&gt; in web mode.
        /// </summary>
        public PartClass PartClassGetDetails(int id)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Get<PartClass>(id);
            }
            return new DatabaseDataAccess().PartClassGetDetails(id);
        }

        /// <summary>
        /// This name overload uses the string form of Get&lt;PartClass&gt; in web mode.
        /// </summary>
        public PartClass PartClassGetDetails(string name)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Get<PartClass>(name);
            }
            return new DatabaseDataAccess().PartClassGetDetails(name);
        }

        /// <summary>
        /// Takes no arguments and calls a method of the same name on the active client.
        /// </summary>
        public void PartClassDeleteAll()
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().PartClassDeleteAll();
            }
            else
            {
                new DatabaseDataAccess().PartClassDeleteAll();
            }
        }

        /// <summary>
        /// Only partclass.Id is sent, and the parts in that class come back as a PartList.
        /// </summary>
        public PartList PartClassGetParts(PartClass partclass)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().PartClassGetParts(partclass.Id);
            }
            return new DatabaseDataAccess().PartClassGetParts(partclass.Id);
        }

        /// <summary>
        /// Only partclass.Id is sent, and the components in that class come back as a
        /// ComponentList.
        /// </summary>
        public ComponentList PartClassGetComponents(PartClass partclass)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().PartClassGetComponents(partclass.Id);
            }
            return new DatabaseDataAccess().PartClassGetComponents(partclass.Id);
        }

        #endregion

        #region PartRequest

        /// <summary>
        /// The department id and the outstanding flag pass through unchanged.
        /// </summary>
        public PartRequestList EnumeratePartRequest(int departmentId, bool outstanding)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().EnumeratePartRequest(departmentId, outstanding);
            }
            return new DatabaseDataAccess().EnumeratePartRequest(departmentId, outstanding);
        }


        /// <summary>
        /// The new request id is the int from either back end.
        /// </summary>
        public int PartRequestAdd(PartRequest partRequest)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Add<PartRequest>(partRequest);
            }
            return new DatabaseDataAccess().PartRequestAdd(partRequest);
        }

        /// <summary>
        /// The void method does not keep the generic update's int.
        /// </summary>
        public void PartRequestUpdate(PartRequest partRequest)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().Update<PartRequest>(partRequest);
            }
            else
            {
                new DatabaseDataAccess().PartRequestUpdate(partRequest);
            }
        }



        /// <summary>
        /// Web mode deletes through the generic call, and database mode through the named delete.
        /// </summary>
        public void PartRequestDelete(PartRequest partRequest)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().Delete<PartRequest>(partRequest);
            }
            else
            {
                new DatabaseDataAccess().PartRequestDelete(partRequest);
            }
        }

        /// <summary>
        /// Web mode uses Get&lt;PartRequest&gt; by id, and database mode GetPartRequest.
        /// </summary>
        public PartRequest GetPartRequest(int id)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Get<PartRequest>(id);
            }
            return new DatabaseDataAccess().GetPartRequest(id);
        }
        #endregion

        #region Pesonnel

        public Personnel EnumeratePersonnel(Group inGroup)
        {
            // A null group is sent as id 0.
            int id = inGroup?.Id ?? 0;
            // The same group id goes to GetAll in web mode or to the named enumeration in database
            // mode.
            if (UseWebAPI)
            {
                return new WebApiDataAccess().GetAll<Personnel>(id);
            }
            return new DatabaseDataAccess().EnumeratePersonnel(id);
        }

        /// <summary>
        /// Web mode uses the generic Add&lt;Person&gt;, and the int from either back end is
        /// returned.
        /// </summary>
        public int PersonnelAdd(Person person)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Add<Person>(person);
            }
            return new DatabaseDataAccess().PersonnelAdd(person);
        }

        /// <summary>
        /// The void method does not keep the generic update's int.
        /// </summary>
        public void PersonnelUpdate(Person person)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().Update<Person>(person);
            }
            else
            {
                new DatabaseDataAccess().PersonnelUpdate(person);
            }
        }

        /// <summary>
        /// Web mode deletes through the generic call, and database mode through the named delete.
        /// </summary>
        public void PersonnelDelete(Person person)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().Delete<Person>(person);
            }
            else
            {
                new DatabaseDataAccess().PersonnelDelete(person);
            }
        }

        /// <summary>
        /// This id overload uses Get&lt;Person&gt; in web mode.
        /// </summary>
        public Person PersonnelGetDetails(int id)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Get<Person>(id);
            }
            return new DatabaseDataAccess().PersonnelGetDetails(id);
        }

        /// <summary>
        /// This name overload uses the string form of Get&lt;Person&gt; in web mode.
        /// </summary>
        public Person PersonnelGetDetails(string name)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Get<Person>(name);
            }
            return new DatabaseDataAccess().PersonnelGetDetails(name);
        }

        /// <summary>
        /// Only person.Id is sent, and that person's groups come back as a Groups collection.
        /// </summary>
        public Groups PersonnelGetGroups(Person person)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().PersonnelGetGroups(person.Id);
            }
            return new DatabaseDataAccess().PersonnelGetGroups(person.Id);
        }

        /// <summary>
        /// The two ids go unchanged to a method of the same name, and its bool is returned.
        /// </summary>
        public bool PersonnelIsInGroup(int personId, int groupId)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().PersonnelIsInGroup(personId, groupId);
            }
            return new DatabaseDataAccess().PersonnelIsInGroup(personId, groupId);
        }

        /// <summary>
        /// The two person ids go unchanged, and the bool from the back end is returned.
        /// </summary>
        public bool PersonnelIsInSameGroup(int person1Id, int person2Id)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().PersonnelIsInSameGroup(person1Id, person2Id);
            }
            return new DatabaseDataAccess().PersonnelIsInSameGroup(person1Id, person2Id);
        }

        #endregion

        #region PurchaseOrder

        /// <summary>
        /// The supplier id, part id, date range and status enum go unchanged to a method of the
        /// same name.
        /// </summary>
        public PurchaseOrderList PurchaseOrderEnumerate(int supplierID, int partID, DateTime fromDate, DateTime toDate, PurchaseOrder.STATUS status)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().PurchaseOrderEnumerate(supplierID, partID, fromDate, toDate, status);
            }
            return new DatabaseDataAccess().PurchaseOrderEnumerate(supplierID, partID, fromDate, toDate, status);
        }

        /// <summary>
        /// This overload takes no filters. Web mode asks GetAll for the whole list with a null
        /// argument.
        /// </summary>
        public PurchaseOrderList PurchaseOrderEnumerate()
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().GetAll<PurchaseOrderList>(null);
            }
            return new DatabaseDataAccess().PurchaseOrderEnumerate();
        }

        /// <summary>
        /// The new order id is the int from either back end.
        /// </summary>
        public int PurchaseOrderAdd(PurchaseOrder item)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Add<PurchaseOrder>(item);
            }
            return new DatabaseDataAccess().PurchaseOrderAdd(item);
        }

        /// <summary>
        /// Update returns an int in both modes here.
        /// </summary>
        public int PurchaseOrderUpdate(PurchaseOrder item)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Update<PurchaseOrder>(item);
            }
            return new DatabaseDataAccess().PurchaseOrderUpdate(item);
        }

        /// <summary>
        /// This id overload uses Get&lt;PurchaseOrder&gt; in web mode.
        /// </summary>
        public PurchaseOrder PurchaseOrderGetDetails(int id)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Get<PurchaseOrder>(id);
            }
            return new DatabaseDataAccess().PurchaseOrderGetDetails(id);
        }

        /// <summary>
        /// This order-number overload uses the string form of Get&lt;PurchaseOrder&gt; in web mode.
        /// </summary>
        public PurchaseOrder PurchaseOrderGetDetails(string ponumber)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Get<PurchaseOrder>(ponumber);
            }
            return new DatabaseDataAccess().PurchaseOrderGetDetails(ponumber);
        }

        /// <summary>
        /// Delete returns an int in both modes and it is passed back.
        /// </summary>
        public int PurchaseOrderDelete(PurchaseOrder item)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Delete<PurchaseOrder>(item);
            }
            return new DatabaseDataAccess().PurchaseOrderDelete(item);
        }

        /// <summary>
        /// Only part.ID is sent, and the int count on order is returned.
        /// </summary>
        public int GetPartOnOrderCount(Part part)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().GetPartOnOrderCount(part.ID);
            }
            return new DatabaseDataAccess().GetPartOnOrderCount(part.ID);
        }

        #endregion

        #region Purchase Order Line

        /// <summary>
        /// Web mode passes the order id as the GetAll argument. Database mode calls the named
        /// enumeration.
        /// </summary>
        public PurchaseOrderLineList PurchaseOrderLineEnumerate(int purchaseOrderID)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().GetAll<PurchaseOrderLineList>(purchaseOrderID);
            }
            return new DatabaseDataAccess().PurchaseOrderLineEnumerate(purchaseOrderID);
        }

        /// <summary>
        /// Takes no arguments and returns the lines the back end selects as ready to send.
        /// </summary>
        public PurchaseOrderLineList PurchaseOrderLineEnumerateToSend()
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().PurchaseOrderLineEnumerateToSend();
            }
            return new DatabaseDataAccess().PurchaseOrderLineEnumerateToSend();
        }
        /// <summary>
        /// Takes no arguments and returns the lines the back end selects as ready to pay.
        /// </summary>
        public PurchaseOrderLineList PurchaseOrderLineEnumerateToPay()
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().PurchaseOrderLineEnumerateToPay();
            }
            return new DatabaseDataAccess().PurchaseOrderLineEnumerateToPay();
        }
        /// <summary>
        /// Both dates go unchanged to a method of the same name on either client.
        /// </summary>
        public PurchaseOrderLineList PurchaseOrderLineEnumerateExceededContractDate(DateTime afterDate, DateTime beforeDate)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().PurchaseOrderLineEnumerateExceededContractDate(afterDate,beforeDate);
            }
            return new DatabaseDataAccess().PurchaseOrderLineEnumerateExceededContractDate(afterDate, beforeDate);
        }

        /// <summary>
        /// The int from the add is returned as the new line id.
        /// </summary>
        public int PurchaseOrderLineAdd(PurchaseOrderLine item)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Add<PurchaseOrderLine>(item);
            }
            return new DatabaseDataAccess().PurchaseOrderLineAdd(item);
        }

        /// <summary>
        /// Update returns an int in both modes.
        /// </summary>
        public int PurchaseOrderLineUpdate(PurchaseOrderLine item)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Update<PurchaseOrderLine>(item);
            }
            return new DatabaseDataAccess().PurchaseOrderLineUpdate(item);
        }

        /// <summary>
        /// Loads one order line by id through the generic Get or the named details method.
        /// </summary>
        public PurchaseOrderLine PurchaseOrderLineGetDetails(int id)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Get<PurchaseOrderLine>(id);
            }
            return new DatabaseDataAccess().PurchaseOrderLineGetDetails(id);
        }

        /// <summary>
        /// Delete returns an int in both modes.
        /// </summary>
        public int PurchaseOrderLineDelete(PurchaseOrderLine item)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Delete<PurchaseOrderLine>(item);
            }
            return new DatabaseDataAccess().PurchaseOrderLineDelete(item);
        }

        #endregion

        #region Received Component

        /// <summary>
        /// Web mode passes purchaseOrder.ID as the GetAll argument. The order must be non-null in
        /// both modes.
        /// </summary>
        public ReceivedComponentList ReceivedComponentEnumerate(PurchaseOrder purchaseOrder)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().GetAll<ReceivedComponentList>(purchaseOrder.ID);
            }
            return new DatabaseDataAccess().ReceivedComponentEnumerate(purchaseOrder.ID);
        }

        /// <summary>
        /// Lists received components for one order line id through a method of the same name.
        /// </summary>
        public ReceivedComponentList ReceivedComponentEnumerateForLine(int polineId)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().ReceivedComponentEnumerateForLine(polineId);
            }
            return new DatabaseDataAccess().ReceivedComponentEnumerateForLine(polineId);
        }


        /// <summary>
        /// This overload filters by a date range instead of by order, with both dates passed
        /// unchanged.
        /// </summary>
        public ReceivedComponentList ReceivedComponentEnumerate(DateTime from, DateTime to)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().ReceivedComponentEnumerate(from,to);
            }
            return new DatabaseDataAccess().ReceivedComponentEnumerate(from, to);
        }

        /// <summary>
        /// The new id is the int from either back end.
        /// </summary>
        public int ReceivedComponentAdd(ReceivedComponent item)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Add<ReceivedComponent>(item);
            }
            return new DatabaseDataAccess().ReceivedComponentAdd(item);
        }

        /// <summary>
        /// The web branch returns early, so the block after it runs only in database mode.
        /// </summary>
        public ReceivedComponent ReceivedComponentFind(int id)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Get<ReceivedComponent>(id);
            }
            {
                // Database mode looks up by the same id through the named find.
                return new DatabaseDataAccess().ReceivedComponentFind(id);
            }
        }

        /// <summary>
        /// Delete returns an int in both modes.
        /// </summary>
        public int ReceivedComponentDelete(ReceivedComponent item)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Delete<ReceivedComponent>(item);
            }
            return new DatabaseDataAccess().ReceivedComponentDelete(item);
        }

        #endregion

        #region Section
        /// <summary>
        /// Web mode asks GetAll for the whole section list with a null argument.
        /// </summary>
        public SectionList EnumerateSections()
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().GetAll<SectionList>(null);
            }
            return new DatabaseDataAccess().EnumerateSections();
        }

        /// <summary>
        /// The int from the add is returned as the new section id.
        /// </summary>
        public int SectionAdd(Section section)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Add<Section>(section);
            }
            return new DatabaseDataAccess().SectionAdd(section);
        }

        /// <summary>
        /// The void method does not keep the generic update's int.
        /// </summary>
        public void SectionUpdate(Section section)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().Update<Section>(section);
            }
            else
            {
                new DatabaseDataAccess().SectionUpdate(section);
            }
        }


        /// <summary>
        /// Unlike SectionUpdate, delete returns the int from both back ends.
        /// </summary>
        public int SectionDelete(Section section)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Delete<Section>(section);
            }
            return new DatabaseDataAccess().SectionDelete(section);
        }

        /// <summary>
        /// Loads one section by id through the generic Get or the named details method.
        /// </summary>
        public Section SectionGetDetails(int id)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Get<Section>(id);
            }
            return new DatabaseDataAccess().SectionGetDetails(id);
        }

        #endregion

        #region SecurityAnswer

        /// <summary>
        /// The security answer and question operations below throw NotImplementedException in web
        /// mode.
        /// </summary>
        public void SecurityAnswerDelete(SecurityAnswer answer)
        {
            if (UseWebAPI)
            {
                throw new NotImplementedException();
            }
            else
            {
                // Database mode deletes a single answer object.
                new DatabaseDataAccess().SecurityAnswerDelete(answer);
            }
        }

        /// <summary>
        /// This overload deletes by question rather than by answer object.
        /// </summary>
        public void SecurityAnswerDelete(SecurityQuestion forQuestion)
        {
            if (UseWebAPI)
            {
                throw new NotImplementedException();
            }
            else
            {
                new DatabaseDataAccess().SecurityAnswerDelete(forQuestion);
            }
        }

        /// <summary>
        /// Database mode returns the answer found for the id.
        /// </summary>
        public SecurityAnswer SecurityAnswerGet(int id)
        {
            if (UseWebAPI)
            {
                throw new NotImplementedException();
            }
            else
            {
                return new DatabaseDataAccess().SecurityAnswerGet(id);
            }
        }

        /// <summary>
        /// The user id, question id and answer text go unchanged to the database client, and its
        /// bool decides the result.
        /// </summary>
        public bool SecurityAnswerIsCorrect(int userId, int questionId, string answer)
        {
            if (UseWebAPI)
            {
                throw new NotImplementedException();
            }
            else
            {
                return new DatabaseDataAccess().SecurityAnswerIsCorrect(userId, questionId, answer);
            }
        }

        #endregion

        #region SecurityQuestion
        /// <summary>
        /// Database mode returns every question the database client lists, with no filter.
        /// </summary>
        public SecurityQuestions SecurityQuestionsGetAll()
        {
            if (UseWebAPI)
            {
                throw new NotImplementedException();
            }
            else
            {
                return new DatabaseDataAccess().SecurityQuestionsGetAll();
            }
        }

        /// <summary>
        /// Database mode returns the questions tied to the given team user.
        /// </summary>
        public SecurityQuestions SecurityQuestionsGetSelected(TeamUser teamuser)
        {
            if (UseWebAPI)
            {
                throw new NotImplementedException();
            }
            else
            {
                return new DatabaseDataAccess().SecurityQuestionsGetSelected(teamuser);
            }
        }

        /// <summary>
        /// The new question id is the int from the database add.
        /// </summary>
        public int SecurityQuestionAdd(SecurityQuestion question)
        {
            if (UseWebAPI)
            {
                throw new NotImplementedException();
            }
            else
            {
                return new DatabaseDataAccess().SecurityQuestionAdd(question);
            }
        }

        /// <summary>
        /// Database mode updates the question object as given.
        /// </summary>
        public void SecurityQuestionUpdate(SecurityQuestion question)
        {
            if (UseWebAPI)
            {
                throw new NotImplementedException();
            }
            else
            {
                new DatabaseDataAccess().SecurityQuestionUpdate(question);
            }
        }

        /// <summary>
        /// This overload deletes one question object.
        /// </summary>
        public void SecurityQuestionDelete(SecurityQuestion question)
        {
            if (UseWebAPI)
            {
                throw new NotImplementedException();
            }
            else
            {
                new DatabaseDataAccess().SecurityQuestionDelete(question);
            }
        }

        /// <summary>
        /// This overload removes questions by team user rather than by question object.
        /// </summary>
        public void SecurityQuestionDelete(TeamUser teamUser)
        {
            if (UseWebAPI)
            {
                throw new NotImplementedException();
            }
            else
            {
                new DatabaseDataAccess().SecurityQuestionDelete(teamUser);
            }
        }

        /// <summary>
        /// Database mode looks up one question by id.
        /// </summary>
        public SecurityQuestion SecurityQuestionGet(int id)
        {
            if (UseWebAPI)
            {
                throw new NotImplementedException();
            }
            else
            {
                return new DatabaseDataAccess().SecurityQuestionGet(id);
            }
        }

        #endregion


        #region Session

        /// <summary>
        /// Web mode asks GetAll for the whole session list with a null argument.
        /// </summary>
        public SessionList EnumerateSessions()
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().GetAll<SessionList>(null);
            }
            return new DatabaseDataAccess().EnumerateSessions();
        }

        /// <summary>
        /// The new session id is the int from either back end.
        /// </summary>
        public int SessionAdd(Session session)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Add<Session>(session);
            }
            return new DatabaseDataAccess().SessionAdd(session);
        }

        /// <summary>
        /// Update returns an int in both modes here.
        /// </summary>
        public int SessionUpdate(Session session)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Update<Session>(session);
            }
            return new DatabaseDataAccess().SessionUpdate(session);
        }

        /// <summary>
        /// Delete returns an int in both modes here.
        /// </summary>
        public int SessionDelete(Session session)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Delete<Session>(session);
            }
            return new DatabaseDataAccess().SessionDelete(session);
        }

        /// <summary>
        /// Loads one session by id through the generic Get or the named details method.
        /// </summary>
        public Session SessionGetDetails(int id)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Get<Session>(id);
            }
            return new DatabaseDataAccess().SessionGetDetails(id);
        }

        #endregion

        #region Settings
        /// <summary>
        /// Both clients return the full settings table, with no arguments.
        /// </summary>
        public DataTable EnumerateSettings()
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().EnumerateSettings();
            }
            return new DatabaseDataAccess().EnumerateSettings();

        }

        /// <summary>
        /// The int setting key and its string value go unchanged to a method of the same name.
        /// </summary>
        public void SetSetting(int setting, string value)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().SetSetting(setting, value);
            }
            else
            {
                new DatabaseDataAccess().SetSetting(setting, value);
            }
        }

        /// <summary>
        /// The setting text comes back through the out parameter. The int result is whatever the
        /// chosen back end returns.
        /// </summary>
        public int GetSetting(int setting, out string value)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().GetSetting(setting, out value);
            }
            return new DatabaseDataAccess().GetSetting(setting, out value);
        }

        #endregion

        #region SubSection

        /// <summary>
        /// Web mode passes the section id as the GetAll argument, and database mode calls the named
        /// enumeration.
        /// </summary>
        public SubSectionList EnumerateSubSections(int sectionId)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().GetAll<SubSectionList>(sectionId);
            }
            return new DatabaseDataAccess().EnumerateSubSections(sectionId);
        }

        /// <summary>
        /// The new sub-section id is the int from either back end.
        /// </summary>
        public int SubSectionAdd(SubSection subsection)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Add<SubSection>(subsection);
            }
            return new DatabaseDataAccess().SubSectionAdd(subsection);
        }

        /// <summary>
        /// The void method does not keep the generic update's int.
        /// </summary>
        public void SubSectionUpdate(SubSection subsection)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().Update<SubSection>(subsection);
            }
            else
            {
                new DatabaseDataAccess().SubSectionUpdate(subsection);
            }
        }

        /// <summary>
        /// Web mode deletes through the generic call, and database mode through the named delete.
        /// </summary>
        public void SubSectionDelete(SubSection subsection)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().Delete<SubSection>(subsection);
            }
            else
            {
                new DatabaseDataAccess().SubSectionDelete(subsection);
            }
        }

        /// <summary>
        /// Loads one sub-section by id.
        /// </summary>
        public SubSection SubSectionGetDetails(int id)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Get<SubSection>(id);
            }
            return new DatabaseDataAccess().SubSectionGetDetails(id);
        }

        /// <summary>
        /// Only the sub-section's ID is sent, and the int parts count is returned.
        /// </summary>
        public int SubSectionPartsCount(SubSection subsection)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().SubSectionPartsCount(subsection.ID);
            }
            return new DatabaseDataAccess().SubSectionPartsCount(subsection.ID);
        }

        /// <summary>
        /// Takes no arguments and returns the int id that the back end treats as first.
        /// </summary>
        public int GetFirstSubSection()
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().GetFirstSubSection();
            }
            return new DatabaseDataAccess().GetFirstSubSection();
        }

        /// <summary>
        /// Both name strings go unchanged to a method of the same name, and the sub-section found
        /// is returned.
        /// </summary>
        public SubSection SubSectionFind(string sectionname, string subsectionname)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().SubSectionFind(sectionname, subsectionname);
            }
            return new DatabaseDataAccess().SubSectionFind(sectionname, subsectionname);
        }

        #endregion

        #region Supplier
        /// <summary>
        /// Web mode passes the supplier type id as the GetAll argument.
        /// </summary>
        public SupplierList EnumerateSuppliers(int supplierTypeId)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().GetAll<SupplierList>(supplierTypeId);
            }
            return new DatabaseDataAccess().EnumerateSuppliers(supplierTypeId);
        }
        /// <summary>
        /// The new supplier id is the int from either back end.
        /// </summary>
        public int SupplierAdd(Supplier supplier)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Add<Supplier>(supplier);
            }
            return new DatabaseDataAccess().SupplierAdd(supplier);
        }

        /// <summary>
        /// The void method does not keep the generic update's int.
        /// </summary>
        public void SupplierUpdate(Supplier supplier)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().Update<Supplier>(supplier);
            }
            else
            {
                new DatabaseDataAccess().SupplierUpdate(supplier);
            }
        }

        /// <summary>
        /// Web mode deletes through the generic call, and database mode through the named delete.
        /// </summary>
        public void SupplierDelete(Supplier supplier)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().Delete<Supplier>(supplier);
            }
            else
            {
                new DatabaseDataAccess().SupplierDelete(supplier);
            }
        }

        /// <summary>
        /// This name overload uses the string form of Get&lt;Supplier&gt; in web mode and
        /// SupplierGet in database mode.
        /// </summary>
        public Supplier SupplierGet(string name)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Get<Supplier>(name);
            }
            return new DatabaseDataAccess().SupplierGet(name);
        }
        /// <summary>
        /// This id overload uses the int form of the same calls.
        /// </summary>
        public Supplier SupplierGet(int id)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Get<Supplier>(id);
            }
            return new DatabaseDataAccess().SupplierGet(id);
        }

        /// <summary>
        /// Only supplier.Id is sent, and the int parts count is returned.
        /// </summary>
        public int SupplierPartsCount(Supplier supplier)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().SupplierPartsCount(supplier.Id);
            }
            return new DatabaseDataAccess().SupplierPartsCount(supplier.Id);
        }

        /// <summary>
        /// Only supplier.Id is sent, and the int order count is returned.
        /// </summary>
        public int SupplierPurchaseOrderCount(Supplier supplier)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().SupplierPurchaseOrderCount(supplier.Id);
            }
            return new DatabaseDataAccess().SupplierPurchaseOrderCount(supplier.Id);
        }

        #endregion

        #region SpecificationNames

        /// <summary>
        /// Web mode asks GetAll for the whole list with a null argument.
        /// </summary>
        public SpecificationNamesList EnumerateSpecificationNames()
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().GetAll<SpecificationNamesList>(null);
            }
            return new DatabaseDataAccess().EnumerateSpecificationNames();
        }

        /// <summary>
        /// The new id is the int from either back end.
        /// </summary>
        public int SpecificationNamesAdd(SpecificationNames specificationName)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Add<SpecificationNames>(specificationName);
            }
            return new DatabaseDataAccess().SpecificationNamesAdd(specificationName);
        }

        /// <summary>
        /// The void method does not keep the generic update's int.
        /// </summary>
        public void SpecificationNamesUpdate(SpecificationNames specificationName)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().Update<SpecificationNames>(specificationName);
            }
            else
            {
                new DatabaseDataAccess().SpecificationNamesUpdate(specificationName);
            }
        }

        /// <summary>
        /// Web mode deletes through the generic call, and database mode through the named delete.
        /// </summary>
        public void SpecificationNamesDelete(SpecificationNames specificationName)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().Delete<SpecificationNames>(specificationName);
            }
            else
            {
                new DatabaseDataAccess().SpecificationNamesDelete(specificationName);
            }
        }
        /// <summary>
        /// Only specificationName.ID is sent, so the values are cleared for that one specification.
        /// </summary>
        public void SpecificationClearAllValues(SpecificationNames specificationName)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().SpecificationClearAllValues(specificationName.ID);
            }
            else
            {
                new DatabaseDataAccess().SpecificationClearAllValues(specificationName.ID);
            }
        }

        /// <summary>
        /// Loads one specification name by id.
        /// </summary>
        public SpecificationNames SpecificationNamesGetDetails(int id)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Get<SpecificationNames>(id);
            }
            return new DatabaseDataAccess().SpecificationNamesGetDetails(id);
        }
        #endregion

        #region SpecificationValue

        /// <summary>
        /// Web mode passes the specification id as the GetAll argument.
        /// </summary>
        public SpecificationValuesList EnumerateSpecificationValues(int specificationId)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().GetAll<SpecificationValuesList>(specificationId);
            }
            return new DatabaseDataAccess().EnumerateSpecificationValues(specificationId);
        }

        /// <summary>
        /// The int from the add is returned in both modes.
        /// </summary>
        public int SpecificationValuesAdd(SpecificationValues specificationValue)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Add<SpecificationValues>(specificationValue);
            }
            return new DatabaseDataAccess().SpecificationValuesAdd(specificationValue);
        }

        /// <summary>
        /// Update returns an int in both modes.
        /// </summary>
        public int SpecificationValuesUpdate(SpecificationValues specificationValue)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Update<SpecificationValues>(specificationValue);
            }
            return new DatabaseDataAccess().SpecificationValuesUpdate(specificationValue);
        }

        /// <summary>
        /// Delete returns an int in both modes.
        /// </summary>
        public int SpecificationValuesDelete(SpecificationValues specificationValue)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Delete<SpecificationValues>(specificationValue);
            }
            return new DatabaseDataAccess().SpecificationValuesDelete(specificationValue);
        }

        /// <summary>
        /// Loads one specification value by id.
        /// </summary>
        public SpecificationValues SpecificationValuesGetDetails(int id)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Get<SpecificationValues>(id);
            }
            return new DatabaseDataAccess().SpecificationValuesGetDetails(id);
        }
        #endregion

        #region Lap Time
        /// <summary>
        /// The session, the check list and the factor dictionary keyed by int go unchanged to a
        /// method of the same name on both clients.
        /// </summary>
        public void RecordSession(ChassisHistory chassisHistory, CheckNameList checks, Dictionary<int, float> factors)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().RecordSession(chassisHistory, checks, factors);

            }
            else
            {
                new DatabaseDataAccess().RecordSession(chassisHistory, checks, factors);
            }
        }
        #endregion

        #region Wheels
        public void WheelSetRemoveSession(WheelHistory wheelHistory, CheckNameList checks)
        {
            if (UseWebAPI)
            {
                // The web call receives only the wheel history. The checks list is forwarded only
                // in database mode.
                new WebApiDataAccess().WheelSetRemoveSession(wheelHistory);
            }
            else
            {
                new DatabaseDataAccess().WheelSetRemoveSession(wheelHistory, checks);
            }
        }
        public void WheelSetAddSession(WheelHistory wheelHistory, CheckNameList checks)
        {
            if (UseWebAPI)
            {
                // As with removal, the checks list is not passed to the web call.
                new WebApiDataAccess().WheelSetAddSession(wheelHistory);
            }
            else
            {
                new DatabaseDataAccess().WheelSetAddSession(wheelHistory, checks);
            }
        }

        #endregion

        public void ChassisSetAccident(Location chassis, List<SubSection> subSections)
        {
            // Sub-section ids are sent as one comma-separated string. Ids 3, 7 and 12 give
            // "3,7,12", and an empty list gives an empty string. subSections must not be null.
            string subSectionIdsCommaDelimited = string.Join(",", 
                subSections.Select(subsection => subsection.ID).ToList());

           
            // The same string goes to both clients, together with the whole chassis object.
            if (UseWebAPI)
            {
                new WebApiDataAccess().ChassisSetAccident(chassis, subSectionIdsCommaDelimited);
            }
            else
            {
                new DatabaseDataAccess().ChassisSetAccident(chassis, subSectionIdsCommaDelimited);
            }
        }

        /// <summary>
        /// Only the component id is read from the object. The distance, cycles, starts, factor
        /// value and duration go through as given.
        /// </summary>
        public void ComponentAddMiles(Component component, float distance, int cycles, int starts, float factorValue, int duration_minutes)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().ComponentAddMiles(component.Id, distance, cycles, starts, factorValue, duration_minutes);
            }
            else
            {
                new DatabaseDataAccess().ComponentAddMiles(component.Id, distance, cycles, starts, factorValue, duration_minutes);
            }
        }

        /// <summary>
        /// Only the component id is sent, and the session where the direction last changed is
        /// returned.
        /// </summary>
        public ChassisHistory ComponentGetLastDirectionChange(Component component)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().ComponentGetLastDirectionChange(component.Id);
            }
            return new DatabaseDataAccess().ComponentGetLastDirectionChange(component.Id);
        }

        #region Supplier Type
        /// <summary>
        /// The id goes to a method of the same name, and its bool is returned.
        /// </summary>
        public bool SupplierTypeInUse(int id)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().SupplierTypeInUse(id);
            }
            return new DatabaseDataAccess().SupplierTypeInUse(id);
        }

        /// <summary>
        /// Web mode asks GetAll for the whole supplier type list with a null argument.
        /// </summary>
        public SupplierTypeList EnumerateSupplierType()
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().GetAll<SupplierTypeList>(null);
            }
            return new DatabaseDataAccess().EnumerateSupplierType();
        }

        /// <summary>
        /// The new type id is the int from either back end.
        /// </summary>
        public int SupplierTypeAdd(SupplierType supplierType)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Add<SupplierType>(supplierType);
            }
            return new DatabaseDataAccess().SupplierTypeAdd(supplierType);
        }

        /// <summary>
        /// Update returns an int in both modes.
        /// </summary>
        public int SupplierTypeUpdate(SupplierType supplierType)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Update<SupplierType>(supplierType);
            }
            return new DatabaseDataAccess().SupplierTypeUpdate(supplierType);
        }

        /// <summary>
        /// Delete returns an int in both modes.
        /// </summary>
        public int SupplierTypeDelete(SupplierType supplierType)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Delete<SupplierType>(supplierType);
            }
            return new DatabaseDataAccess().SupplierTypeDelete(supplierType);
        }

        /// <summary>
        /// Web mode uses Get&lt;SupplierType&gt; by id, and database mode GetSupplierType.
        /// </summary>
        public SupplierType GetSupplierType(int id)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Get<SupplierType>(id);
            }
            return new DatabaseDataAccess().GetSupplierType(id);
        }
        #endregion

        #region Team

        /// <summary>
        /// In web mode the team operations return empty or default results (an empty Teams list, 0,
        /// null, false) or do nothing. TeamUpdate is the exception and throws.
        /// </summary>
        public Teams EnumerateTeams()
        {
            if (UseWebAPI)
            {
                return new Teams();
            }
            // Database mode returns the full team list from the database client.
            return new DatabaseDataAccess().EnumerateTeams();
        }

        public int TeamAdd(Team team)
        {
            if (UseWebAPI)
            {
                return 0;
            }
            // The team object goes to the database client, and its int is returned.
            return new DatabaseDataAccess().TeamAdd(team);
        }

        public void TeamUpdate(Team team)
        {
            if (UseWebAPI)
            {
                throw new NotImplementedException();
            }
            else
            {
                // Database mode hands the team object to the database client for the update.
                new DatabaseDataAccess().TeamUpdate(team);
            }
        }

        public void TeamDelete(Team team)
        {
            // The negated test means only database mode calls the back end. In web mode the method
            // ends here.
            if (!UseWebAPI)
            {
                new DatabaseDataAccess().TeamDelete(team);
            }
        }

        public Team TeamGet(int id)
        {
            if (UseWebAPI)
            {
                return null;
            }
            // Database mode calls TeamGetDetails by id.
            return new DatabaseDataAccess().TeamGetDetails(id);
        }

        public Team TeamGet(string name)
        {
            if (UseWebAPI)
            {
                return null;
            }
            // Database mode calls the name overload of TeamGetDetails.
            return new DatabaseDataAccess().TeamGetDetails(name);
        }

        public bool TeamIsReferenced(Team team)
        {
            if (UseWebAPI)
            {
                return false;
            }
            // team.Id is read only on this line, so a null team gives false in web mode but throws
            // NullReferenceException in database mode.
            return new DatabaseDataAccess().TeamIsReferenced(team.Id);
        }

        #endregion

        #region TeamUsers

        /// <summary>
        /// In web mode this returns an empty collection without contacting the server.
        /// </summary>
        public TeamUsers EnumerateTeamUsers(int teamId, bool active, bool inactive)
        {
            if (UseWebAPI)
            {
                return new TeamUsers();
            }
            // The team id and the two activity flags go unchanged to the database client.
            return new DatabaseDataAccess().EnumerateTeamUsers(teamId, active, inactive);
        }
        #endregion
        #region TeamUser
        /// <summary>
        /// The team-user operations below return 0 or null, or simply return, in web mode. Nothing
        /// is sent to the server.
        /// </summary>
        public int TeamUserAdd(TeamUser teamUser)
        {
            if (UseWebAPI)
            {
                return 0;
            }
            // The new team user id is the int from the database add.
            return new DatabaseDataAccess().TeamUserAdd(teamUser);
        }

        public void TeamUserUpdate(TeamUser teamUser)
        {
            if (UseWebAPI)
            {
                return;
            }
            else
            {
                // Database mode sends the whole team user object for the update.
                new DatabaseDataAccess().TeamUserUpdate(teamUser);
            }
        }

        public void TeamUserDelete(TeamUser teamUser)
        {
            if (UseWebAPI)
            {
                return;
            }
            else
            {
                // Database mode sends the team user object for deletion.
                new DatabaseDataAccess().TeamUserDelete(teamUser);
            }
        }

        public TeamUser TeamUserGet(int id)
        {
            if (UseWebAPI)
            {
                return null;
            }
            // Database mode looks up by id.
            return new DatabaseDataAccess().TeamUserGet(id);
        }

        public TeamUser TeamUserGet(string username)
        {
            if (UseWebAPI)
            {
                return null;
            }
            // Database mode looks up by user name through a string overload.
            return new DatabaseDataAccess().TeamUserGet(username);
        }

        public void TeamUserInviteAccept(TeamUser teamUser, string password, List<SecurityAnswer> securityAnswers)
        {
            if (UseWebAPI)
            {
                return;
            }
            else
            {
                // The password and the list of security answers go with the team user only in
                // database mode.
                new DatabaseDataAccess().TeamUserInviteAccept(teamUser, password, securityAnswers);
            }
        }

        public void TeamUserInitialiseForgottenPassword(TeamUser teamUser)
        {
            if (UseWebAPI)
            {
                return;
            }
            else
            {
                // Database mode starts the forgotten-password flow for the given team user.
                new DatabaseDataAccess().TeamUserInitialiseForgottenPassword(teamUser);
            }
        }

        public void TeamUserSetPassword(TeamUser teamUser, string password)
        {
            if (UseWebAPI)
            {
                return;
            }
            else
            {
                // Database mode passes the team user and the password string unchanged.
                new DatabaseDataAccess().TeamUserSetPassword(teamUser, password);
            }
        }

        /// <summary>
        /// In web mode a login is never validated here, so the result is always null.
        /// </summary>
        public TeamUser TeamUserValidateLogin(string logon, string encryptedPassword)
        {
            if (UseWebAPI)
            {
                return null;
            }

            // The logon and the already-encrypted password go unchanged to the database client,
            // and its TeamUser result is returned.
            return new DatabaseDataAccess().TeamUserValidateLogin(logon, encryptedPassword);
        }

        public void TeamUserInviteSent(TeamUser teamUser)
        {
            if (UseWebAPI)
            {
                return;
            }
            // There is no else block. The early return above keeps this line out of web mode.
            new DatabaseDataAccess().TeamUserInviteSent(teamUser);
        }

        /// <summary>
        /// Both token checks return 0 in web mode.
        /// </summary>
        public int IsValidTeamUserPasswordResetToken(int teamUserId, string token)
        {
            if (UseWebAPI)
            {
                return 0;
            }
            // Forgotten-password tokens are checked by IsValidForgottenPasswordToken, a method
            // whose name differs from this one.
            return new DatabaseDataAccess().IsValidForgottenPasswordToken(teamUserId, token);
        }

        public int IsValidTeamUserInviteToken(int teamUserId, string token)
        {
            if (UseWebAPI)
            {
                return 0;
            }
            // Invite tokens are checked by a database method of the same name.
            return new DatabaseDataAccess().IsValidTeamUserInviteToken(teamUserId, token);
        }

        public void TeamUserInitialise2FA(TeamUser teamUser)
        {
            if (UseWebAPI)
            {
                return;
            }
            else
            {
                // Database mode sets up two-factor data for the given team user.
                new DatabaseDataAccess().TeamUserInitialise2FA(teamUser);
            }
        }

        public void TeamUserUpdate2FA(TeamUser teamUser)
        {
            if (UseWebAPI)
            {
                return;
            }
            else
            {
                // Database mode writes the team user's two-factor data.
                new DatabaseDataAccess().TeamUserUpdate2FA(teamUser);
            }
        }

        public void TeamUserAnswerSecurityQuestion(TeamUser teamUser, SecurityAnswer securityAnswer)
        {
            if (UseWebAPI)
            {
                return;
            }
            else
            {
                // Database mode records the answer for the team user.
                new DatabaseDataAccess().TeamUserAnswerSecurityQuestion(teamUser, securityAnswer);
            }
        }

        #endregion


        #region Part Calibration

        /// <summary>
        /// Web mode asks GetAll for the whole list with a null argument.
        /// </summary>
        public PartCalibrations EnumeratePartCalibrations()
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().GetAll<PartCalibrations>(null);
            }
            return new DatabaseDataAccess().EnumeratePartCalibrations();
        }

        /// <summary>
        /// The generic-looking name Add is an overload for PartCalibration. The database client
        /// exposes an Add of the same shape.
        /// </summary>
        public int Add(PartCalibration item)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Add<PartCalibration>(item);
            }
            return new DatabaseDataAccess().Add(item);
        }

        /// <summary>
        /// The void method does not keep the generic update's int.
        /// </summary>
        public void Update(PartCalibration item)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().Update<PartCalibration>(item);
            }
            else
            {
                new DatabaseDataAccess().Update(item);
            }
        }

        /// <summary>
        /// Both branches delete the PartCalibration object, through the generic call in web mode
        /// and a Delete overload in database mode.
        /// </summary>
        public void Delete(PartCalibration item)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().Delete<PartCalibration>(item);
            }
            else
            {
                new DatabaseDataAccess().Delete(item);
            }
        }

        /// <summary>
        /// This one-argument overload looks up by the link's own id.
        /// </summary>
        public PartCalibration PartCalibrationFind(int id)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Get<PartCalibration>(id);
            }
            return new DatabaseDataAccess().PartCalibrationFind(id);
        }

        /// <summary>
        /// This two-argument overload looks up by the calibration id and part id pair.
        /// </summary>
        public PartCalibration PartCalibrationFind(int calibrationId, int partId)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().PartCalibrationFind(calibrationId, partId);
            }
            return new DatabaseDataAccess().PartCalibrationFind(calibrationId, partId);
        }

        #endregion

        #region Session Reporting

        /// <summary>
        /// The part numbers, chassis id, three name filters and date range go unchanged to a method
        /// of the same name.
        /// </summary>
        public SessionHistory SessionHistoryReport(List<string> partNumbers, int chassisId, string circuit, string session, string driver, DateTime startDate, DateTime endDate)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().SessionHistoryReport(partNumbers, chassisId, circuit, session, driver, startDate, endDate);
            }

            return new DatabaseDataAccess().SessionHistoryReport(partNumbers, chassisId, circuit, session, driver, startDate, endDate);

        }
        #endregion

        #region ServiceSheet

        public ServiceSheetCompletedList ServiceSheetEnumerateCompleted(Part forPart, Component forComponent, CheckName forCheck)
        {
            // A null part or component is sent as 0.
            int partId = forPart == null ? 0 : forPart.ID;
            int componentId = forComponent == null ? 0 : forComponent.Id;
            // With no check given, an empty name is sent. Missing part and component become 0.
            string checkName = forCheck == null ? "" : forCheck.Name;
            if (UseWebAPI)
            {
                return new WebApiDataAccess().ServiceSheetEnumerateCompleted(partId, componentId, checkName);
            }
            return new DatabaseDataAccess().ServiceSheetEnumerateCompleted(partId, componentId, checkName);
        }

        /// <summary>
        /// A null part is sent as id 0, both to GetAll in web mode and to the named enumeration.
        /// </summary>
        public ServiceSheetList ServiceSheetEnumerate(Part part)
        {
            int id = part?.ID ?? 0;
            if (UseWebAPI)
            {
                return new WebApiDataAccess().GetAll<ServiceSheetList>(id);
            }
            return new DatabaseDataAccess().ServiceSheetEnumerate(id);
        }

        /// <summary>
        /// The new sheet id is the int from either back end.
        /// </summary>
        public int ServiceSheetAdd(ServiceSheet item)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Add<ServiceSheet>(item);
            }
            return new DatabaseDataAccess().ServiceSheetAdd(item);
        }

        /// <summary>
        /// The void method does not keep the generic update's int.
        /// </summary>
        public void ServiceSheetUpdate(ServiceSheet item)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().Update<ServiceSheet>(item);
            }
            else
            {
                new DatabaseDataAccess().ServiceSheetUpdate(item);
            }
        }

        /// <summary>
        /// Web mode deletes through the generic call, and database mode through the named delete.
        /// </summary>
        public void ServiceSheetDelete(ServiceSheet item)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().Delete<ServiceSheet>(item);
            }
            else
            {
                new DatabaseDataAccess().ServiceSheetDelete(item);
            }
        }

        /// <summary>
        /// This id overload uses Get&lt;ServiceSheet&gt; in web mode.
        /// </summary>
        public ServiceSheet ServiceSheetFind(int id)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Get<ServiceSheet>(id);
            }
            return new DatabaseDataAccess().ServiceSheetFind(id);
        }

        /// <summary>
        /// This name overload uses the string form of Get&lt;ServiceSheet&gt; in web mode and
        /// ServiceSheetFindByName in database mode.
        /// </summary>
        public ServiceSheet ServiceSheetFindByName(string name)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Get<ServiceSheet>(name);
            }
            return new DatabaseDataAccess().ServiceSheetFindByName(name);
        }

        /// <summary>
        /// Only serviceSheet.Id is sent, and the category names come back as strings.
        /// </summary>
        public List<string> ServiceSheetCategories(ServiceSheet serviceSheet)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().ServiceSheetCategories(serviceSheet.Id);
            }
            return new DatabaseDataAccess().ServiceSheetCategories(serviceSheet.Id);
        }

        /// <summary>
        /// The sheet id and one category name are sent, and its sub-category names come back.
        /// </summary>
        public List<string> ServiceSheetSubCategories(ServiceSheet serviceSheet, string category)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().ServiceSheetSubCategories(serviceSheet.Id, category);
            }
            return new DatabaseDataAccess().ServiceSheetSubCategories(serviceSheet.Id, category);
        }

        /// <summary>
        /// The whole sheet is passed, but only the ids of the part and the check, so all three must
        /// be non-null.
        /// </summary>
        public void ServiceSheetAssignForPartAndCheck(ServiceSheet serviceSheet, Part part, CheckName check)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().ServiceSheetAssignForPartAndCheck(serviceSheet, part.ID, check.Id);
            }
            else
            {
                new DatabaseDataAccess().ServiceSheetAssignForPartAndCheck(serviceSheet, part.ID, check.Id);
            }
        }
        #endregion

        #region ServiceSheetPart

        public ServiceSheetPartList ServiceSheetPartEnumerate(ServiceSheet forServiceSheet, Part forPart, CheckName forCheck)
        {
            if (UseWebAPI)
            {
                // Each null filter object is sent as id 0.
                return new WebApiDataAccess().ServiceSheetPartEnumerate(forServiceSheet?.Id ?? 0, forPart?.ID ?? 0, forCheck?.Id ?? 0);
            }
            // Database mode uses the same null-to-0 mapping for all three filters.
            return new DatabaseDataAccess().ServiceSheetPartEnumerate(forServiceSheet?.Id ?? 0, forPart?.ID ?? 0, forCheck?.Id ?? 0);
        }

        /// <summary>
        /// The new id is the int from either back end.
        /// </summary>
        public int ServiceSheetPartAdd(ServiceSheetPart item)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Add<ServiceSheetPart>(item);
            }
            return new DatabaseDataAccess().ServiceSheetPartAdd(item);
        }

        /// <summary>
        /// Web mode deletes through the generic call, and database mode through the named delete.
        /// </summary>
        public void ServiceSheetPartDelete(ServiceSheetPart item)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().Delete<ServiceSheetPart>(item);
            }
            else
            {
                new DatabaseDataAccess().ServiceSheetPartDelete(item);
            }
        }

        /// <summary>
        /// Loads one sheet-part link by id.
        /// </summary>
        public ServiceSheetPart ServiceSheetPartFind(int id)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Get<ServiceSheetPart>(id);
            }
            return new DatabaseDataAccess().ServiceSheetPartFind(id);
        }
        #endregion
        #region ServiceSheetQuestion

        /// <summary>
        /// Web mode passes serviceSheet.Id as the GetAll argument, so the sheet must be non-null.
        /// </summary>
        public ServiceSheetQuestionList ServiceSheetQuestionEnumerate(ServiceSheet serviceSheet)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().GetAll<ServiceSheetQuestionList>(serviceSheet.Id);
            }
            return new DatabaseDataAccess().ServiceSheetQuestionEnumerate(serviceSheet.Id);
        }

        /// <summary>
        /// The new question id is the int from either back end.
        /// </summary>
        public int ServiceSheetQuestionAdd(ServiceSheetQuestion item)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Add<ServiceSheetQuestion>(item);
            }
            return new DatabaseDataAccess().ServiceSheetQuestionAdd(item);
        }

        /// <summary>
        /// The void method does not keep the generic update's int.
        /// </summary>
        public void ServiceSheetQuestionUpdate(ServiceSheetQuestion item)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().Update<ServiceSheetQuestion>(item);
            }
            else
            {
                new DatabaseDataAccess().ServiceSheetQuestionUpdate(item);
            }
        }

        /// <summary>
        /// Web mode deletes through the generic call, and database mode through the named delete.
        /// </summary>
        public void ServiceSheetQuestionDelete(ServiceSheetQuestion item)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().Delete<ServiceSheetQuestion>(item);
            }
            else
            {
                new DatabaseDataAccess().ServiceSheetQuestionDelete(item);
            }
        }

        /// <summary>
        /// Loads one question by id.
        /// </summary>
        public ServiceSheetQuestion ServiceSheetQuestionFind(int id)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Get<ServiceSheetQuestion>(id);
            }
            return new DatabaseDataAccess().ServiceSheetQuestionFind(id);
        }

        #endregion
        #region ServiceSheetCompleted

        /// <summary>
        /// Web mode passes forSheet.Id as the GetAll argument, so forSheet must be non-null.
        /// </summary>
        public ServiceSheetCompletedList ServiceSheetCompletedEnumerate(ServiceSheet forSheet)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().GetAll<ServiceSheetCompletedList>(forSheet.Id);
            }
            return new DatabaseDataAccess().ServiceSheetCompletedEnumerate(forSheet.Id);
        }

        /// <summary>
        /// The int from the add is returned as the new completed-sheet id.
        /// </summary>
        public int ServiceSheetCompletedAdd(ServiceSheetCompleted item)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Add<ServiceSheetCompleted>(item);
            }
            return new DatabaseDataAccess().ServiceSheetCompletedAdd(item);
        }

        /// <summary>
        /// The void method does not keep the generic update's int.
        /// </summary>
        public void ServiceSheetCompletedUpdate(ServiceSheetCompleted item)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().Update<ServiceSheetCompleted>(item);
            }
            else
            {
                new DatabaseDataAccess().ServiceSheetCompletedUpdate(item);
            }
        }

        /// <summary>
        /// Web mode deletes through the generic call, and database mode through the named delete.
        /// </summary>
        public void ServiceSheetCompletedDelete(ServiceSheetCompleted item)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().Delete<ServiceSheetCompleted>(item);
            }
            else
            {
                new DatabaseDataAccess().ServiceSheetCompletedDelete(item);
            }
        }

        /// <summary>
        /// This id overload uses Get&lt;ServiceSheetCompleted&gt; in web mode.
        /// </summary>
        public ServiceSheetCompleted ServiceSheetCompletedFind(int id)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Get<ServiceSheetCompleted>(id);
            }
            return new DatabaseDataAccess().ServiceSheetCompletedFind(id);
        }

        /// <summary>
        /// This overload looks up by the history entry's ID through a method named GetForHistory on
        /// both clients.
        /// </summary>
        public ServiceSheetCompleted ServiceSheetCompletedFind(ComponentHistory componenthistory)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().GetForHistory(componenthistory.ID);
            }
            return new DatabaseDataAccess().GetForHistory(componenthistory.ID);
        }
        #endregion
        #region ServiceSheetAnswer

        /// <summary>
        /// This overload lists answers by component history ID.
        /// </summary>
        public ServiceSheetAnswerList ServiceSheetAnswerEnumerate(ComponentHistory componentHistory)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().ServiceSheetAnswerGetForHistory(componentHistory.ID);
            }
            return new DatabaseDataAccess().ServiceSheetAnswerGetForHistory(componentHistory.ID);
        }

        /// <summary>
        /// This overload lists answers by completed-sheet Id.
        /// </summary>
        public ServiceSheetAnswerList ServiceSheetAnswerEnumerate(ServiceSheetCompleted serviceSheetCompleted)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().ServiceSheetAnswerGetForSheet(serviceSheetCompleted.Id);
            }
            return new DatabaseDataAccess().ServiceSheetAnswerGetForSheet(serviceSheetCompleted.Id);
        }

        /// <summary>
        /// The new answer id is the int from either back end.
        /// </summary>
        public int ServiceSheetAnswerAdd(ServiceSheetAnswer item)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Add<ServiceSheetAnswer>(item);
            }
            return new DatabaseDataAccess().ServiceSheetAnswerAdd(item);
        }

        /// <summary>
        /// The void method does not keep the generic update's int.
        /// </summary>
        public void ServiceSheetAnswerUpdate(ServiceSheetAnswer item)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().Update<ServiceSheetAnswer>(item);
            }
            else
            {
                new DatabaseDataAccess().ServiceSheetAnswerUpdate(item);
            }
        }

        /// <summary>
        /// Web mode deletes through the generic call, and database mode through the named delete.
        /// </summary>
        public void ServiceSheetAnswerDelete(ServiceSheetAnswer item)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().Delete<ServiceSheetAnswer>(item);
            }
            else
            {
                new DatabaseDataAccess().ServiceSheetAnswerDelete(item);
            }
        }

        /// <summary>
        /// Loads one answer by id.
        /// </summary>
        public ServiceSheetAnswer ServiceSheetAnswerFind(int id)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Get<ServiceSheetAnswer>(id);
            }
            return new DatabaseDataAccess().ServiceSheetAnswerFind(id);
        }

        /// <summary>
        /// Only question.Id is sent, and the bool tells whether answers exist for it.
        /// </summary>
        public bool ServiceSheetQuestionHasAnswers(ServiceSheetQuestion question)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().ServiceSheetQuestionHasAnswers(question.Id);
            }
            return new DatabaseDataAccess().ServiceSheetQuestionHasAnswers(question.Id);
        }

        #endregion

        #region UIIL

        /// <summary>
        /// The UIIL submission operations throw NotImplementedException in web mode.
        /// </summary>
        public int UiilSubmissionAdd(UiilSubmission uiilSubmission)
        {
            if (UseWebAPI)
            {
                throw new NotImplementedException();
            }

            // The submission object goes to the database client, and its int is returned.
            return new DatabaseDataAccess().UiilSubmissionAdd(uiilSubmission);
        }

        public void UiilSubmissionUpdate(UiilSubmission uiilSubmission)
        {
            if (UseWebAPI)
            {
                throw new NotImplementedException();
            }
            // There is no else block. The throw above keeps this line out of web mode.
            new DatabaseDataAccess().UiilSubmissionUpdate(uiilSubmission);
        }

        public UiilSubmission UiilSubmissionGet(int id)
        {
            if (UseWebAPI)
            {
                throw new NotImplementedException();
            }
            // Database mode looks up one submission by id.
            return new DatabaseDataAccess().UiilSubmissionGet(id);
        }


        /// <summary>
        /// The since date and the type string go unchanged to the database client.
        /// </summary>
        public UiilSubmissions UiilSubmissionGetAll(DateTime sinceDate, string ofType)
        {
            if (UseWebAPI)
            {
                throw new NotImplementedException();
            }
            return new DatabaseDataAccess().UiilSubmissionGetAll(sinceDate, ofType);
        }

        public void UiilSubmissionDelete(UiilSubmission uiilSubmission)
        {
            if (UseWebAPI)
            {
                throw new NotImplementedException();
            }
            // As with the update, only database mode reaches this delete.
            new DatabaseDataAccess().UiilSubmissionDelete(uiilSubmission);
        }

        #endregion

        #region User

        /// <summary>
        /// Web mode passes the department id as the GetAll argument. Database mode calls the named
        /// enumeration with the same id.
        /// </summary>
        public Users EnumerateUsers(int departmentId)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().GetAll<Users>(departmentId);
            }
            return new DatabaseDataAccess().EnumerateUsers(departmentId);
        }

        public Users EnumerateUsersRetired()
        {
            if (UseWebAPI)
            {
                // -2 is the department argument the web API is given for retired users.
                return new WebApiDataAccess().GetAll<Users>(-2);
            }
            // Database mode has a dedicated method that takes no arguments.
            return new DatabaseDataAccess().EnumerateUsersRetired();
        }

        public Users EnumerateLoginUsers()
        {
            if (UseWebAPI)
            {
                // -1 is the department argument the web API is given for login users.
                return new WebApiDataAccess().GetAll<Users>(-1);
            }
            // Database mode has a dedicated method that takes no arguments.
            return new DatabaseDataAccess().EnumerateLoginUsers();
        }

        /// <summary>
        /// The new user id is the int from the generic or the named add.
        /// </summary>
        public int UserAdd(User item)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Add<User>(item);
            }
            return new DatabaseDataAccess().UserAdd(item);
        }

        /// <summary>
        /// The whole user object and the password string go to a method of the same name on both
        /// clients.
        /// </summary>
        public void UserSetPassword(User user, string password)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().UserSetPassword(user, password);
            }
            else
            {
                new DatabaseDataAccess().UserSetPassword(user, password);
            }
        }

        /// <summary>
        /// This overload records a login for a user rather than a department.
        /// </summary>
        public void SetLoggedIn(User user)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().SetLoggedIn(user);
            }
            else
            {
                new DatabaseDataAccess().SetLoggedIn(user);
            }
        }

        /// <summary>
        /// Takes no arguments and calls a method of the same name on the active client.
        /// </summary>
        public void ResetAllPasswordExpirations()
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().ResetAllPasswordExpirations();
            }
            else
            {
                new DatabaseDataAccess().ResetAllPasswordExpirations();
            }
        }

        /// <summary>
        /// isEncrypted defaults to false and goes unchanged, with the user and password, to both
        /// clients. Their bool decides the result.
        /// </summary>
        public bool UserCheckPassword(User user, string password, bool isEncrypted = false)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().UserCheckPassword(user, password, isEncrypted);
            }
            return new DatabaseDataAccess().UserCheckPassword(user, password, isEncrypted);
        }


        /// <summary>
        /// This login overload uses the string form of Get&lt;User&gt; in web mode.
        /// </summary>
        public User UserGetDetails(string login)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Get<User>(login);
            }
            return new DatabaseDataAccess().UserGetDetails(login);
        }

        /// <summary>
        /// This id overload uses the int form of Get&lt;User&gt; in web mode.
        /// </summary>
        public User UserGetDetails(int id)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Get<User>(id);
            }
            return new DatabaseDataAccess().UserGetDetails(id);
        }



        /// <summary>
        /// The void method does not keep the generic update's int.
        /// </summary>
        public void UserUpdate(User user)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().Update<User>(user);
            }
            else
            {
                new DatabaseDataAccess().UserUpdate(user);
            }
        }

        /// <summary>
        /// Web mode deletes through the generic call, and database mode through the named delete.
        /// </summary>
        public void UserDelete(User user)
        {
            if (UseWebAPI)
            {
                new WebApiDataAccess().Delete<User>(user);
            }
            else
            {
                new DatabaseDataAccess().UserDelete(user);
            }
        }
        #endregion

        #region WheelHistory

        /// <summary>
        /// chassisName defaults to an empty string and goes with the event name to both clients.
        /// </summary>
        public WheelHistories WheelHistoryEnumerateForEvent(string eventName, string chassisName = "")
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().WheelHistoryEnumerateForEvent(eventName, chassisName);
            }
            return new DatabaseDataAccess().WheelHistoryEnumerateForEvent(eventName, chassisName);
        }

        /// <summary>
        /// The component id goes unchanged to a method of the same name.
        /// </summary>
        public WheelHistories WheelHistoryEnumerateForComponent(int componentId)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().WheelHistoryEnumerateForComponent(componentId);
            }
            return new DatabaseDataAccess().WheelHistoryEnumerateForComponent(componentId);
        }

        public WheelHistories WheelHistoryGetWheelsInSet(WheelHistory parentWheelSet)
        {
            if (UseWebAPI)
            {
                // The wheels in a set are found by the parent's session id together with the
                // parent's own id.
                return new WebApiDataAccess().WheelHistoryGetWheelsInSet(parentWheelSet.ChassisHistoryId, parentWheelSet.Id);
            }
            // Database mode uses the same two ids as the web call.
            return new DatabaseDataAccess().WheelHistoryGetWheelsInSet(parentWheelSet.ChassisHistoryId, parentWheelSet.Id);
        }

        /// <summary>
        /// Lists the wheel history for one chassis session id.
        /// </summary>
        public WheelHistories WheelHistoryEnumerateForChassisHistory(int chassisHistoryId)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().WheelHistoryEnumerateForChassisHistory(chassisHistoryId);
            }
            return new DatabaseDataAccess().WheelHistoryEnumerateForChassisHistory(chassisHistoryId);
        }

        /// <summary>
        /// Only part.ID is sent, so the part must be non-null.
        /// </summary>
        public WheelHistories WheelHistoryEnumerateForPart(Part part)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().WheelHistoryEnumerateForPart(part.ID);
            }
            return new DatabaseDataAccess().WheelHistoryEnumerateForPart(part.ID);
        }

        /// <summary>
        /// Web mode uses the generic Add&lt;WheelHistory&gt;, and the int from either back end is
        /// returned.
        /// </summary>
        public int WheelHistoryAdd(WheelHistory item)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Add<WheelHistory>(item);
            }
            return new DatabaseDataAccess().WheelHistoryAdd(item);
        }

        /// <summary>
        /// Web mode uses Get&lt;WheelHistory&gt; by id, and database mode the named find.
        /// </summary>
        public WheelHistory WheelHistoryFind(int id)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Get<WheelHistory>(id);
            }
            return new DatabaseDataAccess().WheelHistoryFind(id);
        }

        /// <summary>
        /// Finds the wheel history row for a component in one session, using both ids.
        /// </summary>
        public WheelHistory WheelHistoryFindSession(int componentId, int chassisHistoryId)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().WheelHistoryFindSession(componentId, chassisHistoryId);
            }
            return new DatabaseDataAccess().WheelHistoryFindSession(componentId, chassisHistoryId);
        }

        /// <summary>
        /// Finds the latest wheel history row for a component, as the back end orders them.
        /// </summary>
        public WheelHistory WheelHistoryFindLastSession(int componentId)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().WheelHistoryFindLastSession(componentId);
            }
            return new DatabaseDataAccess().WheelHistoryFindLastSession(componentId);
        }

        /// <summary>
        /// Delete returns an int in both modes.
        /// </summary>
        public int WheelHistoryDelete(WheelHistory item)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().Delete<WheelHistory>(item);
            }
            return new DatabaseDataAccess().WheelHistoryDelete(item);
        }

        #endregion


        /// <summary>
        /// This overrides the base version read and fills both ref values from whichever back end
        /// is active.
        /// </summary>
        public override void ReadDatabaseVersion(ref int majorVersion, ref int minorVersion)
        {
            if (UseWebAPI)
            {
                var da = new WebApiDataAccess();
                // The ref values are passed straight through, so the caller's variables hold the
                // server version when this returns.
                da.ReadDatabaseVersion(ref majorVersion, ref minorVersion);
            }
            else
            {
                var da = new DatabaseDataAccess();
                // The database client writes into the same ref variables.
                da.ReadDatabaseVersion(ref majorVersion, ref minorVersion);
            }
        }

        #region Statistics

        /// <summary>
        /// Takes no arguments and returns the table from the active client.
        /// </summary>
        public DataTable GetUsageStatistics()
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().GetUsageStatistics();
            }
            return new DatabaseDataAccess().GetUsageStatistics();

        }

        /// <summary>
        /// Database mode calls GetOverviewStatistics, whose name differs from this method.
        /// </summary>
        public OverviewStatistics OverviewStatistics()
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().OverviewStatistics();

            }
            return new DatabaseDataAccess().GetOverviewStatistics();
        }

        /// <summary>
        /// Takes no arguments and returns the status count table from the active client.
        /// </summary>
        public DataTable OverviewComponentStatusCounts()
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().OverviewComponentStatusCounts();

            }
            return new DatabaseDataAccess().OverviewComponentStatusCounts();
        }

        /// <summary>
        /// The number argument goes unchanged to both clients, which decide how it limits the list.
        /// </summary>
        public DataTable OverviewGetMostCommonParts(int number)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().OverviewGetMostCommonParts(number);

            }
            return new DatabaseDataAccess().OverviewGetMostCommonParts(number);
        }

        /// <summary>
        /// The part id goes unchanged to a method of the same name.
        /// </summary>
        public DataTable OverviewComponentLife(int partId)
        {
            if (UseWebAPI)
            {
                return new WebApiDataAccess().OverviewComponentLife(partId);
            }
            return new DatabaseDataAccess().OverviewComponentLife(partId);
        }

        public DataTable ServicingReport(CheckName forCheck, Part forPart, DateTime fromDate, DateTime toDate, Team team)
        {
            if (UseWebAPI)
            {
                // forCheck and forPart are dereferenced, so they must not be null. A null team is
                // sent as 0.
                return new WebApiDataAccess().ServicingReport(forCheck.Name, forPart.ID, team?.Id??0, fromDate, toDate);
            }
            // The same name, part id, team id and dates go to the database client in the same
            // order as in the web call.
            return new DatabaseDataAccess().ServicingReport(forCheck.Name, forPart.ID, team?.Id ?? 0, fromDate, toDate);

        }

        #endregion
    }

}
