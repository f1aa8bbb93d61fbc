/*
 * Collects the display names of component columns, check-interval columns and list placeholder
 * entries as shared static strings, so every part of the program refers to a column by the same
 * text. The fields are static and not readonly, so any assignment at run time changes the value
 * for all readers.
 */
namespace CALDARIO.LifeCheck
{
    public class Constants
    {
        /// <summary>
        /// Holds no state; every member is static, so no instance is needed to read the names.
        /// </summary>
        public Constants()
        {

        }
        /// <summary>
        /// ColumnLayoutList.ToString moves the column whose trimmed name equals this text, ignoring
        /// case, to the front of the saved list.
        /// </summary>
        public static string PartNumberColumn = "Part Number";
        public static string PartCommentColumn = "Comment";
        public static string DescriptionColumn = "Description";
        public static string LifecodeColumn = "Life Code";
        public static string MfrpartnumberColumn = "Mfr Part Number";
        public static string IdColumn = "Component Id";
        public static string StatusColumn = "Status";
        public static string AccidentColumn = "Accident";
        public static string DistanceRunColumn = "Distance Run";
        public static string DeltaDistanceRunColumn = "Distance Delta";
        public static string DateaddedColumn = "Date Added";
        public static string StartsColumn = "Starts";
        public static string OnOffCyclesColumn = "On/Off/Cycles";
        public static string BatchnumberColumn = "Batch Number";
        public static string IssuenumberColumn = "Issue Number";
        public static string LocationColumn = "Current Location";
        public static string LastNoteColumn = "Last Note";
        public static string PartclassColumn = "Part Class";
        public static string ExpirationdateColumn = "Expiration Date";
        public static string WeightColumn = "Weight";
        public static string CostColumn = "Cost";
        public static string AdditionalinformationColumn = "Additional Information";
        public static string FirstUsedColumn = "First Used";
        public static string FirstUsedOnColumn = "First Used On";
        public static string LastUsedColumn = "Last Used";
        public static string LastUpdatedColumn = "Last Updated";
        public static string ParentAssemblyColumn = "Parent Assembly";
        public static string ParentPathColumn = "Parent Path";
        public static string TeamColumn = "Team";
        public static string OwnerColumn = "Owner";
        public static string SectionColumn = "Section";
        public static string SubSectionColumn = "Sub-Section";
        public static string PartTypeColumn = "Part Type";
        public static string DirectionColumn = "Direction";
        public static string OpticalFibreColumn = "Optical Fibre";

        /// <summary>
        /// ColumnLayoutList.FromString keeps only the first layout for a given exact name, so each
        /// of these names occupies at most one column in a loaded list.
        /// </summary>
        public static string CheckInterval = "Interval";
        public static string CheckToNext = "To Next";
        public static string CheckSinceLast = "Since Last";
        public static string CheckTimeInterval = "Time Interval";
        public static string CheckTimeToNext = "Time To Next";
        public static string CheckTimeSinceLast = "Time Since Last";

        /// <summary>
        /// Angle brackets keep these list entries distinct from every column name above.
        /// </summary>
        public static string Select = "<Select>";
        public static string All = "<All>";
        public static string None = "<None>";
        public static string New = "<New...>";

        public static string BaseCheck = "Service";

        public static string LifeLimit = "Life Limit";
        public static string ServiceLimit = "Service Limit";

        public static string Level = "Level";

        public static string Quantity = "Quantity";

    }

}
