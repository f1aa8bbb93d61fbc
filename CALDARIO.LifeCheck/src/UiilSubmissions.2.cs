/*
 * A list of UiilSubmission records, fetched through LifeCheckDataAccess by date and type or built
 * row by row from a DataTable.
 */
using System;
using System.Data;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck {

  public class UiilSubmissions : System.Collections.Generic.List<UiilSubmission> {

    public static UiilSubmissions GetAll( DateTime sinceDate, string ofType ) {
      return new LifeCheckDataAccess().UiilSubmissionGetAll( sinceDate, ofType );
    }

    public static UiilSubmissions FromTable( DataTable table ) {
      var uiilSubmissions = new UiilSubmissions();
      // Each row becomes one entry, in table order, so an empty table gives an empty list.
      foreach ( DataRow r in table.Rows ) {
        uiilSubmissions.Add( UiilSubmission.FromData( r ) );
      }
      return uiilSubmissions;
    }

  }
}
