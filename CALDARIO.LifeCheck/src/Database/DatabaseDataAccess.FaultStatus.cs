/*
 * Fault statuses are listed in sequence order, added, updated, deleted and looked up here. A new
 * status is placed after the highest existing sequence by a subquery inside the INSERT. Update
 * stores whatever sequence the caller supplies. FaultStatusIsReferenced checks whether any fault
 * still points at a status.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using CALDARIO.Common;
using CALDARIO.DataAccess;
using CALDARIO.LifeCheck.Interfaces;

namespace CALDARIO.LifeCheck.Database
{
	public partial class DatabaseDataAccess : DataAccessBase, IPartDataProvider, IComponentDataProvider, IWebHookDataProvider, IWebHookProcessorDataProvider, IWebHookEventDataProvider, ILifeCheckDataProvider, IAllocationsDataProvider, IAuditDataProvider, IBuildTemplateDataProvider, ICalibrationDataProvider, ICheckDataProvider, ICircuitDataProvider, IHistoryDataProvider, IChassisDetailsDataProvider, IDepartmentDataProvider, IDriverDataProvider, IDocumentDataProvider, IEventDataProvider, IEventAllocationChassisDataProvider, IEventAllocationComponentDataProvider, IEventNameDataProvider, IFactorDataProvider, IFaultsDataProvider, INoteDataProvider, INotificationDataProvider, IPurchasingDataProvider, IRaceFormulaDataProvider, ISectionDataProvider, ISecurityDataProvider, IServiceSheetDataProvider, ISessionDataProvider, ISettingDataProvider, ISpecificationDataProvider, ITeamDataProvider, IUiilDataProvider, IUpissueDataProvider, IUserAndPersonnelDataProvider
	{
		//-----------------------------------------------------------------------------------------

		public FaultStatusList EnumerateFaultStatuses()
		{
			// Sorted by faultstatus_sequence, so the list comes back in sequence order.
			string selectQuery = @"SELECT [faultstatus_id], [customer_id], [faultstatus_name], [faultstatus_sequence] FROM [dbo].[faultstatus] ORDER BY [faultstatus_sequence];";

			return FaultStatusList.FromTable(PopulateTable(selectQuery, NoParams));
		}
		//-----------------------------------------------------------------------------------------

		public int FaultStatusAdd(FaultStatus item)
		{
			// customer_id is fixed at 0, and the sequence is MAX+1, or 0 for an empty table. With
			// sequences 0, 1 and 4, the new status gets 5, because gaps are not filled.
			string addQuery = @"INSERT INTO [dbo].[faultstatus] ([customer_id], [faultstatus_name], [faultstatus_sequence]) " +
								"VALUES (0, @name, (SELECT ISNULL(MAX(faultstatus_sequence) + 1, 0) FROM faultstatus));";

			SqlParameter[] addParams = new SqlParameter[]
			{
				new SqlParameter("@name", SqlDbType.VarChar, 512) { Value = PrepareSqlStringParameter(item.Name.Trim(), 512) }
			};

			return AddRecord(addQuery, addParams);
		}
		//-----------------------------------------------------------------------------------------

		public void FaultStatusUpdate(FaultStatus item)
		{
			string updateQuery = "UPDATE [faultstatus] SET [faultstatus_name] = @name, [faultstatus_sequence] = @sequence WHERE faultstatus_id = @id;";

			SqlParameter[] updateParams = new SqlParameter[]
			{
				new SqlParameter("@name", SqlDbType.VarChar, 512) { Value = PrepareSqlStringParameter(item.Name.Trim(), 512) },
				new SqlParameter("@sequence", SqlDbType.Int) { Value = item.Sequence },
				new SqlParameter("@id", SqlDbType.Int) {Value = item.Id }
			};

			ExecuteNonQuery(updateQuery, updateParams);
		}
		//-----------------------------------------------------------------------------------------

		public void FaultStatusDelete(FaultStatus item)
		{
			// Nothing here calls FaultStatusIsReferenced before deleting.
			TableItemDelete("faultstatus", item.Id);
		}
		//-----------------------------------------------------------------------------------------

		public FaultStatus FaultStatusGetDetails(int id)
		{
			DataTable dt = TableItemGetDetails("faultstatus", id);
			// Returns null when no status has this id.
			return (dt.Rows.Count == 0) ? null : new FaultStatus(dt.Rows[0]);
		}
		//-----------------------------------------------------------------------------------------

		public bool FaultStatusIsReferenced(int id)
		{
			// TOP(1) is enough, since only the presence of one referencing fault matters.
			string selectQuery = String.Format("SELECT TOP(1) fault_id FROM fault WHERE faultstatus_id = {0};", id);

			return (PopulateTable(selectQuery, NoParams).Rows.Count != 0);
		}
	}
}
