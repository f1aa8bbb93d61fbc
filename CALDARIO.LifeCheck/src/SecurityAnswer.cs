/*
 * Holds one user's answer to a security question within a team. Answers are read by Get or built
 * from a row by FromData, and Delete removes them. The static IsCorrectAnswer checks an answer by
 * passing the user, the question and the answer text to LifeCheckDataProvider, which does the
 * comparison, so the stored answer is never loaded into memory here.
 */
using System.Data;
using System.Linq;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Encapsulate a Security Answers by the TeamUser to setup its system access
    /// </summary>
    public class SecurityAnswer
    {
        #region Properties

        /// <summary>
        /// Database Id of this instance
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// The Team that this answer relates to
        /// </summary>
        public int TeamId { get; set; }

        /// <summary>
        /// The user that set this answer
        /// </summary>
        public int UserId { get; set; }

        /// <summary>
        /// The foreign key of the question that this asnwer addresses
        /// </summary>
        public int QuestionId { get; set; }

        /// <summary>
        /// The specific answer from the user
        /// </summary>
        public string Answer { get; set; }
        #endregion
            
        #region Constructors
        public SecurityAnswer() { }
        /// <summary>
        /// Id keeps its default value of 0 when an answer is built from its parts.
        /// </summary>
        public SecurityAnswer(int teamId, int userId, int questionId, string answer)
        {
            TeamId = teamId;
            UserId = userId;
            QuestionId = questionId;
            Answer = answer;
        }
        /// <summary>
        /// Copies through the private Clone helper, which takes every property, including Id.
        /// </summary>
        public SecurityAnswer(SecurityAnswer other)
        {
            Clone(other);
        }
        private void Clone(SecurityAnswer other)
        {
            this.Id = other.Id;
            this.TeamId = other.TeamId;
            this.UserId = other.UserId;
            this.QuestionId = other.QuestionId;
            this.Answer = other.Answer;
        }
        #endregion

        #region Methods

        /// <summary>
        /// Remove this instance from the Database
        /// </summary>
        public void Delete()
        {
            var dbData = new LifeCheckDataProvider();
            // The instance is passed to the provider without any check on its Id.
            dbData.SecurityAnswerDelete(this);
        }

        /// <summary>
        /// Get a specific answer by its given Database Id
        /// </summary>
        /// <param name="id">Desired answer</param>
        /// <returns>Answer Instance or null if not found</returns>
        public static SecurityAnswer Get(int id)
        {
            var data = new LifeCheckDataProvider();
            return data.SecurityAnswerGet(id);
        }

        /// <summary>
        /// Only the user, the question and the answer text are passed, so the team plays no part in
        /// the check. How the answer text is compared is left entirely to the provider.
        /// </summary>
        public static bool IsCorrectAnswer(int userId, int questionId, string answer)
        {
            var data = new LifeCheckDataProvider();
            return data.SecurityAnswerIsCorrect(userId, questionId, answer);
        }
        #endregion

        /// <summary>
        /// Construct a new Instance from the given DataRow
        /// </summary>
        /// <param name="datarow">Database Query reusult</param>
        /// <returns></returns>
        public static SecurityAnswer FromData(DataRow datarow)
        {
            // The integer columns are given a default of 0, and the answer text is read with the
            // string helper.
            return new SecurityAnswer
            {
                Id = Common.Utility.GetDataColumnValueAsInt(datarow, "securityanswer_id", 0),
                TeamId = Common.Utility.GetDataColumnValueAsInt(datarow, "team_id", 0),
                UserId = Common.Utility.GetDataColumnValueAsInt(datarow, "user_id", 0),
                QuestionId = Common.Utility.GetDataColumnValueAsInt(datarow, "securityquestion_id", 0),
                Answer = Common.Utility.GetDataColumnValueAsString(datarow, "answer")
            };
        }
    }
}
