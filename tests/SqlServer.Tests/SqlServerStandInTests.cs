/*
 * Checks the SqlServerStandIn server through System.Data.SqlClient and the program's own helpers
 * (DbStoredProcedure, ExecuteScript, DropDatabase), as the rest of the program uses them. Each
 * test instance gets its own data folder and server, and Dispose stops the server and deletes the
 * folder. The tests cover typed column round trips, identity values, stored procedures with output
 * and return values, transactions, TRY/CATCH error handling, GO-split scripts, creating and
 * dropping databases, and bulk copy with kept identities.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using CALDARIO.DataAccess;
using SqlServerStandIn;
using Xunit;

namespace SqlServer.Tests
{
	// Each test starts the SQL Server stand-in on a free loopback port with its own data folder and talks to it through System.Data.SqlClient.
	public class SqlServerStandInTests : IDisposable
	{
		readonly Server _server;
		readonly string _folder;

		public SqlServerStandInTests()
		{
			_folder = Path.Combine(Path.GetTempPath(), "sqlstandin-" + Guid.NewGuid().ToString("N"));
			_server = new Server(_folder);
			_server.Start(0);
		}

		public void Dispose()
		{
			_server.Stop();
			try { Directory.Delete(_folder, true); } catch (IOException) { }
		}

		SqlConnection Open(string database = "LifeCheckTest")
		{
			// With pooling off, each Open makes its own physical connection, so two Opens are two
			// separate sessions for the transaction tests. The bulk-copy test opens Factory and
			// Local without creating them first.
			var conn = new SqlConnection("Data Source=tcp:127.0.0.1," + _server.Port + ";Initial Catalog=" + database + ";User ID=sa;Password=x;Pooling=false");
			conn.Open();
			return conn;
		}

		static void Exec(SqlConnection conn, string sql)
		{
			using (var cmd = new SqlCommand(sql, conn)) cmd.ExecuteNonQuery();
		}

		[Fact]
		public void CreatesTableInsertsWithScopeIdentityAndReadsTypedValues()
		{
			using (var conn = Open())
			{
				Exec(conn, "CREATE TABLE [dbo].[part] ([part_id] int IDENTITY(1,1) NOT NULL, [part_number] nvarchar(50) NOT NULL, [active] bit NOT NULL DEFAULT 1, [created] datetime NULL, [cost] decimal(18,2) NULL, [photo] varbinary(max) NULL, CONSTRAINT [PK_part] PRIMARY KEY CLUSTERED ([part_id]))");
				// This first insert takes identity 1, so the parameterised insert's SCOPE_IDENTITY
				// is 2.
				Exec(conn, "INSERT INTO part (part_number) VALUES (N'first')");
				int id;
				using (var cmd = new SqlCommand("INSERT INTO [dbo].[part] ([part_number], [created], [cost], [photo]) VALUES (@number, @created, @cost, @photo); SELECT CAST(SCOPE_IDENTITY() AS int)", conn))
				{
					cmd.Parameters.AddWithValue("@number", "P-100");
					cmd.Parameters.AddWithValue("@created", new DateTime(2024, 5, 6, 7, 8, 9));
					cmd.Parameters.AddWithValue("@cost", 12.5m);
					cmd.Parameters.AddWithValue("@photo", new byte[] { 1, 2, 3 });
					id = (int)cmd.ExecuteScalar();
				}
				Assert.Equal(2, id);
				using (var cmd = new SqlCommand("SELECT TOP 1 part_id, part_number, active, created, cost, photo FROM part WHERE part_number = @n ORDER BY part_id DESC", conn))
				{
					// Searching with lowercase "p-100" finds "P-100", so string comparison here
					// ignores case.
					cmd.Parameters.AddWithValue("@n", "p-100");
					using (var r = cmd.ExecuteReader())
					{
						Assert.True(r.Read());
						Assert.Equal(2, r.GetInt32(0));
						Assert.Equal("P-100", r.GetString(1));
						// active was not supplied, so it takes its DEFAULT 1.
						Assert.True(r.GetBoolean(2));
						Assert.Equal(new DateTime(2024, 5, 6, 7, 8, 9), r.GetDateTime(3));
						// 12.5 stored in decimal(18,2) reads back as 12.50.
						Assert.Equal(12.50m, r.GetDecimal(4));
						Assert.Equal(new byte[] { 1, 2, 3 }, (byte[])r[5]);
						// TOP 1 limits the result to one row.
						Assert.False(r.Read());
					}
				}
			}
		}

		[Fact]
		public void RunsStoredProcedureWithOutputParameterAndReturnValueThroughDbStoredProcedure()
		{
			using (var conn = Open())
			{
				Exec(conn, "CREATE TABLE location (location_id int IDENTITY(1,1) PRIMARY KEY, name nvarchar(50) NOT NULL, capacity int NULL)");
				Exec(conn, "CREATE PROCEDURE [dbo].[usp_location_add] @name nvarchar(50), @capacity int = 10, @newId int OUTPUT\r\nAS\r\nBEGIN\r\n" +
					"\tSET NOCOUNT ON;\r\n\tIF EXISTS (SELECT 1 FROM location WHERE name = @name) RETURN 1;\r\n" +
					"\tINSERT INTO location (name, capacity) VALUES (@name, @capacity);\r\n\tSET @newId = SCOPE_IDENTITY();\r\n\tRETURN 0;\r\nEND");

				var proc = new DbStoredProcedure(conn, null);
				// ExecSProc passes its arguments in order to @name and @capacity. It returns the
				// procedure's RETURN value, and Param reads @newId afterwards.
				Assert.Equal(0, proc.ExecSProc("usp_location_add", "Workshop", 4));
				Assert.Equal(1, (int)proc.Param("@newId"));
				Assert.Equal(0, proc.ExecSProc("usp_location_add", "Store", 7));
				Assert.Equal(2, (int)proc.Param("@newId"));
				// A duplicate name takes the RETURN 1 branch and inserts nothing.
				Assert.Equal(1, proc.ExecSProc("usp_location_add", "Store", 9));

				// @capacity is left out of this call, so the procedure's default of 10 applies,
				// which the final query checks. Garage gets identity 3.
				using (var cmd = new SqlCommand("usp_location_add", conn) { CommandType = CommandType.StoredProcedure })
				{
					cmd.Parameters.AddWithValue("@name", "Garage");
					var newId = cmd.Parameters.Add("@newId", SqlDbType.Int);
					newId.Direction = ParameterDirection.Output;
					// A ReturnValue parameter receives the procedure's RETURN 0.
					var ret = cmd.Parameters.Add("@ret", SqlDbType.Int);
					ret.Direction = ParameterDirection.ReturnValue;
					cmd.ExecuteNonQuery();
					Assert.Equal(3, (int)newId.Value);
					Assert.Equal(0, (int)ret.Value);
				}
				using (var cmd = new SqlCommand("SELECT capacity FROM location WHERE location_id = @id", conn))
				{
					cmd.Parameters.AddWithValue("@id", 3);
					Assert.Equal(10, (int)cmd.ExecuteScalar());
				}
			}
		}

		[Fact]
		public void RolledBackTransactionLeavesNoRowsAndCommittedOneKeepsThem()
		{
			using (var conn = Open())
			{
				Exec(conn, "CREATE TABLE note (note_id int IDENTITY(1,1) PRIMARY KEY, text nvarchar(max) NULL)");
				using (var tx = conn.BeginTransaction())
				{
					using (var cmd = new SqlCommand("INSERT INTO note (text) VALUES (@t)", conn, tx))
					{
						cmd.Parameters.AddWithValue("@t", "lost");
						Assert.Equal(1, cmd.ExecuteNonQuery());
					}
					// Rolling back removes the "lost" row, so the count below is 1.
					tx.Rollback();
				}
				using (var tx = conn.BeginTransaction())
				{
					using (var cmd = new SqlCommand("INSERT INTO note (text) VALUES (@t)", conn, tx))
					{
						// 5000 characters is more than the 4000 a non-max nvarchar holds, so this
						// uses the nvarchar(max) path.
						cmd.Parameters.AddWithValue("@t", new string('k', 5000));
						cmd.ExecuteNonQuery();
					}
					tx.Commit();
				}
				// One command returns two result sets, read in turn through NextResult.
				using (var cmd = new SqlCommand("SELECT COUNT(*) FROM note; SELECT text FROM note", conn))
				using (var r = cmd.ExecuteReader())
				{
					Assert.True(r.Read());
					Assert.Equal(1, r.GetInt32(0));
					Assert.True(r.NextResult());
					Assert.True(r.Read());
					Assert.Equal(5000, r.GetString(0).Length);
				}
			}
		}

		[Fact]
		public void AnOpenTransactionLetsOtherConnectionsWriteUntilItWritesItself()
		{
			using (var conn = Open())
			using (var other = Open())
			{
				Exec(conn, "CREATE TABLE checkvalue (checkvalue_id int IDENTITY(1,1) PRIMARY KEY, distance float NULL)");
				Exec(conn, "INSERT INTO checkvalue (distance) VALUES (1)");
				using (var tx = conn.BeginTransaction())
				{
					// CommandTimeout of 5 seconds makes a blocked write fail quickly and not hang
					// the test.
					using (var cmd = new SqlCommand("UPDATE checkvalue SET distance = 2", other) { CommandTimeout = 5 })
						Assert.Equal(1, cmd.ExecuteNonQuery());
					// Inside the open transaction, conn already sees the other connection's value,
					// 2.
					using (var cmd = new SqlCommand("SELECT distance FROM checkvalue", conn, tx))
						Assert.Equal(2.0, (double)cmd.ExecuteScalar());
					// The other connection can still write, since the transaction has only read so
					// far.
					using (var cmd = new SqlCommand("UPDATE checkvalue SET distance = 3", other) { CommandTimeout = 5 })
						Assert.Equal(1, cmd.ExecuteNonQuery());
					// Traced: 1, then 2 and 3 from the other connection, then the transaction's +1
					// makes 4, which is seen after commit.
					using (var cmd = new SqlCommand("UPDATE checkvalue SET distance = distance + 1", conn, tx))
						Assert.Equal(1, cmd.ExecuteNonQuery());
					tx.Commit();
				}
				using (var cmd = new SqlCommand("SELECT distance FROM checkvalue", conn))
				{
					Assert.Equal(4.0, (double)cmd.ExecuteScalar());
				}
			}
		}

		[Fact]
		public void CatchBlockRollsBackTheTransactionAndRaisesTheErrorAgain()
		{
			using (var conn = Open())
			{
				Exec(conn, "CREATE TABLE session (session_id int IDENTITY(1,1) PRIMARY KEY, name nvarchar(50) NULL)");
				Exec(conn, "INSERT INTO session (name) VALUES (N'first')");
				// The DELETE runs, then the divide by zero jumps to CATCH. There the transaction
				// is rolled back and the message is raised again as a SqlException.
				var e = Assert.Throws<SqlException>(() => Exec(conn, "BEGIN TRANSACTION;\r\nBEGIN TRY\r\n\tDELETE FROM session;\r\n\tSELECT 1 / 0;\r\n\tCOMMIT TRANSACTION;\r\nEND TRY\r\n" +
					"BEGIN CATCH\r\n\tROLLBACK TRANSACTION;\r\n\tDECLARE @ErrorMessage NVARCHAR(4000) = ERROR_MESSAGE();\r\n\tRAISERROR(@ErrorMessage, 16, 1);\r\nEND CATCH;"));
				Assert.Contains("Divide by zero", e.Message);
				// The rollback restored the deleted row, so one row remains.
				using (var cmd = new SqlCommand("SELECT COUNT(*) FROM session", conn))
					Assert.Equal(1, (int)cmd.ExecuteScalar());
			}
		}

		[Fact]
		public void ExecuteScriptRunsBatchesSplitOnGoAndDropDatabaseRemovesIt()
		{
			string script = Path.Combine(_folder, "CreateTables.sql");
			// The script holds three batches separated by GO lines, which ExecuteScript runs one
			// by one. CREATE PROCEDURE must begin its own batch.
			File.WriteAllText(script, "IF OBJECT_ID(N'[dbo].[version]', N'U') IS NULL\r\nCREATE TABLE [dbo].[version] ([major] [int] NOT NULL, [minor] [int] NOT NULL)\r\nGO\r\n" +
				"CREATE PROCEDURE [dbo].[usp_version_get] AS\r\nBEGIN\r\n\tSELECT major, minor FROM [version]\r\nEND\r\nGO\r\n" +
				"INSERT INTO [dbo].[version] ([major], [minor]) VALUES (5, 74)\r\nGO\r\n");
			using (var master = Open("master"))
			{
				// The database is created through a master connection before a connection opens on
				// it.
				Exec(master, "CREATE DATABASE [Scripted]");
				using (var conn = Open("Scripted"))
				{
					DataAccessBase.ExecuteScript(script, conn);
					using (var cmd = new SqlCommand("usp_version_get", conn) { CommandType = CommandType.StoredProcedure })
					using (var r = cmd.ExecuteReader())
					{
						Assert.True(r.Read());
						Assert.Equal(5, r.GetInt32(0));
						Assert.Equal(74, r.GetInt32(1));
					}
				}
				using (var cmd = new SqlCommand("SELECT name FROM sys.databases WHERE name = @n", master))
				{
					cmd.Parameters.AddWithValue("@n", "Scripted");
					Assert.Equal("Scripted", cmd.ExecuteScalar());
					DataAccessBase.DropDatabase(master, "Scripted");
					// After DropDatabase, the same query finds no row and returns null.
					Assert.Null(cmd.ExecuteScalar());
				}
			}
		}

		[Fact]
		public void BulkCopyKeepsIdentityValuesBetweenDatabases()
		{
			using (var source = Open("Factory"))
			using (var target = Open("Local"))
			{
				const string table = "CREATE TABLE ipart (ipart_id int IDENTITY(1,1) PRIMARY KEY, ipart_name nvarchar(100) NULL, ipart_life float NULL, ipart_added datetime NULL)";
				Exec(source, table);
				Exec(target, table);
				// The source's ids end up as 2 (axle) and 3 (hub), because wheel took 1 and was
				// then deleted.
				Exec(source, "INSERT INTO ipart (ipart_name, ipart_life, ipart_added) VALUES (N'wheel', 120.5, '2024-01-02 03:04:05'), (N'axle', NULL, NULL); DELETE FROM ipart WHERE ipart_name = N'wheel'; INSERT INTO ipart (ipart_name) VALUES (N'hub')");
				// KeepIdentity copies the source ids as they are. Without it the target would
				// number the rows from 1.
				using (var bulk = new SqlBulkCopy(target, SqlBulkCopyOptions.KeepIdentity, null))
				using (var reader = new SqlCommand("SELECT * FROM [ipart]", source).ExecuteReader())
				{
					bulk.DestinationTableName = "[ipart]";
					foreach (var column in new[] { "ipart_id", "ipart_name", "ipart_life", "ipart_added" })
						bulk.ColumnMappings.Add("[" + column + "]", "[" + column + "]");
					bulk.WriteToServer(reader);
				}
				using (var cmd = new SqlCommand("SELECT ipart_id, ipart_name FROM ipart ORDER BY ipart_id", target))
				using (var r = cmd.ExecuteReader())
				{
					Assert.True(r.Read());
					// The target keeps ids 2 and 3, the gap at 1 included.
					Assert.Equal(2, r.GetInt32(0));
					Assert.Equal("axle", r.GetString(1));
					Assert.True(r.Read());
					Assert.Equal(3, r.GetInt32(0));
					Assert.False(r.Read());
				}
			}
		}
	}
}
