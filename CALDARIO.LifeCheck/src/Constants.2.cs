/*
 * Holds shared display text as static members: column headings for component grids, labels for a
 * check's interval and remaining or elapsed values in distance and time, angle-bracketed
 * placeholder entries for selection lists, and a few limit and quantity captions. The strings are
 * public static fields rather than constants, so their values are read at run time and any code
 * may reassign them, which changes the text for every later reader. The two Win32 message numbers
 * are true constants, for comparing against a message id in key handling.
 */
namespace CALDARIO.LifeCheck {
    public class Constants {
        /// <summary>
        /// The class has only static members, so an instance carries no state of its own.
        /// </summary>
        public Constants() {
        }

        public static string PartNumberColumn = "Part Number";
        public static string PartCommentColumn = "Comment";
        public static string DescriptionColumn = "Description";
        public static string LifecodeColumn = "Life Code";
        public static string MfrpartnumberColumn = "Mfr Part Number";
        public static string IdColumn = "Component Id";
        public static string StatusColumn = "Status";
        public static string AccidentColumn = "Accident";
        public static string DistancerunColumn = "Distance Run";
        public static string DateaddedColumn = "Date Added";
        public static string WeightdistancenewColumn = "Weighted Distance Limit";
        public static string WeightdistancerunColumn = "Weighted Distance Run";
        public static string WeightdistanceleftColumn = "Weighted Distance Left";
        public static string WeightPercentLeftColumn = "Weighted Distance % Left";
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
        public static string SectionColumn = "Section";
        public static string SubSectionColumn = "Sub-Section";
        public static string PartTypeColumn = "Part Type";
        public static string DirectionColumn = "Direction";
        /// <summary>
        /// These labels have no Column suffix and come in pairs, one for distance and one for time,
        /// for a check's interval, amount to next and amount since last.
        /// </summary>
        public static string CheckInterval = "Interval";
        public static string CheckToNext = "To Next";
        public static string CheckSinceLast = "Since Last";
        public static string CheckTimeInterval = "Time Interval";
        public static string CheckTimeToNext = "Time To Next";
        public static string CheckTimeSinceLast = "Time Since Last";

        /// <summary>
        /// The angle brackets keep these entries apart from ordinary names in the same list.
        /// </summary>
        public static string Select = "<Select>";
        public static string All = "<All>";
        public static string None = "<None>";
        public static string BaseCheck = "Service";
        public static string LifeLimit = "Life Limit";
        public static string ServiceLimit = "Service Limit";
        public static string Level = "Level";
        public static string Quantity = "Quantity";

        // Window messages that key handlers look for.
        public const int WM_KEYDOWN = 0x100;
        /// <summary>
        /// 0x104 is the message sent instead of WM_KEYDOWN when a key is pressed with Alt held, or
        /// for F10, so a handler testing both sees every key press.
        /// </summary>
        public const int WM_SYSKEYDOWN = 0x104;
    }
}
