/*
 * Declares storage for security questions and the answers users give to them.
 */
namespace CALDARIO.LifeCheck.Interfaces
{
    public interface ISecurityDataProvider
    {
        #region Security Answer Interface Methods

        int SecurityAnswerAdd(SecurityAnswer item);
        void SecurityAnswerUpdate(SecurityAnswer item);
        void SecurityAnswerDelete(SecurityAnswer item);
        /// <summary>
        /// This overload deletes by SecurityQuestion instead of by a single answer.
        /// </summary>
        void SecurityAnswerDelete(SecurityQuestion question);
        SecurityAnswer SecurityAnswerGet(int id);
        /// <summary>
        /// Checks an answer from a user id, a question id and the answer text, and returns only a
        /// bool, not the stored answer.
        /// </summary>
        bool SecurityAnswerIsCorrect(int userId, int questionId, string answer);

        #endregion Security Answer Interface Methods

        #region Security Question Interface Methods

        SecurityQuestions SecurityQuestionsGetAll();
        /// <summary>
        /// Returns the questions for one TeamUser, while SecurityQuestionsGetAll returns every
        /// question.
        /// </summary>
        SecurityQuestions SecurityQuestionsGetSelected(TeamUser teamUser);
        int SecurityQuestionAdd(SecurityQuestion question);
        void SecurityQuestionUpdate(SecurityQuestion question);
        void SecurityQuestionDelete(SecurityQuestion question);
        /// <summary>
        /// This overload deletes by TeamUser instead of by question.
        /// </summary>
        void SecurityQuestionDelete(TeamUser teamUser);
        SecurityQuestion SecurityQuestionGet(int id);

        #endregion Security Question Interface Methods
    }
}
