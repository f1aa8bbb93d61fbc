/*
 * Defines a named check that can be reset on a component, plus a list of such checks. A CheckName
 * with Id 0 is unsaved, and Add and Update insert or update it through LifeCheckDataProvider.
 * Reset finds the component's enabled value for this check and resets it, writes a history entry,
 * attaches documents and notes, and records an audit event and a web hook. It then resets each
 * linked sub-check at the same distance and date. GetLastReset reads the reset distance back out
 * of the history text that Reset writes. DeleteSessionProgress is a plain holder for a stage label
 * and a current and total count.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;

namespace CALDARIO.LifeCheck
{
    public sealed class DeleteSessionProgress { public string Stage { get; set; }
        public int Current { get; set; }
        public int Total { get; set; } }
    /// <summary>
    /// Up to six other checks are linked by Id in SubCheck1Id to SubCheck6Id, and 0 marks an empty
    /// slot.
    /// </summary>
    public class CheckName
    {
        public static string ServiceCheck = "Service";
        public int Id { get; set; }
        public string Name { get; set; }
        public int SubCheck1Id { get; set; }
        public int SubCheck2Id { get; set; }
        public int SubCheck3Id { get; set; }
        public int SubCheck4Id { get; set; }
        public int SubCheck5Id { get; set; }
        public int SubCheck6Id { get; set; }

        public CheckName()
        {
            Id = 0;
            Name = "<new check>";
            SubCheck1Id = SubCheck2Id = SubCheck3Id = SubCheck4Id = SubCheck5Id = SubCheck6Id = 0;
        }

        public CheckName(string name) : this()
        {
            Name = name;
        }

        public CheckName(CheckName other) : this()
        {
            Id = other.Id;
            Name = other.Name;
            SubCheck1Id = other.SubCheck1Id;
            SubCheck2Id = other.SubCheck2Id;
            SubCheck3Id = other.SubCheck3Id;
            SubCheck4Id = other.SubCheck4Id;
            SubCheck5Id = other.SubCheck5Id;
            SubCheck6Id = other.SubCheck6Id;
        }

        /// <summary>
        /// Inserts only when unsaved and keeps the Id the provider returns. A check that already
        /// has an Id is left unchanged here; Update handles that case.
        /// </summary>
        public void Add()
        {
            if (Id == 0)
            {
                Id = new LifeCheckDataProvider().CheckNamesAdd(this);
            }
        }

        public void Update()
        {
            if (Id == 0)
            {
                Add();
            }
            else
            {
                new LifeCheckDataProvider().CheckNamesUpdate(this);
            }
        }

        public void Delete()
        {
            new LifeCheckDataProvider().CheckNamesDelete(this);
        }

        /// <summary>
        /// Falls back to a new unsaved CheckValue for this check and component when none is stored,
        /// so callers get a value instead of null. The fallback carries this CheckName, so its
        /// CheckName property needs no lookup.
        /// </summary>
        public CheckValue GetValue(Component forComponent)
        {
            return new LifeCheckDataProvider().CheckNamesGetValue(Id, forComponent.Id) ?? new CheckValue(Id, forComponent.Id, this);
        }

        /// <summary>
        /// Returns null without changing anything when the component is null or has no enabled
        /// value for this check (matched by Name). Otherwise it returns the component history
        /// record created for the reset.
        /// </summary>
        public ComponentHistory Reset(Component forComponent, DocumentList documents, NoteList notes, DateTime dtReset)
        {
            var dataProvider = new LifeCheckDataProvider();
            if (forComponent == null)
            {
                return null;
            }

            var val = dataProvider.ComponentCheckValue(forComponent, Name);
            if (val == null || !val.CheckEnabled)
            {
                return null;
            }

            dataProvider.CheckReset(val, dtReset);

            // A reset dated today uses the component's current distance. Any other date asks the
            // component for its distance at that date, so the logged and propagated distance
            // matches the reset date.
            float dist = dtReset == DateTime.Today ? forComponent.DistanceRun : (float)forComponent.DistanceRunAtDate(dtReset);
            // GetLastReset parses this format: Name, then ' Reset at ', then the distance, then a
            // space and the units.
            var text = Name + " Reset at " + Common.Utility.FormatDouble(dist, 0M) + " " + GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.Units);

            ComponentHistory rval = ChassisHistory.AddForComponent(forComponent, text, dist, 0, dtReset, "").Item2;

            if (documents != null)
            {
                foreach (Document doc in documents)
                {
                    // Each document, and below each note, has its Id cleared and is re-parented to
                    // the component before Add. The caller's objects are modified in place.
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

            // Only a reset dated other than today triggers a recalculation of this check for the
            // component.
            if (dtReset.Date != DateTime.Now.Date)
            {
                Recalculate(forComponent);
            }

            Audit.AddAuditableEvent(Audit.AuditAction.checkreset, forComponent.PartNumber, forComponent.LifeCode, $"Check [{Name}] Reset");
            WebHookTrigger.CheckReset(forComponent, this, dtReset);

            // --- Coupled Subcheck Reset Propagation ---
            ResetSubCheck(forComponent, SubCheck1Id, dist, dtReset);
            // Together with slot 1 above, slots 2 to 6 are reset after the main check, in slot
            // order, each with the main check's distance and date.
            ResetSubCheck(forComponent, SubCheck2Id, dist, dtReset);
            ResetSubCheck(forComponent, SubCheck3Id, dist, dtReset);
            ResetSubCheck(forComponent, SubCheck4Id, dist, dtReset);
            ResetSubCheck(forComponent, SubCheck5Id, dist, dtReset);
            ResetSubCheck(forComponent, SubCheck6Id, dist, dtReset);

            return rval;
        }

        /// <summary>
        /// Resets one linked check on the same component if its slot is non-zero, the check is
        /// found by the static Find(int), and the component has an enabled value for it. The
        /// history text names the main check in brackets, so it lacks the 'Name Reset at ' prefix
        /// that GetLastReset strips. Unlike Reset, it always recalculates and records no audit
        /// event. It goes one level deep: the sub-check's own slots are not followed.
        /// </summary>
        private void ResetSubCheck(Component component, int checkId, float resetDistance, DateTime dtReset)
        {
            if (checkId == 0) return;

            var subCheck = Find(checkId);
            if (subCheck != null)
            {
                var subVal = new LifeCheckDataProvider().ComponentCheckValue(component, subCheck.Name);
                if (subVal != null && subVal.CheckEnabled)
                {
                    new LifeCheckDataProvider().CheckReset(subVal, dtReset);
                    var text = subCheck.Name + " Reset [Related '" + Name + "'] at " + Common.Utility.FormatDouble(resetDistance, 0M) + " " + GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.Units);

                    ChassisHistory.AddForComponent(component, text, resetDistance, 0, dtReset, "");

                    subCheck.Recalculate(component);
                    WebHookTrigger.CheckReset(component, subCheck, dtReset);
                }
            }
        }

        /// <summary>
        /// Moves a recorded reset to a new date through the provider, then recalculates this check
        /// for the component loaded by Id.
        /// </summary>
        public void UpdateResetDate(int chassisHistoryId, DateTime newdate, int componentId)
        {
            new LifeCheckDataProvider().CheckUpdateResetDate(chassisHistoryId, this, newdate, componentId);
            Recalculate(Component.Find(componentId));
        }

        /// <summary>
        /// Removes a recorded reset through the provider; no Recalculate call is made here.
        /// </summary>
        public void DeleteReset(int chassisHistoryId, Component forComponent)
        {
            new LifeCheckDataProvider().CheckDeleteReset(chassisHistoryId, this, forComponent);
        }

        public void Recalculate(Component forComponent)
        {
            new LifeCheckDataProvider().CheckRecalculate(this, forComponent);
        }

        /// <summary>
        /// Returns the date and distance of the last reset the provider finds, or (null, 0) when
        /// there is none. The distance is recovered from the description by removing 'Name Reset at
        /// ' and the distance-unit text, then parsing the rest with float.TryParse; text that does
        /// not parse gives 0. Example: Name 'Brake', description 'Brake Reset at 1200 km' and units
        /// 'km' leave '1200 ', which parses to 1200 because trailing white space is allowed.
        /// </summary>
        public (DateTime? ResetDate, float ResetDistance) GetLastReset(Component component)
        {
            float reset = 0;
            var ch = new LifeCheckDataProvider().CheckGetLastReset(this, component);
            if (ch != null)
            {
                float.TryParse(ch.Description.Replace(Name + " Reset at ", "").Replace(GlobalSettings.Instance.DistanceUnits, ""), out reset);
            }

            return (ch?.ResetDate, reset);
        }

        public static CheckName FromData(DataRow row)
        {
            return new CheckName()
            {
                Id = Common.Utility.GetDataColumnValueAsInt(row, "ichecknames_id"),
                Name = Common.Utility.GetDataColumnValueAsString(row, "ichecknames_name"),
                SubCheck1Id = Common.Utility.GetDataColumnValueAsInt(row, "ichecknames_subcheck1_id"),
                SubCheck2Id = Common.Utility.GetDataColumnValueAsInt(row, "ichecknames_subcheck2_id"),
                SubCheck3Id = Common.Utility.GetDataColumnValueAsInt(row, "ichecknames_subcheck3_id"),
                SubCheck4Id = Common.Utility.GetDataColumnValueAsInt(row, "ichecknames_subcheck4_id"),
                SubCheck5Id = Common.Utility.GetDataColumnValueAsInt(row, "ichecknames_subcheck5_id"),
                SubCheck6Id = Common.Utility.GetDataColumnValueAsInt(row, "ichecknames_subcheck6_id")
            };
        }

        public override string ToString() => Name;

        public static CheckName Find(string name)
        {
            return new LifeCheckDataProvider().CheckGet(name);
        }

        public static CheckName Find(int checkId)
        {
            return new LifeCheckDataProvider().CheckGet(checkId);
        }
    }

    public class CheckNameList : List<CheckName>
    {
        /// <summary>
        /// Ignores a check whose Id is already in the list. Because 0 is compared like any other
        /// Id, only one unsaved check can be held. The return value is always 0.
        /// </summary>
        public int Add(CheckName checkName)
        {
            if (Find(checkName.Id) is null)
            {
                base.Add(checkName);
            }
            return 0;
        }

        public CheckName Find(int id)
        {
            return this.FirstOrDefault(c => c.Id == id);
        }

        public CheckName Find(string name)
        {
            return this.FirstOrDefault(c => c.Name == name);
        }

        /// <summary>
        /// Returns the check list held by GlobalSettings instead of querying the provider.
        /// </summary>
        public static CheckNameList GetAll()
        {
            return GlobalSettings.Instance.CheckNames;
        }

        public static CheckNameList GetAll(Part forPart)
        {
            return new LifeCheckDataProvider().EnumerateChecksForPart(forPart);
        }


        /// <summary>
        /// Converts a data table into a CheckNameList
        /// </summary>
        public static CheckNameList FromTable(DataTable table)
        {
            var list = new CheckNameList();
            foreach (DataRow row in table.Rows)
            {
                CheckName obj = CheckName.FromData(row);    //convert exiting row into new property bag
                // Rows with an Id already added are dropped by Add, so the first row wins.
                list.Add(obj);
            }
            return list;
        }
    }
}
