using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// List of service sheet answers
    /// </summary>
    public class ServiceSheetAnswerList : System.Collections.Generic.List<ServiceSheetAnswer>
    {
		/// <summary>
		/// default constructor
		/// </summary>
		public  ServiceSheetAnswerList()
		{
		}

        /// <summary>
        /// Find in list
        /// </summary>
        /// <param name="id">Id to find</param>
        /// <returns>a service sheet answer or null</returns>
        public ServiceSheetAnswer Find(int id)
        {
            // Returns the first answer with this Id, so with duplicate ids the earliest wins.
            // Returns null when none match.
            return this.FirstOrDefault(thisServiceSheetAnswer => thisServiceSheetAnswer.Id == id);
        }

        /// <summary>
        /// Find an answer for the given question
        /// </summary>
        /// <param name="question">question to find answer to</param>
        /// <returns>answer or null if question not found</returns>
        public ServiceSheetAnswer Find(ServiceSheetQuestion question)
        {
            // Matches on the question's Id only. Only the first answer for a question is returned,
            // and null when it has none.
            return this.FirstOrDefault(thisServiceSheetAnswer => thisServiceSheetAnswer.ServiceSheetQuestionId == question.Id);
        }

        /// <summary>
        /// Get all answers for the specified component history
        /// </summary>
        /// <param name="componentHistory">Component History to get answers for</param>
        /// <returns>List of answers</returns>
        public static ServiceSheetAnswerList GetAll(ComponentHistory componentHistory)
        {
            // Each call makes its own provider, and the list comes straight from it.
            LifeCheckDataProvider provider = new LifeCheckDataProvider();
            return provider.ServiceSheetAnswerEnumerate(componentHistory);
        }

        /// <summary>
        /// Get all answers for the specified completed service sheet
        /// </summary>
        /// <param name="serviceSheetCompleted">Completed service sheet to get answers for</param>
        /// <returns>List of answers</returns>
        public static ServiceSheetAnswerList GetAll(ServiceSheetCompleted serviceSheetCompleted)
        {
            LifeCheckDataProvider provider = new LifeCheckDataProvider();
            return provider.ServiceSheetAnswerEnumerate(serviceSheetCompleted);
        }

        /// <summary>
        /// Turn a data table into a list of service sheet answers
        /// </summary>
        /// <param name="table">Table to turn</param>
        /// <returns>List of answers</returns>
        public static ServiceSheetAnswerList FromTable(System.Data.DataTable table)
        {
            ServiceSheetAnswerList answerList = new ServiceSheetAnswerList();

            // Adds one answer per row, in table order. An empty table gives an empty list.
            foreach (DataRow row in table.Rows)
            {
                answerList.Add(new ServiceSheetAnswer(row));
            }

            return answerList;
        }
    }
}
