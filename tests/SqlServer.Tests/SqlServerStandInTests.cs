using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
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
					cmd.Parameters.AddWithValue("@n", "p-100");
					using (var r = cmd.ExecuteReader())
					{
						Assert.True(r.Read());
						Assert.Equal(2, r.GetInt32(0));
						Assert.Equal("P-100", r.GetString(1));
						Assert.True(r.GetBoolean(2));
						Assert.Equal(new DateTime(2024, 5, 6, 7, 8, 9), r.GetDateTime(3));
						Assert.Equal(12.50m, r.GetDecimal(4));
						Assert.Equal(new byte[] { 1, 2, 3 }, (byte[])r[5]);
						Assert.False(r.Read());
					}
				}
			}
		}
	}
}
