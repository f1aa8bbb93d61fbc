/*
 * Gathers security questions. The full set, or the set selected by a team user, comes straight
 * from LifeCheckDataAccess. FromTable builds the list from rows, and Find searches it in memory.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace CALDARIO.LifeCheck
{
    public class SecurityQuestions : List<SecurityQuestion>
    {
        #region Static methods

        public static SecurityQuestions GetAll()
        {
            return new LifeCheckDataAccess().SecurityQuestionsGetAll();
        }

        public static SecurityQuestions GetSelected(TeamUser teamUser)
        {
            return new LifeCheckDataAccess().SecurityQuestionsGetSelected(teamUser);
        }

        /// <summary>
        /// Calls the TeamUser overload of SecurityQuestionDelete, not the one taking a single
        /// question.
        /// </summary>
        public static void Delete(TeamUser teamUser)
        {
            new LifeCheckDataAccess().SecurityQuestionDelete(teamUser);
        }

        #endregion

        public SecurityQuestion Find(int id)
        {
            return this.FirstOrDefault(q => q.Id == id);
        }

        /// <summary>
        /// Builds one question per row in table order; an empty table gives an empty list.
        /// </summary>
        public static SecurityQuestions FromTable(DataTable table)
        {
            SecurityQuestions questions = new SecurityQuestions();
            foreach (DataRow row in table.Rows)
            {
                questions.Add(SecurityQuestion.FromData(row));
            }
            return questions;
        }
    }
}
