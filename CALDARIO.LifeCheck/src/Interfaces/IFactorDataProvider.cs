using CALDARIO;

namespace CALDARIO.LifeCheck.Interfaces
{
    /// <summary>
    /// Factor names and values each have add, update, delete and get-details members. Here the
    /// updates and deletes return an int, as the adders do. Factor values are listed per circuit id
    /// only.
    /// </summary>
    public interface IFactorDataProvider
    {
        /// <summary>
        /// Enumerate factor names.
        /// </summary>
        FactorNames EnumerateFactorNames();

        /// <summary>
        /// Add a new factor name.
        /// </summary>
        int FactorNamesAdd(FactorName factorName);

        /// <summary>
        /// Update a factor name.
        /// </summary>
        int FactorNamesUpdate(FactorName factorName);

        /// <summary>
        /// Remove a factor name.
        /// </summary>
        int FactorNamesDelete(FactorName factorName);

        /// <summary>
        /// Get details of a factor name.
        /// </summary>
        FactorName FactorNamesGetDetails(int id);

        /// <summary>
        ///     Get all factors for a specified circuit & current race formula.
        ///     For Fuel we need too find all factors with that name.
        /// </summary>
        FactorValueList EnumerateFactorValues(int circuitId);

        /// <summary>
        /// Add a new FactorValue.
        /// </summary>
        int FactorValuesAdd(FactorValue factorValue);

        /// <summary>
        /// Update a FactorValue.
        /// </summary>
        int FactorValuesUpdate(FactorValue factorValue);

        /// <summary>
        /// Delete a FactorValue.
        /// </summary>
        int FactorValuesDelete(FactorValue factorValue);

        /// <summary>
        /// Get details of a FactorValue.
        /// </summary>
        FactorValue FactorValuesGetDetails(int id);
    }
}
