using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using CALDARIO.LifeCheck.Models;

namespace CALDARIO.LifeCheck
{
	/// <summary>
	/// Raises Life Check web hook events for the senders listening to WebHookSenderService.
	/// </summary>
	/// <remarks>
	/// A trigger finds the web hook(s) that watch the action and queues a JSON payload describing,
	/// for each one, the event and the component it happened to. A trigger must never prevent the
	/// component change from happening, so every queueing failure is logged rather than raised.
	/// </remarks>
	public static class WebHookTrigger
	{
		/// <summary>
		/// The nesting depth of Suppress is kept per async flow. A change made inside an awaited
		/// child call does not flow back to its caller.
		/// </summary>
		private static readonly System.Threading.AsyncLocal<int> _suppressDepth = new System.Threading.AsyncLocal<int>();
		private static readonly object _cacheLock = new object();
		/// <summary>
		/// Read outside the lock in GetCache, so each thread must see the latest reference that was
		/// published.
		/// </summary>
		private static volatile WebHookCache _cache;

		/// <summary>
		/// How long the enabled web hooks held in memory are used before they are read again, so an edit
		/// made while Life Check is running (by another user) is picked up.
		/// </summary>
		public static TimeSpan CacheDuration { get; set; } = TimeSpan.FromSeconds(60);

		/// <summary>
		/// Whether further triggers are suppressed.
		/// </summary>
		/// <remarks>
		/// True while a <see cref="Suppress"/> scope is active.
		/// </remarks>
		public static bool IsSuppressed => _suppressDepth.Value > 0;

		/// <summary>
		/// Dispose lowers the depth only once per scope and never below zero.
		/// </summary>
		private sealed class SuppressionScope : IDisposable
		{
			private bool _disposed;

			public void Dispose()
			{
				if (_disposed)
					return;

				_disposed = true;
				if (_suppressDepth.Value > 0)
					_suppressDepth.Value = _suppressDepth.Value - 1;
			}
		}

		/// <summary>
		/// The enabled web hooks as read from the database - one database round trip shared by every
		/// trigger for <see cref="CacheDuration"/>, rather than one per component change - indexed by the
		/// actions they watch so a trigger does not scan hooks it could not match.
		/// </summary>
		private sealed class WebHookCache
		{
			public Dictionary<WebHookActionType, List<WebHook>> ByAction { get; }
			public DateTime Loaded { get; }

			public WebHookCache(IEnumerable<WebHook> enabledWebHooks)
			{
				// An action gets a key only when at least one enabled hook watches it, which is
				// what HasWebHooks tests.
				ByAction = enabledWebHooks.GroupBy(hook => hook.Action)
										  .ToDictionary(group => group.Key, group => group.ToList());
				Loaded = DateTime.UtcNow;
			}

			/// <summary>
			/// CacheDuration is read on every check, so changing it also affects a cache that is
			/// already loaded.
			/// </summary>
			public bool IsStale => DateTime.UtcNow - Loaded > WebHookTrigger.CacheDuration;
		}

		private sealed class WebHookContext
		{
			public WebHookContext(Component component)
			{
				Component = component;
			}

			public WebHookContext(Part part)
			{
				Part = part;
			}

			public Component Component { get; }
			public Part Part { get; }

			/// <summary>
			/// The component's part comes first, then the part's own ID. With neither, this gives
			/// 0.
			/// </summary>
			public int PartId => Component?.PartId ?? Part?.ID ?? 0;

			/// <summary>
			/// Raise queues nothing for a context with neither a component nor a part.
			/// </summary>
			public bool IsValid => Component != null || Part != null;

			public string Description => Component != null
				? $"component {Component.Id}"
				: $"part {Part?.ID}";

			public LimitChange Limit { get; set; }
			public bool? Uiil { get; set; }
			public Part FromPart { get; set; }
			public ComponentStatus FromStatus { get; set; }
			public ComponentStatus ToStatus { get; set; }
			public CheckName Check { get; set; }
			public Location FromLocation { get; set; }
			public Location ToLocation { get; set; }
			public double? Distance { get; set; }
			public double? FactoredDistance { get; set; }
			public ChassisHistory Session { get; set; }
			public DateTime? ResetDate { get; set; }
		}

		private sealed class LimitChange
		{
			public string Limit { get; set; }
			public string Name { get; set; }
			public double From { get; set; }
			public double To { get; set; }
		}

		/// <summary>
		/// Names the parts of a component's status-life limit for a Limit Changed web hook.
		/// </summary>
		public static class WebHookLimit
		{
			public const string Limit1 = "Limit1";
			public const string Limit2 = "Limit2";
			public const string Factored = "Factored";
			public const string Duration1 = "Duration1";
			public const string Duration2 = "Duration2";
		}

		/// <summary>
		/// Stops web hooks firing while the returned scope is open.
		/// </summary>
		/// <remarks>
		/// Scopes nest; each one disposed lifts one level of suppression. Suppression is held in an
		/// ambient scope, so it follows the asynchronous calls made while it is open.
		/// </remarks>
		public static IDisposable Suppress()
		{
			// Depth is raised before the scope is returned. Each Dispose lowers it by one.
			_suppressDepth.Value = _suppressDepth.Value + 1;
			return new SuppressionScope();
		}

		public static int ComponentAdded(Component component)
		{
			return Raise(WebHookActionType.Add, new WebHookContext(component));
		}

		/// <summary>
		/// A component has been run.
		/// </summary>
		/// <param name="distance">
		/// The distance run, where known.
		/// </param>
		public static int ComponentRun(Component component, double? distance = null)
		{
			return Raise(WebHookActionType.Run, new WebHookContext(component) { Distance = distance });
		}

		/// <summary>
		/// A null session falls back to a Run with no distance. Otherwise, e.g. a distance of 12.5
		/// with a factor of 0.8 gives a factored distance of 10.
		/// </summary>
		public static int ComponentRun(Component component, ChassisHistory session, float factorValue)
		{
			if (session == null)
				return ComponentRun(component);

			return Raise(WebHookActionType.Run, new WebHookContext(component)
			{
				Distance = session.Distance,
				FactoredDistance = session.Distance * factorValue,
				Session = session
			});
		}

		/// <summary>
		/// A session has been saved, so each of its components has been run once.
		/// </summary>
		/// <remarks>
		/// The session's components are read once and only those a Run web hook could watch - by their
		/// part, by themselves, or through a hook that names neither - are matched and queued.
		/// </remarks>
		public static int SessionRecorded(ChassisHistory session, Dictionary<int, float> factors)
		{
			// Checked first so that a suppressed scope, or no Run hook at all, never loads the
			// session's components.
			if (session == null || session.Id == 0 || !HasWebHooks(WebHookActionType.Run))
				return 0;

			int queued = 0;

			try
			{
				List<WebHook> run = GetEnabledWebHooks(WebHookActionType.Run);
				string createdBy = GetCreatedBy();

				List<WebHookEvent> events = new List<WebHookEvent>();

				// A hook that names neither a part nor a component watches every component.
				bool watchesAllParts = run.Any(hook => hook.PartId == 0 && hook.ComponentId == 0);
				var watchedParts = new HashSet<int>(run.Where(hook => hook.PartId != 0).Select(hook => hook.PartId));
				var watchedComponents = new HashSet<int>(run.Where(hook => hook.ComponentId != 0).Select(hook => hook.ComponentId));

				foreach (Component component in ComponentList.PopulateForChassisHistory(session))
				{
					// This only skips components no hook could match. Matches still applies the
					// full filter in CreateEvents.
					if (!watchesAllParts && !watchedParts.Contains(component.PartId) && !watchedComponents.Contains(component.Id))
						continue;

					// 1.0 where the session had no factor.
					float factorValue = 1f;
					// Factors are looked up by the component's FactorId. When none is found, the
					// factored distance equals the distance.
					if (factors != null && factors.TryGetValue(component.FactorId, out float factor))
						factorValue = factor;

					events.AddRange(CreateEvents(
						WebHookActionType.Run,
						new WebHookContext(component)
						{
							Distance = session.Distance,
							FactoredDistance = session.Distance * factorValue,
							Session = session
						},
						createdBy));
				}

				// Every matched component is queued in one call. Any exception is logged and the
				// method returns 0.
				queued = QueueEvents(events);
			}
			catch (Exception ex)
			{
				Log($"WebHookTrigger: unable to queue Run web hook(s) for session {session.Id}: {ex.Message}");
			}

			return queued;
		}

		public static int ComponentDeleted(Component component)
		{
			return Raise(WebHookActionType.Delete, new WebHookContext(component));
		}

		public static int ComponentStatusChanged(Component component, ComponentStatus fromStatus, ComponentStatus toStatus)
		{
			return Raise(WebHookActionType.StatusChange, new WebHookContext(component)
			{
				FromStatus = fromStatus,
				ToStatus = toStatus
			});
		}

		public static int CheckReset(Component component, CheckName check, DateTime? resetDate = null)
		{
			return Raise(WebHookActionType.CheckReset, new WebHookContext(component)
			{
				Check = check,
				ResetDate = resetDate
			});
		}

		public static int ComponentMoved(Component component, Location fromLocation, Location toLocation)
		{
			return Raise(WebHookActionType.Move, new WebHookContext(component)
			{
				FromLocation = fromLocation,
				ToLocation = toLocation
			});
		}

		/// <summary>
		/// A status-life limit on a component has been changed.
		/// </summary>
		/// <remarks>
		/// Nothing is queued when the value before and after is the same.
		/// </remarks>
		public static int ComponentLimitChanged(Component component, string limit, string limitName, double fromValue, double toValue)
		{
			// Compared exactly, so only identical doubles count as unchanged.
			if (fromValue == toValue)
				return 0;

			return Raise(WebHookActionType.LimitChanged, new WebHookContext(component)
			{
				Limit = new LimitChange { Limit = limit, Name = limitName, From = fromValue, To = toValue }
			});
		}

		/// <summary>
		/// A part's UIIL setting has been changed.
		/// </summary>
		/// <remarks>
		/// Queued for the part rather than for any one component.
		/// </remarks>
		public static int PartUiilChanged(Part part, bool uiil)
		{
			return Raise(WebHookActionType.UiilChanged, new WebHookContext(part) { Uiil = uiil });
		}

		/// <summary>
		/// A component has been changed onto a different part.
		/// </summary>
		/// <remarks>
		/// A hook on either the part the component left or the one it joined matches.
		/// </remarks>
		public static int ComponentUpissued(Component component, Part fromPart)
		{
			return Raise(WebHookActionType.Upissue, new WebHookContext(component) { FromPart = fromPart });
		}

		/// <summary>
		/// Reloads the cached web hooks on the next trigger.
		/// </summary>
		public static void RefreshWebHooks()
		{
			// The next GetCache reloads. This also clears the empty cache left behind by a failed
			// read.
			_cache = null;
		}

		/// <summary>
		/// Whether any enabled web hook watches this action.
		/// </summary>
		/// <remarks>
		/// Lets a caller skip work where no web hook could match it.
		///
		/// This reads the cached list rather than the database, so a web hook written by another process
		/// can start being watched up to <see cref="CacheDuration"/> later.
		/// </remarks>
		public static bool HasWebHooks(WebHookActionType action)
		{
			// Suppression makes both Raise and SessionRecorded queue nothing.
			if (IsSuppressed)
				return false;

			try
			{
				// GetCache rethrows a failed read, which here counts as having no hooks.
				return GetCache().ByAction.ContainsKey(action);
			}
			catch (Exception ex)
			{
				// A trigger must never stop the component change it accompanies.
				Log($"WebHookTrigger: unable to read the web hooks: {ex.Message}");
				return false;
			}
		}

		/// <summary>
		/// Returns the cached list itself, which every trigger shares, so callers must not change
		/// it.
		/// </summary>
		private static List<WebHook> GetEnabledWebHooks(WebHookActionType action)
		{
			return GetCache().ByAction.TryGetValue(action, out List<WebHook> webHooks)
				? webHooks
				: new List<WebHook>();
		}

		/// <summary>
		/// Reads the enabled web hooks once, then reuses them until <see cref="CacheDuration"/> has passed.
		/// </summary>
		/// <remarks>
		/// Holding the lock across the read stops concurrent triggers all re-reading the list the moment
		/// it expires. An edit to a hook is not noticed until the cache expires or is refreshed.
		/// </remarks>
		private static WebHookCache GetCache()
		{
			// This path takes no lock. The check is made again inside the lock, because another
			// thread may have reloaded while this one waited.
			WebHookCache cache = _cache;
			if (cache != null && !cache.IsStale)
				return cache;

			lock (_cacheLock)
			{
				cache = _cache;
				if (cache == null || cache.IsStale)
				{
					try
					{
						// Assigned to _cache only once the read has succeeded.
						cache = new WebHookCache(WebHooks.GetAll().Where(hook => hook.Enabled));
					}
					catch
					{
						// Cache an empty list so a failing read is not retried until it goes stale.
						_cache = new WebHookCache(Enumerable.Empty<WebHook>());
						throw;
					}
					_cache = cache;
				}
				return cache;
			}
		}

		private static int Raise(WebHookActionType action, WebHookContext context)
		{
			// Both checks run before anything is built or read for the payload.
			if (!context.IsValid || !HasWebHooks(action))
				return 0;

			try
			{
				// All events from one change share a single createdBy value.
				return QueueEvents(CreateEvents(action, context, GetCreatedBy()));
			}
			catch (Exception ex)
			{
				// A trigger failure must never stop the component change it accompanies.
				Log($"WebHookTrigger: unable to queue web hook(s) for {action} of {context.Description}: {ex.Message}");
				return 0;
			}
		}

		private static List<WebHookEvent> CreateEvents(WebHookActionType action, WebHookContext context, string createdBy)
		{
			var events = new List<WebHookEvent>();

			// Each matching hook gives exactly one event. ComponentId is 0 for a part-only event.
			foreach (WebHook webHook in GetEnabledWebHooks(action).Where(hook => Matches(hook, context)))
			{
				events.Add(new WebHookEvent
				{
					WebHookId = webHook.Id,
					Action = action,
					ComponentId = context.Component?.Id ?? 0,
					TriggerUrl = string.IsNullOrWhiteSpace(webHook.TriggerUrl)
						? webHook.CreateTriggerUrl()
						: webHook.TriggerUrl,
					Payload = BuildPayload(webHook, action, context, createdBy),
					CreatedBy = createdBy
				});
			}

			return events;
		}

		private static int QueueEvents(List<WebHookEvent> events)
		{
			if (events.Count == 0)
				return 0;

			if (events.Count == 1)
			{
				events[0].Add();
				return 1;
			}

			// A single round trip rather than one per sender.
			return WebHookEvents.AddRange(events);
		}

		/// <summary>
		/// Whether a web hook's narrowing filters take this match.
		/// </summary>
		/// <remarks>
		/// A component matches by its part and also by itself - a hook can name either, and a hook on a
		/// particular component does not need to know the part it belongs to. Filters that do not apply
		/// to the action are ignored.
		/// </remarks>
		private static bool Matches(WebHook webHook, WebHookContext context)
		{
			Component component = context.Component;

			// The hook's part may be the current part or, for an upissue, the part left. E.g. a
			// component moved from part 5 to part 9 matches hooks on either 5 or 9.
			if (webHook.PartId != 0 &&
				webHook.PartId != context.PartId &&
				webHook.PartId != context.FromPart?.ID)
			{
				return false;
			}

			// Applied only when there is a component, so a part-only context is not rejected by a
			// hook that names one.
			if (component != null && webHook.ComponentId != 0 && webHook.ComponentId != component.Id)
				return false;

			switch (webHook.Action)
			{
				case WebHookActionType.CheckReset:
					return IdMatches(webHook.CheckId, context.Check?.Id);

				case WebHookActionType.StatusChange:
					return IdMatches(webHook.FromStatusId, context.FromStatus?.Id) &&
						   IdMatches(webHook.ToStatusId, context.ToStatus?.Id);

				case WebHookActionType.Move:
					return IdMatches(webHook.FromDepartmentId, context.FromLocation?.DepartmentId) &&
						   IdMatches(webHook.FromLocationId, context.FromLocation?.Id) &&
						   IdMatches(webHook.ToDepartmentId, context.ToLocation?.DepartmentId) &&
						   IdMatches(webHook.ToLocationId, context.ToLocation?.Id);

				default:
					return true;
			}
		}

		/// <summary>
		/// A filter of 0 means any value.
		/// </summary>
		private static bool IdMatches(int filterId, int? actualId)
		{
			// E.g. a filter of 0 matches anything, including null. A filter of 7 needs exactly 7,
			// and null never passes a nonzero filter.
			return filterId == 0 || (actualId.HasValue && actualId.Value == filterId);
		}

		private static string BuildPayload(WebHook webHook, WebHookActionType action, WebHookContext context, string createdBy)
		{
			Component component = context.Component;
			string actionName = action.ToString();
			int webHookId = webHook.Id;
			string webHookName = webHook.Name;

			// Null values are dropped, including inside nested objects, so each payload carries
			// only the sections its action filled. Every event gets its own eventTime.
			return JsonConvert.SerializeObject(new
			{
				action = actionName,
				webHookId,
				webHookName,
				eventTime = DateTime.UtcNow,
				createdBy,
				component = component == null
					? null
					: new { id = component.Id, partId = component.PartId, partNumber = component.PartNumber, lifeCode = component.LifeCode },
				part = context.Part == null
					? null
					: new { id = context.Part.ID, partNumber = context.Part.PartNumber, description = context.Part.Description },
				uiil = context.Uiil,
				upissue = context.FromPart == null || component == null
					? null
					: new { fromPartId = context.FromPart.ID, fromPartNumber = context.FromPart.PartNumber, toPartId = component.PartId, toPartNumber = component.PartNumber },
				limit = context.Limit == null
					? null
					: new { limit = context.Limit.Limit, name = context.Limit.Name, from = context.Limit.From, to = context.Limit.To },
				check = context.Check == null
					? null
					: new { id = context.Check.Id, name = context.Check.Name },
				fromStatus = context.FromStatus == null
					? null
					: new { id = context.FromStatus.Id, name = context.FromStatus.Name },
				toStatus = context.ToStatus == null
					? null
					: new { id = context.ToStatus.Id, name = context.ToStatus.Name },
				fromLocation = LocationPayload(context.FromLocation),
				toLocation = LocationPayload(context.ToLocation),
				distance = context.Distance,
				factoredDistance = context.FactoredDistance,
				session = SessionPayload(context.Session),
				resetDate = context.ResetDate?.Date
			}, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });
		}

		/// <summary>
		/// Blank text fields become null, so they are left out of the payload.
		/// </summary>
		private static object SessionPayload(ChassisHistory session)
		{
			if (session == null)
				return null;

			return new
			{
				id = session.Id,
				chassisId = session.ChassisId,
				chassis = session.Chassis?.Name,
				date = session.Date,
				eventName = NullIfEmpty(session.EventName),
				sessionName = NullIfEmpty(session.SessionName),
				subsession = session.Subsession,
				description = NullIfEmpty(session.Description),
				starts = session.Starts,
				duration1 = session.Duration1,
				duration2 = session.Duration2
			};
		}

		private static string NullIfEmpty(string value)
		{
			return string.IsNullOrWhiteSpace(value) ? null : value;
		}

		private static object LocationPayload(Location location)
		{
			if (location == null)
				return null;

			return new
			{
				id = location.Id,
				name = location.Name,
				departmentId = location.DepartmentId
			};
		}

		/// <summary>
		/// The machine name and the logged in user's login name.
		/// </summary>
		/// <remarks>
		/// Falls back to the machine name on its own where no user is set.
		/// </remarks>
		private static string GetCreatedBy()
		{
			// Gives the machine name, a backslash, then the login name. With no login name it
			// gives the machine name alone.
			string loginName = null;

			try
			{
				loginName = GlobalSettings.Instance.LoggedInUser?.Name;
			}
			catch
			{
				// Nothing about the operator is allowed to stop a change from being recorded.
			}

			return string.IsNullOrWhiteSpace(loginName)
				? Environment.MachineName
				: $"{Environment.MachineName}\\{loginName}";
		}

		/// <summary>
		/// Logging failures are swallowed, so Log never throws.
		/// </summary>
		private static void Log(string message)
		{
			try
			{
				LogFile.Instance.WriteTimestamped(message, true);
			}
			catch
			{
				// Best effort only - never let logging stop a component change.
			}
		}
	}
} // CALDARIO.LifeCheck
