using System;
using System.Collections.Generic;
using System.Data;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// A list of submissions loaded from the database.
    /// </summary>
    public class UiilSubmissions : List<UiilSubmission>
    {
        #region Public interface

        /// <summary>
        /// Return all UIIL Submissions
        /// </summary>
        /// <param name="sinceDate">The earliest date to return</param>
        /// <param name="ofType">The UIIL type to return</param>
        /// <returns>List of UiilSubmission objects</returns>
        public static UiilSubmissions GetAll(DateTime sinceDate, string ofType)
        {
            var dataProvider = new LifeCheckDataProvider();
            var uiilSubmissions = dataProvider.UiilSubmissionGetAll(sinceDate, ofType);
            return uiilSubmissions;
        }

        /// <summary>
        /// Hydrate a DataTable as a list of UiilSubmissions.
        /// </summary>
        /// <param name="table">The DataTable to use</param>
        /// <returns>A List of UiilSubmission objects</returns>
        public static UiilSubmissions FromTable(DataTable table)
        {
            var uiilSubmissions = new UiilSubmissions();
            // Creates one object per row and keeps the table's row order; an empty table yields an
            // empty list, never null.
            foreach (DataRow p in table.Rows)
            {
                uiilSubmissions.Add(UiilSubmission.FromData(p));
            }
            return uiilSubmissions;
        }

        #endregion
    }
}
