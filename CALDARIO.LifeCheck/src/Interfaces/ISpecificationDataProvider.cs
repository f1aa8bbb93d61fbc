/*
 * Declares storage for specification names and for the values listed under each one by
 * specification id.
 */
namespace CALDARIO.LifeCheck.Interfaces
{
    public interface ISpecificationDataProvider
    {
        #region Specification Names Interface Methods

        SpecificationNamesList EnumerateSpecificationNames();
        int SpecificationNamesAdd(SpecificationNames specificationName);
        void SpecificationNamesUpdate(SpecificationNames specificationName);
        void SpecificationNamesDelete(SpecificationNames specificationName);
        /// <summary>
        /// Takes only a specification id, not a SpecificationNames object, and returns nothing.
        /// </summary>
        void SpecificationClearAllValues(int specificationId);
        
        SpecificationNames SpecificationNamesGetDetails(int id);
        
        #endregion Specification Names Interface Methods

        #region Specification Values Interface Methods

        SpecificationValuesList EnumerateSpecificationValues(int specificationId);
        int SpecificationValuesAdd(SpecificationValues specificationValue);
        /// <summary>
        /// Update and delete of values return an int, while the matching members for names return
        /// nothing.
        /// </summary>
        int SpecificationValuesUpdate(SpecificationValues specificationValue);
        int SpecificationValuesDelete(SpecificationValues specificationValue);
        
        SpecificationValues SpecificationValuesGetDetails(int id);
        
        #endregion Specification Values Interface Methods
    }
}
