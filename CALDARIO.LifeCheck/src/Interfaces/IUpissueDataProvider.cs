/*
 * Declares add and lookup for upissues, with the list taken per original part id; no update or
 * delete is declared.
 */
namespace CALDARIO.LifeCheck.Interfaces
{
    public interface IUpissueDataProvider
    {
        #region Upissue Interface Methods

        int UpissueAdd( Upissue upissue );
        Upissue UpissueGet( int id );
        Upissues UpissueGetAll( int originalPartId );

        #endregion Upissue Interface Methods
    }
}
