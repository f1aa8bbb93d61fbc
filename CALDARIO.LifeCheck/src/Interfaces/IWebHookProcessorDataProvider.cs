namespace CALDARIO.LifeCheck.Interfaces
{
    /// <summary>
    /// Find is overloaded on int id and string computer name. A literal null binds to the string
    /// overload.
    /// </summary>
    public interface IWebHookProcessorDataProvider
    {
        /// <summary>
        /// Retrieve all processor registrations.
        /// </summary>
        WebHookProcessors WebHookProcessorEnumerate();

        /// <summary>
        /// Retrieve a processor by Id.
        /// </summary>
        WebHookProcessor WebHookProcessorFind(int id);

        /// <summary>
        /// Retrieve a processor by its computer name.
        /// </summary>
        WebHookProcessor WebHookProcessorFind(string computerName);

        /// <summary>
        /// Add a processor registration.
        /// </summary>
        int WebHookProcessorAdd(WebHookProcessor item);

        /// <summary>
        /// Update an existing processor registration.
        /// </summary>
        void WebHookProcessorUpdate(WebHookProcessor item);

        /// <summary>
        /// Remove a processor registration.
        /// </summary>
        void WebHookProcessorDelete(WebHookProcessor item);

        /// <summary>
        /// Delete a processor by its computer name.
        /// </summary>
        int WebHookProcessorDeleteByName(string computerName);
    }
}
