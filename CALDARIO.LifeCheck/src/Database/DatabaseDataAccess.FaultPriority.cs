/*
 * Fault priorities, each with a name, a display colour and a sequence, are listed, added, updated,
 * deleted and looked up here. A new priority gets the next sequence number inside the same INSERT,
 * while update writes back the caller's sequence as given. FaultPriorityIsReferenced reports
 * whether any fault still uses a priority.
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

		public FaultPriorityList EnumerateFaultPriorities()
		{
			// There is no ORDER BY, so the query does not sort rows by sequence.
			string selectQuery = @"SELECT	[faultpriority_id], [customer_id], [faultpriority_name], [faultpriority_color], [faultpriority_sequence] FROM [dbo].[faultpriority];";

			return FaultPriorityList.FromTable(PopulateTable(selectQuery, NoParams));
		}

		//-----------------------------------------------------------------------------------------

		public int FaultPriorityAdd(FaultPriority item)
		{
			// customer_id is fixed at 0. The subquery gives MAX+1, or 0 when the table is empty.
			// With sequences 0, 1 and 2 the new row gets 3; with no rows it gets 0; gaps are not
			// filled.
			string addQuery = @"INSERT INTO faultpriority 
								([faultpriority_name], [customer_id], [faultpriority_sequence], [faultpriority_color])
								VALUES 
								(@name, 0, (SELECT ISNULL(MAX(faultpriority_sequence) + 1, 0) FROM faultpriority), @color);";

			SqlParameter[] addParams = new SqlParameter[]
			{
				new SqlParameter("@name", SqlDbType.NVarChar, 255) { Value = PrepareSqlStringParameter(item.Name.Trim(), 255) },
				new SqlParameter("@color", SqlDbType.NVarChar, 16) { Value = PrepareSqlStringParameter(item.DisplayColor, 16) }
			};

			return AddRecord(addQuery, addParams);
		}

		//-----------------------------------------------------------------------------------------

		public void FaultPriorityUpdate(FaultPriority item)
		{
			string updateQuery = @"UPDATE [faultpriority] SET
									 [faultpriority_name] = @name,
									 [faultpriority_sequence] = @sequence,
									 [faultpriority_color] = @color
								  WHERE 
									faultpriority_id = @id";

			SqlParameter[] updateParams = new SqlParameter[]
			{
				new SqlParameter("@name", SqlDbType.NVarChar, 255) { Value = PrepareSqlStringParameter(item.Name.Trim(), 255) },
				new SqlParameter("@sequence", item.Sequence),
				new SqlParameter("@color", SqlDbType.NVarChar, 16) { Value = PrepareSqlStringParameter(item.DisplayColor, 16) },
				new SqlParameter("@id", item.Id)
			};

			ExecuteNonQuery(updateQuery, updateParams);
		}

		//-----------------------------------------------------------------------------------------

		public void FaultPriorityDelete(FaultPriority item)
		{
			// No reference check is made here; FaultPriorityIsReferenced is the separate test for
			// that.
			TableItemDelete("faultpriority", item.Id);
		}

		//-----------------------------------------------------------------------------------------

		public FaultPriority FaultPriorityGetDetails(int id)
		{
			DataTable dt = TableItemGetDetails("faultpriority", id);
			if ( dt.Rows.Count > 0 )
			{
				// Returns null for an unknown id.
				return new FaultPriority(dt.Rows[0]);
			}
			return null;
		}

		//-----------------------------------------------------------------------------------------

		public bool FaultPriorityIsReferenced(int id)
		{
			// The id is bound as a parameter here, where the area and status checks format it into
			// the text.
			string selectQuery = "SELECT TOP(1) fault_id FROM fault WHERE faultpriority_id = @id;";
			SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@id", id) };

			return (PopulateTable(selectQuery, parameters).Rows.Count != 0);
		}
	}
}
