/*
 * Manages team-user accounts: invitations, password setting and reset tokens, login checks,
 * security answers and 2FA tokens. Passwords and security answers are both hashed with
 * Utility.EncryptSha256WithSalt using the salt stored on the user, so the salt must exist before
 * either is hashed. Login first looks the user up by logon to read the salt, then queries again
 * for an enabled row whose stored hash matches.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck.Database
{
	using CALDARIO.DataAccess;
	using Interfaces;

	public partial class DatabaseDataAccess : DataAccessBase, IPartDataProvider, IComponentDataProvider, IWebHookDataProvider, IWebHookProcessorDataProvider, IWebHookEventDataProvider, ILifeCheckDataProvider, IAllocationsDataProvider, IAuditDataProvider, IBuildTemplateDataProvider, ICalibrationDataProvider, ICheckDataProvider, ICircuitDataProvider, IHistoryDataProvider, IChassisDetailsDataProvider, IDepartmentDataProvider, IDriverDataProvider, IDocumentDataProvider, IEventDataProvider, IEventAllocationChassisDataProvider, IEventAllocationComponentDataProvider, IEventNameDataProvider, IFactorDataProvider, IFaultsDataProvider, INoteDataProvider, INotificationDataProvider, IPurchasingDataProvider, IRaceFormulaDataProvider, ISectionDataProvider, ISecurityDataProvider, IServiceSheetDataProvider, ISessionDataProvider, ISettingDataProvider, ISpecificationDataProvider, ITeamDataProvider, IUiilDataProvider, IUpissueDataProvider, IUserAndPersonnelDataProvider
	{
		/// <summary>
		/// Writes the invite timestamp, expiry and token that the caller set on the object.
		/// Parameter types are inferred from the values.
		/// </summary>
		public void TeamUserInviteSent(TeamUser teamUser)
		{
			string SQL = "UPDATE [teamuser] SET [invite_sent] = @sent, [invite_expiry] = @expiry, [invite_token] = @token WHERE teamuser_id = @id;";
			List<SqlParameter> parms = new List<SqlParameter>
			{
				new SqlParameter("@sent", teamUser.InviteSent),
				new SqlParameter("@expiry", teamUser.InviteExpiry),
				new SqlParameter("@token", teamUser.InviteToken),
				new SqlParameter("@id", teamUser.Id),
			};

			ExecuteNonQuery(SQL, parms);
		}

		/// <summary>
		/// Setting the password first ensures teamUser.Salt is filled, because the security answers
		/// below are hashed with it. The account is then enabled and its invite fields cleared. All
		/// earlier answers are deleted before the new ones are stored, so the list replaces them
		/// rather than adding to them.
		/// </summary>
		public void TeamUserInviteAccept(TeamUser teamUser, string password, List<SecurityAnswer> securityAnswers)
		{
			TeamUserSetPassword(teamUser, password);

			var parms = new List<SqlParameter>
			{
				new SqlParameter("@id", teamUser.Id),
			};

			var SQL = @"UPDATE [teamuser] SET [enabled] = 1, [invite_sent] = NULL, [invite_expiry] = NULL, [invite_token] = NULL WHERE [teamuser_id] = @id;";
			ExecuteNonQuery(SQL, parms);

			SQL = @"DELETE FROM [securityanswer] WHERE teamuser_id = @id;";
			// A SqlParameter already held by one command's collection cannot be added to another,
			// so the second statement gets copies.
			ExecuteNonQuery(SQL, CloneSqlParameters(parms));

			foreach (SecurityAnswer securityAnswer in securityAnswers)
			{
				TeamUserAnswerSecurityQuestion(teamUser, securityAnswer);
			}
		}

		/// <summary>
		/// Stores the reset expiry and token already set on the object.
		/// IsValidForgottenPasswordToken later compares against these.
		/// </summary>
		public void TeamUserInitialiseForgottenPassword(TeamUser teamUser)
		{
			string SQL = @"UPDATE [teamuser] SET [forgot_password_expiry] = @expiry, [forgot_password_token] = @token WHERE [teamuser_id] = @id;";
			List<SqlParameter> parms = new List<SqlParameter>
			{
				new SqlParameter("@expiry", teamUser.ForgotPasswordExpiry),
				new SqlParameter("@token", teamUser.ForgotPasswordToken),
				new SqlParameter("@id", teamUser.Id),
			};

			ExecuteNonQuery(SQL, parms);
		}

		/// <summary>
		/// When the user has no salt, a new one is generated and written both to the passed object
		/// and to the row. The same update clears the forgotten-password token and expiry, so a
		/// pending reset token stops matching once the password changes.
		/// </summary>
		public void TeamUserSetPassword(TeamUser teamUser, string password)
		{
			if (string.IsNullOrEmpty(teamUser.Salt))
			{
				teamUser.Salt = Utility.GenerateSalt();
			}


			string encryptedPassword = Utility.EncryptSha256WithSalt(password, teamUser.Salt);

			string SQL = @"UPDATE [teamuser] 
							SET 
								[password] = @password, [salt] = @salt,
								[password_lastupdated] = GETDATE(), [forgot_password_expiry] = NULL, [forgot_password_token] = NULL 
							WHERE 
								teamuser_id = @id;";

			SqlParameter[] parms = new SqlParameter[]
			{
				new SqlParameter("@password", SqlDbType.NVarChar, 510) { Value = encryptedPassword},
				new SqlParameter("@salt", SqlDbType.NVarChar, 510) { Value = teamUser.Salt},
				new SqlParameter("@id", SqlDbType.Int) { Value = teamUser.Id},
			};

			ExecuteNonQuery(SQL, parms);
		}

		/// <summary>
		/// Returns 0 when the user is missing or the token differs. Returns -1 when the token
		/// matches but the expiry is not later than now; for example, an expiry of 10:00 checked at
		/// 10:05 gives -1. Otherwise returns 1.
		/// </summary>
		public int IsValidForgottenPasswordToken(int teamUserId, string token)
		{
			TeamUser teamUser = TeamUserGet(teamUserId);

			if (teamUser == null || teamUser.ForgotPasswordToken != token)
			{
				// Doesn't exist or wrong token
				return 0;
			}

			if (!(teamUser.ForgotPasswordExpiry > DateTime.Now))
			{
				// Valid but expired
				return -1;
			}

			// Valid and not expired
			return 1;
		}

		/// <summary>
		/// The security answers are deleted first, in the same batch, so no answer row is left for
		/// the removed user id.
		/// </summary>
		public void TeamUserDelete(TeamUser teamUser)
		{
			string SQL = $@"DELETE FROM [securityanswer] WHERE teamuser_id = {teamUser.Id}; DELETE FROM [teamuser] WHERE [teamuser_id] = {teamUser.Id};";

			ExecuteNonQuery(SQL, NoParams);
		}

		public TeamUser TeamUserGet(int id)
		{
			DataTable table = TableItemGetDetails("teamuser", id);
			if (table.Rows.Count == 0)
			{
				return null;
			}

			return TeamUser.FromData(table.Rows[0]);
		}

		/// <summary>
		/// Finds the account by logon whether or not it is enabled. The logon passes through
		/// PrepareSqlStringParameter with a 255 limit.
		/// </summary>
		public TeamUser TeamUserGet(string logon)
		{
			string SQL = @"SELECT * FROM [teamuser] WHERE logon = @logon;";
			SqlParameter[] parms = new SqlParameter[]
			{
				new SqlParameter("@logon", SqlDbType.NVarChar, 255) { Value = PrepareSqlStringParameter(logon, 255)},
			};

			DataTable table = PopulateTable(SQL, parms);
			if (table.Rows.Count == 0)
			{
				return null;
			}

			return TeamUser.FromData(table.Rows[0]);
		}

		/// <summary>
		/// Hashes the answer with the user's current salt and stores it through the
		/// usp_securityanswer_set procedure. The command is given _transaction so that it runs
		/// within that transaction. A SqlException is handed to HandleSqlError, and the connection
		/// is closed in every case.
		/// </summary>
		public void TeamUserAnswerSecurityQuestion(TeamUser teamUser, SecurityAnswer securityAnswer)
		{
			string encryptedAnswer = Utility.EncryptSha256WithSalt(securityAnswer.Answer, teamUser.Salt);

			SqlConnection conn = CreateOpenConnection();
			try
			{
				using (var cmd = new SqlCommand("usp_securityanswer_set", conn, _transaction))
				{
					cmd.CommandType = System.Data.CommandType.StoredProcedure;

					cmd.Parameters.AddWithValue("@team_id", teamUser.TeamId);
					cmd.Parameters.AddWithValue("@teamuser_id", teamUser.Id);
					cmd.Parameters.AddWithValue("@securityquestion_id", securityAnswer.QuestionId);
					cmd.Parameters.AddWithValue("@answer", encryptedAnswer);

					cmd.ExecuteNonQuery();
				}

				return;
			}

			catch (SqlException ex)
			{
				HandleSqlError(ex, null);
				return;
			}

			finally
			{
				CloseConnection(conn);
			}
		}
		/// <summary>
		/// Returns null for an unknown logon, a disabled account or a wrong password; otherwise
		/// returns the matched row.
		/// </summary>
		public TeamUser TeamUserValidateLogin(string logon, string password)
		{
			TeamUser user = TeamUserGet(logon);
			if (user == null)
			{
				return null;
			}

			string encryptedPassword = Utility.EncryptSha256WithSalt(password, user.Salt);

			string SQL = @"SELECT * FROM [dbo].[teamuser] WHERE [enabled] = 1 AND logon = @logon AND [password] = @password;";

			var parms = new List<SqlParameter>
			{
				new SqlParameter("@logon", logon),
				new SqlParameter("@password", encryptedPassword),
			};

			DataTable table = PopulateTable(SQL, parms);
			if (table.Rows.Count == 0)
			{
				return null;
			}

			return TeamUser.FromData(table.Rows[0]);
		}

		/// <summary>
		/// Stores the 2FA send time, expiry and token that the caller prepared.
		/// </summary>
		public void TeamUserInitialise2FA(TeamUser teamUser)
		{
			string SQL = "UPDATE [teamuser] SET [2fa_sent] = @sent, [2fa_expiry] = @expiry, [2fa_token] = @token WHERE [teamuser_id] = @id;";
			List<SqlParameter> parms = new List<SqlParameter>
			{
				new SqlParameter("@sent", teamUser.TFASent),
				new SqlParameter("@expiry", teamUser.TFAExpiry),
				new SqlParameter("@token", teamUser.TFAToken),
				new SqlParameter("@id", teamUser.Id),
			};

			ExecuteNonQuery(SQL, parms);
		}

		/// <summary>
		/// Clears the pending 2FA token, send time and expiry, and records the chosen method, typed
		/// as VarChar(255).
		/// </summary>
		public void TeamUserUpdate2FA(TeamUser teamUser)
		{
			string SQL = "UPDATE [teamuser] SET [2fa_sent] = NULL, [2fa_expiry] = NULL, [2fa_token] = NULL, [2fa_method] = @method WHERE [teamuser_id] = @id;";
			SqlParameter[] parms = new SqlParameter[]
			{
				new SqlParameter("@method", SqlDbType.VarChar, 255) { Value = teamUser.TFA_Method},
				new SqlParameter("@id", SqlDbType.Int) { Value = teamUser.Id},
			};

			ExecuteNonQuery(SQL, parms);
		}
	}
}
