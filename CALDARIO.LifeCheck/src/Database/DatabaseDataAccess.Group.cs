/*
 * Maintains groups and their links to personnel, and lists active personnel, optionally limited to
 * one group. On both insert and update, group names are trimmed and passed through
 * PrepareSqlStringParameter with a 512 limit. Deleting a group removes its grouppersonnel links
 * before the group row itself.
 */
using System.Data;
using System.Data.SqlClient;

namespace CALDARIO.LifeCheck.Database
{
	using CALDARIO.DataAccess;
	using Interfaces;

	public partial class DatabaseDataAccess : DataAccessBase, IPartDataProvider, IComponentDataProvider, IWebHookDataProvider, IWebHookProcessorDataProvider, IWebHookEventDataProvider, ILifeCheckDataProvider, IAllocationsDataProvider, IAuditDataProvider, IBuildTemplateDataProvider, ICalibrationDataProvider, ICheckDataProvider, ICircuitDataProvider, IHistoryDataProvider, IChassisDetailsDataProvider, IDepartmentDataProvider, IDriverDataProvider, IDocumentDataProvider, IEventDataProvider, IEventAllocationChassisDataProvider, IEventAllocationComponentDataProvider, IEventNameDataProvider, IFactorDataProvider, IFaultsDataProvider, INoteDataProvider, INotificationDataProvider, IPurchasingDataProvider, IRaceFormulaDataProvider, ISectionDataProvider, ISecurityDataProvider, IServiceSheetDataProvider, ISessionDataProvider, ISettingDataProvider, ISpecificationDataProvider, ITeamDataProvider, IUiilDataProvider, IUpissueDataProvider, IUserAndPersonnelDataProvider
	{
		public Groups GroupEnumerate()
		{
			string SQL = @"SELECT [group_id], [group_name], [group_sequence] FROM [group] ORDER BY [group_name];";

			return Groups.FromTable(PopulateTable(SQL, NoParams));
		}

		/// <summary>
		/// The name is trimmed before the length handling, so "  Pit Crew " is stored as "Pit
		/// Crew". A null Name throws at Trim before any SQL runs.
		/// </summary>
		public int GroupAdd(Group item)
		{
			string SQL = @"INSERT INTO [dbo].[group] ([group_name], [group_sequence]) VALUES (@name, @sequence);";

			SqlParameter[] parms = new SqlParameter[]
			{
				new SqlParameter("@name", SqlDbType.VarChar, 512) { Value = PrepareSqlStringParameter(item.Name.Trim(), 512)},
				new SqlParameter("@sequence", SqlDbType.Int) { Value = item.Sequence},
			};

			return AddRecord(SQL, parms);
		}

		/// <summary>
		/// Applies the same trimming and 512 limit as GroupAdd to the row matched by item.Id.
		/// Sequence is written as given.
		/// </summary>
		public void GroupUpdate(Group item)
		{
			string SQL = @"UPDATE [dbo].[group] SET [group_name] = @name, [group_sequence] = @sequence WHERE [group_id] = @id;";

			SqlParameter[] parms = new SqlParameter[]
			{
				new SqlParameter("@name", SqlDbType.VarChar, 512) { Value = PrepareSqlStringParameter(item.Name.Trim(), 512)},
				new SqlParameter("@sequence", SqlDbType.Int) { Value = item.Sequence},
				new SqlParameter("@id", SqlDbType.Int) { Value = item.Id},
			};

			ExecuteNonQuery(SQL, parms);
		}

		/// <summary>
		/// The link rows are deleted first, so no grouppersonnel row is left referring to the
		/// removed group id.
		/// </summary>
		public void GroupDelete(Group item)
		{
			string SQL = @"DELETE FROM [grouppersonnel] WHERE [group_id] = @id;";
			ExecuteNonQuery(SQL, new SqlParameter[] { new SqlParameter("@id", SqlDbType.Int) { Value = item.Id}});
			
			TableItemDelete("group", item.Id);
		}

		public Group GroupGetDetails(int id)
		{
			DataTable table = TableItemGetDetails("group", id);
			if (table.Rows.Count == 0)
			{
				return null;
			}

			return Group.FromData(table.Rows[0]);
		}

		/// <summary>
		/// Adds one person-to-group link as given, with no check for an existing pair.
		/// GroupPersonnelFind answers that question.
		/// </summary>
		public int GroupPersonnelAdd(GroupPersonnel item)
		{
			string SQL = @"INSERT INTO [dbo].[grouppersonnel] ([group_id], [ipersonnel_id]) VALUES (@groupId, @personnelId);";
			
			SqlParameter[] parms = new SqlParameter[]
			{
				new SqlParameter("@groupId", SqlDbType.Int) { Value = item.GroupId},
				new SqlParameter("@personnelId", SqlDbType.Int) { Value = item.PersonnelId},
			};
			
			return AddRecord(SQL, parms);
		}

		/// <summary>
		/// Deletes by the link's own id, so GroupPersonnelId must be set, not just the group and
		/// person ids.
		/// </summary>
		public void GroupPersonnelDelete(GroupPersonnel item)
		{
			TableItemDelete("grouppersonnel", item.GroupPersonnelId);
		}

		/// <summary>
		/// Returns the first link row for the group and person pair, or null if they are not
		/// linked.
		/// </summary>
		public GroupPersonnel GroupPersonnelFind(int groupId, int personnel_id)
		{
			string SQL = "SELECT * FROM grouppersonnel WHERE group_id = @groupId AND ipersonnel_id = @personnelId;";
			SqlParameter[] parms = new SqlParameter[]
			{
				new SqlParameter("@groupId", SqlDbType.Int) { Value = groupId},
				new SqlParameter("@personnelId", SqlDbType.Int) { Value = personnel_id}
			};

			DataTable table = PopulateTable(SQL, parms);

			if (table.Rows.Count == 0)
			{
				return null;
			}

			return GroupPersonnel.FromData(table.Rows[0]);
		}

		/// <summary>
		/// A groupId of 0 means no group filter, and the SQL becomes "SELECT * FROM ipersonnel
		/// WHERE person_disabled = 0 ORDER BY ipersonnel_name;". Any other value adds an inner join
		/// that keeps only people linked to that group. Disabled personnel are excluded either way.
		/// </summary>
		public Personnel EnumeratePersonnel(int groupId)
		{
			string SQL = "SELECT * FROM ipersonnel ";

			if (groupId != 0)
			{
				SQL += " JOIN grouppersonnel ON grouppersonnel.ipersonnel_id = ipersonnel.ipersonnel_id AND grouppersonnel.group_id = @groupId ";
			}

			SQL += " WHERE person_disabled = 0 ORDER BY ipersonnel_name;";

			// @groupId is supplied even when groupId is 0. In that case the statement has no
			// placeholder for it, so the value goes unused.
			SqlParameter[] parms = new SqlParameter[]
			{
				new SqlParameter("@groupId", SqlDbType.Int) { Value = groupId},
			};

			return Personnel.FromTable(PopulateTable(SQL, parms));
		}
	}
}
