namespace CALDARIO.LifeCheck
{
  /// <summary>
  /// Column names of the part table (ipart) that other table classes share.
  /// </summary>
  public sealed class PartTable
  {
    public const string ID = "ipart_id";
  }
}
