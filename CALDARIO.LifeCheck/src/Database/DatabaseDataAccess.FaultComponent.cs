/*
 * Links between faults and components, stored in faultcomponent, are listed per fault, added,
 * deleted and fetched here. A link can be removed either by its own id or by its fault and
 * component id pair. Inserts always write customer_id as 0.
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

		public FaultComponents EnumerateFaultComponents( int forFaultId)
		{
			// Only the links for forFaultId are returned; a fault with no links gives an empty
			// collection.
			string selectQuery = @"SELECT	[faultcomponent_id], [customer_id], [fault_id], [icomponent_id] FROM [dbo].[faultcomponent]"
									+ String.Format(" WHERE fault_id = {0} ORDER BY [fault_id];", forFaultId);

			return FaultComponents.FromTable(PopulateTable(selectQuery, NoParams));
		}

		//-----------------------------------------------------------------------------------------

		public int FaultComponentAdd(FaultComponent item)
		{
			string addQuery = @"INSERT INTO faultcomponent ([customer_id], [fault_id], [icomponent_id]) VALUES (@customer_id, @fault_id, @icomponent_id);";

			SqlParameter[] addParams = new SqlParameter[]
			{
				new SqlParameter("@customer_id", SqlDbType.Int) { Value = 0 },
				new SqlParameter("@fault_id", SqlDbType.Int) { Value = item.FaultId },
				new SqlParameter("@icomponent_id", SqlDbType.Int) { Value = item.ComponentId }
			};
			// Nothing here checks for an existing link with the same fault and component, so
			// repeated calls add repeated rows.
			return AddRecord(addQuery, addParams);
		}

		//-----------------------------------------------------------------------------------------

		public void FaultComponentDelete(FaultComponent item)
		{
			// Deletes one link by the link's own id.
			TableItemDelete("faultcomponent", item.Id);
		}

		//-----------------------------------------------------------------------------------------

		public void FaultComponentDelete(int faultId, int componentId)
		{
			// Removes every row with this fault and component pair, so repeated links are removed
			// together. Matching no rows is not an error.
			string deleteQuery = String.Format("DELETE FROM faultcomponent WHERE fault_id = {0} AND icomponent_id = {1};", faultId, componentId);
			ExecuteNonQuery(deleteQuery, NoParams);
		}

		//-----------------------------------------------------------------------------------------

		public FaultComponent FaultComponentGetDetails(int id)
		{
			DataTable dt = TableItemGetDetails("faultcomponent", id);
			// Returns null when no link has this id.
			return (dt.Rows.Count == 0) ? null : new FaultComponent(dt.Rows[0]);
		}
	}
}
