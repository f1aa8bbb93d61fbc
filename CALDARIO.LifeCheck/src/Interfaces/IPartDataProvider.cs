/*
 * Declares the storage contract for parts and three related record kinds: part classes, part
 * calibrations and part categories. Parts are listed through one combined filter and fetched by
 * id, part number or manufacturer part number. Single flags (retired, expires, lifed, directional)
 * and attributes (image, icon, catalog entry) are set by part id without passing a whole Part.
 * Some members cross from parts to components: they find a component by life code or list every
 * component of a part. FindEventArgs.FINDBY comes from CALDARIO.Common.
 */
using System;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck.Interfaces
{
    public interface IPartDataProvider
    {
        #region Part Interface Methods

        /// <summary>
        /// All filters travel in one call: a retired flag, location, team, a non-car-part flag, a
        /// find mode with search text, an optional part type (null is allowed by the nullable
        /// type), a part class, a row cap and an excludeZero flag. Every argument must be supplied.
        /// </summary>
        PartList EnumerateParts(bool retiredOnly, int locationId, int teamId, bool excludeNonCarParts, FindEventArgs.FINDBY findBy, string searchText, Part.PARTTYPE? oftype, int partClassId, int maxRows, bool excludeZero);
        PartList EnumerateObsoleteParts(int teamId);
        PartList EnumeratePartsToSynchronize();

        PartList EnumeratePartsOnChassisTemplate(int templateId);

        int PartAdd(Part part);
        void PartUpdate(Part part);
        void PartDelete(Part part);
        /// <summary>
        /// Each of these four setters takes a part id and one bool, so a flag can be switched on or
        /// off without loading the Part.
        /// </summary>
        void PartRetire(int partId, bool retire);
        void PartExpires(int partId, bool expires);
        void PartSetLifed(int partId, bool lifed);
        void PartSetDirectional(int partId, bool directional);

        Part PartGetDetails(int id);
        /// <summary>
        /// The string overload looks a part up by part number; the int form above uses the id.
        /// </summary>
        Part PartGetDetails(string partNumber);

        Part PartFindByMfrPartNumber(string manufacturerPartNumber);

        bool PartIsChassisTemplateParent(int partId);
        bool PartIsParent(int partId);

        void PartImage(int partId, string image);

        void PartIcon(int partId, string name);

        void PartCatalog(int partId, string catalogName, int catalogPage);

        /// <summary>
        /// The life code is paired with a part id, so the same life code can be looked up under
        /// different parts.
        /// </summary>
        Component PartFindComponentByLifeCode(int partId, string lifeCode);

        bool PartHasBeenUpissued(int partId, string lifeCode);

        ComponentList PartGetAllComponents(int partId);

        /// <summary>
        /// Takes no arguments, so nothing narrows what it acts on; the same holds for
        /// PartClassDeleteAll.
        /// </summary>
        void PartDeleteAll();

        /// <summary>
        /// Lists deleted parts since a date for a user name; PartUndelete takes a Part back.
        /// </summary>
        PartList PartGetDeleted(DateTime sinceDate, string userName);
        void PartUndelete(Part part);
        #endregion Part Interface Methods

        #region Part Class Interface Methods

        PartClassList EnumeratePartClasses();
        int PartClassAdd(PartClass partClass);
        int PartClassUpdate(PartClass partClass);
        void PartClassDelete(PartClass partClass);
        PartClass PartClassGetDetails(int id);
        /// <summary>
        /// The string overload looks a class up by name.
        /// </summary>
        PartClass PartClassGetDetails(string name);

        void PartClassDeleteAll();

        PartList PartClassGetParts(int partClassId);

        #endregion Part Class Interface Methods

        #region Part Calibration Interface Methods

        PartCalibrations EnumeratePartCalibrations();
        int PartCalibrationAdd(PartCalibration item);
        void PartCalibrationUpdate(PartCalibration item);
        void PartCalibrationDelete(PartCalibration item);
        PartCalibration PartCalibrationFind(int id);
        /// <summary>
        /// The second overload looks a calibration up by calibration id and part id together.
        /// </summary>
        PartCalibration PartCalibrationFind(int calibrationId, int partId);

        #endregion Part Calibration Interface Methods

        #region Part Categories

        int PartCategoryAdd(PartCategory partCategory);
        void PartCategoryUpdate(PartCategory partCategory);
        void PartCategoryDelete(PartCategory partCategory);
        PartCategory PartCategoryGet(int id);
        PartCategories PartCategoryEnum();

        #endregion
    }
}
