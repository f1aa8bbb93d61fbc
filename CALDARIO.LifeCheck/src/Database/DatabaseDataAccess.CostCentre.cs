/*
 * Cost-centre records are listed, added, updated, deleted and fetched here, as one part of the
 * shared DatabaseDataAccess class. Add and update each call a stored procedure over a connection
 * from CreateOpenConnection, enlisted in _transaction, and close that connection in a finally
 * block whatever happens. Both then pass the id and an action kind to RecordDetachedAction.
 * Listing, deleting and fetching go through the generic TableItem helpers, using the table name
 * icostcentre.
 */
using System.Data;
using System.Data.SqlClient;
using CALDARIO.Common;
using CALDARIO.DataAccess;
using CALDARIO.LifeCheck.Interfaces;

namespace CALDARIO.LifeCheck.Database
{
	public partial class DatabaseDataAccess : DataAccessBase, IPartDataProvider, IComponentDataProvider, IWebHookDataProvider, IWebHookProcessorDataProvider, IWebHookEventDataProvider, ILifeCheckDataProvider, IAllocationsDataProvider, IAuditDataProvider, IBuildTemplateDataProvider, ICalibrationDataProvider, ICheckDataProvider, ICircuitDataProvider, IHistoryDataProvider, IChassisDetailsDataProvider, IDepartmentDataProvider, IDriverDataProvider, IDocumentDataProvider, IEventDataProvider, IEventAllocationChassisDataProvider, IEventAllocationComponentDataProvider, IEventNameDataProvider, IFactorDataProvider, IFaultsDataProvider, INoteDataProvider, INotificationDataProvider, IPurchasingDataProvider, IRaceFormulaDataProvider, ISectionDataProvider, ISecurityDataProvider, IServiceSheetDataProvider, ISessionDataProvider, ISettingDataProvider, ISpecificationDataProvider, ITeamDataProvider, IUiilDataProvider, IUpissueDataProvider, IUserAndPersonnelDataProvider
	{
		public CostCentreList EnumerateCostCentres()
		{
			// The second argument is the name column, icostcentre_name, where EnumerateCountries
			// passes its id column instead.
			return CostCentreList.FromTable(TableItemEnumerate("icostcentre", "icostcentre_name"));
		}

		public int CostCentreAdd(CostCentre CostCentre)
		{
						
			// Stays 0 if the procedure call raises a SqlException that HandleSqlError does not
			// rethrow; that 0 is then recorded as the added id and returned.
			int actionId = 0;

			SqlConnection con = CreateOpenConnection();
			try
			{
				SqlParameter[] param = new SqlParameter[2];
				param[0] = new SqlParameter("@name", SqlDbType.VarChar, 255);
				param[0].Value = CostCentre.Name;
				param[1] = new SqlParameter("@nReturnId", SqlDbType.Int);
				// Output parameter: the stored procedure writes the new row's id here, and it is
				// read back only after ExecuteNonQuery completes.
				param[1].Direction = ParameterDirection.Output;

				// Passing _transaction enlists the command in the open transaction; if
				// _transaction is null, ADO.NET runs the command outside any transaction.
				SqlCommand cmd = new SqlCommand("[usp_costcentre_add]", con, _transaction);
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.Parameters.AddRange(param);

				cmd.ExecuteNonQuery();

				// The cast to int assumes the procedure always sets @nReturnId; a DBNull value
				// left there would make the cast throw.
				actionId = (int)param[1].Value;
			}
			catch(SqlException se)
			{
				HandleSqlError(se);
			}
			finally
			{
				CloseConnection(con);
			}

			// Runs after the connection has been closed, so the action is recorded only once the
			// procedure call has finished or its error has been handled.
			RecordDetachedAction(DetachedUpdate.TABLE.costcentre, actionId, DetachedUpdate.ACTION.add);
			return actionId;
		}

		
		public void CostCentreUpdate(CostCentre costCentre)
		{
			SqlConnection con = CreateOpenConnection();
			try
			{
				SqlParameter[] param = new SqlParameter[2];

				param[0] = new SqlParameter("@id", SqlDbType.Int);
				param[0].Value = costCentre.ID;

				param[1] = new SqlParameter("@name", SqlDbType.VarChar, 255);
				param[1].Value = costCentre.Name;

				SqlCommand cmd = new SqlCommand("usp_costcentre_update", con, _transaction);
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.Parameters.AddRange(param);
            
				cmd.ExecuteNonQuery();
			}
			catch(SqlException se)
			{
				HandleSqlError(se);
			}
			finally
			{
				CloseConnection(con);
			}
			// Records a modify action using the ID the caller supplied, not a value read back from
			// the database.
			RecordDetachedAction(DetachedUpdate.TABLE.costcentre, costCentre.ID, DetachedUpdate.ACTION.modify);
		}

		public void CostCentreDelete(CostCentre costCentre)
		{
			// Unlike add and update, this method records no detached action.
			TableItemDelete("icostcentre", costCentre.ID);
		}

		public CostCentre CostCentreGetDetails(int id)
		{
			DataTable dt = TableItemGetDetails("icostcentre", id);
			
			// An unknown id yields an empty table, so the method returns null rather than
			// throwing.
			if (dt.Rows.Count > 0)
			{
				return new CostCentre(dt.Rows[0]);
			}
			return null;
		}

	}

}
