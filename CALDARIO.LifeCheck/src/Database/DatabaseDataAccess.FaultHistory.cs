/*
 * History entries for faults are listed, added, deleted and fetched here. The list query is
 * assembled from optional parts: TOP(1) when only the latest entry is wanted, and a fault filter
 * when a positive fault id is given. Entries always come back newest first. Adding binds every
 * column as a parameter.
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

		public FaultHistoryList EnumerateFaultHistories( int forFaultId, bool lastOnly = false)
		{
			// With lastOnly true, TOP(1) combined with the descending date order below returns
			// only the newest entry.
			string selectQuery = lastOnly ? "SELECT TOP(1) " : "SELECT ";
			selectQuery += "[faulthistory_id], [customer_id], [idepartment_id], [user_id], [fault_id], [faulthistory_action], [faulthistory_date], [faulthistory_description] FROM [dbo].[faulthistory] ";
			// Zero or a negative id skips the filter, so the list covers all faults. Combined with
			// lastOnly, that returns the single newest entry across every fault.
			if (forFaultId > 0)
			{
				selectQuery += String.Format(" WHERE [fault_id] = {0}", forFaultId);
			}
			// Entries that share the same faulthistory_date have no further defined order.
			selectQuery += " ORDER BY [faulthistory_date] DESC;";

			return FaultHistoryList.FromTable(PopulateTable(selectQuery, NoParams));
		}

		//-----------------------------------------------------------------------------------------

		public int FaultHistoryAdd(FaultHistory item)
		{
			string addQuery = @"INSERT [dbo].[faulthistory] ([customer_id], [idepartment_id], [user_id], [fault_id], [faulthistory_action], [faulthistory_date], [faulthistory_description]) " +
								"VALUES (@customerid, @departmentid, @userid, @faultid, @action, @actiondate, @description)";

			SqlParameter[] addParams = new SqlParameter[]
			{
				new SqlParameter("@customerid", SqlDbType.Int) { Value = DbIntOrNull(item.CustomerId), IsNullable = true },
				new SqlParameter("@departmentid", item.DepartmentId),
				new SqlParameter("@userid", item.UserId),
				new SqlParameter("@faultid", item.FaultId),
				new SqlParameter("@action", (int)item.Action),
				new SqlParameter("@actiondate", item.ActionDate),
				new SqlParameter("@description", PrepareSqlStringParameter(item.Description, 5000))
			};

			return AddRecord(addQuery, addParams);
		}

		//-----------------------------------------------------------------------------------------

		public void FaultHistoryDelete(FaultHistory item)
		{
			// Removes one entry by its id.
			TableItemDelete("faulthistory", item.Id);
		}

		//-----------------------------------------------------------------------------------------

		public FaultHistory FaultHistoryGetDetails(int id)
		{
			DataTable dt = TableItemGetDetails("faulthistory", id);
			// Returns null when no entry has this id.
			if (dt.Rows.Count != 0)
			{
				return FaultHistory.FromData(dt.Rows[0]);
			}
			return null;
		}
	}
}
