  /*
   * Caches the ordinal of each location column in a DataTable so rows can be read by position.
   * FromTable resolves every field by name and stores -1 for any column the table does not have.
   */
  using System.Data;

  namespace CALDARIO.LifeCheck
  {
    /// <summary>
    /// Use FromTable rather than new, because an unset field stays 0, which is the index of the
    /// first column.
    /// </summary>
    public class LocationColumnIndexes
    {
      public int ID;
      public int DepartmentID;
      public int ParentID;
      public int TeamID;
      public int Name;
      public int IsChassis;
      public int Guid;
      public int IsLocked;
      public int DetachedDepartmentID;
      public int IsRetired;
      public int ServiceSheetInID;
      public int ServiceSheetOutID;
      public int ComponentStatusInID;
      public int ComponentStatusOutID;
      /// <summary>
      /// The three Alert fields read the unprefixed columns "distributionlist_id", "user_id" and
      /// "emailtemplate_id", unlike the ilocation_ columns used by the fields above.
      /// </summary>
      public int AlertDistributionListID;
      public int AlertUserID;
      public int AlertEmailTemplateID;
      public int Options;

      public static LocationColumnIndexes FromTable(DataTable table)
      {
        // Gives -1 for an absent name, so check for a non-negative value before indexing a row.
        int GetOrdinal(string name) => table.Columns.Contains(name) ? table.Columns[name].Ordinal : -1;

        return new LocationColumnIndexes
        {
          ID = GetOrdinal("ilocation_id"),
          DepartmentID = GetOrdinal("idepartment_id"),
          ParentID = GetOrdinal("ilocation_parent_id"),
          TeamID = GetOrdinal("team_id"),
          Name = GetOrdinal("ilocation_name"),
          IsChassis = GetOrdinal("ilocation_ischassis"),
          Guid = GetOrdinal("ilocation_guid"),
          IsLocked = GetOrdinal("ilocation_locked"),
          DetachedDepartmentID = GetOrdinal("ilocation_detached_department_id"),
          IsRetired = GetOrdinal("ilocation_retired"),
          ServiceSheetInID = GetOrdinal("iservicesheet_in_id"),
          ServiceSheetOutID = GetOrdinal("iservicesheet_out_id"),
          ComponentStatusInID = GetOrdinal("icomponentstatus_in_id"),
          ComponentStatusOutID = GetOrdinal("icomponentstatus_out_id"),
          AlertDistributionListID = GetOrdinal("distributionlist_id"),
          AlertUserID = GetOrdinal("user_id"),
          AlertEmailTemplateID = GetOrdinal("emailtemplate_id"),
          Options = GetOrdinal("ilocation_options")
        };
      }
    }
  }
