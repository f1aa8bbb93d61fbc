/*
 * Adds the security answer insert to DatabaseDataAccess, whose declaration here also names
 * DataAccessBase and every data provider interface the class fulfils across its partial files.
 * SecurityAnswerAdd maps the SecurityAnswer's team, user, question and answer onto one
 * parameterised INSERT and leaves running it to AddRecord.
 */
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using CALDARIO.DataAccess;
using CALDARIO.LifeCheck.Interfaces;

namespace CALDARIO.LifeCheck.Database
{
    public partial class DatabaseDataAccess : DataAccessBase, IPartDataProvider, IComponentDataProvider, IWebHookDataProvider, IWebHookProcessorDataProvider, IWebHookEventDataProvider, ILifeCheckDataProvider, IAllocationsDataProvider, IAuditDataProvider, IBuildTemplateDataProvider, 
                                                                                ICalibrationDataProvider, ICheckDataProvider, ICircuitDataProvider, IHistoryDataProvider, IChassisDetailsDataProvider, IDepartmentDataProvider, IDriverDataProvider, IDocumentDataProvider, IEventDataProvider, IEventAllocationChassisDataProvider,
                                                                                IEventAllocationComponentDataProvider, IEventNameDataProvider, IFactorDataProvider, IFaultsDataProvider, INoteDataProvider, INotificationDataProvider, IPurchasingDataProvider, IRaceFormulaDataProvider, ISectionDataProvider, ISecurityDataProvider,
                                                                                IServiceSheetDataProvider, ISessionDataProvider, ISettingDataProvider, ISpecificationDataProvider, ITeamDataProvider, IUiilDataProvider, IUpissueDataProvider, IUserAndPersonnelDataProvider
    {
        /// <summary>
        /// Stores one user's answer to a security question for a team. Returns the new row id.
        /// </summary>
        public int SecurityAnswerAdd(SecurityAnswer item)
        {
            // The statement itself selects no identity, so the returned id comes from AddRecord;
            // the answer is stored exactly as given, with no trimming.
            const string query = @"INSERT INTO [dbo].[securityanswer] ([team_id], [teamuser_id], [securityquestion_id], [answer]) VALUES (@team_id, @teamuser_id, @securityquestion_id, @answer)";

            // Parameters without an SqlDbType take their SQL type from the value's .NET type.
            SqlParameter[] parameters ={
                    new SqlParameter("@team_id", item.TeamId),
                    new SqlParameter("@teamuser_id", item.UserId),
                    new SqlParameter("@securityquestion_id", SqlDbType.Int) { Value = item.QuestionId },
                    new SqlParameter("@answer", item.Answer)
            };

            // The result of AddRecord is passed back unchanged.
            return AddRecord(query, parameters);
        }
    }
}
