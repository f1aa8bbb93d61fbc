/*
 * Enumerates the web hook action kinds as explicit ints from 1 to 9.
 */
namespace CALDARIO.LifeCheck.Models
{
    /// <summary>
    /// Values start at 1, so default(WebHookActionType), which is 0, matches no named member.
    /// </summary>
    public enum WebHookActionType
    {
        Add = 1,
        Run = 2,
        Delete = 3,
        StatusChange = 4,
        CheckReset = 5,
        Move = 6,
        LimitChanged = 7,
        UiilChanged = 8,
        Upissue = 9
    }
}
