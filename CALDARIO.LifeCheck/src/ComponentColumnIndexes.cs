  /*
   * Maps each component column name in a DataTable to its zero-based ordinal, once per table, so
   * later code can index rows by position. FromTable is the only place where each field is paired
   * with its column name. It sets every field and yields -1 for any column the table does not
   * contain. Some names fall outside the icomponent_ prefix and two are upper-case, so a table
   * without them reports -1 for those fields.
   */
  using System.Data;

  namespace CALDARIO.LifeCheck
  {
    /// <summary>
    /// Create only through FromTable. A fresh instance keeps the default value 0 in every field,
    /// which would point at the table's first column.
    /// </summary>
    public class ComponentColumnIndexes
    {
      public int Id;
      public int PartId;
      public int LifeCode;
      public int ParentId;
      public int LocationId;
      public int TeamId;
      public int FactorId;
      public int LifeCarriedForward;
      public int LifeLimit1New;
      public int DistanceRun;
      public int LifeWeightedLimit;
      public int WeightedDistanceRun;
      /// <summary>
      /// LifeLimit2New reads "icomponent_life_test_new", and Duration1New and Duration2New read the
      /// "_race_new" and "_test_new" duration columns, so the 1 and 2 in these names do not match
      /// the column suffixes.
      /// </summary>
      public int LifeLimit2New;
      public int Duration1New;
      public int Duration1Run;
      public int Duration2New;
      /// <summary>
      /// Duration2Run reads "icomponent_duration2_run", while Duration1Run reads
      /// "icomponent_duration_run" with no digit.
      /// </summary>
      public int Duration2Run;
      public int StartCount;
      public int ExpiryDate;
      public int Cycles;
      public int CurrentDirection;
      public int DirectionLocked;
      public int Accident;
      public int BatchNumber;
      public int IssueNumber;
      public int CommentFlag;
      public int DateAdded;
      public int OnOrder;
      public int DeliveryDate;
      public int PurchaseOrderId;
      public int TemporaryLifeCode;
      public int Weight;
      public int Cost;
      public int NewNoteToAcknowledge;
      public int Barcode;
      public int FreeNotes;
      public int UiilNotes;
      public int Count;
      public int Status;
      /// <summary>
      /// Modified and LastUpdated are separate columns, "icomponent_updated" and
      /// "icomponent_lastupdated".
      /// </summary>
      public int Modified;
      public int LastUsed;
      public int LastUpdated;
      public int DetachedDepartmentId;
      public int OwnerDepartmentId;
      public int LockDepartmentId;
      /// <summary>
      /// SealDepartmentId reads the "hide_department_id" column.
      /// </summary>
      public int SealDepartmentId;
      public int Specification;
      public int UpissuedFrom;
      /// <summary>
      /// The three UIIL_ fields read the "icomponent_td17_" columns ending in start, end and
      /// uniqueuid.
      /// </summary>
      public int UIIL_Informed;
      public int UIIL_Scrapped;
      public int UIIL_Id;
      public int DeletedDate;
      public int DeletedBy;
      /// <summary>
      /// PartNumber, Lifed and LocationName read "ipart_number", "part_lifed" and "ilocation_name".
      /// These are outside the icomponent_ prefix, so they are -1 unless the query returns them.
      /// </summary>
      public int PartNumber;
      public int Lifed;
      public int LocationName;
      /// <summary>
      /// LastNote and FirstUsed look up the upper-case names "LASTNOTE" and "FIRSTUSED".
      /// </summary>
      public int LastNote;
      public int FirstUsed;

      public static ComponentColumnIndexes FromTable(DataTable table)
      {
        // Yields -1 rather than throwing for an absent name, so a narrower query still produces a
        // full index set. Using -1 as a row position throws IndexOutOfRangeException.
        int GetOrdinal(string name) => table.Columns.Contains(name) ? table.Columns[name].Ordinal : -1;

        return new ComponentColumnIndexes
        {
          Id = GetOrdinal("icomponent_id"),
          PartId = GetOrdinal("ipart_id"),
          LifeCode = GetOrdinal("icomponent_lifecode"),
          ParentId = GetOrdinal("icomponent_parent_id"),
          LocationId = GetOrdinal("ilocation_id"),
          TeamId = GetOrdinal("team_id"),
          FactorId = GetOrdinal("ifactor_id"),
          LifeCarriedForward = GetOrdinal("icomponent_life_cfwd"),
          LifeLimit1New = GetOrdinal("icomponent_life_new"),
          DistanceRun = GetOrdinal("icomponent_distance_run"),
          LifeWeightedLimit = GetOrdinal("icomponent_life_weighted_limit"),
          WeightedDistanceRun = GetOrdinal("icomponent_life_weighted"),
          LifeLimit2New = GetOrdinal("icomponent_life_test_new"),
          Duration1New = GetOrdinal("icomponent_duration_race_new"),
          Duration1Run = GetOrdinal("icomponent_duration_run"),
          Duration2New = GetOrdinal("icomponent_duration_test_new"),
          Duration2Run = GetOrdinal("icomponent_duration2_run"),
          StartCount = GetOrdinal("icomponent_startcount"),
          ExpiryDate = GetOrdinal("icomponent_expires"),
          Cycles = GetOrdinal("icomponent_cycles_run"),
          CurrentDirection = GetOrdinal("icomponent_current_direction"),
          DirectionLocked = GetOrdinal("icomponent_direction_locked"),
          Accident = GetOrdinal("icomponent_accident"),
          BatchNumber = GetOrdinal("icomponent_batch_number"),
          IssueNumber = GetOrdinal("icomponent_issue_number"),
          CommentFlag = GetOrdinal("icomponent_comment_flag"),
          DateAdded = GetOrdinal("icomponent_date_added"),
          OnOrder = GetOrdinal("icomponent_onorder"),
          DeliveryDate = GetOrdinal("icomponent_delivery_date"),
          PurchaseOrderId = GetOrdinal("ipurchaseorder_id"),
          TemporaryLifeCode = GetOrdinal("icomponent_lifecode_temporary"),
          Weight = GetOrdinal("icomponent_weight"),
          Cost = GetOrdinal("icomponent_cost"),
          NewNoteToAcknowledge = GetOrdinal("icomponent_note_to_acknowledge"),
          Barcode = GetOrdinal("icomponent_barcode"),
          FreeNotes = GetOrdinal("icomponent_notes"),
          UiilNotes = GetOrdinal("icomponent_uiilnotes"),
          Count = GetOrdinal("icomponent_count"),
          Status = GetOrdinal("icomponent_status"),
          Modified = GetOrdinal("icomponent_updated"),
          LastUsed = GetOrdinal("icomponent_lastused"),
          LastUpdated = GetOrdinal("icomponent_lastupdated"),
          DetachedDepartmentId = GetOrdinal("icomponent_detached_department_id"),
          OwnerDepartmentId = GetOrdinal("owner_department_id"),
          LockDepartmentId = GetOrdinal("lock_department_id"),
          SealDepartmentId = GetOrdinal("hide_department_id"),
          Specification = GetOrdinal("icomponent_specification"),
          UpissuedFrom = GetOrdinal("icomponent_lastupissue"),
          UIIL_Informed = GetOrdinal("icomponent_td17_start"),
          UIIL_Scrapped = GetOrdinal("icomponent_td17_end"),
          UIIL_Id = GetOrdinal("icomponent_td17_uniqueuid"),
          DeletedDate = GetOrdinal("icomponent_deleted"),
          DeletedBy = GetOrdinal("icomponent_deletedby"),
          PartNumber = GetOrdinal("ipart_number"),
          Lifed = GetOrdinal("part_lifed"),
          LocationName = GetOrdinal("ilocation_name"),
          LastNote = GetOrdinal("LASTNOTE"),
          FirstUsed = GetOrdinal("FIRSTUSED")
        };
      }
    }
  }
