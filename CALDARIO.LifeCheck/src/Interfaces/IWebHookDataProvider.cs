using System.Linq;

namespace CALDARIO.LifeCheck.Interfaces
{
    /// <summary>
    /// Find takes an id, but Update and Delete take the whole WebHook, so a caller holding only an
    /// id must call Find first.
    /// </summary>
    public interface IWebHookDataProvider
    {
        /// <summary>
        /// Retrieve all configured WebHooks.
        /// </summary>
        WebHooks WebHookEnumerate();

        /// <summary>
        /// Retrieve a single WebHook by Id.
        /// </summary>
        WebHook WebHookFind(int id);

        /// <summary>
        /// Add a WebHook to the database.
        /// </summary>
        int WebHookAdd(WebHook item);

        /// <summary>
        /// Update an existing WebHook.
        /// </summary>
        void WebHookUpdate(WebHook item);

        /// <summary>
        /// Remove a WebHook from the database.
        /// </summary>
        void WebHookDelete(WebHook item);

    }
}
