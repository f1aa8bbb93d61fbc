/*
 * Declares add, update, get, list and delete for Uiil submissions; the list is filtered by a since
 * date and an ofType string.
 */
using System;

namespace CALDARIO.LifeCheck.Interfaces
{
    public interface IUiilDataProvider
    {
        #region UiilSubmission

        int UiilSubmissionAdd(UiilSubmission uiilSubmission);
        void UiilSubmissionUpdate(UiilSubmission uiilSubmission);
        UiilSubmission UiilSubmissionGet(int id);
        UiilSubmissions UiilSubmissionGetAll(DateTime sinceDate, string ofType);
        void UiilSubmissionDelete(UiilSubmission uiilSubmission);

        #endregion
    }
}
