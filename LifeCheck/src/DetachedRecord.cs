namespace CALDARIO.LifeCheck
{
  /// <summary>
  ///   A class used to record details of a DetachedComponent or a DetachedSundry record that is detached from a specific factory...
  /// </summary>
  public class DetachedRecord
  {
    public DetachedUpdate.TABLE _table;
    public int _detachedID;
    public int _factoryID;

    /// <summary>
    /// Holds the table a detached ID belongs to, together with the related factory ID.
    /// </summary>
    public DetachedRecord(DetachedUpdate.TABLE table, int detachedID, int factoryID)
    {
      _table = table;
      _detachedID = detachedID;
      _factoryID = factoryID;
    }
  }
}
