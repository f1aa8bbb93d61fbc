/*
 * Defines a security question that team users answer to set up their access, along with a list
 * type for such questions. A question stores and removes itself through LifeCheckDataProvider, and
 * Add and Update hand over to each other depending on whether Id is still 0. To check a user's
 * answer, a question passes its own Id to SecurityAnswer.IsCorrectAnswer. The list type can load
 * every question or only those a given team user has answered, pass a team user to the provider's
 * delete, and find a loaded question by Id.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Encapsulate a Security Question to be used by the TeamUser to setup its system access
    /// </summary>
    public class SecurityQuestion
    {
        /// <summary>
        /// Database Id of this instance
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// The question
        /// </summary>
        public string Question { get; set; }

        /// <summary>
        /// Check if the answer to this instances Question for the given user is correct
        /// </summary>
        /// <param name="teamUserId">Database Id of user</param>
        /// <param name="answer">Answer to check</param>
        /// <returns></returns>
        public bool IsCorrectAnswer(int teamUserId, string answer)
        {
            // Uses this question's own Id, and passes teamUserId on as the user Id, so the check
            // is only meaningful once the question has been loaded or saved.
            return SecurityAnswer.IsCorrectAnswer(teamUserId, this.Id, answer);
        }

        /// <summary>
        /// Instantiate an empty instance
        /// </summary>
        public SecurityQuestion() { }

        /// <summary>
        /// Clone constructor
        /// </summary>
        /// <param name="other">The source of data for this new instance</param>
        public SecurityQuestion(SecurityQuestion other)
        {
            // Clone copies both properties, including Id, so the copy refers to the same stored
            // question.
            Clone(other);
        }
        private void Clone(SecurityQuestion other)
        {
            Id = other.Id;
            Question = other.Question;
        }

        /// <summary>
        /// Add this instance to the Database
        /// </summary>
        public void Add()
        {
            // A question that is already stored is updated rather than inserted twice. Update only
            // comes back here when Id is 0, so the two methods do not loop.
            if (Id != 0)
            {
                Update();
                return;
            }

            var dbData = new LifeCheckDataProvider();
            // Keeping the returned Id means that a second Add on this instance becomes an update.
            Id = dbData.SecurityQuestionAdd(this);
        }

        /// <summary>
        /// Update this instance on the Database
        /// </summary>
        public void Update()
        {
            // A question that has not been saved is inserted instead, which gives it an Id.
            if (Id == 0)
            {
                Add();
                return;
            }
            var dbData = new LifeCheckDataProvider();
            dbData.SecurityQuestionUpdate(this);
        }

        /// <summary>
        /// Remove this instance from the database
        /// </summary>
        public void Delete()
        {
            var dbData = new LifeCheckDataProvider();
            // The instance is handed to the provider without any check on its Id.
            dbData.SecurityQuestionDelete(this);
        }


        /// <summary>
        /// Return this question from the Database
        /// </summary>
        /// <param name="id">Database Id of this question</param>
        /// <returns>Question or null if not found</returns>
        public static SecurityQuestion Get(int id)
        {
            var data = new LifeCheckDataProvider();
            return data.SecurityQuestionGet(id);
        }

        /// <summary>
        /// Construct a new Instance from the given DataRow
        /// </summary>
        /// <param name="datarow">Database Query reusult</param>
        /// <returns></returns>
        public static SecurityQuestion FromData(DataRow datarow)
        {
            // The Id is given a default of 0. If that default is used, a later Update on this
            // instance inserts the question as a new one.
            return new SecurityQuestion
            {
                Id = Common.Utility.GetDataColumnValueAsInt(datarow, "securityquestion_id", 0),
                Question = Common.Utility.GetDataColumnValueAsString(datarow, "question")
            };
        }
    }

    /// <summary>
    /// Inherits List, so the usual list members apply. Each static method creates its own provider.
    /// </summary>
    public class SecurityQuestions : List<SecurityQuestion>
    {
        /// <summary>
        /// Return all the Security Questions from the Database
        /// </summary>
        /// <returns></returns>
        public static SecurityQuestions GetAll()
        {
            var data = new LifeCheckDataProvider();
            return data.SecurityQuestionsGetAll();
        }

        /// <summary>
        /// Return all the SecurityQuestions that the given user has answered
        /// </summary>
        /// <param name="teamUser"></param>
        /// <returns></returns>
        public static SecurityQuestions GetSelected(TeamUser teamUser)
        {
            var data = new LifeCheckDataProvider();
            // The provider is given the whole TeamUser and returns only the questions that this
            // user has answered.
            return data.SecurityQuestionsGetSelected(teamUser);
        }

        public static void Delete(TeamUser teamUser)
        {
            var data = new LifeCheckDataProvider();
            // Passes the team user to the TeamUser overload of SecurityQuestionDelete. This
            // differs from SecurityQuestion.Delete, which passes a single question.
            data.SecurityQuestionDelete(teamUser);
        }

        /// <summary>
        /// The the SecurityQuestion instance from the given Database Id
        /// </summary>
        /// <param name="id">Database Id of desired instance</param>
        /// <returns>SecurityQuestion or null if not found</returns>
        public SecurityQuestion Find(int id)
        {
            // Returns the first match, or null when nothing matches, including when the list is
            // empty.
            return this.FirstOrDefault(q => q.Id == id);
        }

        /// <summary>
        /// Construct a collection from a Database Table
        /// </summary>
        /// <param name="table">DataTable of all results form a database query</param>
        /// <returns>New instance of this class</returns>
        public static SecurityQuestions FromTable(DataTable table)
        {
            var result = new SecurityQuestions();

            // Rows are added in the table's order, and an empty table gives an empty list.
            foreach (DataRow datarow in table.Rows)
            {
                result.Add(SecurityQuestion.FromData(datarow));
            }

            return result;
        }

    }
}
