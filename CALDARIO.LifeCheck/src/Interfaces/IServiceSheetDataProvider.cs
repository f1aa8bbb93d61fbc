/*
 * Declares the storage contract for service sheets and the records attached to them: sheet-to-part
 * assignments, questions, completed sheets and answers. A sheet is tied to a part and a check
 * through ServiceSheetAssignForPartAndCheck or ServiceSheetPart items, and holds a list of
 * questions. Each completion of a sheet is a ServiceSheetCompleted. Its answers are listed by
 * completion id or by component history id, and completions are listed per sheet or by part,
 * component and check name.
 */
using System;
using System.Collections.Generic;

namespace CALDARIO.LifeCheck.Interfaces
{
    public interface IServiceSheetDataProvider
    {
        #region ServiceSheet Interface Methods

        /// <summary>
        /// Lists completions by part, component and check name, unlike
        /// ServiceSheetCompletedEnumerate, which takes a sheet id.
        /// </summary>
        ServiceSheetCompletedList ServiceSheetEnumerateCompleted(int partId, int componentId, string checkName);
        ServiceSheetList ServiceSheetEnumerate(int partId);
        int ServiceSheetAdd(ServiceSheet item);
        void ServiceSheetUpdate(ServiceSheet item);
        void ServiceSheetDelete(ServiceSheet item);
        ServiceSheet ServiceSheetFind(int id);
        /// <summary>
        /// Looks a sheet up by name instead of by id.
        /// </summary>
        ServiceSheet ServiceSheetFindByName(String name);

        List<string> ServiceSheetCategories(int serviceSheetId);
        /// <summary>
        /// Takes a category string alongside the sheet id, such as one returned by
        /// ServiceSheetCategories for the same sheet.
        /// </summary>
        List<string> ServiceSheetSubCategories(int serviceSheetId, string category);

        /// <summary>
        /// Takes a whole ServiceSheet plus a part id and a check id, and returns nothing.
        /// </summary>
        void ServiceSheetAssignForPartAndCheck(ServiceSheet serviceSheet, int partId, int checkId);

        #endregion ServiceSheet Interface Methods

        #region ServiceSheetPart Interface Methods

        /// <summary>
        /// Filters by sheet, part and check ids together.
        /// </summary>
        ServiceSheetPartList ServiceSheetPartEnumerate(int serviceSheetId, int partId, int checkId);
        int ServiceSheetPartAdd(ServiceSheetPart item);
        void ServiceSheetPartDelete(ServiceSheetPart item);
        ServiceSheetPart ServiceSheetPartFind(int id);

        #endregion ServiceSheetPart Interface Methods

        #region ServiceSheetQuestion Interface Methods

        ServiceSheetQuestionList ServiceSheetQuestionEnumerate(int serviceSheetId);
        int ServiceSheetQuestionAdd(ServiceSheetQuestion item);
        void ServiceSheetQuestionUpdate(ServiceSheetQuestion item);
        void ServiceSheetQuestionDelete(ServiceSheetQuestion item);
        ServiceSheetQuestion ServiceSheetQuestionFind(int id);
        /// <summary>
        /// Returns a bool for a question id.
        /// </summary>
        bool ServiceSheetQuestionHasAnswers(int questionId);
        #endregion ServiceSheetQuestion Interface Methods

        #region ServiceSheetCompleted Interface Methods

        ServiceSheetCompletedList ServiceSheetCompletedEnumerate(int serviceSheetId);
        int ServiceSheetCompletedAdd(ServiceSheetCompleted item);
        void ServiceSheetCompletedUpdate(ServiceSheetCompleted item);
        void ServiceSheetCompletedDelete(ServiceSheetCompleted item);
        ServiceSheetCompleted ServiceSheetCompletedFind(int id);
        /// <summary>
        /// Finds a completion by component history id; ServiceSheetAnswerGetForHistory takes the
        /// same kind of id.
        /// </summary>
        ServiceSheetCompleted ServiceSheetCompletedFindForHistory(int componentHistoryId);

        #endregion ServiceSheetCompleted Interface Methods

        #region ServiceSheetAnswer Interface Methods

        /// <summary>
        /// Answers can be fetched by component history id or, in the next member, by
        /// completed-sheet id.
        /// </summary>
        ServiceSheetAnswerList ServiceSheetAnswerGetForHistory(int componentHistoryId);
        ServiceSheetAnswerList ServiceSheetAnswerGetForSheet(int serviceSheetCompletedId);
        int ServiceSheetAnswerAdd(ServiceSheetAnswer item);
        void ServiceSheetAnswerUpdate(ServiceSheetAnswer item);
        void ServiceSheetAnswerDelete(ServiceSheetAnswer item);
        ServiceSheetAnswer ServiceSheetAnswerFind(int id);

        #endregion ServiceSheetAnswer Interface Methods
    }
}
