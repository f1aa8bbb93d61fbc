/*
 * Defines named checks that can each point at up to six sub-checks by Id, and records resets of
 * those checks on components. Add, Update and Delete write through LifeCheckDataAccess and then
 * refresh GlobalSettings.Instance.Checks, which the static Find methods read. Reset resets the
 * component's check value and writes a description-only ChassisHistory. It links a new
 * ComponentHistory to it, copies documents and notes, audits the reset and cascades one level into
 * the sub-checks. GetLastReset reads the reset distance back out of that history description text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using EventArgs = System.EventArgs;
using CALDARIO.Common;


namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// A check definition; Id 0 means unsaved, and each sub-check Id of 0 means that slot is
    /// unused.
    /// </summary>
    public class CheckName
    {

        public int Id { get; set; }
        public string Name { get; set; }
        public int SubCheck1Id { get; set; }
        public int SubCheck2Id { get; set; }
        public int SubCheck3Id { get; set; }
        public int SubCheck4Id { get; set; }
        public int SubCheck5Id { get; set; }
        public int SubCheck6Id { get; set; }

        /// <summary>
        /// A public, non-readonly static field, so any code can change the value every caller sees.
        /// </summary>
        public static string ServiceCheck = "Service";

        #region Constructors

        public CheckName() 
		{
            Id = 0;
            Name = "<new check>";
            SubCheck1Id = SubCheck2Id = SubCheck3Id = SubCheck4Id = SubCheck5Id = SubCheck6Id = 0;
		}

        public CheckName(string name) : this()
        {
            this.Name = name;
        }

        /// <summary>
        /// Copies every field; other must not be null, since its members are read directly.
        /// </summary>
        public CheckName(CheckName other) : this()
        {
            this.Id = other.Id;
            this.Name = other.Name;
            SubCheck1Id = other.SubCheck1Id;
            SubCheck2Id = other.SubCheck2Id;
            SubCheck3Id = other.SubCheck3Id;
            SubCheck4Id = other.SubCheck4Id;
            SubCheck5Id = other.SubCheck5Id;
            SubCheck6Id = other.SubCheck6Id;
        }

        #endregion

        #region public methods

        /// <summary>
        /// Inserts only when unsaved, then reloads the global check list so the static Find methods
        /// see the new check.
        /// </summary>
        public void Add()
        {
            if (this.Id == 0)
            {
                this.Id = new LifeCheckDataAccess().CheckNamesAdd(this);
                GlobalSettings.Instance.RefreshChecks();
            }
        }

        /// <summary>
        /// An unsaved check goes through Add, which also refreshes the global list, so no second
        /// refresh is needed.
        /// </summary>
        public void Update()
        {
            if (this.Id == 0)
            {
                Add();
                return;
            }

            new LifeCheckDataAccess().CheckNamesUpdate(this);
            GlobalSettings.Instance.RefreshChecks();
        }

        public void Delete()
        {
            new LifeCheckDataAccess().CheckNamesDelete(this);
            GlobalSettings.Instance.RefreshChecks();
        }

        /// <summary>
        /// Returns the stored value for this check and component, or a new CheckValue built from
        /// the two Ids when none is stored.
        /// </summary>
        public CheckValue GetValue(Component forComponent)
        {
            return (new LifeCheckDataAccess().CheckNamesGetValue(this.Id, forComponent.Id) ?? new CheckValue(this.Id, forComponent.Id, this));
        }

        /// <summary>
        /// Returns null, having changed nothing, when the component has no value for this check or
        /// the check is disabled. Otherwise it resets the value and returns the ComponentHistory
        /// linked to a new reset history record.
        /// </summary>
        public ComponentHistory Reset(Component forComponent, DocumentList documents, NoteList notes, DateTime dtReset)
        {
            LifeCheckDataAccess da = new LifeCheckDataAccess();
            CheckValue cv = da.ComponentCheckValue(forComponent, this.Name);
            if (cv == null || !cv.CheckEnabled)
                return null;

            da.CheckReset(cv, dtReset);
            // A reset dated today uses the component's current distance; any other date uses
            // DistaneRunAtDate for that date.
            double resetDistance = dtReset == DateTime.Today ? forComponent.DistanceRun : forComponent.DistaneRunAtDate(dtReset);

            ChassisHistory ch = new ChassisHistory();
            // Produces text such as "Oil Reset at 1235 Kilometers", with "Kilometers" used when no
            // Units setting exists. GetLastReset parses the distance back out of this exact
            // wording.
            ch.Description = string.Format( "{0} Reset at {1} {2}" , this.Name, Utility.FormatDouble(resetDistance, 0),
                GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.Units, "Kilometers") );
            // The record has no SessionName or ChassisId, so session counts and totals in
            // ChassisHistoryList leave it out.
            int chassisHistoryId = ch.Add();

            ComponentHistory ch1 = forComponent.AddComponentHistory();
            ch1.ChassisHistoryID = chassisHistoryId;
            ch1.Add();

            // Add all the old notes if they want to keep them
            if (documents != null)
            {
                // The passed documents are changed in place: their Id is cleared so Add inserts
                // them as new rows owned by the component. Notes below get the same treatment.
                foreach (Document doc in documents)
                {
                    doc.Id = 0;
                    doc.ParentId = forComponent.Id;
                    doc.Type = Document.OWNER.component;
                    doc.Add();
                }
            }

            if (notes != null)
            {
                foreach (Note note in notes)
                {
                    note.Id = 0;
                    note.ParentId = forComponent.Id;
                    note.Type = Note.OWNER.component;
                    note.Add(true, false);
                }
            }

            // Set the new reset date
            if (dtReset.Date != DateTime.Now.Date)
            {
                da.CheckUpdateResetDate(chassisHistoryId, this, dtReset, forComponent.Id);
            }

            // Add this to the audit file
            Audit.AddAuditableEvent(Audit.AuditAction.checkreset, forComponent.PartNumber, forComponent.LifeCode, $"Check [{this.Name}] Reset");

            // if this is part of a sub-check then reset those too
            ResetSubCheck(forComponent, this.SubCheck1Id, dtReset);
            // Sub-checks get only their value reset, with no history record or audit entry, and
            // their own sub-checks are not followed.
            ResetSubCheck(forComponent, this.SubCheck2Id, dtReset);
            ResetSubCheck(forComponent, this.SubCheck3Id, dtReset);
            ResetSubCheck(forComponent, this.SubCheck4Id, dtReset);
            ResetSubCheck(forComponent, this.SubCheck5Id, dtReset);
            ResetSubCheck(forComponent, this.SubCheck6Id, dtReset);
            return ch1;
        }

        /// <summary>
        /// Skips empty slots, checks missing from the global list, and checks the component has no
        /// enabled value for.
        /// </summary>
        private void ResetSubCheck(Component component, int checkId, DateTime dtReset)
        {
            if (checkId == 0)
                return;

            // find the sub checkname from the parent check
            CheckName cn = Find(checkId);
            if (cn != null)
            {
                // then find the check value for the sub check
                CheckValue cv = new LifeCheckDataAccess().ComponentCheckValue(component, cn.Name);
                if (cv == null || !cv.CheckEnabled)
                    return;

                // and finally reset it
                new LifeCheckDataAccess().CheckReset(cv, dtReset);
            }
        }

        public int UpdateResetDate(int chassisHistoryId, DateTime newdate, int componentId)
        {
            return new LifeCheckDataAccess().CheckUpdateResetDate(chassisHistoryId, this, newdate, componentId);
        }

        public void DeleteReset(int chassisHistoryId, Component forComponent)
        {
            new LifeCheckDataAccess().CheckDeleteReset(chassisHistoryId, this, forComponent);
        }

        public void Recalculate(Component forComponent)
        {
            new LifeCheckDataAccess().CheckRecalculate(this, forComponent);
        }

        /// <summary>
        /// Strips "&lt;Name&gt; Reset at " and the distance units from the last reset description,
        /// e.g. "Oil Reset at 1235 Kilometers" leaves "1235 ", which parses as 1235 because
        /// trailing whitespace is accepted. If parsing fails, or no reset exists, the distance is
        /// 0. The unit text comes from GlobalSettings.DistanceUnits, while Reset wrote the Units
        /// setting, so parsing succeeds only when the two match.
        /// </summary>
        public (DateTime? Date, float distance) GetLastReset(Component component)
        {
            float distance = 0;
            var history = new LifeCheckDataAccess().CheckGetLastReset(this, component);
            if (history != null)
            {
                float.TryParse(history.Description.Replace(this.Name + " Reset at ", "").Replace(GlobalSettings.Instance.DistanceUnits, ""), out distance);
            }
            return (history?.ResetDate, distance);
        }

        /// <summary>
        /// Missing sub-check columns read as 0, which marks those slots unused.
        /// </summary>
        public static CheckName FromData(DataRow row)
        {
            CheckName newCheckName = new CheckName()
            {
                Id = Utility.GetDataColumnValueAsInt(row, "ichecknames_id", 0),
                Name = Utility.GetDataColumnValueAsString(row, "ichecknames_name"),
                SubCheck1Id = Utility.GetDataColumnValueAsInt(row, "ichecknames_subcheck1_id", 0),
                SubCheck2Id = Utility.GetDataColumnValueAsInt(row, "ichecknames_subcheck2_id", 0),
                SubCheck3Id = Utility.GetDataColumnValueAsInt(row, "ichecknames_subcheck3_id", 0),
                SubCheck4Id = Utility.GetDataColumnValueAsInt(row, "ichecknames_subcheck4_id", 0),
                SubCheck5Id = Utility.GetDataColumnValueAsInt(row, "ichecknames_subcheck5_id", 0),
                SubCheck6Id = Utility.GetDataColumnValueAsInt(row, "ichecknames_subcheck6_id", 0)
            };

            return (newCheckName);
        }

        #endregion

        public override string ToString()
        {
            return (this.Name);
        }

        /// <summary>
        /// Exact, case-sensitive name match against the cached global list, returning the first
        /// match or null.
        /// </summary>
        public static CheckName Find(string name)
        {
            return (GlobalSettings.Instance.Checks.Find(name));
        }

        public static CheckName Find(int checkId)
        {
            return (GlobalSettings.Instance.Checks.Find(checkId));
        }


    }


    /// <summary>
    /// List of checks; the global cache is one instance of it.
    /// </summary>
    public class CheckNameList : List<CheckName>
    {

        #region public methods

        /// <summary>
        /// Rejects any check whose Id is already present, including 0, so a second unsaved check is
        /// silently dropped. Always returns 0, and it hides List.Add for calls made through this
        /// type.
        /// </summary>
        public int Add(CheckName checkName)
        {
            if (Find(checkName.Id) == null)
            {
                base.Add(checkName);
            }
            return (0);
        }

        public CheckName Find(int id)
        {
            foreach (CheckName check in this)
            {
                if (check.Id == id)
                {
                    return (check);
                }
            }
            return (null);
        }

        public CheckName Find(string name)
        {
            return (this.FirstOrDefault(c => c.Name == name));
        }

        #endregion

        /// <summary>
        /// Returns the shared global list itself, so changes made by a caller alter the cache that
        /// Find reads.
        /// </summary>
        public static CheckNameList GetAll()
        {
            return GlobalSettings.Instance.Checks;
        }

        public static CheckNameList GetAll(Part forPart)
        {
            return new LifeCheckDataAccess().EnumerateChecksForPart(forPart);
        }

        /// <summary>
        /// Builds one check per row; rows with a repeated Id are dropped by Add.
        /// </summary>
        public static CheckNameList FromTable(DataTable table)
        {
            CheckNameList list = new CheckNameList();
            foreach (DataRow row in table.Rows)
            {
                CheckName newCheckName = CheckName.FromData(row);
                list.Add(newCheckName);
            }
            return (list);
        }


    }
}
