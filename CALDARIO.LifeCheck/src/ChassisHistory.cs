/*
 * Represents a chassis session record and the component and wheel history records linked to it,
 * persisted through LifeCheckDataProvider. A record must be saved with Add before components are
 * linked, since linking uses its Id; AddForComponents and AddForComponent follow that order.
 * Chassis, User and ComponentHistory are resolved lazily from global settings or the database, and
 * the component history list stays cached until ResetComponentHistory is called. DeleteSession
 * removes the linked histories first and the record last, inside one transaction. The XML and
 * DataRow converters map fields to short attribute names and to table columns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using Newtonsoft.Json;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
    [Serializable]
    public class ChassisHistory
    {
        /// <summary>
        /// Filled by the first successful lookup in Chassis. It is not cleared when ChassisId
        /// changes later, and Clone does not copy it.
        /// </summary>
        private Location _chassis;
        [JsonIgnore]
        private ComponentHistoryList _listComponentHistory = null;
        public int Id { get; set; }
        public int ChassisId { get; set; }
        
        public int UserId { get; set; }
        public string Guid { get; set; }
        public DateTime Date { get; set; }
        public string Description { get; set; }
        public float Distance { get; set; }
        public string EventName { get; set; }
        public string SessionName { get; set; }
        public int Subsession { get; set; }
        public string DriverName { get; set; }
        public int Starts { get; set; }
        public int Duration1 { get; set; }
        public int Duration2 { get; set; }
        public int Position { get; set; }
        public int Cycles { get; set; }
        public int OdometerReading { get; set; }
        public string Comments { get; set; }
        public bool Created { get; set; }
        public bool Modified { get; set; }

        /// <summary>
        /// Not copied by Clone, so copies start with false.
        /// </summary>
        public bool CopyCommentToComponents { get; set; }

        [JsonIgnore]
        public Location Chassis
        {
            get {
                // ??= stores only a non-null result, so a chassis that is not found is looked up
                // again on every access.
                return _chassis ??= GlobalSettings.Instance.Locations.FindById(ChassisId, false); // just-in-time lookup
            }
        }

        [JsonIgnore]
        public User User
        {
            get
            {
                // UserId 0 means no user is recorded; null is returned without searching the user
                // list.
                if (UserId == 0) return null;
                return GlobalSettings.Instance.Users.Find(UserId) ?? null;
            }
        }

        [JsonIgnore]
        public string FullSessionDescription
        {
            // Example: Description "Reset", SessionName "FP1" and Subsession 2 give "Reset - FP1
            // (2)". An empty SessionName leaves the trailing " - ", and an empty Description drops
            // the prefix.
            get
            {
                StringBuilder sb = new StringBuilder();
                if (Description != "")
                {
                    sb.Append(Description + " - ");
                }
                if (SessionName != "")
                {
                    sb.Append((SessionName=="")?"":SessionName + " (" + Subsession.ToString() + ")");
                }
                return sb.ToString();
            }
        }

        [JsonIgnore]
        public string FullSessionDescriptionWithEvent
        {
            get
            {
                // Adds the event in front, for example "Round 3 - Reset - FP1 (2)". With EventName
                // empty, the result equals FullSessionDescription.
                if (EventName != "")
                {
                    return EventName + " - " + FullSessionDescription;
                }
                else
                {
                    return FullSessionDescription;
                }
            }
        }

        [JsonIgnore]
        public ComponentHistoryList ComponentHistory
        {
            // Loaded once for the current Id and then reused. A list loaded while Id is still 0
            // stays cached after Add assigns an Id, so call ResetComponentHistory to reload it.
            get
            {
                if (_listComponentHistory != null)
                {
                    return _listComponentHistory;
                }
                
                _listComponentHistory = new ComponentHistoryList();
                _listComponentHistory.PopulateForChassisHistory(Id);
                return _listComponentHistory;
            }
        }


        public ChassisHistory()
        {
            Id = 0;
            ChassisId= 0;
            Date= DateTime.Now;
            Description = "";
            Distance = 0;
            EventName = SessionName = "";
            Subsession = 0;
            DriverName = "";
            Starts = 0;
            OdometerReading = 0;
            Position = 0;
            Comments = "";
            Cycles = 0;
            Duration1 = 0;
            Duration2 = 0;
            Created = false;
            Modified = false;
            // Records the logged-in user, or 0 when nobody is logged in. FromData later overwrites
            // this with the stored user.
            UserId =  (GlobalSettings.Instance.LoggedInUser==null)?0:GlobalSettings.Instance.LoggedInUser.Id;
            Guid= "";
        }

        /// <summary>
        /// duration goes into Duration1; Duration2 stays 0.
        /// </summary>
        public ChassisHistory(string description, float distance = 0, int duration = 0) : this()
        {
            Description = description;
            Distance = distance;
            Duration1 = duration;
        }

        /// <summary>
        /// history.Add must run before the loop so each component is linked to the database Id
        /// rather than 0. resetDate, when given, replaces the current time as the record's date.
        /// Every component gets a history entry with an empty comment.
        /// </summary>
        public static ChassisHistory AddForComponents(List<Component> components, string description, float distance = 0, int duration = 0, DateTime? resetDate = null)
        {
            ChassisHistory history = new ChassisHistory(description, distance, duration);
            if (resetDate != null)
            {
               history.Date = resetDate.Value; 
            }
            
            history.Add();

            foreach (var component in components)
            {
                component.AddComponentHistory(history.Id, "");
            }

            return history;
        }

        /// <summary>
        /// Single-component form of AddForComponents that also passes a comment to the component's
        /// entry. It returns both the saved record and the entry created for it.
        /// </summary>
        public static (ChassisHistory, ComponentHistory) AddForComponent(Component component, string description, float distance, int duration, DateTime? resetDate=null,string comments="")
        {
            ChassisHistory history = new ChassisHistory(description, distance, duration);
            if (resetDate != null)
            {
                history.Date = resetDate.Value;
            }

            history.Add();

            var newHistory = component.AddComponentHistory(history.Id, comments);
            return (history, newHistory);
        }

        public ChassisHistory(ChassisHistory other) : this()
        {
            Clone(other);
        }

        /// <summary>
        /// Copies the persisted fields; a null other leaves the constructor defaults. The cached
        /// component history list is shared by reference, so changes made through one object show
        /// in the other.
        /// </summary>
        private void Clone(ChassisHistory other)
        {
            if (other is null)
            {
                return;
            }

            this.Id = other.Id;
            this.ChassisId = other.ChassisId;
            this.Date = other.Date;
            this.Description = other.Description;
            this.Distance = other.Distance;
            this.EventName = other.EventName;
            this.SessionName = other.SessionName;
            this.Subsession = other.Subsession;
            this.DriverName = other.DriverName;
            this.Starts = other.Starts;
            this.OdometerReading = other.OdometerReading;
            this.Position = other.Position;
            this.Comments = other.Comments;
            this.Cycles = other.Cycles;
            this.Created = other.Created;
            this.Modified = other.Modified;
            this.Duration1 = other.Duration1;
            this.Duration2 = other.Duration2;
            this.UserId = other.UserId;
            this.Guid = other.Guid;
            this._listComponentHistory = other._listComponentHistory;
        }

        /// <summary>
        /// Inserts only when Id is 0 and returns the Id either way, so repeated calls do not insert
        /// the record twice.
        /// </summary>
        public int Add()
        {
            if(Id==0)
                Id = new LifeCheckDataProvider().ChassisHistoryAdd(this);
            return Id;
        }

        public void Update()
        {
            // An unsaved record is inserted instead, so Update can also be called before Add.
            if (Id == 0)
            {
                Add();
                return;
            }
            new LifeCheckDataProvider().ChassisHistoryUpdate(this);
        }


        /// <summary>
        /// Removes everything linked to this record and then the record itself. Each cached history
        /// goes through Component.RemoveSession, any records still linked are deleted directly, and
        /// a final check refuses to delete the record while links remain. Progress counts one step
        /// per cached history plus one for the record. With 3 component and 2 wheel histories,
        /// Total is 6, the record-deletion stage reports 5 and Completed reports 6.
        /// </summary>
        public void DeleteSession(IProgress<DeleteSessionProgress> progress = null)
        {
            LifeCheckDataProvider dataProvider = new LifeCheckDataProvider();
            
            // Cache all histories linked to this session
            var chHistories = dataProvider.ComponentHistoryEnumerateForChassisHistory(this.Id).ToList();
            var whHistories = WheelHistories.GetForChassisHistory(this.Id).ToList();
            
            // Both lists are read before anything is deleted, so the step total is fixed up front.
            int totalSteps = chHistories.Count + whHistories.Count + 1;
            int currentStep = 0;

            bool local;
            // Commit and rollback below happen only when DatabaseBeginTransaction sets local;
            // otherwise the transaction is not ended by this method.
            dataProvider.DatabaseBeginTransaction(out local);

            try
            {
                progress?.Report(new DeleteSessionProgress
                {
                    Stage = "Preparing to delete session...",
                    Current = currentStep,
                    Total = totalSteps
                });

                // --- 1. REMOVE COMPONENT SESSION HISTORIES ---
                foreach (var ch in chHistories)
                {
                    Component.RemoveSession(this, ch);
                    currentStep++;

                    progress?.Report(new DeleteSessionProgress
                    {
                        Stage = $"Removing component session history {currentStep} of {totalSteps}...",
                        Current = currentStep,
                        Total = totalSteps
                    });
                }

                // --- 2. REMOVE WHEEL SESSION HISTORIES ---
                foreach (var wh in whHistories)
                {
                    Component.RemoveSession(this, wh);
                    currentStep++;

                    progress?.Report(new DeleteSessionProgress
                    {
                        Stage = $"Removing wheel session history...",
                        Current = currentStep,
                        Total = totalSteps
                    });
                }

                // Delete any component history records still linked to the session
                chHistories = dataProvider.ComponentHistoryEnumerateForChassisHistory(this.Id).ToList();
                if (chHistories.Count != 0)
                {

                    foreach (var ch in chHistories)
                    {
                        ch.Delete();
                    }
                   
                }

                // Delete any wheel history records still linked to the session
                whHistories = WheelHistories.GetForChassisHistory(this.Id).ToList();
                if (whHistories.Count != 0)
                {
                    foreach (var wh in whHistories)
                    {
                        wh.Delete();
                    }

                }

                // Final verification before removing the parent session
                 chHistories = dataProvider.ComponentHistoryEnumerateForChassisHistory(this.Id).ToList();
                 whHistories = WheelHistories.GetForChassisHistory(this.Id).ToList();

                // Links that remain stop the delete. The user is told, the transaction is rolled
                // back when local is set, and the method returns without throwing, so progress
                // never reaches Completed and callers see no exception.
                if (chHistories.Count != 0 || whHistories.Count != 0)
                {
                    var msg = $"An Error Occured deleting the requested session as there are still " +
                              (chHistories.Count !=0 ? $"{chHistories.Count} component history records" : "") +
                              (chHistories.Count != 0 && whHistories.Count != 0 ? " and " : "") +
                              (whHistories.Count != 0 ? $"{whHistories.Count} wheel history records" : "") +
                              " referencing the chassis history record.  Please investigate the database integrity and delete these records before deleting the session again.";
                    MessageBox.Show(msg);
                    
                    if (local)
                    {
                        dataProvider.DatabaseRollbackTransaction();
                    }
                    return;
                }

                progress?.Report(new DeleteSessionProgress
                {
                    Stage = $"Deleting chassis history record...",
                    Current = currentStep,
                    Total = totalSteps
                });

                // Finally, delete the parent session record
                dataProvider.ChassisHistoryDelete(this);
                currentStep++;

                // --- BATCH SAVE ALL IN ONE SHOT ---
                if (local)
                {
                    dataProvider.DatabaseCommitTransaction();
                }
             

                progress?.Report(new DeleteSessionProgress
                {
                    Stage = "Completed",
                    Current = currentStep,
                    Total = totalSteps
                });
            }
            catch (Exception ex)
            {
                // Any failure rolls back when local is set and rethrows with the original stack
                // trace.
                if (local)
                {
                    dataProvider.DatabaseRollbackTransaction();
                }
            
                throw;
            }
        }
        /// <summary>
        /// Like FullSessionDescriptionWithEvent but without Description. EventName "Round 3",
        /// SessionName "Race" and Subsession 1 give "Round 3 - Race (1)", or "Race (1)" when
        /// includeEvent is false.
        /// </summary>
        public string FullSessionName(bool includeEvent = true)
        {
            StringBuilder sb = new StringBuilder();
            if ((includeEvent) && (EventName != ""))
            {
                sb.Append(EventName + " - ");
            }
            if (SessionName != "")
            {
                sb.Append((SessionName == "") ? "" : SessionName + " (" + Subsession.ToString() + ")");
            }
            return sb.ToString();
        }


        public bool HasAttachments()
        {
            // An unsaved record checks attachments under Id 0.
            return new LifeCheckDataProvider().HasAttachments((int)AttachmentTypes.TYPE.ChassisHistory, Id);
        }

        public void UpdateDistanceRun(float newDistanceRun)
        {
            // Writes straight to the stored record by Id; the in-memory Distance is not changed.
            new LifeCheckDataProvider().ChassisHistoryUpdateDistance(Id, newDistanceRun);
        }

        public void UpdateDurationsRun(int newDuration1, int newDuration2)
        {
            // Writes straight to the stored record by Id; Duration1 and Duration2 on this object
            // are not changed.
            new LifeCheckDataProvider().ChassisHistoryUpdateDurations(Id, newDuration1, newDuration2);
        }

        #region XML Serialisation

        public XElement ToXml(XElement xParentElement)
        {
            // Dates use a fixed yyyy-MM-dd HH:mm:ss pattern. Duration1, Duration2, UserId and the
            // record's own Guid are not written.
            XElement xChElement = new XElement("chrecord");
            xChElement.SetAttributeValue("id", Id.ToString());
            xChElement.SetAttributeValue("cid", ChassisId.ToString());
            xChElement.SetAttributeValue("dat", Date.ToString("yyyy-MM-dd HH:mm:ss"));
            xChElement.SetAttributeValue("dsc", Description);
            xChElement.SetAttributeValue("dir", Distance.ToString());
            xChElement.SetAttributeValue("sess", SessionName);
            xChElement.SetAttributeValue("subsess", Subsession.ToString());
            xChElement.SetAttributeValue("evn", EventName);
            xChElement.SetAttributeValue("drv", DriverName);
            xChElement.SetAttributeValue("sta", Starts.ToString());
            xChElement.SetAttributeValue("odo", OdometerReading.ToString());
            xChElement.SetAttributeValue("pos", Position.ToString());
            xChElement.SetAttributeValue("com", Comments);
            xChElement.SetAttributeValue("cyc", Cycles.ToString());
            xChElement.SetAttributeValue("cre", Created ? "1" : "0");
            xChElement.SetAttributeValue("mod", Modified ? "1" : "0");

            // When the chassis is found, its name and Guid are added as chn and gui, so FromXml
            // can match the chassis by name on import.
            var chassis = Location.FindById(this.ChassisId);
            if (chassis != null)
            {
                xChElement.SetAttributeValue("chn", chassis.Name);
                xChElement.SetAttributeValue("gui", chassis.Guid);
            }

            xParentElement.Add(xChElement);
            return xChElement;
        }

        public static ChassisHistory FromXml(XElement xChElement)
        {
            // Missing attributes fall back to defaults: subsession 1, modified true, created false
            // and numbers 0. gui, which ToXml fills from the chassis, is read into this record's
            // Guid. Id is taken as written, not assigned anew.
            ChassisHistory chassisHistory = new ChassisHistory() {
                Id = CaldarioXml.GetAttributeInt(xChElement,"id", 0),
                ChassisId = CaldarioXml.GetAttributeInt(xChElement,"cid", 0),
                Date = CaldarioXml.GetAttributeDate(xChElement,"dat"),
                Description = CaldarioXml.GetAttributeString(xChElement,"dsc"),
                Distance = CaldarioXml.GetAttributeFloat(xChElement,"dir", 0),
                SessionName = CaldarioXml.GetAttributeString(xChElement,"sess"),
                Subsession = CaldarioXml.GetAttributeInt(xChElement,"subsess",1),
                EventName = CaldarioXml.GetAttributeString(xChElement,"evn"),
                DriverName = CaldarioXml.GetAttributeString(xChElement,"drv"),
                Starts = CaldarioXml.GetAttributeInt(xChElement,"sta",0),
                OdometerReading = CaldarioXml.GetAttributeInt(xChElement,"odo",0),
                Position = CaldarioXml.GetAttributeInt(xChElement,"pos",0),
                Comments = CaldarioXml.GetAttributeString(xChElement,"com"),
                Cycles = CaldarioXml.GetAttributeInt(xChElement,"cyc", 0),
                Created = CaldarioXml.GetAttributeBool(xChElement,"cre",false),
                Modified = CaldarioXml.GetAttributeBool(xChElement, "mod", true),
                Guid = CaldarioXml.GetAttributeString(xChElement,"gui")
            };
            
            // A chassis name overrides cid. The chassis is found by name; when it is absent, a new
            // chassis for the logged-in department is created, saved and retired so the record has
            // something to point to. That branch writes to the database during import and needs a
            // logged-in department.
            var chassisName = CaldarioXml.GetAttributeString(xChElement, "chn");
            if (!string.IsNullOrEmpty(chassisName))
            {
                var chassis = Location.FindChassis(chassisName);
                if (chassis == null)
                {
                    chassis = new Location(GlobalSettings.Instance.LoggedInDepartment.Id, chassisName, true);
                    chassis.Add();
                    chassis.Retire(true);
                }
                chassisHistory.ChassisId = chassis.Id;
            }
            
            return chassisHistory;
        }

        #endregion

        public static ChassisHistory GetDetails(int id)
        {
            return new LifeCheckDataProvider().ChassisHistoryFind(id);
        }

        public void ResetComponentHistory()
        {
            // The next read of ComponentHistory reloads the list from the database.
            _listComponentHistory = null;
        }

        public static ChassisHistory GetLastSession(Location forChassis)
        {
            ChassisHistoryList list = new LifeCheckDataProvider().ChassisHistoryGetLastSession(forChassis);
            // Returns the first record the provider gives, or null when it returns none.
            if (list.Count > 0)
            {
                return list[0];
            }
            return null;
        }

        /// <summary>
        /// Maps table columns to fields; Guid is not read and stays empty. Any failure is rethrown
        /// as a plain Exception that carries only the original message text.
        /// </summary>
        public static ChassisHistory FromData(DataRow row)
        {
            try
            {
                return new ChassisHistory()
                {
                    Id = Utility.GetDataColumnValueAsInt(row, "ichassishistory_id", 0),
                    ChassisId = Utility.GetDataColumnValueAsInt(row, "ilocation_id", 0),
                    Date = Utility.GetDataColumnValueAsDate(row, "ichassishistory_date"),
                    Description = Utility.GetDataColumnValueAsString(row, "ichassishistory_description"),
                    Distance = Utility.GetDataColumnValueAsFloat(row, "ichassishistory_distance", 0),
                    EventName = Utility.GetDataColumnValueAsString(row, "eventname"),
                    SessionName = Utility.GetDataColumnValueAsString(row, "ichassishistory_sessionname"),
                    Subsession = Utility.GetDataColumnValueAsInt(row, "ichassishistory_subsession", 0),
                    DriverName = Utility.GetDataColumnValueAsString(row, "ichassishistory_drivername"),
                    Starts = Utility.GetDataColumnValueAsInt(row, "ichassishistory_starts", 0),
                    OdometerReading = Utility.GetDataColumnValueAsInt(row, "odometer_reading", 0),
                    Duration1 = Utility.GetDataColumnValueAsInt(row, "ichassishistory_duration", 0),
                    Duration2 = Utility.GetDataColumnValueAsInt(row, "ichassishistory_duration2", 0),
                    Position = Utility.GetDataColumnValueAsInt(row, "ichassishistory_position", 0),
                    Cycles = Utility.GetDataColumnValueAsInt(row, "ichassishistory_cycles", 0),
                    Comments = Utility.GetDataColumnValueAsString(row, "ichassishistory_comments"),
                    Created = Utility.GetDataColumnValueAsBool(row, "ichassishistory_created", false),
                    Modified = Utility.GetDataColumnValueAsBool(row, "ichassishistory_updated", false),
                    UserId = Utility.GetDataColumnValueAsInt(row, "user_id", 0)
                };
            }
            catch (Exception ex)
            {
                throw new Exception("Exception occurred creating a ChassisHistory Object, please check database schema.  The message was " + ex.Message);
            }
        }
    }
}
