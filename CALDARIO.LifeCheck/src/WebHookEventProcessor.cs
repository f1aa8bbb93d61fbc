using System;
using System.Diagnostics;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using CALDARIO.DataAccess;

namespace CALDARIO.LifeCheck
{
  /// <summary>
  /// Sends pending web hook events to the applications receiving them.
  /// The events are queued in the database, so the processor claims batches of due events, sends each one and
  /// records the result - an event which has not been sent is retried after the retry interval, until the configured
  /// maximum number of attempts. The ordinary LifeCheck computers and the Integration Service both run one, with
  /// different roles - the Integration Service processes only when the 'Use Integration Service ONLY' setting is set,
  /// and a LifeCheck computer only when that setting is not set and the computer is enabled in the Web Hook
  /// Processors list.
  /// </summary>
  public sealed class WebHookEventProcessor : IDisposable
  {
    #region Structs, enums and variables

    /// <summary>
    /// Which instance is running the processor - only the LifeCheck instance updates the last active time of this
    /// computer's Web Hook Processors list entry after sending events.
    /// </summary>
    public enum ProcessorRole { LifeCheck, IntegrationService };

    /// <summary>
    /// The state of the processor list entry for this computer.
    /// </summary>
    private enum ProcessorState { Unknown, NotListed, Disabled, Enabled};

    /// <summary>
    /// The result of sending a single event.
    /// </summary>
    private enum SendResult { Sent, Rejected, Unavailable, Cancelled };

    /// <summary>
    /// Guards _cancellation and _runTask, so that Start, Stop and IsRunning see the pair together.
    /// </summary>
    private readonly object _runLock = new object();

    /// <summary>
    /// Shared by every processor in the process. The client's own timeout is switched off because
    /// Post applies RequestTimeout per request through a linked token; the client's default timeout
    /// would otherwise cut a longer RequestTimeout short.
    /// </summary>
    private static readonly HttpClient _httpClient = new HttpClient { Timeout = Timeout.InfiniteTimeSpan };

    private CancellationTokenSource _cancellation;
    private Task _runTask;
    /// <summary>
    /// The last status written by ReportStatus, used to log a status only when it changes.
    /// StartBackOff clears it.
    /// </summary>
    private string _lastStatus;

    /// <summary>
    /// How many consecutive sends failed as the receiver was unavailable - reset when an event is sent or the receiver gives a real answer.
    /// </summary>
    private int _consecutiveUnavailable;

    /// <summary>
    /// How long to hold off sending for, having found the receiver unavailable.
    /// </summary>
    private TimeSpan _currentBackOff = TimeSpan.Zero;

    /// <summary>
    /// The time until which the receiver is being left alone.
    /// </summary>
    private DateTime _backOffUntilUtc = DateTime.MinValue;

    #endregion Structs, enums and variables

    #region Ctor, dtor, props and events

    /// <summary>
    /// The BatchSize - how many pending events are claimed at a time.
    /// </summary>
    public int BatchSize { get; set; } = 10;

    /// <summary>
    /// The PollInterval - how long the background processing waits between polls of the database for pending events.
    /// </summary>
    public TimeSpan PollInterval { get; set; } = TimeSpan.FromSeconds(10);

    /// <summary>
    /// The RetryInterval - how long an event which has not been sent is held off before the processor tries
    /// sending it again.
    /// </summary>
    public TimeSpan RetryInterval { get; set; } = TimeSpan.FromMinutes(1);

    /// <summary>
    /// The RequestTimeout - the time a send is given to receive the web hook trigger's response. A send which
    /// times out is treated as the receiver being unavailable, and the event is retried.
    /// </summary>
    public TimeSpan RequestTimeout { get; set; } = TimeSpan.FromSeconds(30);

    /// <summary>
    /// The Max Attempts - how many times an event is attempted to be sent, after which it is not attempted again.
    /// </summary>
    public int MaxAttempts { get; set; } = 5;

    /// <summary>
    /// The Retention Days - completed and timed out events more than this many days old are deleted by
    /// <see cref="PurgeFinishedEvents"/>.
    /// </summary>
    public int RetentionDays { get; set; } = 30;

    /// <summary>
    /// The Max Events Per Poll - the most events a single poll will send.
    /// </summary>
    public int MaxEventsPerPoll { get; set; } = 500;

    /// <summary>
    /// The Delay Between Events - the pause after sending an event, before sending the next, within a poll.
    /// </summary>
    public TimeSpan DelayBetweenEvents { get; set; } = TimeSpan.FromMilliseconds(100);

    /// <summary>
    /// The Unavailable Before Back Off - how many consecutive sends which find the receiver unavailable (no
    /// response, or a server / unavailable code returned) are made before the processor backs off, so that a
    /// receiver being down for any length of time does not see a relentless stream of doomed requests. Any event
    /// being sent at the time is left for the retry interval, and while backing off further sends wait until the
    /// back off period expires, which is doubled after each time the receiver is still found unavailable up to
    /// the maximum below.
    /// </summary>
    public int UnavailableBeforeBackOff { get; set; } = 3;

    /// <summary>
    /// The Initial Back Off - how long the processor holds off sending once the receiver is found unavailable
    /// (having made the configured number of consecutive attempts).
    /// </summary>
    public TimeSpan InitialBackOff { get; set; } = TimeSpan.FromMinutes(1);

    /// <summary>
    /// The Max Back Off - the longest the processor will hold off sending for, with the back off doubling up to
    /// this once the receiver keeps being found unavailable - the first event the receiver answers after it comes back
    /// resets the back off to nothing.
    /// </summary>
    public TimeSpan MaxBackOff { get; set; } = TimeSpan.FromMinutes(15);

    public WebHookEventProcessor(ProcessorRole role)
    {
      this.Role = role;
      // Machine name plus process id (for example "PC01:4120"), so two processes on one computer
      // claim events under different names.
      this.ProcessorName = string.Format("{0}:{1}", Environment.MachineName, Process.GetCurrentProcess().Id);
    } // End Ctor.

    /// <summary>
    /// Gets which instance is running the processor.
    /// </summary>
    public ProcessorRole Role { get; }

    /// <summary>
    /// Gets the name recorded against events which have been claimed by this instance.
    /// </summary>
    public string ProcessorName { get; }

    /// <summary>
    /// Gets the time which a claimed event is reserved for - covering a batch of sends plus a minute - after which
    /// an uncompleted event can be claimed again.
    /// </summary>
    public TimeSpan LeaseDuration
    {
      // With the defaults, (30s + 0.1s) * 10 + 60s = 361 seconds. A BatchSize of zero or less
      // counts as 1.
      get { return TimeSpan.FromTicks((this.RequestTimeout.Ticks + this.DelayBetweenEvents.Ticks) * Math.Max(1, this.BatchSize)) + TimeSpan.FromMinutes(1); }
    } // End LeaseDuration get.

    /// <summary>
    /// Gets the time after which an enabled state of this computer's processor list entry is re-read.
    /// </summary>
    public static TimeSpan ProcessorRecheckInterval { get; set; } = TimeSpan.FromMinutes(5);

    /// <summary>
    /// Gets the time after which an unknown state (the list not yet read, or the read failed) is read again.
    /// </summary>
    public static TimeSpan ProcessorRetryInterval { get; set; } = TimeSpan.FromMinutes(1);

    /// <summary>
    /// Invoked after each event attempt, with the event and the result, once the result has been recorded on the event.
    /// Note, this is raised on the processor's own task when the background processing has been started.
    /// </summary>
    public event EventHandler<WebHookEventProcessedEventArgs> EventProcessed;

    public bool IsRunning
    {
      get
      {
        lock (_runLock)
          return _runTask != null && !_runTask.IsCompleted;
      }
    } // End IsRunning.

    #endregion Ctor, dtor, props and events

    #region Methods

    /// <summary>
    /// Start the background (async) processing of pending events, for the instance.
    /// </summary>
    public void Start()
    {
      lock (_runLock)
      {
        // Only one loop runs at a time. A task that has finished, even by faulting, lets Start
        // begin a new one.
        if (_runTask != null && !_runTask.IsCompleted)
          return;

        _cancellation = new CancellationTokenSource();
        var token = _cancellation.Token;

        // The token is also passed to Task.Run, so a Stop that comes before the task starts means
        // RunLoop never runs.
        _runTask = Task.Run(() => this.RunLoop(token), token);
      }
    } // End Start.

    /// <summary>
    /// Stop the background processing, waiting a little while for an attempt at an event to finish - any event
    /// interrupted part way is left to be claimed again once its lease has passed.
    /// </summary>
    public void Stop(TimeSpan? wait = null)
    {
      Task runTask;

      lock (_runLock)
      {
        // Not started, or already stopped.
        if (_cancellation == null)
          return;

        // Cancel inside the lock, but wait outside it, so that IsRunning callers are not held up
        // for the whole wait.
        _cancellation.Cancel();
        runTask = _runTask;
      } // End lock.

      try
      {
        // By default this waits RequestTimeout + 5s (35 seconds with the defaults), long enough
        // for a send in flight to reach its own timeout. If the wait runs out, Stop carries on
        // regardless.
        runTask?.Wait(wait ?? RequestTimeout + TimeSpan.FromSeconds(5));
      }
      catch (AggregateException)
      {
        // The background processing throwing is handled on itself.
      }

      lock (_runLock)
      {
        // Disposed only after the wait, because the loop may still be reading the token until
        // then.
        _cancellation.Dispose();
        _cancellation = null;
        _runTask = null;
      } // End lock.
    } // End Stop.

    public void Dispose()
    {
      this.Stop();
    } // End Dispose.

    private void RunLoop(CancellationToken cancellationToken)
    {
      while (cancellationToken.IsCancellationRequested == false)
      {
        try
        {
          // Any exception ends only this poll. The loop carries on after the poll interval.
          if (this.IsEnabled())
            this.ProcessPending(cancellationToken);
        }
        catch (Exception ex)
        {
          Log("WebHookEventProcessor: error processing web hook events: " + ex.Message);
        }

        // Waits on the token's handle, so Stop wakes the loop at once rather than after a full
        // poll interval.
        cancellationToken.WaitHandle.WaitOne(this.PollInterval);
      } // End while not cancelled.
    } // End RunLoop.

    /// <summary>
    /// Determines whether this instance should be processing the events -
    /// - The Integration Service processes only when 'Use Integration Service ONLY' is set.
    /// - The ordinary LifeCheck application processes only when 'Use Integration Service ONLY' is not set, and
    /// then only while this computer is listed with Enabled ticked in the Web Hook Processors list.
    /// A computer state which is not yet known is treated as not processing.
    /// </summary>
    public bool IsEnabled()
    {
      // Read at every poll, so changing the setting takes effect at the next poll without a
      // restart.
      bool useIntegrationServiceOnly = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.WebHooksUseIntegrationService, false);

      if (this.Role == ProcessorRole.IntegrationService)
      {
        if (useIntegrationServiceOnly == false)
          this.ReportStatus("not processing - 'Use Integration Service ONLY' is not set, so LifeCheck computers process web hooks");

        return useIntegrationServiceOnly;
      } // End if processing as the Integration Service.

      if (useIntegrationServiceOnly)
      {
        this.ReportStatus("not processing - 'Use Integration Service ONLY' is set");
        return false;
      } // End if the Integration Service processes all web hooks.

      // Cached by GetThisComputerState, so a poll does not normally hit the database.
      switch (this.GetThisComputerState())
      {
        case ProcessorState.Enabled:
          return true;
        case ProcessorState.NotListed:
          this.ReportStatus("not processing - computer '" + Environment.MachineName + "' is not in the Web Hook Processors list");
          return false;
        case ProcessorState.Disabled:
          this.ReportStatus("not processing - computer '" + Environment.MachineName + "' is disabled in the Web Hook Processors list");
          return false;
        default:
          return false; // Unknown - the list has not been read successfully.
      } // End switch.
    } // End IsEnabled.

    /// <summary>
    /// Static because the list entry belongs to the computer, not to a processor instance.
    /// </summary>
    private static readonly object _stateLock = new object();

    /// <summary>
    /// The last read state of this computer's processor list entry, and when it was read - shared between the
    /// processors in this process.
    /// </summary>
    private static ProcessorState _thisComputerState = ProcessorState.Unknown;
    private static DateTime _stateReadUtc = DateTime.MinValue;
    private ProcessorState GetThisComputerState()
    {
      lock (_stateLock)
      {
        // A read time of MinValue gives a very large age, so the first call always reads the list.
        TimeSpan age = DateTime.UtcNow - _stateReadUtc;

        bool refresh;
        switch (_thisComputerState)
        {
          // These states stay as they are until RefreshProcessorState is called. Adding or
          // enabling the computer in the list only takes effect after that call.
          case ProcessorState.NotListed:
          case ProcessorState.Disabled:
            // Not re-read until the state is refreshed.
            refresh = false;
            break;
          case ProcessorState.Enabled:
            refresh = age > ProcessorRecheckInterval;
            break;
          default:
            // Unknown, when the read failed against the database - in which case we don't want to query the database immediately.
            refresh = age > ProcessorRetryInterval;
            break;
        } // End switch.

        // Skipped while this thread has a transaction open. The state and read time are left
        // unchanged, so the read happens at the next call made without one.
        if (refresh && (CALDARIO.DataAccess.DataAccessBase.HasActiveTransaction == false))
        {
          try
          {
            WebHookProcessor processor = WebHookProcessor.Find(Environment.MachineName);
            _thisComputerState = processor == null
              ? ProcessorState.NotListed
              : (processor.Enabled == true ? ProcessorState.Enabled : ProcessorState.Disabled);
          } // End try.
          catch (Exception ex)
          {
            // Unknown, so the list is read again once the retry interval passes.
            _thisComputerState = ProcessorState.Unknown;
            Log("WebHookEventProcessor [" + this.ProcessorName + "]: unable to read the Web Hook Processors list: " + ex.Message);
          } // End catch.

          // Also set after a failed read, so that Unknown waits out ProcessorRetryInterval before
          // the database is tried again.
          _stateReadUtc = DateTime.UtcNow;
        } // End if need a fresh read.

        return _thisComputerState;
      } // End lock.
    } // End GetThisComputerState.

    /// <summary>
    /// Forces the processor list entry for this computer to be re-read from the database at the next poll -
    /// for use after the list has been changed.
    /// </summary>
    public static void RefreshProcessorState()
    {
      lock (_stateLock)
      {
        _thisComputerState = ProcessorState.Unknown;
        // MinValue makes the age exceed both intervals, so the next call reads the list again.
        _stateReadUtc = DateTime.MinValue;
      } // End lock.
    } // End RefreshProcessorState.

    private void ReportStatus(string status)
    {
      // Each poll reports the same status again, so only a change is logged.
      if (status == _lastStatus)
        return;

      _lastStatus = status;
      Log("WebHookEventProcessor [" + this.ProcessorName + "]: " + status);
    } // End ReportStatus.

    /// <summary>
    /// Sends pending web hook events until there are none due, or the most events for one poll have been sent - safe
    /// to call by consuming code too, when the async processor hasn't been started.
    /// Processing holds off entirely while a database transaction is open on the thread calling it.
    /// </summary>
    /// <returns>The number of events attempted.</returns>
    public int ProcessPending(CancellationToken cancellationToken = default(CancellationToken))
    {
      var notConfigured = false;
      var url = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.WebHookRootUrl, "");
      // No early return. The flag keeps the loop below from claiming anything, so events stay
      // queued and 0 is returned.
      if (string.IsNullOrWhiteSpace(url))
      {
        this.ReportStatus("not processing - the Web Hooks root URL has not been set (events stay queued until it is)");
        notConfigured = true;
      } // End if no root URL.

      // Checked before anything is claimed, so no events are leased while backing off. Back off
      // state belongs to this instance only.
      if (DateTime.UtcNow < _backOffUntilUtc)
        return 0; // The receiver has been found unavailable - hold off before the next send, so that it is not flogged while it can't take them.

      // Counts attempts of every result, including cancelled ones. A MaxEventsPerPoll of zero or
      // less is treated as 1.
      int sent = 0;

      // Send until no events are due, or the most events for one poll have been sent.
      while ((cancellationToken.IsCancellationRequested == false) && (notConfigured == false) && (sent < Math.Max(1, this.MaxEventsPerPoll)))
      {
        // Checked before every batch because consuming code may call this on its own thread while
        // it holds a transaction.
        if (CALDARIO.DataAccess.DataAccessBase.HasActiveTransaction)
        {
          this.ReportStatus("waiting - LifeCheck has a database transaction open");
          break;
        } // End if a transaction is open on this thread.

        // A fresh provider for each batch.
        LifeCheckDataProvider provider = new LifeCheckDataProvider();
        // The batch is trimmed so the poll cap is never exceeded. For example, with
        // MaxEventsPerPoll 500, BatchSize 10 and 495 sent, only 5 are claimed.
        int batchSize = Math.Min(Math.Max(1, this.BatchSize), Math.Max(1, this.MaxEventsPerPoll) - sent);
        // The lease and retry times are passed as whole seconds, so any fraction of a second is
        // dropped.
        WebHookEvents events = provider.WebHookEventClaim(this.ProcessorName, batchSize, (int)this.LeaseDuration.TotalSeconds, (int)this.RetryInterval.TotalSeconds);

        if ((events == null) || (events.Count == 0))
        {
          this.ReportStatus("processing - no web hook events are due (root URL '" + url + "')");
          break; // No more pending events - the poll interval passes before looking again.
        } // End if no events due.

        this.ReportStatus("processing - sending web hook events to '" + url + "'");

        for (int i = 0; i < events.Count; i++)
        {
          if ((cancellationToken.IsCancellationRequested == false) && (CALDARIO.DataAccess.DataAccessBase.HasActiveTransaction == false))
          {
            // The pause falls only between sends, never before the first send of the poll. The
            // wait ends early if the processor is stopped.
            if (sent > 0)
            {
              // Pace the sends.
              if (this.DelayBetweenEvents > TimeSpan.Zero)
                cancellationToken.WaitHandle.WaitOne(this.DelayBetweenEvents);
            } // End if not the first event.

            SendResult result = this.SendEvent(events[i], cancellationToken);
            sent++;

            if (result == SendResult.Unavailable)
            {
              // The streak carries across batches and polls. With the default of 3, the third
              // unavailable result in a row starts the back off. A Cancelled result neither adds
              // to the streak nor resets it.
              if (++_consecutiveUnavailable >= Math.Max(1, this.UnavailableBeforeBackOff))
              {
                // Hand the remainder of the batch back to be claimed again, rather than trying them against the same unavailable receiver.
                this.ReleaseRemaining(events, i + 1);
                // Started after the release, so the released events are claimable again as soon as
                // the back off expires.
                this.StartBackOff();
                return sent;
              } // End if the back off threshold has been reached.
            } // End if the receiver looks unavailable.
            else if (result == SendResult.Sent || result == SendResult.Rejected)
            {
              // A rejection still counts as the receiver answering, so a 4xx response ends the
              // unavailable streak.
              this.ResetBackOff();
            } // End if the receiver answered.
          }
          else
          {
            // Stopping, or this thread's transaction needs finishing first - hand the events back to be claimed again, so that they are not recorded as failed attempts.
            this.ReleaseRemaining(events, i);
            // Returns before the last active time is stamped.
            return sent;
          } // End else need to stop processing.
        } // End foreach event in the batch.
      } // End while events to send.

      // With a non-empty queue, the poll stops here and the rest waits for the next poll interval.
      if (sent >= Math.Max(1, this.MaxEventsPerPoll))
        this.ReportStatus(string.Format("processing - sent the maximum of {0} events for this poll, the rest will follow at the next poll", this.MaxEventsPerPoll));

      // The Integration Service never stamps a list entry.
      if ((sent > 0) && (this.Role == ProcessorRole.LifeCheck))
        TryUpdateLastActive(); // Record that this computer is actively sending events.

      return sent;
    } // End ProcessPending.

    /// <summary>
    /// Deletes the finished (completed / timed out) events which are outside the retention time. It is not called
    /// internally - and it holds off while a database transaction is open.
    /// </summary>
    /// <returns>The number of events deleted.</returns>
    public int PurgeFinishedEvents()
    {
      if (CALDARIO.DataAccess.DataAccessBase.HasActiveTransaction)
        return 0;

      int deleted = WebHookEvents.Purge(this.RetentionDays);

      if (deleted > 0)
        Log(string.Format("WebHookEventProcessor: deleted {0} completed / timed out web hook event(s) older than {1} days", deleted, this.RetentionDays));

      return deleted;
    } // End PurgeFinishedEvents.

    /// <summary>
    /// Sends a single web hook event, and records the result on it - which decides whether it is attempted again
    /// (once its retry interval has passed).
    /// </summary>
    private SendResult SendEvent(WebHookEvent webHookEvent, CancellationToken cancellationToken)
    {
      bool success;
      bool unavailable;
      string error;
      string triggerUrl = null;

      try
      {
        // Inside the try, so a failure to build the URL is recorded as a rejected attempt rather
        // than as the receiver being unavailable.
        triggerUrl = webHookEvent.GetFullTriggerUrl();
        success = this.Post(triggerUrl, webHookEvent, cancellationToken, out error, out unavailable);
      } // End try.
      catch (Exception ex)
      {
        success = false;
        unavailable = false;
        error = ex.Message;
      } // End catch.

      bool recorded;
      // Only one outcome is recorded. A failed attempt counts against MaxAttempts, and a cancelled
      // send is released so that it does not use up an attempt.
      if (success)
      {
        recorded = webHookEvent.MarkCompleted();
      }
      else if (cancellationToken.IsCancellationRequested)
      {
        // Not actually attempted - stopped part way, rather than the send failing - so release the event to be sent by the next processor.
        recorded = webHookEvent.Release();
      }
      else
      {
        recorded = webHookEvent.RecordFailedAttempt(error, this.MaxAttempts);
      }

      // False when the claim was lost, for example because the lease expired and another processor
      // has claimed the event again.
      if (recorded == false)
        Log(string.Format("WebHookEventProcessor: lost the claim on web hook event {0} before its result could be recorded", webHookEvent.Id));

      // triggerUrl is set whenever success is true. The query string is cut off before logging.
      // For failures, RetryCount is read after RecordFailedAttempt has updated it.
      Log(success
        ? string.Format("WebHookEventProcessor: sent web hook event {0} to {1}", webHookEvent.Id, triggerUrl.Split('?')[0])
        : string.Format("WebHookEventProcessor: web hook event {0} failed (attempt {1} of {2}): {3}", webHookEvent.Id, webHookEvent.RetryCount, this.MaxAttempts, error));

      try
      {
        // Raised only after the result is recorded, so a handler sees the event's final state for
        // this attempt.
        this.EventProcessed?.Invoke(this, new WebHookEventProcessedEventArgs(webHookEvent, success, error));
      }
      catch (Exception ex)
      {
        Log("WebHookEventProcessor: EventProcessed handler failed: " + ex.Message);
      } // End catch - a faulty owner mustn't stop the processing of the rest of the queue.

      if (success)
        return SendResult.Sent;
      // Tested after success, so a send that completed just as Stop was called is still reported
      // as Sent.
      if (cancellationToken.IsCancellationRequested)
        return SendResult.Cancelled;
      return unavailable ? SendResult.Unavailable : SendResult.Rejected;
    } // End SendEvent.

    private void StartBackOff()
    {
      // With the defaults, successive back offs are 1, 2, 4, 8, 15, 15 minutes. Only ResetBackOff
      // returns it to InitialBackOff.
      this._currentBackOff = this._currentBackOff <= TimeSpan.Zero ? this.InitialBackOff : TimeSpan.FromTicks(Math.Min(this._currentBackOff.Ticks * 2, this.MaxBackOff.Ticks));
      this._backOffUntilUtc = DateTime.UtcNow + this._currentBackOff;
      // The streak restarts, so once the back off expires another UnavailableBeforeBackOff
      // failures are needed before backing off again. _currentBackOff is kept so the next back off
      // doubles.
      this._consecutiveUnavailable = 0;
      // Cleared so that the next status is logged even if it matches the one before the back off.
      this._lastStatus = null;

      Log(string.Format("WebHookEventProcessor [{0}]: the web hook receiver is unavailable - not sending for {1:0.#} minute(s)", this.ProcessorName, this._currentBackOff.TotalMinutes));
    } // End StartBackOff.

    private void ResetBackOff()
    {
      this._consecutiveUnavailable = 0;
      this._currentBackOff = TimeSpan.Zero;
      this._backOffUntilUtc = DateTime.MinValue;
    } // End ResetBackOff.

    /// <summary>
    /// Sends the event's JSON to the full (padded) web hook trigger URL.
    /// A response with a success status code is considered a successful send, whatever the response contents.
    /// </summary>
    /// <param name="unavailable">Returns whether the failure looked like the receiver being unavailable, rather than it having answered with a failure.</param>
    private bool Post(string url, WebHookEvent webHookEvent, CancellationToken cancellationToken, out string error, out bool unavailable)
    {
      unavailable = false;

      // Linked to the stop token, so it fires on either Stop or RequestTimeout. The catch filter
      // below tells the two apart.
      using (var timeout = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken))
      using (var request = new HttpRequestMessage(HttpMethod.Post, url))
      {
        timeout.CancelAfter(this.RequestTimeout);

        // A null payload is sent as an empty JSON object.
        request.Content = new StringContent(webHookEvent.Payload ?? "{}", Encoding.UTF8, "application/json");
        request.Headers.Add("X-LifeCheck-Event-Id", webHookEvent.Id.ToString());
        request.Headers.Add("X-LifeCheck-WebHook-Id", webHookEvent.WebHookId.ToString());
        request.Headers.Add("X-LifeCheck-Action", webHookEvent.Action.ToString());
        // One-based attempt number: the first send carries 1.
        request.Headers.Add("X-LifeCheck-Attempt", (webHookEvent.RetryCount + 1).ToString());

        try
        {
          // Blocks the calling thread until the response arrives or the linked token fires.
          using (var response = _httpClient.SendAsync(request, timeout.Token).GetAwaiter().GetResult())
          {
            if (response.IsSuccessStatusCode)
            {
              error = null;
              return true;
            } // End if sent.

            // The body is read only for a failure, and cut to 500 characters plus "..." to keep
            // the recorded error short.
            string responseContent = response.Content?.ReadAsStringAsync().GetAwaiter().GetResult() ?? string.Empty;
            if (responseContent.Length > 500)
              responseContent = responseContent.Substring(0, 500) + "...";

            var code = (int)response.StatusCode;
            // Only 5xx, 408 and 429 count toward the back off. Other codes such as 400 or 404
            // count as rejections and use up attempts.
            unavailable = code >= 500 || code == 408 || code == 429; // No-one home, or asking us to slow down.
            error = string.Format("HTTP {0} {1}", code, response.ReasonPhrase) + (responseContent.Length > 0 ? ": " + responseContent : string.Empty);
            return false;
          } // End using response.
        } // End try.
        catch (OperationCanceledException) when (cancellationToken.IsCancellationRequested == false)
        {
          // Reached only for the request timeout. A cancellation from Stop skips this catch and
          // reaches SendEvent's catch, which sees the stop and releases the event.
          error = string.Format("No response within {0:0} seconds", this.RequestTimeout.TotalSeconds);
          unavailable = true;
          return false;
        } // End catch - the processor found it unavailable (or hung), rather than it rejecting the event.
        catch (HttpRequestException ex)
        {
          // Adds the inner exception's message, which holds the underlying cause.
          error = ex.InnerException != null ? ex.Message + " (" + ex.InnerException.Message + ")" : ex.Message;
          unavailable = true; // No connection - host down, refused, or no network.
          return false;
        }
      } // End using.
    } // End Post.

    /// <summary>
    /// Each release is tried separately, so one failure does not keep the rest of the batch leased.
    /// </summary>
    private void ReleaseRemaining(WebHookEvents batch, int fromIndex)
    {
      for (int i = fromIndex; i < batch.Count; i++)
      {
        try
        {
          batch[i].Release();
        }
        catch (Exception ex)
        {
          Log(string.Format("WebHookEventProcessor: unable to release web hook event {0}: {1}", batch[i].Id, ex.Message));
        }
      } // End for.
    } // End ReleaseRemaining.

    /// <summary>
    /// Stamps this computer's last active time in the web hook processors list.
    /// </summary>
    private static void TryUpdateLastActive()
    {
      try
      {
        // Does nothing if this computer is not in the list.
        WebHookProcessor.Find(Environment.MachineName)?.UpdateLastActive();
      }
      catch (Exception ex)
      {
        Log("WebHookEventProcessor: unable to update this computer's last active time: " + ex.Message);
      } // End catch.
    } // End TryUpdateLastActive.

    private static void Log(string message)
    {
      try
      {
        LogFile.Instance.WriteTimestamped(message, true);
      }
      catch
      {
        // Never let a logging problem take down a post attempt.
      } // End catch.
    } // End Log.

    #endregion Methods
  } // End WebHookEventProcessor.

  /// <summary>
  /// Event args for the processor's EventProcessed event.
  /// </summary>
  public class WebHookEventProcessedEventArgs : EventArgs
  {
    public WebHookEventProcessedEventArgs(WebHookEvent webHookEvent, bool success, string error)
    {
      this.WebHookEvent = webHookEvent;
      this.Success = success;
      this.Error = error;
    } // End Ctor.

    /// <summary>
    /// Gets the event which was sent.
    /// </summary>
    public WebHookEvent WebHookEvent { get; }

    /// <summary>
    /// Gets whether the event was recorded as sent.
    /// </summary>
    public bool Success { get; }

    /// <summary>
    /// Gets the error recorded for a failed attempt.
    /// </summary>
    public string Error { get; }
  } // End WebHookEventProcessedEventArgs.
} // End Namespace.
