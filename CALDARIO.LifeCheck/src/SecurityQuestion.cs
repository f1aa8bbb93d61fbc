/*
 * Holds one security question and saves, deletes or loads it through LifeCheckDataAccess. It
 * checks an answer by passing this question's Id to SecurityAnswer.IsCorrectAnswer. Id stays 0
 * until Add stores it, and Add and Update each hand over to the other when the Id does not match.
 */
using System.Data;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
    public class SecurityQuestion
    {
        public int Id { get; set; }
        public string Question { get; set; }

        /// <summary>
        /// teamUserId is forwarded as the user id, paired with this question's Id.
        /// </summary>
        public bool IsCorrectAnswer(int teamUserId, string answer)
        {
            return SecurityAnswer.IsCorrectAnswer(teamUserId, Id, answer);
        }

        public SecurityQuestion()
        {

        }

        /// <summary>
        /// Copies Id as well, so Update on the copy writes to the original's record.
        /// </summary>
        public SecurityQuestion(SecurityQuestion other)
        {
            Clone(other);
        }

        private void Clone(SecurityQuestion other)
        {
            Id = other.Id;
            Question = other.Question;
        }

        public void Add()
        {
            if (Id != 0)
            {
                Update();
                return;
            }
            Id = new LifeCheckDataAccess().SecurityQuestionAdd(this);
        }

        public void Update()
        {
            if (Id == 0)
            {
                Add();
                return;
            }
            new LifeCheckDataAccess().SecurityQuestionUpdate(this);
        }

        public void Delete()
        {
            new LifeCheckDataAccess().SecurityQuestionDelete(this);
        }

        #region Static methods

        public static SecurityQuestion Get(int id)
        {
            return new LifeCheckDataAccess().SecurityQuestionGet(id);
        }

        public static SecurityQuestion FromData(DataRow datarow)
        {
            return new SecurityQuestion
            {
                Id = datarow.GetDataColumnValueAsInt("securityquestion_id"),
                Question = datarow.GetDataColumnValueAsString("question"),
            };
        }

        #endregion
    }
}
