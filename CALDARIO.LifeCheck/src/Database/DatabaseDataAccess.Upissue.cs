/*
 * Records part upissues, each linking an original part id to a new part id with a life code, in
 * the [dbo].[upissue] table. Adding stamps the row with the database server time and the login of
 * the global logged-in user. Reads fetch one row by id, or list all rows, or only those for one
 * original part. Each call builds its own SQL and parameters and passes them to the shared table
 * helpers.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace CALDARIO.LifeCheck.Database
{
	using CALDARIO.DataAccess;
	using Interfaces;

	public partial class DatabaseDataAccess : DataAccessBase, IPartDataProvider, IComponentDataProvider, IWebHookDataProvider, IWebHookProcessorDataProvider, IWebHookEventDataProvider, ILifeCheckDataProvider, IAllocationsDataProvider, IAuditDataProvider, IBuildTemplateDataProvider, ICalibrationDataProvider, ICheckDataProvider, ICircuitDataProvider, IHistoryDataProvider, IChassisDetailsDataProvider, IDepartmentDataProvider, IDriverDataProvider, IDocumentDataProvider, IEventDataProvider, IEventAllocationChassisDataProvider, IEventAllocationComponentDataProvider, IEventNameDataProvider, IFactorDataProvider, IFaultsDataProvider, INoteDataProvider, INotificationDataProvider, IPurchasingDataProvider, IRaceFormulaDataProvider, ISectionDataProvider, ISecurityDataProvider, IServiceSheetDataProvider, ISessionDataProvider, ISettingDataProvider, ISpecificationDataProvider, ITeamDataProvider, IUiilDataProvider, IUpissueDataProvider, IUserAndPersonnelDataProvider
	{
		/// <summary>
		/// The date comes from the database server clock and the user from the global logged-in
		/// user, not from the Upissue object. GlobalSettings.Instance.LoggedInUser must therefore
		/// be set before this is called.
		/// </summary>
		public int UpissueAdd(Upissue upissue)
		{
			// Because GETDATE() is evaluated in SQL, the stored time is the database server's
			// clock and not the client's.
			var SQL = @"INSERT INTO [dbo].[upissue] ([upissue_date], [upissue_user], [upissue_original_part_id], [upissue_new_part_id], [upissue_lifecode]) VALUES (GETDATE(), @user, @originalpartid, @newpartid, @lifecode);";
			SqlParameter[] parms = new SqlParameter[]
			{
				new SqlParameter("@user", GlobalSettings.Instance.LoggedInUser.Login),
				new SqlParameter("@originalpartid", SqlDbType.Int) { Value = upissue.OriginalPartId },
				new SqlParameter("@newpartid", SqlDbType.Int) { Value = upissue.NewPartId },
				new SqlParameter("@lifecode", upissue.LifeCode),
			};

			return AddRecord(SQL, parms);
		}

		public Upissue UpissueGet(int id)
		{
			// Only the first returned row is used; an empty table yields null.
			DataTable table = TableItemGetDetails("upissue", id);
			if (table.Rows.Count == 0)
			{
				return null;
			}

			return Upissue.FromData(table.Rows[0]);
		}

		/// <summary>
		/// An originalPartId of 0 returns every upissue. No ORDER BY is given, so the row order is
		/// not fixed.
		/// </summary>
		public Upissues UpissueGetAll(int originalPartId)
		{
			StringBuilder builder = new StringBuilder("SELECT * FROM [upissue]");

			// The unfiltered query sends NoParams, since it has no placeholder. For originalPartId
			// 42 the text becomes "SELECT * FROM [upissue] WHERE upissue_original_part_id =
			// @originalpartid;" with @originalpartid set to 42.
			IEnumerable<SqlParameter> parms = NoParams;
			if (originalPartId != 0)
			{
				builder.Append(" WHERE upissue_original_part_id = @originalpartid");
				parms = new SqlParameter[]
				{
					new SqlParameter("@originalpartid", SqlDbType.Int) { Value = originalPartId},
				};
			}

			builder.Append(";");

			return Upissues.FromTable(PopulateTable(builder.ToString(), parms));
		}
	}
}
