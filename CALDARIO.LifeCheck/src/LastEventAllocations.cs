namespace CALDARIO.LifeCheck
{
  using System;
  using System.Collections.Generic;
  using System.Data;
  using System.Linq;

  using CALDARIO.Common;

  /// <summary>
  /// The allocation of a component to a chassis and allocation item at the last event, read from a
  /// data row.
  /// </summary>
  public class LastEventAllocation
  {
    #region Columns

    public static string ChassisIdField => "ChassisId";

    public static string AllocationItemIdField => "AllocationItemId";

    public static string ComponentIdField => "ComponentId";

    public static string SessionIdField => "SessionId";

    #endregion Columns

    #region Properties

    public int ChassisId { get; private set; }

    public int AllocationItemId { get; private set; }

    public int ComponentId { get; private set; }

    #endregion Properties

    #region Constructors

    public LastEventAllocation(int chassisId, int allocationItemId, int componentId)
    {
      ChassisId = chassisId;
      AllocationItemId = allocationItemId;
      ComponentId = componentId;
    }

    /// <summary>
    /// A null row gives null, and FromTable drops it. Each id is read with 0 supplied as the
    /// default argument.
    /// </summary>
    public static LastEventAllocation FromData(DataRow dataRow)
    {
      if (dataRow == null)
      {
        return null;
      }

      // SessionIdField is not read here. Only the chassis, allocation item and component ids are
      // kept.
      return new LastEventAllocation(dataRow.GetDataColumnValueAsInt(ChassisIdField, 0),
                                     dataRow.GetDataColumnValueAsInt(AllocationItemIdField, 0),
                                     dataRow.GetDataColumnValueAsInt(ComponentIdField, 0));
    }

    #endregion Constructors
  }

  public class LastEventAllocations : List<LastEventAllocation>
  {
    public static LastEventAllocations GetAll(DateTime beforeDate, int sessionId)
    {
      return new LifeCheckDataProvider().GetLastEventAllocations(beforeDate, sessionId);
    }

    /// <summary>
    /// A null table gives an empty collection, and rows that produce null are skipped.
    /// </summary>
    public static LastEventAllocations FromTable(DataTable dataTable)
    {
      var result = new LastEventAllocations();
      if (dataTable != null)
      {
        foreach (DataRow row in dataTable.Rows)
        {
          var item = LastEventAllocation.FromData(row);
          if (item != null)
          {
            result.Add(item);
          }
        }
      }

      return result;
    }

    /// <summary>
    /// Search collection for an allocation with the specified chassis and allocation item.
    /// </summary>
    /// <param name="chassisId">The Id of the chassis to lookup in this collection.</param>
    /// <param name="allocationItemId">The Id of the allocation item to lookup in this collection.</param>
    /// <returns>A <see cref="LastEventAllocation"/> or null if no allocation with the specified id exists in this collection.</returns>
    public LastEventAllocation Find(int chassisId, int allocationItemId)
    {
      // If several entries share the chassis and allocation item, the first one added is returned.
      return this.FirstOrDefault(x => x.ChassisId == chassisId && x.AllocationItemId == allocationItemId);
    }
  }
}
