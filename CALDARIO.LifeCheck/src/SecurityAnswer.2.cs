/*
 * Holds one user's answer to a security question and reads or deletes answers through
 * LifeCheckDataAccess. Instances come from FromData, Get, a copy or the four-value constructor.
 * Checking an answer goes to the data layer with the user, question and answer, without loading an
 * instance.
 */
using System.Data;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
    public class SecurityAnswer
    {
        public int Id { get; set; }
        public int TeamId { get; set; }
        public int UserId { get; set; }
        public int QuestionId { get; set; }
        public string Answer { get; set; }

        public SecurityAnswer()
        {

        }

        /// <summary>
        /// Id is left at 0 here. The parameterless constructor also leaves Answer null.
        /// </summary>
        public SecurityAnswer(int teamId, int userId, int questionId, string answer)
        {
            TeamId = teamId;
            UserId = userId;
            QuestionId = questionId;
            Answer = answer;
        }

        public SecurityAnswer(SecurityAnswer other)
        {
            Clone(other);
        }

        private void Clone(SecurityAnswer other)
        {
            Id = other.Id;
            TeamId = other.TeamId;
            UserId = other.UserId;
            QuestionId = other.QuestionId;
            Answer = other.Answer;
        }

        public void Delete()
        {
            new LifeCheckDataAccess().SecurityAnswerDelete(this);
        }

        #region Static methods

        public static SecurityAnswer Get(int id)
        {
            return new LifeCheckDataAccess().SecurityAnswerGet(id);
        }

        /// <summary>
        /// Returns the data layer's verdict for this user, question and answer; the comparison
        /// itself is not made in this class.
        /// </summary>
        public static bool IsCorrectAnswer(int userId, int questionId, string answer)
        {
            return new LifeCheckDataAccess().SecurityAnswerIsCorrect(userId, questionId, answer);
        }

        #endregion

        public static SecurityAnswer FromData(DataRow datarow)
        {
            return new SecurityAnswer
            {
                Id = datarow.GetDataColumnValueAsInt("securityanswer_id"),
                TeamId = datarow.GetDataColumnValueAsInt("team_id"),
                UserId = datarow.GetDataColumnValueAsInt("user_id"),
                QuestionId = datarow.GetDataColumnValueAsInt("securityquestion_id"),
                Answer = datarow.GetDataColumnValueAsString("answer"),
            };
        }
    }
}
