/*
 * Holds one queued delivery of a web hook: the hook and component, the action, the relative
 * trigger URL and payload, a status, retry counters, timestamps, and a lock owner with an expiry.
 * MarkCompleted, RecordFailedAttempt and Release each send Id and the lock owner to the provider.
 * When the provider returns a row, Clone copies that row's full state back into this instance; a
 * null return leaves the instance unchanged and gives false. WebHookEvents lists events and offers
 * static bulk add, enumeration, a pending list, a count by status and a purge.
 */
using System;
using System.Linq;

namespace CALDARIO.LifeCheck
{
	public class WebHookEvent
	{
		/// <summary>
		/// The attempt limit RecordFailedAttempt uses when the caller gives none.
		/// </summary>
		public const int DefaultMaxAttempts = 5;

		/// <summary>
		/// The age in days WebHookEvents.Purge uses when the caller gives none.
		/// </summary>
		public const int DefaultRetentionDays = 30;

		public int Id { get; set; }

		public int WebHookId { get; set; }

		public Models.WebHookActionType Action { get; set; }
		public int ComponentId { get; set; }
		public string TriggerUrl { get; set; }
		public string Payload { get; set; }

		public WebHookEventStatus Status { get; set; }

		public DateTime DateCreated { get; set; }
		public string CreatedBy { get; set; }

		public int RetryCount { get; set; }
		public DateTime? LastRetryDate { get; set; }
		public DateTime? DateCompleted { get; set; }
		public string LastError { get; set; }

		/// <summary>
		/// The lock owner the state-change methods send to the provider, sent as an empty string
		/// when null.
		/// </summary>
		public string LockedBy { get; set; }
		public DateTime? LockedUntil { get; set; }

		/// <summary>
		/// A new event starts Pending, stamped with the current local time, with no retries and no
		/// lock.
		/// </summary>
		public WebHookEvent()
		{
			TriggerUrl = string.Empty;
			Payload = string.Empty;
			Status = WebHookEventStatus.Pending;
			DateCreated = DateTime.Now;
			CreatedBy = string.Empty;
			RetryCount = 0;
			LastRetryDate = null;
			DateCompleted = null;
			LastError = string.Empty;
			LockedBy = null;
			LockedUntil = null;
		}

		public WebHookEvent(WebHookEvent other) : this()
		{
			Clone(other);
		}

		public static WebHookEvent FromData(System.Data.DataRow row)
		{
			if (row == null)
				throw new ArgumentNullException("row");

			// The nullable date and lock columns are tested with IsNull first, so DBNull stays
			// null instead of passing through the helper. Action and Status are cast from their
			// stored numbers with no range check.
			var hookEvent = new WebHookEvent()
			{
				Id = Common.Utility.GetDataColumnValueAsInt(row, "id"),
				WebHookId = Common.Utility.GetDataColumnValueAsInt(row, "iwebhook_id"),
				Action = (Models.WebHookActionType)Common.Utility.GetDataColumnValueAsInt(row, "action", 0),
				ComponentId = Common.Utility.GetDataColumnValueAsInt(row, "icomponent_id"),
				TriggerUrl = Common.Utility.GetDataColumnValueAsString(row, "trigger_url"),
				Payload = Common.Utility.GetDataColumnValueAsString(row, "payload"),
				Status = (WebHookEventStatus)Common.Utility.GetDataColumnValueAsInt(row, "status", 0),
				DateCreated = Common.Utility.GetDataColumnValueAsDate(row, "date_created"),
				CreatedBy = Common.Utility.GetDataColumnValueAsString(row, "created_by"),
				RetryCount = Common.Utility.GetDataColumnValueAsInt(row, "retry_count"),
				LastRetryDate = row.IsNull("last_retry_date") ? (DateTime?)null : Common.Utility.GetDataColumnValueAsDate(row, "last_retry_date"),
				DateCompleted = row.IsNull("date_completed") ? (DateTime?)null : Common.Utility.GetDataColumnValueAsDate(row, "date_completed"),
				LastError = Common.Utility.GetDataColumnValueAsString(row, "last_error"),
				LockedBy = row.IsNull("locked_by") ? null : Common.Utility.GetDataColumnValueAsString(row, "locked_by"),
				LockedUntil = row.IsNull("locked_until") ? (DateTime?)null : Common.Utility.GetDataColumnValueAsDate(row, "locked_until")
			};

			return hookEvent;
		}

		public void Clone(WebHookEvent other)
		{
			if (other == null)
				throw new ArgumentNullException("other");

			Id = other.Id;
			WebHookId = other.WebHookId;
			Action = other.Action;
			ComponentId = other.ComponentId;
			TriggerUrl = other.TriggerUrl;
			Payload = other.Payload;
			Status = other.Status;
			DateCreated = other.DateCreated;
			CreatedBy = other.CreatedBy;
			RetryCount = other.RetryCount;
			LastRetryDate = other.LastRetryDate;
			DateCompleted = other.DateCompleted;
			LastError = other.LastError;
			LockedBy = other.LockedBy;
			LockedUntil = other.LockedUntil;
		}

		public void Add()
		{
			if (Id != 0)
			{
				Update();
				return;
			}

			Id = new LifeCheckDataProvider().WebHookEventAdd(this);
		}

		public void Update()
		{
			if (Id == 0)
			{
				Add();
				return;
			}

			new LifeCheckDataProvider().WebHookEventUpdate(this);
		}

		public void Delete()
		{
			new LifeCheckDataProvider().WebHookEventDelete(this);
		}

		public static WebHookEvent Find(int id)
		{
			return new LifeCheckDataProvider().WebHookEventFind(id);
		}

		public string GetFullTriggerUrl()
		{
			return WebHook.CombineUrl(GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.WebHookRootUrl, ""), TriggerUrl);
		}

		/// <summary>
		/// Returns true only when the provider returns the updated event. That event's values,
		/// including status and completion date, then replace this instance's values.
		/// </summary>
		public bool MarkCompleted()
		{
			WebHookEvent updated = new LifeCheckDataProvider().WebHookEventComplete(Id, LockedBy ?? string.Empty);

			if (updated == null)
				return false;

			Clone(updated);
			return true;
		}

		/// <summary>
		/// A null error is sent as an empty string, and maxAttempts is raised to at least 1, so 0
		/// or any negative number is sent as 1.
		/// </summary>
		public bool RecordFailedAttempt(string error, int maxAttempts = DefaultMaxAttempts)
		{
			WebHookEvent updated = new LifeCheckDataProvider().WebHookEventFail(Id, LockedBy ?? string.Empty, error ?? string.Empty, Math.Max(1, maxAttempts));

			if (updated == null)
				return false;

			Clone(updated);
			return true;
		}

		/// <summary>
		/// Sends Id and the lock owner to the release call, and follows the same null-means-false
		/// rule as MarkCompleted.
		/// </summary>
		public bool Release()
		{
			WebHookEvent updated = new LifeCheckDataProvider().WebHookEventRelease(Id, LockedBy ?? string.Empty);

			if (updated == null)
				return false;

			Clone(updated);
			return true;
		}

		public override string ToString()
		{
			// For example, action Add, hook 4, component 12 and status Pending give "Add (Web Hook
			// 4, Component 12) - Pending".
			return string.Format("{0} (Web Hook {1}, Component {2}) - {3}", Action, WebHookId, ComponentId, Status);
		}
	}

	public class WebHookEvents : System.Collections.Generic.List<WebHookEvent>
	{
		public WebHookEvents() { }
		public WebHookEvents(System.Collections.Generic.IEnumerable<WebHookEvent> collection) : base(collection) { }

		public WebHookEvent Find(int id)
		{
			return this.FirstOrDefault(item => item.Id == id);
		}

		public static WebHookEvents FromTable(System.Data.DataTable table)
		{
			if (table == null)
				throw new ArgumentNullException("table");

			var result = new WebHookEvents();

			foreach (System.Data.DataRow row in table.Rows)
				result.Add(WebHookEvent.FromData(row));

			return result;
		}

		/// <summary>
		/// A null or empty list returns 0 without calling the provider; otherwise the count the
		/// provider returns is passed back.
		/// </summary>
		public static int AddRange(System.Collections.Generic.IList<WebHookEvent> events)
		{
			if (events == null || events.Count == 0)
				return 0;

			return new LifeCheckDataProvider().WebHookEventAddRange(events);
		}

		public static WebHookEvents GetAll()
		{
			// GetAll and GetPending share one enumerate call, passing false here and true there.
			return new LifeCheckDataProvider().WebHookEventEnumerate(false);
		}

		public static int Purge(int olderThanDays = WebHookEvent.DefaultRetentionDays)
		{
			return new LifeCheckDataProvider().WebHookEventPurge(olderThanDays);
		}

		public static int CountWithStatus(WebHookEventStatus status)
		{
			return new LifeCheckDataProvider().WebHookEventCount(status);
		}

		public static WebHookEvents GetPending()
		{
			return new LifeCheckDataProvider().WebHookEventEnumerate(true);
		}
	}
}
