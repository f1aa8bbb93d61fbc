/*
 * Defines component statuses, each a named display marker with a colour, a strike-out flag,
 * bit-flag options, alert recipients and an email template id, plus a list type that holds them.
 * Records are built from data rows through FromData and FromTable and saved through
 * LifeCheckDataProvider by Add, Update and Delete. They are looked up by id in the in-memory
 * GlobalSettings.Instance.Statuses list, or by name through the provider. SendAlert picks
 * recipients from a distribution list or a single user, then picks one of four configured subject
 * and body templates. It fills the placeholders with the user, status name, note and an HTML table
 * of components, sends the email, and reports the result in a message box or the log file.
 * ComponentStatusList adds lookups by id and name, a filter that drops the seven built-in statuses
 * and a filter that keeps only failure-recording statuses.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CALDARIO.Common;
using CALDARIO.LifeCheck;
using System.Windows.Forms;

namespace CALDARIO.LifeCheck
{
	public class ComponentStatus
	{
		#region Enumerations

		/// <summary>
		/// Bit values combined in Options. Each is a distinct power of two, so the flags can be set
		/// and tested independently: Options = 5 means requirenote and highlightinallocations are
		/// on and recordfailure is off.
		/// </summary>
		public enum statusoption
		{
			requirenote = 1,
			recordfailure = 2,
			highlightinallocations = 4
		};

		#endregion

		#region Constants
		public const string CsActive=				"Active";
		public const string CsAccident=				"Accident Damaged";
		public const string CsFailed=				"FAILED";
		public const string CsRetired=				"Retired";
		public const string CsToService=			"To Service";
		public const string CsOutToService=			"Out to Service";
		public const string CsTestOnly=				"Test ONLY";
		/// <summary>
		/// Holds the same seven names that GetCustom excludes, but GetCustom compares each name
		/// explicitly, so adding a built-in status to this array does not change that filter.
		/// </summary>
		public static string[] ProtectedStatuses = new string []{
																	CsActive,
																	CsAccident,
																	CsFailed,
																	CsRetired,
																	CsToService,
																	CsOutToService,
																	CsTestOnly
																		};
		#endregion

		#region Public Properties

		public int Id { get; set; }
		public string Name { get; set; }
		public string DisplayColor { get; set; }
		public bool StrikeOut { get; set; }
		public int AllowedOnChassisAction { get; set; }
		/// <summary>
		/// Holds the statusoption bits. RequiresNote, RecordFailure and HighlightInAllocations each
		/// read and write one bit of this value, so they are views of the same state, and Clone and
		/// FromData carry all three through this one field.
		/// </summary>
		public int Options { get; set; }

		public bool RequiresNote
		{
			get { return (Options & (int)statusoption.requirenote) != 0; }
			set
			{
				// Setting ORs the bit in and clearing ANDs with its complement, leaving the other
				// bits as they were: from Options = 5, RequiresNote = false gives 5 & ~1 = 4.
				if (value) Options |= (int)statusoption.requirenote;
				else Options &= ~(int)statusoption.requirenote;
			}
		}
		public bool RecordFailure
		{
			get { return (Options & (int)statusoption.recordfailure) != 0; }
			set
			{
				if (value) Options |= (int)statusoption.recordfailure;
				else Options &= ~(int)statusoption.recordfailure;
			}
		}
		public bool HighlightInAllocations
		{
			get { return (Options & (int)statusoption.highlightinallocations) != 0; }
			set
			{
				if (value) Options |= (int)statusoption.highlightinallocations;
				else Options &= ~(int)statusoption.highlightinallocations;
			}
		}

		public int AlertDistributionListId { get; set; }
		public int AlertUserId { get; set; }
		public int AlertEmailTemplateId { get; set; }

		/// <summary>
		/// Fallback body used when a template body setting is absent. It contains {{U}}, {{SN}} and
		/// {{LIST}} but no {{NOTE}}, so with this text the note passed to SendAlert does not appear
		/// in the email.
		/// </summary>
		public static string StatusChangeDefaultAlertText =	"'{{U}}' Changed the status of the following Component(s) to '{{SN}}'<br/><br/>" +
															"{{LIST}}<br/><br/>" +
															"Reported by LifeCheck";

		/// <summary>
		/// Check for the requirement to send alerts
		/// </summary>
		public bool RequiresAlert
		{
			get
			{
				// Either recipient id is enough. When both are set, SendAlert uses only the
				// distribution list.
				return (AlertDistributionListId != 0 || AlertUserId != 0);
			}
		}

		#endregion

		#region Construction

		/// <summary>
		/// Basic Constructor
		/// </summary>
		public ComponentStatus()
		{
			Id = 0;
			Name = "";
			DisplayColor = "#FFFFFF";
			StrikeOut = false;
			AllowedOnChassisAction = 0;
			Options = 0;
			AlertDistributionListId = AlertUserId = 0;
			// Template 6 is the first of the four ids SendAlert accepts (6 to 9). FromData uses
			// the same fallback.
			AlertEmailTemplateId = 6;
		}

		/// <summary>
		/// Chains to the parameterless constructor so every other field gets its default before the
		/// name is set.
		/// </summary>
		public ComponentStatus(string name):this()
		{
			Id = 0;
			Name = name;
		}

		/// <summary>
		/// Copy Constructor
		/// </summary>
		/// <param name="other"></param>
		public ComponentStatus(ComponentStatus other):this()
		{
			// The parameterless constructor runs first, then Clone overwrites all nine properties
			// with the other object's values.
			Clone(other);
		}

		/// <summary>
		/// Performs shallow-copying of properties of another object of the same type
		/// </summary>
		/// <param name="other"></param>
		public void Clone(ComponentStatus other)
		{
			Id						= other.Id;
			Name					= other.Name;
			DisplayColor			= other.DisplayColor;
			StrikeOut				= other.StrikeOut;
			AllowedOnChassisAction	= other.AllowedOnChassisAction;
			Options					= other.Options;
			AlertDistributionListId	= other.AlertDistributionListId;
			AlertUserId				= other.AlertUserId;
			AlertEmailTemplateId	= other.AlertEmailTemplateId;
		}
		#endregion

		#region CRUD
		/// <summary>
		/// Add and Update redirect to each other on the Id test, so either can be called for a new
		/// or an existing record. Id 0 inserts and stores the id the provider returns, and any
		/// other Id updates. The two tests are complementary, so the redirect happens at most once.
		/// </summary>
		public void Add()
		{
			if (Id != 0)
			{
				Update();
				return;
			}

			LifeCheckDataProvider provider = new LifeCheckDataProvider();

			Id = provider.ComponentStatusAdd(this);
		}

		public void Update()
		{
			if (Id == 0)
			{
				Add();
				return;
			}

			LifeCheckDataProvider provider = new LifeCheckDataProvider();

			provider.ComponentStatusUpdate(this);
		}

		public void Delete()
		{
			LifeCheckDataProvider provider = new LifeCheckDataProvider();

			provider.ComponentStatusDelete(this);
		}
		#endregion

		#region Utility
		public override string ToString()
		{
			return Name;
		}

		/// <summary>
		/// Returns the name and colour string as a pair, for example ("Retired", "#FFFFFF") for a
		/// status built with the name constructor.
		/// </summary>
		public (string, string) GetDisplayInfo()
		{
			return (Name, DisplayColor);
		}
		#endregion

		#region Enumeration

		/// <summary>
		/// Find a ComponentStatus by Id
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		static public ComponentStatus Get(int id)
		{
			// Searches the in-memory GlobalSettings.Instance.Statuses list, unlike Find(name),
			// which queries through the provider. Returns null when no status has the id.
			return GlobalSettings.Instance.Statuses.Find(id);
		}

		static public ComponentStatus Find(string name)
		{
			LifeCheckDataProvider provider = new LifeCheckDataProvider();

			return provider.ComponentStatusFind(name);
		}

		/// <summary>
		/// Maps one row of the status table. Each column read passes its own fallback, with 6 for
		/// the template id to match the constructor.
		/// </summary>
		static public ComponentStatus FromData(DataRow dataRow)
		{
			return new ComponentStatus()
			{
				Id						= Utility.GetDataColumnValueAsInt(dataRow, "icomponentstatus_id",0),
				Name					= Utility.GetDataColumnValueAsString(dataRow, "icomponentstatus_name"),
				DisplayColor			= Utility.GetDataColumnValueAsString(dataRow, "icomponentstatus_color"),
				StrikeOut				= Utility.GetDataColumnValueAsBool(dataRow, "icomponentstatus_strikeout", false),
				AllowedOnChassisAction	= Utility.GetDataColumnValueAsInt(dataRow, "icomponentstatus_chassisaction", 0),
				Options					= Utility.GetDataColumnValueAsInt(dataRow, "icomponentstatus_options", 0),
				AlertDistributionListId = Utility.GetDataColumnValueAsInt(dataRow, "distributionlist_id", 0),
				AlertUserId				= Utility.GetDataColumnValueAsInt(dataRow, "user_id", 0),
				AlertEmailTemplateId	= Utility.GetDataColumnValueAsInt(dataRow, "emailtemplate_id", 6)
			};
		}

		#endregion

		#region Alert

		/// <summary>
		/// Send an alert for this status to the configured recipients.
		/// </summary>
		/// <param name="components">The impacted components</param>
		/// <param name="note">The reason for the status change</param>
		public async void SendAlert(List<Component> components, string note)
		{
			// Everything, including the awaited send, sits in one try block, so any exception ends
			// as a reported message.
			try
			{
				List<string> recipients = new List<string>();

				// A nonzero distribution list id takes precedence. The user id is consulted only
				// when the list id is 0.
				if (AlertDistributionListId != 0)
				{
					// Distribution List

					DistributionList distrList = DistributionList.Get(AlertDistributionListId);
					if (distrList != null)
					{
						// Replaces the empty list. If the distribution list is not found,
						// recipients stay empty and the count check below reports it.
						recipients = distrList.Members.EmailAddresses();
					}
				}
				else
				{
					// Single recipient

					User recipient = User.GetDetails(AlertUserId);
					// A missing user, or one with a blank email, adds no recipient.
					if (!string.IsNullOrEmpty(recipient?.Email))
					{
						recipients.Add(recipient.Email);
					}
				}

				if (recipients.Count == 0)
				{
					ShowAlertMessage("None of the recipients have a valid email address and as such the alert cannot be sent.", "No Recipients");
					return;
				}

				//get the template to use

				string subject;
				string body;

				// Ids 6 to 9 select the settings for templates 1 to 4, each falling back to a
				// numbered subject and StatusChangeDefaultAlertText. For example, 8 reads
				// EmailTemplateSubjectStatus3 and EmailTemplateBodyStatus3. Any other id stops the
				// alert with a message before anything is sent.
				switch (AlertEmailTemplateId)
				{
					case 6:
						subject = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.EmailTemplateSubjectStatus1, "Status Change 1");
						body = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.EmailTemplateBodyStatus1, StatusChangeDefaultAlertText);
						break;
					case 7:
						subject = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.EmailTemplateSubjectStatus2, "Status Change 2");
						body = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.EmailTemplateBodyStatus2, StatusChangeDefaultAlertText);
						break;
					case 8:
						subject = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.EmailTemplateSubjectStatus3, "Status Change 3");
						body = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.EmailTemplateBodyStatus3, StatusChangeDefaultAlertText);
						break;
					case 9:
						subject = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.EmailTemplateSubjectStatus4, "Status Change 4");
						body = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.EmailTemplateBodyStatus4, StatusChangeDefaultAlertText);
						break;
					default:
						ShowAlertMessage("Invalid Alert Email Template Id.", "Invalid Template");
						return;
				}

				//replace placeholders

				body = body.Replace("{{U}}", GlobalSettings.Instance.LoggedInUser?.Name ?? "External");
				body = body.Replace("{{SN}}", Name);
				body = body.Replace("{{NOTE}}", note);

				// One table row per component, in list order. The finished table replaces every
				// {{LIST}} occurrence in the body.
				var htmlTable = "<table border=\"1\" cellpadding=\"5\" cellspacing=\"0\"><thead><tr><th>Part Number</th><th>Description</th><th>Life Code</th></tr></thead><tbody>";

				foreach (var component in components)
					htmlTable += $"<tr><td>{component.PartNumber}</td><td>{component.Description}</td><td>{component.LifeCode}</td></tr>";

				htmlTable += "</tbody></table>";

				body = body.Replace("{{LIST}}", htmlTable);

				//send it

				var result = await Notification.SendEmail(recipients, subject, body, true, null);

				// An empty string from SendEmail means success. Any other text is shown as the
				// failure reason.
				if (result != string.Empty)
				{
					ShowAlertMessage("Failed to send Component Status Alert Email, reason: " + result + ".", "Failed to Send");
					return;
				}

				ShowAlertMessage("The Component Status Alert Email was sent succesfully.", "Email sent");
			}
			catch(Exception ex)
			{
				ShowAlertMessage("Failed to send Component Status Alert Email, reason: " + ex.Message + ".", "Failed to Send");
			}
		}
		/// <summary>
		/// Shows a message box when Component.CanPrompt is true and otherwise writes a timestamped
		/// log line. Exceptions are swallowed, since this is also called from SendAlert's catch
		/// block.
		/// </summary>
		private static void ShowAlertMessage(string message, string caption)
        {
            try
            {
                if (Component.CanPrompt)
					MessageBox.Show(message, caption);
				else
					LogFile.Instance.WriteTimestamped("Component Status Alert: " + caption + " - " + message, true);
			}
            catch(Exception) { }
        }

		#endregion
	}

	/// <summary>
	/// A list of Type X objects, derives from List<X>
	/// </summary>
	public class ComponentStatusList : List<ComponentStatus>
	{
		public ComponentStatusList() { }
		public ComponentStatusList(IEnumerable<ComponentStatus> statuses) : base()
		{
			this.AddRange(statuses);
		}

		/// <summary>
		/// Find a specific type by Id
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public ComponentStatus Find(int id)
		{
			// First match wins and null is returned when none matches. Duplicate ids are not
			// detected.
			return this.FirstOrDefault(cs => cs.Id == id);
		}

		public ComponentStatus Find(string name)
		{
			// Exact, case-sensitive match on Name.
			return this.FirstOrDefault(cs => cs.Name == name);
		}

		public static ComponentStatusList GetAll()
		{
			return GlobalSettings.Instance.Statuses;
		}

		/// <summary>
		/// Builds a new list of the statuses from GetAll whose names match none of the seven
		/// built-in names. The comparison is exact, so a status named "failed" in lower case counts
		/// as custom.
		/// </summary>
		public static ComponentStatusList GetCustom()
		{
			var list = new ComponentStatusList();

			foreach (var s in GetAll())
			{
				if( s.Name != ComponentStatus.CsAccident
					&& s.Name != ComponentStatus.CsActive
					&& s.Name != ComponentStatus.CsFailed
					&& s.Name != ComponentStatus.CsOutToService
					&& s.Name != ComponentStatus.CsRetired
					&& s.Name != ComponentStatus.CsTestOnly
					&& s.Name != ComponentStatus.CsToService)
				{
					list.Add(s);
				}
			}

			return list;
		}

		/// <summary>
		/// Get a filtered list of statuses that cause an MTBF entry to be recorded
		/// </summary>
		public ComponentStatusList MtbfStatuses
		{
			get
			{
				// Builds a fresh list on every read, so adding to or removing from the result
				// leaves this list unchanged, though the status objects themselves are shared.
				return new ComponentStatusList(this.Where(cs => cs.RecordFailure));
			}
		}

		/// <summary>
		/// Create a new list of this type from a DataTable
		/// </summary>
		/// <param name="table"></param>
		/// <returns></returns>
		public static ComponentStatusList FromTable(DataTable table)
		{
			// One ComponentStatus per row via FromData, in table order. An empty table gives an
			// empty list.
			ComponentStatusList x = new ComponentStatusList();

			foreach (DataRow row in table.Rows)
			{
				x.Add(ComponentStatus.FromData(row));
			}

			return x;
		}
	}
}
