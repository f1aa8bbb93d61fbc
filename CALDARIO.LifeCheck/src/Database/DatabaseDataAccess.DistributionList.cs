/*
 * Stores and reads distribution lists and their members through the base class helpers (AddRecord,
 * ExecuteNonQuery, PopulateTable, TableItemGetDetails). A list is a named row. Each member row
 * links a list to a user, a personnel record or a group. The member enumeration gathers the three
 * kinds with separate joined queries and joins the results together. Deleting a list first clears
 * references to it held in other tables.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace CALDARIO.LifeCheck.Database
{
	using CALDARIO.DataAccess;
	using Interfaces;

	public partial class DatabaseDataAccess : DataAccessBase, IPartDataProvider, IComponentDataProvider, IWebHookDataProvider, IWebHookProcessorDataProvider, IWebHookEventDataProvider, ILifeCheckDataProvider, IAllocationsDataProvider, IAuditDataProvider, IBuildTemplateDataProvider, ICalibrationDataProvider, ICheckDataProvider, ICircuitDataProvider, IHistoryDataProvider, IChassisDetailsDataProvider, IDepartmentDataProvider, IDriverDataProvider, IDocumentDataProvider, IEventDataProvider, IEventAllocationChassisDataProvider, IEventAllocationComponentDataProvider, IEventNameDataProvider, IFactorDataProvider, IFaultsDataProvider, INoteDataProvider, INotificationDataProvider, IPurchasingDataProvider, IRaceFormulaDataProvider, ISectionDataProvider, ISecurityDataProvider, IServiceSheetDataProvider, ISessionDataProvider, ISettingDataProvider, ISpecificationDataProvider, ITeamDataProvider, IUiilDataProvider, IUpissueDataProvider, IUserAndPersonnelDataProvider
	{
		/// <summary>
		/// Inserts a list with only its name, typed as NVarChar(255), and returns the int that
		/// AddRecord yields for the insert.
		/// </summary>
		public int DistributionListAdd(DistributionList distributionList)
		{
			string SQL = @"INSERT INTO [dbo].[distributionlist] ([distributionlist_name]) VALUES (@name)";
			SqlParameter[] parms = new SqlParameter[]
			{
				new SqlParameter("@name", SqlDbType.NVarChar, 255) { Value = distributionList.Name},
			};

			return AddRecord(SQL, parms);
		}

		/// <summary>
		/// Overwrites the name of the row whose id matches. An id with no row changes nothing and
		/// raises no error here.
		/// </summary>
		public void DistributionListUpdate(DistributionList distributionList)
		{
			string SQL = @"UPDATE [distributionlist] SET [distributionlist_name] = @name WHERE [distributionlist_id] = @id;";
			SqlParameter[] parms = new SqlParameter[]
			{
				new SqlParameter("@name", SqlDbType.NVarChar, 255) { Value = distributionList.Name},
				new SqlParameter("@id", SqlDbType.Int) { Value = distributionList.Id},
			};

			ExecuteNonQuery(SQL, parms);
		}

		/// <summary>
		/// Looks the row up by primary key. Returns null when no row exists, otherwise maps the
		/// first row.
		/// </summary>
		public DistributionList DistributionListGet(int id)
		{
			DataTable table = TableItemGetDetails("distributionlist", id);
			if (table.Rows.Count == 0)
			{
				return null;
			}

			return DistributionList.FromData(table.Rows[0]);
		}

		/// <summary>
		/// Matches on the name column rather than the id. If several lists share a name, only the
		/// first returned row is mapped; null means no match.
		/// </summary>
		public DistributionList DistributionListGet(string name)
		{
			DataTable table = TableItemGetDetails("distributionlist", "distributionlist_name", name);
			if (table.Rows.Count == 0)
			{
				return null;
			}

			return DistributionList.FromData(table.Rows[0]);
		}

		/// <summary>
		/// The two UPDATEs run before the DELETE in one batch, so component-status and location
		/// rows stop pointing at the list id that is about to be removed.
		/// </summary>
		public void DistributionListDelete(DistributionList distributionList)
		{
			string SQL = @"UPDATE icomponentstatus SET distributionlist_id = NULL WHERE distributionlist_id = @id;
						   UPDATE ilocation SET distributionlist_id = NULL WHERE distributionlist_id = @id;
						   DELETE FROM [distributionlist] WHERE [distributionlist_id] = @id;";
			SqlParameter[] parms = new SqlParameter[]
			{
				new SqlParameter("@id", SqlDbType.Int) { Value = distributionList.Id},
			};

			ExecuteNonQuery(SQL, parms);
		}

		/// <summary>
		/// Returns every list sorted by name.
		/// </summary>
		public DistributionLists DistributionListGetAll()
		{
			string SQL = @"SELECT * FROM [distributionlist] ORDER BY distributionlist_name";
			return DistributionLists.FromTable(PopulateTable(SQL, NoParams));
		}



		/// <summary>
		/// A member normally sets one of user, person or group. DbIntOrNull turns each absent id
		/// into a database NULL, which IsNullable lets the column accept. The list id has no
		/// explicit type, so SqlClient infers it from the value.
		/// </summary>
		public int DistributionListMemberAdd(DistributionListMember distributionListMember)
		{
			string SQL = @"INSERT INTO [dbo].[distributionlistmember] ([distributionlist_id], [user_id], [ipersonnel_id], [group_id]) VALUES (@listid, @userid, @personid, @groupid)";
			var parms = new List<SqlParameter>
			{
				new SqlParameter("@listid", distributionListMember.DistributionListId),
				new SqlParameter("@userid", SqlDbType.Int) { Value = DbIntOrNull(distributionListMember.UserId), IsNullable = true },
				new SqlParameter("@personid", SqlDbType.Int) { Value = DbIntOrNull(distributionListMember.PersonId), IsNullable = true },
				new SqlParameter("@groupid", SqlDbType.Int) { Value = DbIntOrNull(distributionListMember.GroupId), IsNullable = true },
			};

			return AddRecord(SQL, parms);
		}

		/// <summary>
		/// Removes one member row by its own id, so other members of the same list are left in
		/// place.
		/// </summary>
		public void DistributionListMemberDelete(DistributionListMember distributionListMember)
		{
			string SQL = @"DELETE FROM [distributionlistmember] WHERE [distributionlistmember_id] = " + distributionListMember.Id + ";";
			ExecuteNonQuery(SQL, NoParams);
		}

		/// <summary>
		/// Returns a single member by primary key, or null when the id has no row.
		/// </summary>
		public DistributionListMember DistributionListMemberGet(int id)
		{
			DataTable table = TableItemGetDetails("distributionlistmember", id);
			if (table.Rows.Count == 0)
			{
				return null;
			}

			return DistributionListMember.FromData(table.Rows[0]);
		}

		/// <summary>
		/// Each of the three queries uses an inner join. Member rows whose linked user, person or
		/// group has no matching row are therefore left out. User members are also left out when
		/// the user's department is NULL. Each query gets its own parameter array because a
		/// SqlParameter held by one command's collection cannot be added to another.
		/// </summary>
		public DistributionListMembers DistributionListMembersEnum(int distributionListId)
		{
			string SQL = @"SELECT dlm.* FROM dbo.distributionlistmember AS dlm 
								INNER JOIN dbo.[user] AS u
									ON u.user_id = dlm.user_id
								WHERE
									u.department_id IS NOT NULL AND dlm.distributionlist_id = @distributionlistid;";
			SqlParameter[] userParms = new SqlParameter[]
			{
				new SqlParameter("@distributionlistid", SqlDbType.Int) { Value = distributionListId},
			};

			DataTable userTable = PopulateTable(SQL, userParms, true); // `department_id` IS NOT NULL = active user

			SQL = @"SELECT dlm.* FROM dbo.distributionlistmember AS dlm 
								INNER JOIN dbo.[ipersonnel] AS P
									ON P.ipersonnel_id = dlm.ipersonnel_id
								WHERE
									dlm.distributionlist_id = @distributionlistid;";
			SqlParameter[] personParms = new SqlParameter[]
			{
				new SqlParameter("@distributionlistid", SqlDbType.Int) { Value = distributionListId},
			};

			DataTable personTable = PopulateTable(SQL, personParms, true);
			
			SQL = @"SELECT dlm.* FROM dbo.distributionlistmember AS dlm 
								INNER JOIN dbo.[group] AS g
									ON g.group_id = dlm.group_id
								WHERE
									dlm.distributionlist_id = @distributionlistid;";
			SqlParameter[] groupParms = new SqlParameter[]
			{
				new SqlParameter("@distributionlistid", SqlDbType.Int) { Value = distributionListId},
			};

			DataTable groupTable = PopulateTable(SQL, groupParms, true);

			// The order of these calls fixes the output order: user members first, then groups,
			// then personnel, each block in the order the database returned it.
			var members = DistributionListMembers.FromTable(userTable);
			members.AddRange(DistributionListMembers.FromTable(groupTable));
			members.AddRange(DistributionListMembers.FromTable(personTable));

			return members;
		}
	}
}
