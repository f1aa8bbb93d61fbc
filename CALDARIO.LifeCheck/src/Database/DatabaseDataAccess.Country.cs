/*
 * Country records, each with a name and a VAT rate, are listed, added, updated, deleted and
 * fetched here. Add goes through a stored procedure that returns the new id in an output
 * parameter. Update uses inline parameterised SQL through ExecuteNonQuery, and delete uses
 * DeleteRow. Add, update and delete each end by passing the country id and an action kind to
 * RecordDetachedAction.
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
		public CountryList EnumerateCountries()
		{
			// Passes icountry_id as the second argument, where EnumerateCostCentres passes its
			// name column.
			return CountryList.FromTable(TableItemEnumerate("icountry", "icountry_id"));
		}

		//-----------------------------------------------------------------------------------------

		public int CountryAdd(Country country)
		{
			// Keeps 0 if a SqlException is handled without being rethrown, and that 0 is then
			// recorded and returned.
			int actionId = 0;

			SqlConnection con = CreateOpenConnection();
			try
			{
				SqlParameter[] param = new SqlParameter[3];
				param[0] = new SqlParameter("@name", SqlDbType.VarChar, 255);
				param[0].Value = country.Name;
				// SqlDbType.Real is SQL Server's single-precision float, so VATRate is sent at
				// that precision.
				param[1] = new SqlParameter("@vatrate", SqlDbType.Real);
				param[1].Value = country.VATRate;
				// The procedure fills this with the new row's id, which is read once the call
				// returns.
				param[2] = new SqlParameter("@nReturnId", SqlDbType.Int);
				param[2].Direction = ParameterDirection.Output;

				SqlCommand cmd = new SqlCommand("[usp_Country_add]", con, _transaction);
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.Parameters.AddRange(param);

				cmd.ExecuteNonQuery();

				actionId = (int)param[2].Value;
			}
			catch (SqlException se)
			{
				HandleSqlError(se);
			}
			finally
			{
				CloseConnection(con);
			}

			RecordDetachedAction(DetachedUpdate.TABLE.country, actionId, DetachedUpdate.ACTION.add);
			return actionId;
		}

		//-----------------------------------------------------------------------------------------

		public void CountryUpdate(Country rate)
		{
			// The name is trimmed before storing, and all three values are bound as parameters
			// rather than written into the SQL text.
			string updateSql = @"UPDATE icountry SET
									icountry_name = @name, 
									icountry_vatrate = @vatrate
									WHERE icountry_id = @id";

			// The parameter order does not have to match the statement, because SQL Server binds
			// named parameters by name.
			ExecuteNonQuery(updateSql, new SqlParameter[]{
				new SqlParameter("@name", SqlDbType.VarChar, 255) { Value = rate.Name.Trim() },
				new SqlParameter("@vatrate", SqlDbType.Real) { Value = rate.VATRate },
				new SqlParameter("@id", SqlDbType.Int) { Value = rate.Id }
			});

			RecordDetachedAction(DetachedUpdate.TABLE.country, rate.Id, DetachedUpdate.ACTION.modify);
		}

		public void CountryDelete(Country rate)
		{
			// For Id 0 the row delete is skipped, but RecordDetachedAction below still runs, with
			// id 0.
			if (rate.Id != 0)
			{
				// Spelled iCountry here and icountry elsewhere; whether the two names match
				// depends on the database collation.
				DeleteRow("iCountry", rate.Id);
			}
			RecordDetachedAction(DetachedUpdate.TABLE.country, rate.Id, DetachedUpdate.ACTION.delete);
		}

		public Country CountryGetDetails(int id)
		{
			Country ret = null;
			DataTable dt = TableItemGetDetails("icountry", id);
			// No matching row leaves ret as null, and null is what the caller gets.
			if (dt.Rows.Count > 0)
			{
				ret = new Country(dt.Rows[0]);
			}
			return ret;
		}
	}
}
