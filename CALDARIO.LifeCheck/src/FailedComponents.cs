namespace CALDARIO.LifeCheck
{
  using System;
  using System.Collections.Generic;
  using System.Data;
  using System.Linq;

  /// <summary>
  ///  Collection of <see cref="CALDARIO.LifeCheck.FailedComponent"/>s. Includes calculations and details specific to the failed tack components.
  /// </summary>
  public class FailedComponents : List<FailedComponent>
  {
    /// <summary>
    /// Sorts the values ascending and sums the gaps between neighbours, starting from zero, so the
    /// total always equals the largest value. Example: 100, 250 and 400 give gaps 100, 150 and 150,
    /// a total of 400, and a mean of 400 / 3 = 133.33. An empty input returns 0.
    /// </summary>
    private static float CalculateMeanToFailure(IEnumerable<FailedComponent> failures, Func<FailedComponent, float> valueSelector)
    {
      var total = 0f;
      var count = 0;
      var previousValue = 0f;
      foreach (var failure in failures.OrderBy(valueSelector))
      {
        var currentValue = valueSelector(failure);
        // This gap sum telescopes: each step cancels the previous value, so only the last, largest
        // value is left.
        total += currentValue - previousValue;
        previousValue = currentValue;
        count++;
      }

      return count > 0 ? total / count : 0;
    }

    /// <summary>
    /// Like CalculateMeanToFailure, but the gap sum restarts for each ComponentId. Each component
    /// therefore adds its own largest value, and the sum is divided by the failure count across all
    /// components. Example: component A failing at 100 and 300 and component B at 200 give (300 +
    /// 200) / 3 = 166.67.
    /// </summary>
    private float CalculateGroupedMean(Func<FailedComponent, float> valueSelector)
    {
      var total = 0f;
      var count = 0;
      foreach (var group in this.GroupBy(x => x.ComponentId))
      {
        // The reset makes each component's first failure count from zero rather than from another
        // component's last value.
        var previousValue = 0f;
        foreach (var failure in group.OrderBy(valueSelector))
        {
          var currentValue = valueSelector(failure);
          total += currentValue - previousValue;
          previousValue = currentValue;
          count++;
        }
      }

      // An empty collection returns 0 instead of dividing by zero.
      return count > 0 ? total / count : 0;
    }

    /// <summary>
    /// Computes a grouped mean for each ComponentStatusId and returns the status with the smallest
    /// positive mean. Returns null when the collection is empty or no status has a mean above zero.
    /// </summary>
    private MeanFailureResult GetLowestMeanFailure(Func<FailedComponent, float> valueSelector)
    {
      MeanFailureResult lowest = null;
      foreach (var group in this.GroupBy(x => x.ComponentStatusId))
      {
        var mean = new FailedComponents(group).CalculateGroupedMean(valueSelector);
        // A status whose mean is zero or below is skipped, so it can never be reported as the
        // lowest.
        if (mean <= 0)
        {
          continue;
        }

        // The strict less-than keeps the status met first when two means are equal.
        if (lowest == null || mean < lowest.MeanValue)
        {
          lowest = new MeanFailureResult { ComponentStatusId = group.Key, MeanValue = mean };
        }
      }

      return lowest;
    }

    /// <summary>
    ///   Initializes a new instance of the <see cref="FailedComponents" /> class.
    /// </summary>
    public FailedComponents() { }

    /// <summary>
    ///   Initializes a new instance of the <see cref="FailedComponents" /> class.
    /// </summary>
    /// <param name="items"></param>
    public FailedComponents(IEnumerable<FailedComponent> items) : base(items) { }

    #region Calculations

    /// <summary>
    ///   The mean total for all components distance of all <see cref="FailedComponent" /> in this collection.
    /// </summary>
    public float MeanDistanceToFailure => CalculateGroupedMean(x => x.DistanceRun);

    /// <summary>
    ///   The mean total for all components duration1 of all <see cref="FailedComponent" /> in this collection.
    /// </summary>
    public float MeanDuration1ToFailure => CalculateGroupedMean(x => x.Duration1Run);

    /// <summary>
    ///   The mean total for all components duration2 of all <see cref="FailedComponent" /> in this collection.
    /// </summary>
    public float MeanDuration2ToFailure => CalculateGroupedMean(x => x.Duration2Run);

    /// <summary>
    /// Retrieve the lowest mean for all components distance of all failures in this collection.
    /// </summary>
    public MeanFailureResult LowestMeanDistanceToFailure => GetLowestMeanFailure(x => x.DistanceRun);

    /// <summary>
    /// Retrieve the lowest mean for all components duration1 of all failures in this collection.
    /// </summary>
    public MeanFailureResult LowestMeanDuration1ToFailure => GetLowestMeanFailure(x => x.Duration1Run);

    /// <summary>
    /// Retrieve the lowest mean for all components duration2 of all failures in this collection.
    /// </summary>
    public MeanFailureResult LowestMeanDuration2ToFailure => GetLowestMeanFailure(x => x.Duration2Run);

    #endregion Calculations

    #region Data Methods

    /// <summary>
    ///   Search collection for a component with the specified id.
    /// </summary>
    /// <param name="id">The Id of the failure to lookup in this collection.</param>
    /// <returns>A <see cref="FailedComponent" /> or null if no failure with the specified id exists in this collection.</returns>
    public FailedComponent Find(int id)
    {
      return this.FirstOrDefault(item => item.Id == id);
    }

    /// <summary>
    ///    Get all of the failures for a specific component.
    /// </summary>
    /// <param name="componentId">The Id of the component to lookup failures for.</param>
    /// <param name="statusId">Optional: The Id of the component status to filter results by. Defaults to all statues.</param>
    /// <param name="activeOnly">Optional: True to only include currently active statuses, false to show all. Defaults to false.</param>
    /// <returns>A collection of <see cref="FailedComponent"/>.</returns>
    public static FailedComponents GetAllForComponent(int componentId, int? statusId = 0, bool activeOnly = false)
    {
      return new LifeCheckDataProvider().EnumerateFailedComponents(componentId, statusId, activeOnly);
    }

    /// <summary>
    ///    Get all of the failures for a specific component.
    /// </summary>
    /// <param name="partId">The Id of the component to lookup failures for.</param>
    /// <param name="statusId">Optional: The Id of the component status to filter results by. Defaults to all statues.</param>
    /// <returns>A collection of <see cref="FailedComponent"/>.</returns>
    public static FailedComponents GetAllForPart(int partId, int? statusId = 0)
    {
      return new LifeCheckDataProvider().EnumerateFailedParts(partId, statusId);
    }

    /// <summary>
    /// Create an object from a data row.
    /// </summary>
    public static FailedComponents FromTable(DataTable table)
    {
      var failures = new FailedComponents();

      // A null or empty table gives an empty collection, never null.
      if (table != null && table.Rows.Count > 0)
      {
        foreach (DataRow row in table.Rows)
        {
          failures.Add(FailedComponent.FromData(row));
        }
      }

      return failures;
    }

    #endregion Data Methods
  }

  /// <summary>
  /// The result for a single component mean failure.
  /// </summary>
  public class MeanFailureResult
  {
    /// <summary>
    /// The Id of the status the result is for.
    /// </summary>
    public int ComponentStatusId { get; set; }
    /// <summary>
    /// The Mean
    /// </summary>
    public float MeanValue { get; set; }
  }
}
