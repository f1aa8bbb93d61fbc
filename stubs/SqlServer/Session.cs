// Stand-in for SQL Server: one client session; runs T-SQL batches, RPC calls and stored procedures against its SQLite database.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Microsoft.Data.Sqlite;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn
{
	public sealed class Variable
	{
		public SqlType Type;
		public object Value;
	}

	/// <summary>The scope of a batch, sp_executesql call or procedure: its variables and its identity value.</summary>
	public sealed class Frame
	{
		public readonly Dictionary<string, Variable> Vars = new Dictionary<string, Variable>(StringComparer.OrdinalIgnoreCase);
		public bool InProc;
		public long? ScopeIdentity;
		public string ProcName = "";
	}

	sealed class ReturnSignal : Exception { public int Value; public ReturnSignal(int v) { Value = v; } }

	public sealed partial class Session : IDisposable
	{
		readonly Server _server;
		readonly TdsWriter _out;
		SqliteConnection _conn;
		public string DatabaseName;
		int _tranCount;
		string _path;
		int _generation;

		long _tranId;
		long? _identity;
		long _rowCount;
		bool _noCount;
		int _errorCount;

		public Session(Server server, TdsWriter output)
		{
			_server = server;
			_out = output;
		}

		public void Dispose()
		{
			if (_conn != null)
			{
				if (_tranCount > 0) { try { Exec("ROLLBACK", null); } catch (SqliteException) { } }
				_conn.Dispose();
				_conn = null;
			}
		}

		public void Reset()
		{
			if (_tranCount > 0) RollbackTransaction();
			_noCount = false;
			_fmtOnly = false;
			if (_conn != null)
			{
				foreach (var t in Query("SELECT name FROM temp.sqlite_master WHERE type = 'table'", null).Select(r => (string)r[0]).ToList())
					Exec("DROP TABLE temp." + Translator.Quote(t), null);
			}
		}

		// ---- databases ----

		public void UseDatabase(string name, bool fromLogin)
		{
			name = name.Trim('[', ']');
			string path = _server.PathFor(name);
			if (_tranCount > 0) throw new TsqlException(226, "USE statement not allowed within multi-statement transaction.");
			// A database that does not exist is created by opening its file, where SQL Server's
			// USE fails because the database does not exist.
			var conn = _server.Open(path, this);
			_conn?.Dispose();
			_conn = conn;
			_path = path;
			_generation = _server.Generation(path);
			string old = DatabaseName;
			DatabaseName = _server.NameFor(path, name);
			if (!fromLogin) _out.EnvChange(1, DatabaseName, old ?? "master");
		}

		/// <summary>Reopens the database file when it was dropped (and perhaps created anew) since this session opened it.</summary>
		void CheckDropped()
		{
			if (_conn == null || _tranCount > 0 || _server.Generation(_path) == _generation) return;
			_conn.Dispose();
			_conn = _server.Open(_path, this);
			_generation = _server.Generation(_path);
		}

		// ---- transactions ----

		byte[] TranDescriptor() { return BitConverter.GetBytes(_tranId); }

		public void BeginTransaction()
		{
			if (_tranCount == 0)
			{
				// deferred: like SQL Server, a transaction locks nothing until it reads or writes, so the
				// program's other connections may write while it is open and idle
				Exec("BEGIN", null);
				_tranWrote = false;
				_tranId = TransactionIds.Next();
				_out.EnvChangeBytes(8, TranDescriptor(), new byte[0]);
			}
			_tranCount++;
		}

		bool _tranWrote;

		/// <summary>
		/// Before the first write of a transaction: starts it again as a writer. Its reads so far were of a snapshot that a
		/// write by another connection may have outdated, which SQLite cannot write over; SQL Server (read committed)
		/// holds no such snapshot, so nothing the program sees changes.
		/// </summary>
		void Writing()
		{
			if (_tranCount == 0 || _tranWrote) return;
			Exec("ROLLBACK", null);
			Exec("BEGIN IMMEDIATE", null);
			_tranWrote = true;
		}

		public void CommitTransaction()
		{
			if (_tranCount == 0) throw new TsqlException(3902, "The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.");
			_tranCount--;
			if (_tranCount == 0)
			{
				Exec("COMMIT", null);
				_out.EnvChangeBytes(9, new byte[0], TranDescriptor());
			}
		}

		public void RollbackTransaction()
		{
			if (_tranCount == 0) throw new TsqlException(3903, "The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.");
			_tranCount = 0;
			Exec("ROLLBACK", null);
			_out.EnvChangeBytes(10, new byte[0], TranDescriptor());
		}

		// ---- running SQLite commands ----

		SqliteCommand Command(string sql, Frame f)
		{
			var cmd = _conn.CreateCommand();
			cmd.CommandText = sql;
			if (Trace) Console.Error.WriteLine("sqlite> " + sql);
			cmd.CommandTimeout = 60;
			if (f != null)
			{
				foreach (var v in f.Vars)
					if (!v.Key.StartsWith("@__")) cmd.Parameters.AddWithValue(v.Key.ToLowerInvariant(), v.Value.Value ?? DBNull.Value);
			}
			return cmd;
		}

		public int Exec(string sql, Frame f)
		{
			using (var cmd = Command(sql, f)) return cmd.ExecuteNonQuery();
		}

		public List<object[]> Query(string sql, Frame f)
		{
			var rows = new List<object[]>();
			using (var cmd = Command(sql, f))
			using (var r = cmd.ExecuteReader())
			{
				while (r.Read())
				{
					var row = new object[r.FieldCount];
					for (int i = 0; i < row.Length; i++) row[i] = r.IsDBNull(i) ? null : r.GetValue(i);
					rows.Add(row);
				}
			}
			return rows;
		}

		public object Scalar(string sql, Frame f)
		{
			var rows = Query(sql, f);
			return rows.Count == 0 || rows[0].Length == 0 ? null : rows[0][0];
		}

		/// <summary>Runs a statement that may return rows; sends its result set (if any) and its DONE token.</summary>
		void RunAndSend(string sql, Frame f, ushort curCmd, IList<string> names, Func<int, SqlType> hints, bool send = true)
		{
			var rows = new List<object[]>();
			var columns = new List<ColumnInfo>();
			int affected;
			using (var cmd = Command(sql, f))
			using (var r = cmd.ExecuteReader())
			{
				int n = r.FieldCount;
				string[] decl = new string[n];
				bool first = true;
				while (r.Read())
				{
					if (first) { for (int i = 0; i < n; i++) decl[i] = DeclType(r, i); first = false; }
					var row = new object[n];
					for (int i = 0; i < n; i++) row[i] = r.IsDBNull(i) ? null : r.GetValue(i);
					rows.Add(row);
				}
				if (first) for (int i = 0; i < n; i++) decl[i] = DeclType(r, i);
				for (int i = 0; i < n; i++)
				{
					SqlType t = SqlType.Parse(decl[i]);
					if (t == null && hints != null) t = hints(i);
					if (t == null) t = SqlType.Infer(rows.Select(row => row[i]));
					string name = names != null && i < names.Count && names[i] != null ? names[i] : r.GetName(i);
					columns.Add(new ColumnInfo { Name = name, Type = t });
				}
				affected = r.RecordsAffected;
			}
			if (columns.Count > 0 && send)
			{
				_out.ColMetadata(columns);
				if (_fmtOnly) rows.Clear();
				foreach (var row in rows) _out.Row(columns, row);
				_rowCount = rows.Count;
				Done(f, TdsWriter.DoneCount, 0xC1, rows.Count);
			}
			else
			{
				_rowCount = Math.Max(affected, 0);
				if (curCmd != 0) Done(f, TdsWriter.DoneCount, curCmd, _rowCount);
			}
		}

		static string DeclType(SqliteDataReader r, int i)
		{
			try
			{
				string t = r.GetDataTypeName(i);
				// These are also what SQLite guesses from a value when a column has no declared type.
				if (string.IsNullOrEmpty(t) || t == "INTEGER" || t == "REAL" || t == "TEXT" || t == "BLOB") return null;
				return t;
			}
			catch (Exception) { return null; }
		}

		void Done(Frame f, ushort status, ushort curCmd, long count)
		{
			if (_noCount) status = (ushort)(status & ~TdsWriter.DoneCount);
			_out.Done(f != null && f.InProc ? TdsWriter.TokenDoneInProc : TdsWriter.TokenDone, (ushort)(status | TdsWriter.DoneMore), curCmd, count);
		}

		public void SendError(TsqlException e, string proc = "")
		{
			_errorCount++;
			_out.Message(true, e.Number, e.State, e.Class, e.Message, "SqlServerStandIn", proc ?? "", 1);
		}

		public static TsqlException ToTsql(Exception e)
		{
			if (e is TsqlException t) return t;
			if (e is SqliteException s)
			{
				string m = s.Message;
				var missing = System.Text.RegularExpressions.Regex.Match(m, "no such (table|column): ([^']*)");
				if (missing.Success && missing.Groups[1].Value == "table")
					return new TsqlException(208, "Invalid object name '" + missing.Groups[2].Value.Trim() + "'.");
				if (missing.Success)
					return new TsqlException(207, "Invalid column name '" + missing.Groups[2].Value.Trim() + "'.");
				// Every unique violation is reported as 2627, where SQL Server reports a duplicate
				// in a unique index as 2601.
				if (m.Contains("UNIQUE constraint failed"))
					return new TsqlException(2627, "Violation of UNIQUE KEY constraint. Cannot insert duplicate key (" + m + ").", 14);
				if (m.Contains("already exists"))
					return new TsqlException(2714, "There is already an object in the database (" + m + ").");
				if (m.Contains("Divide by zero")) return new TsqlException(8134, "Divide by zero error encountered.");
				var inner = System.Text.RegularExpressions.Regex.Match(m, "^SQLite Error \\d+: '(.*)'\\.?$", System.Text.RegularExpressions.RegexOptions.Singleline);
				// Any other SQLite error becomes number 50000 with SQLite's text, where SQL Server
				// would raise its own error number.
				return new TsqlException(50000, inner.Success ? inner.Groups[1].Value : m);
			}
			return new TsqlException(50000, e.GetType().Name + ": " + e.Message);
		}

		// ---- entry points ----

		public void RunBatch(string text)
		{
			_errorCount = 0;
			var frame = new Frame();
			ushort status = 0;
			try
			{
				if (_conn == null) UseDatabase("master", true);
				CheckDropped();
				var script = Parse(text);
				foreach (var batch in script.Batches)
				{
					try { RunStatements(batch.Statements, frame); }
					catch (ReturnSignal) { }
				}
			}
			catch (TsqlException e) { SendError(e); }
			catch (Exception e) { SendError(ToTsql(e)); }
			if (_errorCount > 0) status |= TdsWriter.DoneError;
			_out.Done(TdsWriter.TokenDone, status, 0, 0);
		}

		public void RunRpc(string name, List<RpcParameter> args)
		{
			_errorCount = 0;
			// Only the last part of the name is kept, so any schema or database given is ignored,
			// where SQL Server resolves the procedure in that schema.
			string proc = name.Split('.').Last().Trim('[', ']');
			int returnValue = 0;
			var outputs = new List<Tuple<int, RpcParameter, Variable>>();
			ushort status = 0;
			try
			{
				CheckDropped();
				switch (proc.ToLowerInvariant())
				{
					case "sp_executesql":
						{
							var frame = new Frame { InProc = true };
							string stmt = args.Count > 0 ? Convert.ToString(args[0].Value) : "";
							string decl = args.Count > 1 && args[1].Value != null ? Convert.ToString(args[1].Value) : "";
							BindDeclared(frame, decl, args.Skip(2).ToList(), outputs, 2);
							try { RunStatements(Parse(stmt).Batches.SelectMany(b => b.Statements.Cast<TSqlStatement>()).ToList(), frame); }
							catch (ReturnSignal) { }
							break;
						}
					case "sp_reset_connection":
						Reset();
						break;
					case "sp_procedure_params_100_managed":
					case "sp_procedure_params_managed":
						ProcedureParams(Convert.ToString(args[0].Value));
						break;
					default:
						returnValue = CallProcedure(proc, args, outputs);
						break;
				}
			}
			catch (TsqlException e) { SendError(e, proc); }
			catch (Exception e) { SendError(ToTsql(e), proc); }
			_out.ReturnStatus(returnValue);
			foreach (var o in outputs)
				_out.ReturnValue(o.Item1, o.Item2.Name, o.Item2.Type, o.Item3.Value);
			if (_errorCount > 0) status |= TdsWriter.DoneError;
			_out.Done(TdsWriter.TokenDoneProc, status, 0, 0);
		}

		/// <summary>Declares the variables of an sp_executesql parameter list and gives them the values sent.</summary>
		void BindDeclared(Frame frame, string decl, List<RpcParameter> values, List<Tuple<int, RpcParameter, Variable>> outputs, int ordinalBase)
		{
			if (string.IsNullOrWhiteSpace(decl)) return;
			var parameters = ParseParameterList(decl);
			for (int i = 0; i < parameters.Count; i++)
			{
				var p = parameters[i];
				var v = new Variable { Type = Translator.Type(p.DataType) };
				frame.Vars[p.VariableName.Value] = v;
				int index = values.FindIndex(a => string.Equals(a.Name, p.VariableName.Value, StringComparison.OrdinalIgnoreCase));
				if (index < 0 && i < values.Count && string.IsNullOrEmpty(values[i].Name)) index = i;
				if (index >= 0)
				{
					v.Value = v.Type.Coerce(values[index].Value);
					if (values[index].Output) outputs.Add(Tuple.Create(ordinalBase + index, values[index], v));
				}
				else if (p.Value != null) v.Value = v.Type.Coerce(Evaluate(p.Value, frame));
			}
		}

		IList<ProcedureParameter> ParseParameterList(string decl)
		{
			var script = Parse("CREATE PROCEDURE p__ " + decl + " AS RETURN 0");
			var st = (CreateProcedureStatement)script.Batches[0].Statements[0];
			return st.Parameters;
		}

		public TSqlScript Parse(string text)
		{
			var parser = new TSql160Parser(true);
			IList<ParseError> errors;
			var fragment = parser.Parse(new StringReader(text), out errors);
			if (errors.Count > 0)
				throw new TsqlException(102, "Incorrect syntax near line " + errors[0].Line + ": " + errors[0].Message, 15);
			return (TSqlScript)fragment;
		}

		// ---- global variables and functions the translator asks for ----

		public object GlobalVariable(string name)
		{
			switch (name.ToUpperInvariant())
			{
				case "@@IDENTITY": return _identity;
				case "@@ROWCOUNT": return _rowCount;
				case "@@TRANCOUNT": return (long)_tranCount;
				case "@@ERROR": return (long)_errorOfLastStatement;
				case "@@VERSION": return "Microsoft SQL Server 2016 (SP1) - 13.0.4001.0 (X64) (SqlServerStandIn over SQLite)";
				case "@@SERVERNAME": return Environment.MachineName;
				// Every session reports the same @@SPID and a @@DBTS of 0, where SQL Server gives
				// each session its own id and the database's current rowversion.
				case "@@SPID": return 51L;
				case "@@LANGUAGE": return "us_english";
				case "@@DBTS": return 0L;
			}
			return null;
		}

		public string DataFolder { get { return _server.DataFolder; } }

		Frame _currentFrame;
		static readonly bool Trace = Environment.GetEnvironmentVariable("SQLSTANDIN_TRACE") == "1";

		public object CurrentScopeIdentity { get { return _currentFrame?.ScopeIdentity; } }

		public object DbId(string name)
		{
			if (name == null) return null;
			return _server.DatabaseId(name.Trim('[', ']'));
		}

	}

	static class TransactionIds
	{
		static long _next;
		public static long Next() { return System.Threading.Interlocked.Increment(ref _next); }
	}
}
