/*
 * Keeps one record per computer name saying whether that machine is enabled, with a description,
 * the date added and a last-active time, stored through LifeCheckDataProvider.
 * IsEnabledForThisComputer looks up Environment.MachineName and answers true only when a record
 * exists and is enabled. Lookups and deletes by name trim the name first, and null or blank names
 * count as no match without calling the provider. WebHookProcessors holds a loaded list with
 * in-memory lookup by id or by name.
 */
using System;
using System.Linq;

namespace CALDARIO.LifeCheck
{
	public class WebHookProcessor
	{
		public int Id { get; set; }
		public string ComputerName { get; set; }
		public string Description { get; set; }
		public bool Enabled { get; set; }
		public DateTime DateAdded { get; set; }
		public DateTime? LastActive { get; set; }

		/// <summary>
		/// A new record starts enabled, dated now, with no last-active time.
		/// </summary>
		public WebHookProcessor()
		{
			ComputerName = string.Empty;
			Description = string.Empty;
			Enabled = true;
			DateAdded = DateTime.Now;
			LastActive = null;
		}

		public WebHookProcessor(string computerName, string description) : this()
		{
			ComputerName = computerName;
			Description = description;
		}

		public WebHookProcessor(WebHookProcessor other) : this()
		{
			Clone(other);
		}

		public static WebHookProcessor FromData(System.Data.DataRow row)
		{
			if (row == null)
				throw new ArgumentNullException("row");

			// LastActive is checked with IsNull, so DBNull stays null instead of becoming a date.
			var processor = new WebHookProcessor()
			{
				Id = Common.Utility.GetDataColumnValueAsInt(row, "id"),
				ComputerName = Common.Utility.GetDataColumnValueAsString(row, "computer_name"),
				Description = Common.Utility.GetDataColumnValueAsString(row, "description"),
				Enabled = Common.Utility.GetDataColumnValueAsBool(row, "enabled", true),
				DateAdded = Common.Utility.GetDataColumnValueAsDate(row, "date_added"),
				LastActive = row.IsNull("last_active")
				             ? (DateTime?)null
				             : Common.Utility.GetDataColumnValueAsDate(row, "last_active")
			};

			return processor;
		}

		public void Clone(WebHookProcessor other)
		{
			if (other == null)
				throw new ArgumentNullException("other");

			Id = other.Id;
			ComputerName = other.ComputerName;
			Description = other.Description;
			Enabled = other.Enabled;
			DateAdded = other.DateAdded;
			LastActive = other.LastActive;
		}

		public void Add()
		{
			if (Id != 0)
			{
				Update();
				return;
			}

			Id = new LifeCheckDataProvider().WebHookProcessorAdd(this);
		}

		public void Update()
		{
			if (Id == 0)
			{
				Add();
				return;
			}

			new LifeCheckDataProvider().WebHookProcessorUpdate(this);
		}

		public void Delete()
		{
			new LifeCheckDataProvider().WebHookProcessorDelete(this);
		}

		/// <summary>
		/// Returns true when the provider reports at least one deleted row for the trimmed name.
		/// Null or blank names return false at once.
		/// </summary>
		public static bool DeleteByName(string computerName)
		{
			if (string.IsNullOrWhiteSpace(computerName))
				return false;

			return new LifeCheckDataProvider().WebHookProcessorDeleteByName(computerName.Trim()) > 0;
		}

		/// <summary>
		/// Stamps the current local time and saves. When Id is 0, Update passes the call to Add,
		/// which inserts the record.
		/// </summary>
		public void UpdateLastActive()
		{
			LastActive = DateTime.Now;
			Update();
		}

		public static WebHookProcessor Find(int id)
		{
			return new LifeCheckDataProvider().WebHookProcessorFind(id);
		}

		public static WebHookProcessor Find(string computerName)
		{
			if (string.IsNullOrWhiteSpace(computerName))
				return null;

			return new LifeCheckDataProvider().WebHookProcessorFind(computerName.Trim());
		}

		/// <summary>
		/// Returns false both when no record exists and when the record is disabled.
		/// </summary>
		public static bool IsEnabledFor(string computerName)
		{
			var processor = Find(computerName);

			return processor != null && processor.Enabled;
		}

		public static bool IsEnabledForThisComputer()
		{
			return IsEnabledFor(Environment.MachineName);
		}

		public override string ToString()
		{
			return ComputerName;
		}
	}

	public class WebHookProcessors : System.Collections.Generic.List<WebHookProcessor>
	{
		public WebHookProcessors() { }
		public WebHookProcessors(System.Collections.Generic.IEnumerable<WebHookProcessor> collection) : base(collection) { }

		public WebHookProcessor Find(int id)
		{
			return this.FirstOrDefault(item => item.Id == id);
		}

		public WebHookProcessor Find(string computerName)
		{
			// Unlike the database lookup, this compares names ordinally, ignores case and does not
			// trim, so "pc1" matches "PC1" but " PC1" does not.
			return this.FirstOrDefault(item => string.Equals(item.ComputerName, computerName, StringComparison.OrdinalIgnoreCase));
		}

		public static WebHookProcessors FromTable(System.Data.DataTable table)
		{
			if (table == null)
				throw new ArgumentNullException("table");

			var result = new WebHookProcessors();

			foreach (System.Data.DataRow row in table.Rows)
				result.Add(WebHookProcessor.FromData(row));

			return result;
		}

		public static WebHookProcessors GetAll()
		{
			return new LifeCheckDataProvider().WebHookProcessorEnumerate();
		}
	}
}
