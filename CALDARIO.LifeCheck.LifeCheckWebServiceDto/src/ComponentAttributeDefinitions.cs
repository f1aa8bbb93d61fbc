/*
 * Defines the string keys that name component attributes, the two separator strings, and fixed
 * groups of keys: a default set, a mandatory set and the full list of plain names. Most keys are
 * plain words. The extension key and the check key end in the same '|' character that CA_delimiter
 * holds, and the six check-field names listed after the check key stand apart from the plain
 * attribute names.
 */
namespace CALDARIO.LifeCheck.LifeCheckWebServiceDto
{
	public class ComponentAttributeDefinitions
	{
		public const string CA_partnumber = "PartNumber";
		public const string CA_description = "Description";
		public const string CA_lifecode = "LifeCode";
		public const string CA_location = "Location";
		public const string CA_status = "Status";
		public const string CA_issuenumber = "Issue";
		public const string CA_batchnumber = "Batch";
		public const string CA_lifenew = "LifeNew";
		public const string CA_lifeleft = "LifeLeft";
		public const string CA_testnew = "TestNew";
		public const string CA_testleft = "TestLeft";
		public const string CA_startdist = "StartDistance";
		public const string CA_distrun = "Distance";
		public const string CA_starts = "Starts";
		public const string CA_time1new = "Time1New";
		public const string CA_time1run = "Time1Run";
		public const string CA_time2new = "Time2New";
		public const string CA_time2run = "Time2Run";
		public const string CA_cost = "Cost";
		public const string CA_weight = "Weight";
		public const string CA_lastnote = "Note";
		public const string CA_parentpart = "ParentPart";
		public const string CA_parentlifecode = "ParentLifeCode";
		public const string CA_firstused = "FirstUsed";
		public const string CA_firstusedon = "LastUsedOn";
		public const string CA_lastused = "LastUsed";
		public const string CA_section = "Section";
		public const string CA_subsection = "SubSection";
		public const string CA_count = "Count";


		/// <summary>
		/// Ends in the '|' held by CA_delimiter, unlike the plain names above, and it is left out
		/// of Names.
		/// </summary>
		public const string CA_extensionfield = "Ext|";


		/// <summary>
		/// Also ends in '|'. The six constants after it carry no prefix, and none of them appears
		/// in Names.
		/// </summary>
		public const string CA_check = "Check|";
		public const string CA_checklimit = "Limit";
		public const string CA_checktonext = "Next";
		public const string CA_checksince = "Since";
		public const string CA_checktestsince = "TestSince";
		public const string CA_checktestlimit = "TestLimit";
		public const string CA_checktesttonext = "TestNext";

		/// <summary>
		/// Both separators are static fields, not constants, so they can be reassigned at runtime
		/// and cannot be used where a compile-time constant is required.
		/// </summary>
		public static string CA_delimiter = "|";
		public static string EXT_delimiter = ":";

		/// <summary>
		/// The eight default attributes; part number and life code are not among them.
		/// </summary>
		public static string[] DefaultAttributes = new string[] { CA_description, CA_location, CA_status, CA_issuenumber, CA_batchnumber, CA_lifenew, CA_lifeleft, CA_distrun };
		/// <summary>
		/// The four mandatory attributes, each of which also appears in Names and two of which also
		/// appear in DefaultAttributes.
		/// </summary>
		public static string[] MandatoryAttributes = new string[] { CA_partnumber, CA_description, CA_lifecode, CA_location };

		/// <summary>
		/// Lists all 29 plain attribute constants in declaration order and leaves out the prefix
		/// and check-field constants. These arrays are static and their elements can be written, so
		/// changing one element changes it for every reader.
		/// </summary>
		public static string[] Names = new string[] {
				CA_partnumber,
				CA_description,
				CA_lifecode,
				CA_location,
				CA_status ,
				CA_issuenumber  ,
				CA_batchnumber   ,
				CA_lifenew  ,
				CA_lifeleft  ,
				CA_testnew  ,
				CA_testleft   ,
				CA_startdist ,
				CA_distrun ,
				CA_starts  ,
				CA_time1new   ,
				CA_time1run   ,
				CA_time2new   ,
				CA_time2run  ,
				CA_cost  ,
				CA_weight,
				CA_lastnote  ,
				CA_parentpart  ,
				CA_parentlifecode ,
				CA_firstused  ,
				CA_firstusedon,
				CA_lastused  ,
				CA_section  ,
				CA_subsection,
				CA_count
				};
	}
}
