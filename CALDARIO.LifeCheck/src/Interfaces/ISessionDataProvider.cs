/*
 * Declares storage for sessions; SessionResetSequencing takes no arguments and returns nothing.
 */
namespace CALDARIO.LifeCheck.Interfaces
{
    public interface ISessionDataProvider
    {
        #region Session Interface Methods

        SessionList EnumerateSessions();
        int SessionAdd(Session session);
        /// <summary>
        /// SessionUpdate and SessionDelete return an int, like SessionAdd.
        /// </summary>
        int SessionUpdate(Session session);
        int SessionDelete(Session session);
        Session SessionGetDetails(int id);
        void SessionResetSequencing();

        #endregion Session Interface Methods
    }
}
