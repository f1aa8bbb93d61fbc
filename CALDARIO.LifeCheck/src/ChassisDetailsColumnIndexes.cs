  /*
   * Records the zero-based position of each expected chassis-details column in a DataTable, so
   * rows can then be read by index rather than by name. FromTable sets every field, and stores -1
   * for any column the table lacks.
   */
  using System.Data;

  namespace CALDARIO.LifeCheck
  {
    /// <summary>
    /// Build instances through FromTable. A plain new leaves every field at 0, which is a real
    /// ordinal for the first column, not a marker for absence.
    /// </summary>
    public class ChassisDetailsColumnIndexes
    {
      public int Id;
      public int Name;
      public int Attribute1;
      public int Attribute2;
      public int Attribute3;
      public int Attribute4;
      public int SupplyDate;
      public int OdometerReading;
      public int Duration1Run;
      public int Duration2Run;
      public int RaceFormulaId;
      public int TeamId;
      public int DriverId;
      public int ChassisTypeId;
      public int DefaultTemplateId;
      public int RestrictToTeamComponents;

      public static ChassisDetailsColumnIndexes FromTable(DataTable table)
      {
        // Returns -1 for an absent name, and indexing a DataRow with -1 throws, so test for a
        // non-negative value before use.
        int GetOrdinal(string name) => table.Columns.Contains(name) ? table.Columns[name].Ordinal : -1;

        return new ChassisDetailsColumnIndexes
        {
          Id = GetOrdinal("ichassisdetails_id"),
          Name = GetOrdinal("ichassisdetails_name"),
          Attribute1 = GetOrdinal("ichassisdetails_make"),
          Attribute2 = GetOrdinal("ichassisdetails_model"),
          Attribute3 = GetOrdinal("ichassisdetails_serial"),
          Attribute4 = GetOrdinal("ichassisdetails_supplier"),
          SupplyDate = GetOrdinal("ichassisdetails_supply_date"),
          OdometerReading = GetOrdinal("ichassisdetails_distance"),
          Duration1Run = GetOrdinal("ichassisdetails_duration1"),
          Duration2Run = GetOrdinal("ichassisdetails_duration2"),
          RaceFormulaId = GetOrdinal("iraceformula_id"),
          TeamId = GetOrdinal("team_id"),
          DriverId = GetOrdinal("idriver_id"),
          ChassisTypeId = GetOrdinal("chassistype_id"),
          DefaultTemplateId = GetOrdinal("ichassistemplate_id"),
          RestrictToTeamComponents = GetOrdinal("ichassisdetails_teamcomponents")
        };
      }
    }
  }
