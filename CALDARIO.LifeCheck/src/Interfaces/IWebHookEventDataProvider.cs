using System.Collections.Generic;
using System.Linq;

namespace CALDARIO.LifeCheck.Interfaces
{
    /// <summary>
    /// Complete, Fail and Release each return the event rather than void, so the caller can inspect
    /// its state after the call.
    /// </summary>
    public interface IWebHookEventDataProvider
    {
        /// <summary>
        /// Retrieve WebHook events, optionally filtering to pending only.
        /// </summary>
        WebHookEvents WebHookEventEnumerate(bool pendingOnly);

        /// <summary>
        /// Retrieve a single WebHookEvent by Id.
        /// </summary>
        WebHookEvent WebHookEventFind(int id);

        /// <summary>
        /// Add a WebHookEvent to the database.
        /// </summary>
        int WebHookEventAdd(WebHookEvent item);

        /// <summary>
        /// Add multiple WebHookEvents to the database in a single batched operation.
        /// </summary>
        int WebHookEventAddRange(IList<WebHookEvent> items);

        /// <summary>
        /// Count events filtered by status.
        /// </summary>
        int WebHookEventCount(WebHookEventStatus status);

        /// <summary>
        /// Update an existing WebHookEvent.
        /// </summary>
        void WebHookEventUpdate(WebHookEvent item);

        /// <summary>
        /// Remove a WebHookEvent from the database.
        /// </summary>
        void WebHookEventDelete(WebHookEvent item);

        /// <summary>
        /// Claim a batch of pending events for processing by a given processor.
        /// </summary>
        /// <param name="processorName">Identifier of the claiming processor (e.g. machine name or guid).</param>
        /// <param name="maxEvents">Maximum number of events to claim in this batch.</param>
        /// <param name="leaseSeconds">Seconds the lease remains valid before it is considered expired.</param>
        /// <param name="retryIntervalSeconds">Minimum seconds between retries for failed events.</param>
        WebHookEvents WebHookEventClaim(string processorName, int maxEvents, int leaseSeconds, int retryIntervalSeconds);

        /// <summary>
        /// Mark an event as successfully delivered.
        /// </summary>
        /// <param name="id">Event id.</param>
        /// <param name="processorName">Expected owning processor name.</param>
        WebHookEvent WebHookEventComplete(int id, string processorName);

        /// <summary>
        /// Mark an event as failed.
        /// </summary>
        /// <param name="id">Event id.</param>
        /// <param name="processorName">Expected owning processor name.</param>
        /// <param name="error">Error detail message.</param>
        /// <param name="maxAttempts">Number of attempts after which the event is dead-lettered.</param>
        WebHookEvent WebHookEventFail(int id, string processorName, string error, int maxAttempts);

        /// <summary>
        /// Release an in-flight event back to the processing queue.
        /// </summary>
        /// <param name="id">Event id.</param>
        /// <param name="processorName">Expected owning processor name.</param>
        WebHookEvent WebHookEventRelease(int id, string processorName);

        /// <summary>
        /// Delete events older than the specified number of days.
        /// </summary>
        /// <param name="olderThanDays">Events older than this many days are purged.</param>
        /// <returns>Number of rows deleted.</returns>
        int WebHookEventPurge(int olderThanDays);
    }
}
