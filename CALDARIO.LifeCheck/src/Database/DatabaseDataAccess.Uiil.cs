/*
 * Stores and reads rows of the [dbo].[uiil] table through the shared helpers AddRecord,
 * ExecuteNonQuery, GetRow and PopulateTable. A submission is written in two steps:
 * UiilSubmissionAdd inserts the creation fields, and UiilSubmissionUpdate later fills in the
 * submitted date and user on the row matched by Id. Reads either fetch one row by id or list rows
 * filtered by creation date and type. No state is kept between calls; each method builds its own
 * SQL and parameter list.
 */
using System;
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
		/// Only the creation fields are written here. The submitted date and user stay empty until
		/// UiilSubmissionUpdate, and the returned value comes from AddRecord.
		/// </summary>
		public int UiilSubmissionAdd(UiilSubmission uiilSubmission)
		{
			string SQL = @"INSERT INTO [dbo].[uiil] ([uiil_type], [created_date], [created_by], [revision], [file_name], [sheet_name], [event_name], [session_name]) VALUES (@uiiltype, @createddate, @createdby, @revision, @filename, @sheetname, @eventname, @sessionname);";

			// These parameters are given no SqlDbType, so each type is inferred from the runtime
			// type of the property value rather than fixed to the column.
			var parms = new List<SqlParameter>
			{
				new SqlParameter("@uiiltype", uiilSubmission.UiilType),
				new SqlParameter("@createddate", uiilSubmission.CreatedDate),
				new SqlParameter("@createdby", uiilSubmission.CreatedBy),
				new SqlParameter("@revision", uiilSubmission.Revision),
				new SqlParameter("@filename", uiilSubmission.FileName),
				new SqlParameter("@sheetname", uiilSubmission.SheetName),
				new SqlParameter("@eventname", uiilSubmission.EventName),
				new SqlParameter("@sessionname", uiilSubmission.SessionName),
			};

			return AddRecord(SQL, parms);
		}

		public void UiilSubmissionUpdate(UiilSubmission uiilSubmission)
		{
			// Only the two submitted columns change; the creation fields written by
			// UiilSubmissionAdd are left as they are. An Id that matches no row updates nothing
			// and raises no error here.
			string SQL = @"UPDATE [dbo].[uiil] SET [submitted_date] = @submittedDate, [submitted_by] = @submittedBy WHERE [uiil_id] = @id;";

			var parms = new List<SqlParameter>
			{
				new SqlParameter("@submittedDate", SqlDbType.DateTime) { Value = uiilSubmission.SubmittedDate },
				new SqlParameter("@submittedBy", SqlDbType.NVarChar, 255) { Value = uiilSubmission.SubmittedBy },
				new SqlParameter("@id", SqlDbType.Int) { Value = uiilSubmission.Id },
			};

			ExecuteNonQuery(SQL, parms);
		}

		public UiilSubmission UiilSubmissionGet(int id)
		{
			string SQL = "SELECT * FROM [dbo].[uiil] WHERE [uiil_id] = @id;";

			var parms = new List<SqlParameter>
			{
				new SqlParameter("@id", id),
			};

			// When no row matches the id, the null check below makes this method return null
			// instead of a submission.
			DataRow row = GetRow(SQL, parms);
			if (row != null)
			{
				return UiilSubmission.FromData(row);
			}

			return null;
		}

		public UiilSubmissions UiilSubmissionGetAll(DateTime sinceDate, string ofType)
		{
			List<SqlParameter> parms = new List<SqlParameter>();

			string SQL = "SELECT * FROM [dbo].[uiil] ";

			string where = "";
			if (sinceDate != DateTime.MinValue)
			{
				where = " WHERE [created_date] >= @sinceDate ";
				parms.Add(new SqlParameter("@sinceDate", SqlDbType.DateTime) { Value = sinceDate });
			}

			// The comparison is ordinal and case-sensitive, so "all" is not treated as "All" and
			// becomes a type filter. The WHERE/AND choice depends on whether the date clause was
			// added first.
			if (ofType != "All")
			{
				where += ((where == "") ? " WHERE " : " AND ") + "[uiil_type] = @ofType ";
				parms.Add(new SqlParameter("@ofType", SqlDbType.VarChar,64) { Value = ofType });
			}

			// Results are oldest first.
			SQL += where + " ORDER BY [created_date];";

			return UiilSubmissions.FromTable(PopulateTable(SQL, parms));
		}

		public void UiilSubmissionDelete(UiilSubmission uiilSubmission)
		{
			// An Id that matches no row deletes nothing.
			string SQL = @"DELETE FROM [uiil] WHERE [uiil_id] = @id;";

			var parms = new List<SqlParameter>
			{
				new SqlParameter("@id", uiilSubmission.Id),
			};

			ExecuteNonQuery(SQL, parms);
		}
	}
}
