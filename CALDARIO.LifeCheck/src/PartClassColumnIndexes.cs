  /*
   * Resolves the ordinals of the three part-class columns in a DataTable, storing -1 for any
   * absent column, so rows can be read by position.
   */
  using System.Data;

  namespace CALDARIO.LifeCheck
  {
    public class PartClassColumnIndexes
    {
      public int Id;
      public int Name;
      public int Category;

      public static PartClassColumnIndexes FromTable(DataTable table)
      {
        int GetOrdinal(string name) => table.Columns.Contains(name) ? table.Columns[name].Ordinal : -1;

        return new PartClassColumnIndexes
        {
          Id = GetOrdinal("ipartclass_id"),
          Name = GetOrdinal("ipartclass_name"),
          Category = GetOrdinal("ipartclass_category")
        };
      }
    }
  }
