/*
 * Lists the three states tracked for a web hook event.
 */
namespace CALDARIO.LifeCheck
{
    public enum WebHookEventStatus
    {
        Pending,
        Completed,
        TimedOut
    }
}
