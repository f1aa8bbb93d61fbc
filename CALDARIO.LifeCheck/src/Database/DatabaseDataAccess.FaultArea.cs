/*
 * Fault areas, which faults reference through faultarea_id, are listed, added, renamed, deleted
 * and looked up here. Writes use parameterised SQL, with names trimmed and passed through
 * PrepareSqlStringParameter with a 255 limit. Deleting first clears the reference on every fault
 * that uses the area, then removes the area row. FaultAreaIsReferenced lets callers check for such
 * faults beforehand.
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

		public FaultAreas FaultAreaGetAll()
		{
			// There is no ORDER BY, so rows come back in whatever order the server returns them.
			string selectQuery = @"SELECT	[faultarea_id], [faultarea_name] FROM [dbo].[faultarea];";

			return FaultAreas.FromTable(PopulateTable(selectQuery, NoParams));
		}

		//-----------------------------------------------------------------------------------------

		public int FaultAreaAdd(FaultArea item)
		{
			string addQuery = "INSERT INTO faultarea ([faultarea_name]) VALUES (@name);";
			SqlParameter[] addParams = new SqlParameter[]
			{
				new SqlParameter("@name", SqlDbType.NVarChar, 255) { Value = PrepareSqlStringParameter(item.Name.Trim(), 255) }
			};

			// The new id is whatever AddRecord returns for this insert.
			return AddRecord(addQuery, addParams);
		}

		//-----------------------------------------------------------------------------------------

		public void FaultAreaUpdate(FaultArea item)
		{
			string updateQuery = "UPDATE [faultarea] SET [faultarea_name] = @name WHERE faultarea_id = @id";

			SqlParameter[] updateParams = new SqlParameter[]
			{
				new SqlParameter("@name", SqlDbType.NVarChar, 255) { Value = PrepareSqlStringParameter(item.Name.Trim(), 255) },
				new SqlParameter("@id", item.Id)
			};

			ExecuteNonQuery(updateQuery, updateParams);
		}

		//-----------------------------------------------------------------------------------------

		public void FaultAreaDelete(FaultArea item)
		{
			// first dereference any faults which use this area
			string updateQuery = "UPDATE fault SET faultarea_id = NULL WHERE faultarea_id = @id";

			SqlParameter[] updateParams = new SqlParameter[]
			{
				new SqlParameter("@id", item.Id)
			};

			// Order matters here: the faults are detached before the area row is removed, so none
			// is left holding an id that no longer exists.
			ExecuteNonQuery(updateQuery, updateParams);

			// now delete the area
			TableItemDelete("faultarea", item.Id);
		}

		//-----------------------------------------------------------------------------------------

		public FaultArea FaultAreaGet(int id)
		{
			DataTable dt = TableItemGetDetails("faultarea", id);
			// Returns null for an unknown id.
			if (dt.Rows.Count != 0)
			{
				return FaultArea.FromData(dt.Rows[0]);
			}
			return null;
		}

		//-----------------------------------------------------------------------------------------

		public bool FaultAreaIsReferenced(int id)
		{
			// TOP(1) stops at the first match. Only whether a row comes back matters, not how many
			// faults use the area.
			string selectQuery = String.Format("SELECT TOP(1) faultarea_id FROM fault WHERE faultarea_id = {0};", id);

			return (PopulateTable(selectQuery, NoParams).Rows.Count != 0);
		}
	}
}
