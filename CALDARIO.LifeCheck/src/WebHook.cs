/*
 * Describes a web hook: a named rule tied to a part or component, an action type, a check, from/to
 * status, department and location ids, and a trigger URL, stored through LifeCheckDataProvider.
 * GetTriggerPath maps each action to a fixed relative path. CombineUrl joins a relative trigger to
 * the configured root setting and passes absolute http and https URLs through unchanged. WebHooks
 * holds a list with in-memory lookup by id or by name, built from a DataTable.
 */
using System;
using System.Linq;

namespace CALDARIO.LifeCheck
{
	public class WebHook
	{
		public int Id { get; set; }
		public string Name { get; set; }
		public string Description { get; set; }

		public int PartId { get; set; }
		public int ComponentId { get; set; }

		public Models.WebHookActionType Action { get; set; }

		public int CheckId { get; set; }
		public int FromStatusId { get; set; }
		public int ToStatusId { get; set; }
		public int FromDepartmentId { get; set; }
		public int ToDepartmentId { get; set; }
		public int FromLocationId { get; set; }
		public int ToLocationId { get; set; }

		public string TriggerUrl { get; set; }
		public bool Enabled { get; set; }

		/// <summary>
		/// A new hook defaults to the Add action and starts enabled.
		/// </summary>
		public WebHook()
		{
			Name = string.Empty;
			Description = string.Empty;
			TriggerUrl = string.Empty;
			Action = Models.WebHookActionType.Add;
			Enabled = true;
		}

		public WebHook(string name, string description) : this()
		{
			Name = name;
			Description = description;
		}

		public WebHook(WebHook other) : this()
		{
			Clone(other);
		}

		public static WebHook FromData(System.Data.DataRow row)
		{
			if (row == null)
				throw new ArgumentNullException("row");

			// The stored action number is cast straight to the enum with no range check, so an
			// unknown number passes here and is only rejected when GetTriggerPath reaches its
			// default case.
			return new WebHook()
			{
				Id = Common.Utility.GetDataColumnValueAsInt(row, "id"),
				Name = Common.Utility.GetDataColumnValueAsString(row, "name"),
				Description = Common.Utility.GetDataColumnValueAsString(row, "description"),
				PartId = Common.Utility.GetDataColumnValueAsInt(row, "ipart_id"),
				ComponentId = Common.Utility.GetDataColumnValueAsInt(row, "icomponent_id"),
				Action = (Models.WebHookActionType)Common.Utility.GetDataColumnValueAsInt(row, "action", 1),
				CheckId = Common.Utility.GetDataColumnValueAsInt(row, "ichecknames_id"),
				FromStatusId = Common.Utility.GetDataColumnValueAsInt(row, "from_status_id"),
				ToStatusId = Common.Utility.GetDataColumnValueAsInt(row, "to_status_id"),
				FromDepartmentId = Common.Utility.GetDataColumnValueAsInt(row, "from_department_id"),
				ToDepartmentId = Common.Utility.GetDataColumnValueAsInt(row, "to_department_id"),
				FromLocationId = Common.Utility.GetDataColumnValueAsInt(row, "from_location_id"),
				ToLocationId = Common.Utility.GetDataColumnValueAsInt(row, "to_location_id"),
				TriggerUrl = Common.Utility.GetDataColumnValueAsString(row, "trigger_url"),
				Enabled = Common.Utility.GetDataColumnValueAsBool(row, "enabled", true)
			};
		}

		/// <summary>
		/// Copies every field, including Id, so Add or Update on the copy takes the Update path
		/// with the same Id.
		/// </summary>
		public void Clone(WebHook other)
		{
			if (other == null)
				throw new ArgumentNullException("other");

			Id = other.Id;
			Name = other.Name;
			Description = other.Description;
			PartId = other.PartId;
			ComponentId = other.ComponentId;
			Action = other.Action;
			CheckId = other.CheckId;
			FromStatusId = other.FromStatusId;
			ToStatusId = other.ToStatusId;
			FromDepartmentId = other.FromDepartmentId;
			ToDepartmentId = other.ToDepartmentId;
			FromLocationId = other.FromLocationId;
			ToLocationId = other.ToLocationId;
			TriggerUrl = other.TriggerUrl;
			Enabled = other.Enabled;
		}

		public void Add()
		{
			if (Id != 0)
			{
				Update();
				return;
			}

			Id = new LifeCheckDataProvider().WebHookAdd(this);
		}

		public void Update()
		{
			if (Id == 0)
			{
				Add();
				return;
			}

			new LifeCheckDataProvider().WebHookUpdate(this);
		}

		public void Delete()
		{
			new LifeCheckDataProvider().WebHookDelete(this);
		}

		public static WebHook Find(int id)
		{
			return new LifeCheckDataProvider().WebHookFind(id);
		}

		/// <summary>
		/// Each listed action returns a fixed relative path; for example, Add gives
		/// "component/added". Any other value, including an undefined number cast to the enum,
		/// throws ArgumentOutOfRangeException.
		/// </summary>
		public static string GetTriggerPath(Models.WebHookActionType action)
		{
			switch (action)
			{
				case Models.WebHookActionType.Add:
					return "component/added";

				case Models.WebHookActionType.Run:
					return "component/run";

				case Models.WebHookActionType.Delete:
					return "component/deleted";

				case Models.WebHookActionType.StatusChange:
					return "component/status-changed";

				case Models.WebHookActionType.CheckReset:
					return "component/check-reset";

				case Models.WebHookActionType.Move:
					return "component/moved";

				case Models.WebHookActionType.LimitChanged:
					return "component/limit-changed";

				case Models.WebHookActionType.UiilChanged:
					return "part/uiil-changed";

				case Models.WebHookActionType.Upissue:
					return "component/upissued";

				default:
					throw new ArgumentOutOfRangeException("action", action, "No web hook URL is defined for this action.");
			}
		}

		/// <summary>
		/// Only computes the path from Action and does not assign TriggerUrl, so callers must store
		/// the result themselves.
		/// </summary>
		public string CreateTriggerUrl()
		{
			return GetTriggerPath(Action);
		}

		/// <summary>
		/// Reads the root URL setting with an empty fallback, so an unset root makes CombineUrl
		/// throw unless TriggerUrl is already an absolute http or https URL.
		/// </summary>
		public string GetFullTriggerUrl()
		{
			return CombineUrl(GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.WebHookRootUrl, ""), TriggerUrl);
		}

		public static string CombineUrl(string rootUrl, string triggerUrl)
		{
			string trigger = (triggerUrl ?? string.Empty).Trim();
			Uri absoluteTrigger;

			// An absolute http or https trigger is returned as it is and the root is ignored.
			// Absolute URLs with other schemes fall through and are joined like relative paths.
			if (Uri.TryCreate(trigger, UriKind.Absolute, out absoluteTrigger))
			{
				if (absoluteTrigger.Scheme == Uri.UriSchemeHttp || absoluteTrigger.Scheme == Uri.UriSchemeHttps)
					return trigger;
			}

			string root = (rootUrl ?? string.Empty).Trim();

			// Checked only after the absolute case, so an empty root does not matter for absolute
			// triggers.
			if (root.Length == 0)
				throw new InvalidOperationException("The Web Hooks root URL has not been defined.");

			// Slashes at the end of the root and the start of the trigger are stripped so exactly
			// one slash joins them: root "base/" with trigger "/component/run" gives
			// "base/component/run", and an empty trigger gives "base/".
			return root.TrimEnd('/') + "/" + trigger.TrimStart('/');
		}

		public override string ToString()
		{
			return Name;
		}
	}

	public class WebHooks : System.Collections.Generic.List<WebHook>
	{
		public WebHooks() { }
		public WebHooks(System.Collections.Generic.IEnumerable<WebHook> collection) : base(collection) { }

		public WebHook Find(int id)
		{
			return this.FirstOrDefault(item => item.Id == id);
		}

		public WebHook Find(string name)
		{
			// The name match is ordinal and case-sensitive, unlike the name lookup in
			// WebHookProcessors.
			return this.FirstOrDefault(item => item.Name == name);
		}

		public static WebHooks FromTable(System.Data.DataTable table)
		{
			if (table == null)
				throw new ArgumentNullException("table");

			var result = new WebHooks();

			foreach (System.Data.DataRow row in table.Rows)
				result.Add(WebHook.FromData(row));

			return result;
		}

		public static WebHooks GetAll()
		{
			return new LifeCheckDataProvider().WebHookEnumerate();
		}
	}
}
