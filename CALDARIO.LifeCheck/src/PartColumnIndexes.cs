/*
 * Finds, once per DataTable, the zero-based ordinal of each part column so later code can read
 * rows by position. FromTable resolves most fields by a single name. FactorID and SupplierId
 * instead try two candidate names and keep the first one found. A column the table lacks is stored
 * as -1, so callers must test for a non-negative value before indexing a row.
 */
namespace CALDARIO.LifeCheck
{
  using System;
  using System.Data;

  /// <summary>
  /// Build through FromTable. A directly constructed instance leaves each field at 0, which names
  /// the first column rather than signalling absence.
  /// </summary>
  public class PartColumnIndexes
  {
    public int ID;
    public int ParentPartID;
    public int PartNumber;
    public int PartCategoryId;
    public int ManufacturerNumber;
    public int SubSectionID;
    public int Type;
    public int Directional;

    public int FactorID;
    public int Description;
    public int ManufacturerID;
    public int SupplierId;
    public int LowStock1;
    public int LowStock2;
    public int MinStock;
    public int LeadDays;
    public int CountOnCar;
    public int LastLifeCode;
    public int Image;
    public int Icon;
    public int Created;
    public int Modified;
    public int Retired;
    public int PartExpires;
    public int CatalogName;
    public int CatalogPage;
    public int DocumentsFolder;
    /// <summary>
    /// The Default fields numbered 1 and 2 read columns suffixed "_race" and "_test" respectively,
    /// and DefaultLifeTest likewise reads "ipart_default_life_test".
    /// </summary>
    public int DefaultLifeLimit1;
    public int DefaultLifeTest;
    public int DefaultServiceLimit1;
    public int DefaultServiceLimit2;
    public int DefaultWeightedLimit;
    public int DefaultDuration1;
    public int DefaultDuration2;
    public int PartClassId;
    /// <summary>
    /// BuildTemplateId reads "ichassistemplate_id", the same column name
    /// ChassisDetailsColumnIndexes uses for DefaultTemplateId.
    /// </summary>
    public int BuildTemplateId;
    public int OwnerDepartmentId;
    public int DeletedDate;
    public int DeletedBy;
    public int Cost;
    public int IsLifed;
    public int SingleUse;
    public int Uiil;
    public int SubSectionName;
    /// <summary>
    /// PartComponentCount reads "component_count", a column outside the ipart_ prefix, so it is -1
    /// unless the query returns it.
    /// </summary>
    public int PartComponentCount;


    public static PartColumnIndexes FromTable(DataTable table)
    {
      // Returns the column's Ordinal, or -1 when the table has no column with that name. A null
      // table throws here on the first call.
      int GetOrdinal(string name) => table.Columns.Contains(name) ? table.Columns[name].Ordinal : -1;
      // Tries each name in the order given and returns the first ordinal found. Example: with
      // "ifactor_id1" at 7 and "ifactor_id" at 2, FactorID becomes 7. With only "ifactor_id" it
      // becomes 2, and with neither it becomes -1.
      int GetOrdinalFromNames(params string[] names)
      {
        foreach (var name in names)
        {
          var ordinal = GetOrdinal(name);
          // 0 is a valid ordinal, so the test is >= 0 and not > 0.
          if (ordinal >= 0)
          {
            return ordinal;
          }
        }
        // Reached when no name matched or the name list was empty.
        return -1;
      }

      // Every field is assigned in this initializer, so none keeps the default 0. The lookups are
      // independent, so their order here does not change the result.
      PartColumnIndexes indexes = new PartColumnIndexes
      {
        FactorID = GetOrdinalFromNames("ifactor_id1", "ifactor_id"),
        SupplierId = GetOrdinalFromNames("isupplier_id1", "isupplier_id"),
  
      ID = GetOrdinal("ipart_id"),
                                 ParentPartID = GetOrdinal("ipart_parentpart_id"),
                                 PartNumber = GetOrdinal("ipart_number"),
                                 PartCategoryId = GetOrdinal("partcategory_id"),
                                 ManufacturerNumber = GetOrdinal("ipart_manufacturer_number"),
                                 SubSectionID = GetOrdinal("isubsection_id"),
                                 Type = GetOrdinal("ipart_type"),
                                 Directional = GetOrdinal("ipart_directional"),
                                 Description = GetOrdinal("ipart_description"),
                                 ManufacturerID = GetOrdinal("imanufacturer_id"),
                                 LowStock1 = GetOrdinal("ipart_lowstock1"),
                                 LowStock2 = GetOrdinal("ipart_lowstock2"),
                                 MinStock = GetOrdinal("ipart_minstock"),
                                 LeadDays = GetOrdinal("ipart_leaddays"),
                                 CountOnCar = GetOrdinal("ipart_quantityoncar"),
                                 LastLifeCode = GetOrdinal("ipart_lastlifecode"),
                                 Image = GetOrdinal("ipart_image"),
                                 Icon = GetOrdinal("ipart_icon"),
                                 Created = GetOrdinal("ipart_created"),
                                 Modified = GetOrdinal("ipart_updated"),
                                 Retired = GetOrdinal("ipart_retired"),
                                 PartExpires = GetOrdinal("ipart_expires"),
                                 CatalogName = GetOrdinal("ipart_catalogname"),
                                 CatalogPage = GetOrdinal("ipart_catalogpage"),
                                 DocumentsFolder = GetOrdinal("ipart_documents"),
                                 DefaultLifeLimit1 = GetOrdinal("ipart_default_life_race"),
                                 DefaultLifeTest = GetOrdinal("ipart_default_life_test"),
                                 DefaultServiceLimit1 = GetOrdinal("ipart_default_service_race"),
                                 DefaultServiceLimit2 = GetOrdinal("ipart_default_service_test"),
                                 DefaultWeightedLimit = GetOrdinal("ipart_default_life_weighted_limit"),
                                 DefaultDuration1 = GetOrdinal("ipart_default_duration_race"),
                                 DefaultDuration2 = GetOrdinal("ipart_default_duration_test"),
                                 PartClassId = GetOrdinal("ipartclass_id"),
                                 BuildTemplateId = GetOrdinal("ichassistemplate_id"),
                                 OwnerDepartmentId = GetOrdinal("owner_department_id"),
                                 DeletedDate = GetOrdinal("ipart_deleted"),
                                 DeletedBy = GetOrdinal("ipart_deletedby"),
                                 Cost = GetOrdinal("ipart_cost"),
                                 IsLifed = GetOrdinal("ipart_islifed"),
                                 SingleUse = GetOrdinal("ipart_singleuse"),
                                 Uiil = GetOrdinal("ipart_uiil"),
                                 SubSectionName = GetOrdinal("isubsection_name"),
        PartComponentCount = GetOrdinal("component_count")
                               };

      return indexes;
    }


  }
}
