// Stand-in for SQL Server: runs each T-SQL statement: control flow and variables here, queries and DDL rewritten for SQLite.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Microsoft.Data.Sqlite;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn
{
	public sealed partial class Session
	{
		void RunStatements(IEnumerable<TSqlStatement> statements, Frame f)
		{
			foreach (var st in statements)
			{
				try
				{
					Execute(st, f);
				}
				catch (RaisedError e) when (_tryDepth == 0)
				{
					SendError(e.Error, f.ProcName);
					_statementError = e.Error.Number;
				}
			}
		}

		sealed class RaisedError : Exception
		{
			public TsqlException Error;
			public RaisedError(TsqlException e) { Error = e; }
		}

		void Execute(TSqlStatement st, Frame f)
		{
			_currentFrame = f;
			if (!(st is BeginEndBlockStatement))
			{
				_errorOfLastStatement = _statementError;
				_statementError = 0;
			}
			if (!ReadsOnly(st)) Writing();
			switch (st)
			{
				case BeginEndBlockStatement b: RunStatements(b.StatementList.Statements, f); return;
				case IfStatement i:
					if (Truth(i.Predicate, f)) Execute(i.ThenStatement, f);
					else if (i.ElseStatement != null) Execute(i.ElseStatement, f);
					return;
				case ReturnStatement r:
					throw new ReturnSignal(r.Expression == null ? 0 : Convert.ToInt32(SqlType.Int.Coerce(Evaluate(r.Expression, f)) ?? 0L));
				case DeclareVariableStatement d:
					foreach (var e in d.Declarations)
					{
						var v = new Variable { Type = Translator.Type(e.DataType) };
						f.Vars[e.VariableName.Value] = v;
						if (e.Value != null) v.Value = v.Type.Coerce(Evaluate(e.Value, f));
					}
					return;
				case SetVariableStatement s: SetVariable(s, f); return;
				case PrintStatement p:
					// PRINT messages always carry line number 1 in this stub, unlike SQL Server,
					// which reports the line of the PRINT within its batch or procedure.
					_out.Message(false, 0, 1, 0, Convert.ToString(Evaluate(p.Expression, f), CultureInfo.InvariantCulture), "SqlServerStandIn", f.ProcName, 1);
					return;
				case RaiseErrorStatement re: RaiseError(re, f); return;
				case UseStatement u: UseDatabase(u.DatabaseName.Value, false); return;
				case PredicateSetStatement ps:
					// Only NOCOUNT and FMTONLY take effect here; every other SET ON/OFF option,
					// such as ANSI_NULLS or XACT_ABORT, is accepted and ignored in this stub,
					// unlike SQL Server, which applies it.
					if ((ps.Options & SetOptions.NoCount) != 0) _noCount = ps.IsOn;
					if ((ps.Options & SetOptions.FmtOnly) != 0) _fmtOnly = ps.IsOn;
					return;
				// SET IDENTITY_INSERT, SET TRANSACTION ISOLATION LEVEL and ALTER DATABASE do
				// nothing in this stub, while SQL Server applies each of them.
				case SetIdentityInsertStatement _:
				case SetTransactionIsolationLevelStatement _:
				case AlterDatabaseStatement _:
					return;
				case AlterTableAlterColumnStatement ac:
					if (ac.DataType != null)
					{
						var type = Translator.Type(ac.DataType);
						EditColumn(ac.SchemaObjectName.BaseIdentifier.Value, ac.ColumnIdentifier.Value, def => type.ToSqliteDecl() + (type.IsString || type.Name == "uniqueidentifier" ? " COLLATE NOCASE" : "") +
							System.Text.RegularExpressions.Regex.Match(def, " DEFAULT .*$").Value);
					}
					return;
				case CreateDatabaseStatement cd:
					if (_server.DatabaseId(cd.DatabaseName.Value) != null) throw new TsqlException(1801, "Database '" + cd.DatabaseName.Value + "' already exists. Choose a different database name.");
					_server.Open(_server.PathFor(cd.DatabaseName.Value), null).Dispose();
					return;
				case DropDatabaseStatement dd:
					foreach (var db in dd.Databases)
					{
						if (string.Equals(db.Value, DatabaseName, StringComparison.OrdinalIgnoreCase)) throw new TsqlException(3702, "Cannot drop database \"" + db.Value + "\" because it is currently in use.");
						if (_server.DatabaseId(db.Value) == null) { if (dd.IsIfExists) continue; throw new TsqlException(3701, "Cannot drop the database '" + db.Value + "', because it does not exist."); }
						_server.Drop(db.Value);
					}
					return;
				case BackupDatabaseStatement bk:
					{
						// Only the first backup device is used, an existing file is deleted first,
						// and the file written is a SQLite copy of the database. SQL Server
						// instead writes its own backup format and by default appends to an
						// existing media set.
						string file = Convert.ToString(Evaluate(bk.Devices[0].PhysicalDevice, f));
						if (File.Exists(file)) File.Delete(file);
						Exec("VACUUM INTO " + Translator.Literal(file), null);
						_out.Message(false, 3014, 1, 0, "BACKUP DATABASE successfully processed.", "SqlServerStandIn", "", 1);
						return;
					}
				case ExecuteStatement ex: ExecuteProcedure(ex, f); return;
				case TryCatchStatement tc: TryCatch(tc, f); return;
				case ThrowStatement th:
					// THROW ends the batch (unlike RAISERROR), so it goes up as a plain error
					if (th.ErrorNumber == null)
						throw CaughtError ?? new TsqlException(10704, "To rethrow an error, a THROW statement must be used inside a CATCH block.");
					throw new TsqlException(Convert.ToInt32(SqlType.Int.Coerce(Evaluate(th.ErrorNumber, f))), Convert.ToString(Evaluate(th.Message, f), CultureInfo.InvariantCulture),
						16, Convert.ToByte(SqlType.Int.Coerce(Evaluate(th.State, f))));
				case BeginTransactionStatement _: BeginTransaction(); return;
				case CommitTransactionStatement _: CommitTransaction(); return;
				case RollbackTransactionStatement _: RollbackTransaction(); return;
				case CreateProcedureStatement cp: SaveProcedure(cp.ProcedureReference.Name, st, false, f); return;
				case AlterProcedureStatement ap: SaveProcedure(ap.ProcedureReference.Name, st, true, f); return;
				case CreateOrAlterProcedureStatement cap: SaveProcedure(cap.ProcedureReference.Name, st, true, f); return;
				case CreateTableStatement ct:
					{
						// Only the base part of the name is used, so schema and database prefixes
						// are ignored here, unlike SQL Server, which resolves the name within that
						// schema and database.
						string name = ct.SchemaObjectName.BaseIdentifier.Value;
						if (!name.StartsWith("#") && ObjectId(name) != null) throw new TsqlException(2714, "There is already an object named '" + name + "' in the database.");
						Exec(CreateTableSql(name, ct.Definition, name.StartsWith("#")), f);
						if (!name.StartsWith("#")) AddObject(name, "U", null);
						Done(f, 0, 0xC6, 0);
						return;
					}
				case AlterTableAddTableElementStatement at:
					{
						string table = Translator.Quote(at.SchemaObjectName.BaseIdentifier.Value);
						foreach (var c in at.Definition.ColumnDefinitions)
							Exec("ALTER TABLE " + table + " ADD COLUMN " + ColumnSql(c, false, new List<string>()), f);
						foreach (var d in at.Definition.TableConstraints.OfType<DefaultConstraintDefinition>().Where(d => d.Column != null))
						{
							string value = "DEFAULT (" + new Translator(this).Translate(d.Expression) + ")";
							EditColumn(at.SchemaObjectName.BaseIdentifier.Value, d.Column.Value, def => System.Text.RegularExpressions.Regex.Replace(def, " DEFAULT .*$", "") + " " + value);
						}
						return;
					}
				case AlterTableDropTableElementStatement ad:
					{
						string table = Translator.Quote(ad.SchemaObjectName.BaseIdentifier.Value);
						// Only column elements are dropped. DROP CONSTRAINT elements are skipped
						// without error in this stub, while SQL Server drops the constraint.
						foreach (var e in ad.AlterTableDropTableElements)
							if (e.TableElementType == TableElementType.Column) Exec("ALTER TABLE " + table + " DROP COLUMN " + Translator.Quote(e.Name.Value), f);
						return;
					}
				case DropTableStatement dtb:
					foreach (var o in dtb.Objects)
					{
						string name = o.BaseIdentifier.Value;
						// Because of IF EXISTS, dropping a missing #temporary table succeeds here,
						// unlike SQL Server, which raises error 3701 for it as for any other
						// table.
						if (!dtb.IsIfExists && !name.StartsWith("#") && ObjectId(name) == null) throw new TsqlException(3701, "Cannot drop the table '" + name + "', because it does not exist or you do not have permission.");
						Exec("DROP TABLE IF EXISTS " + Translator.Quote(name), f);
						RemoveObject(name);
					}
					return;
				case TruncateTableStatement tt:
					// TRUNCATE TABLE becomes a plain DELETE, so an identity column keeps counting
					// from its last value, whereas SQL Server's TRUNCATE TABLE resets the identity
					// to its seed.
					Exec("DELETE FROM " + Translator.Quote(tt.TableName.BaseIdentifier.Value), f);
					return;
				case CreateIndexStatement ci:
					{
						string table = ci.OnName.BaseIdentifier.Value;
						var sql = new StringBuilder("CREATE ");
						if (ci.Unique) sql.Append("UNIQUE ");
						// Because of IF NOT EXISTS, creating an index whose name already exists on
						// the table is silently skipped, while SQL Server raises an error.
						sql.Append("INDEX IF NOT EXISTS ").Append(Translator.Quote(table + "." + ci.Name.Value)).Append(" ON ").Append(Translator.Quote(table)).Append(" (");
						sql.Append(string.Join(", ", ci.Columns.Select(c => Translator.Quote(c.Column.MultiPartIdentifier.Identifiers.Last().Value) + (c.SortOrder == SortOrder.Descending ? " DESC" : ""))));
						sql.Append(")");
						if (ci.FilterPredicate != null) sql.Append(" WHERE ").Append(new Translator(this).Translate(ci.FilterPredicate));
						Exec(sql.ToString(), f);
						return;
					}
				case DropIndexStatement di:
					foreach (var c in di.DropIndexClauses)
					{
						// IF EXISTS is always added, so dropping an index that does not exist
						// succeeds here, unlike SQL Server, which raises an error unless the
						// statement itself says IF EXISTS.
						if (c is DropIndexClause d) Exec("DROP INDEX IF EXISTS " + Translator.Quote(d.Object.BaseIdentifier.Value + "." + d.Index.Value), f);
						else if (c is BackwardsCompatibleDropIndexClause b) Exec("DROP INDEX IF EXISTS " + Translator.Quote(b.Index.BaseIdentifier.Value + "." + b.Index.ChildIdentifier.Value), f);
					}
					return;
				case DropObjectsStatement dob:
					foreach (var o in dob.Objects)
					{
						string name = o.BaseIdentifier.Value;
						if (ObjectId(name) == null) { if (dob.IsIfExists) continue; throw new TsqlException(3701, "Cannot drop '" + name + "', because it does not exist or you do not have permission."); }
						RemoveObject(name);
					}
					return;
				case SelectStatement sel: Select(sel, f); return;
				case InsertBulkStatement ib:
					_bulkTable = ib.To.BaseIdentifier.Value;
					return;
				case InsertStatement ins: Dml(ins, f, 0xC3, (ins.InsertSpecification.Target as NamedTableReference)?.SchemaObject.BaseIdentifier.Value); return;
				case UpdateStatement up: Dml(up, f, 0xC5, null); return;
				case DeleteStatement del: Dml(del, f, 0xC4, null); return;
			}
			throw new TsqlException(50000, "The stand-in does not support the statement " + st.GetType().Name + ".");
		}

		/// <summary>Statements that change no table (the statements inside them are looked at on their own).</summary>
		static bool ReadsOnly(TSqlStatement st)
		{
			switch (st)
			{
				case SelectStatement sel: return sel.Into == null;
				case BeginEndBlockStatement _: case IfStatement _: case ReturnStatement _: case DeclareVariableStatement _:
				case SetVariableStatement _: case PrintStatement _: case RaiseErrorStatement _: case ThrowStatement _: case TryCatchStatement _:
				case PredicateSetStatement _: case ExecuteStatement _: case UseStatement _: case SetTransactionIsolationLevelStatement _:
				case BeginTransactionStatement _: case CommitTransactionStatement _: case RollbackTransactionStatement _:
					return true;
			}
			return false;
		}

		/// <summary>Changes one column's definition in the table's stored CREATE TABLE text (SQLite cannot alter a column).</summary>
		void EditColumn(string table, string column, Func<string, string> edit)
		{
			// Inside an open transaction ALTER COLUMN fails in this stub, though SQL Server allows
			// it there.
			if (_tranCount > 0) throw new TsqlException(50000, "The stand-in cannot alter a column inside a transaction.");
			var sql = Scalar("SELECT sql FROM sqlite_master WHERE type = 'table' AND name = @n", FrameWith("@n", table)) as string;
			if (sql == null) throw new TsqlException(4902, "Cannot find the object \"" + table + "\".");
			int open = sql.IndexOf('(');
			var parts = SplitTopLevel(sql.Substring(open + 1, sql.LastIndexOf(')') - open - 1));
			string quoted = Translator.Quote(column);
			int i = parts.FindIndex(p => p.TrimStart().StartsWith(quoted + " ", StringComparison.OrdinalIgnoreCase));
			if (i < 0) throw new TsqlException(4924, "ALTER TABLE ALTER COLUMN failed because column '" + column + "' does not exist in table '" + table + "'.");
			string def = parts[i].Trim().Substring(quoted.Length + 1);
			if (def.StartsWith("integer PRIMARY KEY", StringComparison.OrdinalIgnoreCase)) return;
			parts[i] = quoted + " " + edit(def);
			string newSql = sql.Substring(0, open + 1) + string.Join(", ", parts.Select(p => p.Trim())) + ")";
			long version = Convert.ToInt64(Scalar("PRAGMA schema_version", null));
			Exec("PRAGMA writable_schema = ON", null);
			try
			{
				var f = FrameWith("@n", table);
				f.Vars["@s"] = new Variable { Value = newSql };
				Exec("UPDATE sqlite_master SET sql = @s WHERE type = 'table' AND name = @n", f);
				Exec("PRAGMA schema_version = " + (version + 1), null);
			}
			finally { Exec("PRAGMA writable_schema = OFF", null); }
			var conn = _server.Open(_path, this);
			_conn.Dispose();
			_conn = conn;
		}

		static List<string> SplitTopLevel(string s)
		{
			var parts = new List<string>();
			int depth = 0, start = 0;
			bool quote = false;
			for (int i = 0; i < s.Length; i++)
			{
				char c = s[i];
				if (c == '\'' || c == '"') quote = !quote;
				else if (!quote && c == '(') depth++;
				else if (!quote && c == ')') depth--;
				else if (!quote && depth == 0 && c == ',') { parts.Add(s.Substring(start, i - start)); start = i + 1; }
			}
			parts.Add(s.Substring(start));
			return parts;
		}

		int _tryDepth;
		public TsqlException CaughtError;   // what ERROR_MESSAGE() and the others read inside a CATCH block

		/// <summary>BEGIN TRY ... END TRY BEGIN CATCH ... END CATCH: an error in the first block runs the second.</summary>
		void TryCatch(TryCatchStatement tc, Frame f)
		{
			TsqlException error;
			_tryDepth++;
			try
			{
				RunStatements(tc.TryStatements.Statements, f);
				return;
			}
			catch (RaisedError e) { error = e.Error; }
			catch (TsqlException e) { error = e; }
			catch (SqliteException e) { error = ToTsql(e); }
			finally { _tryDepth--; }
			var outer = CaughtError;
			CaughtError = error;
			try { RunStatements(tc.CatchStatements.Statements, f); }
			finally { CaughtError = outer; }
		}

		bool _fmtOnly;
		int _statementError, _errorOfLastStatement;
		string _bulkTable;

		/// <summary>What SqlBulkCopy reads before an insert bulk: each column with its collation.</summary>
		void TableCollations(string table, Frame f)
		{
			string name = table.Split('.').Last().Trim('[', ']');
			var rows = Query("SELECT cid + 1, name, type FROM pragma_table_info(@n)", FrameWith("@n", name));
			var columns = new List<ColumnInfo>
			{
				new ColumnInfo { Name = "colid", Type = SqlType.Int },
				new ColumnInfo { Name = "name", Type = new SqlType("nvarchar", 128) },
				new ColumnInfo { Name = "tds_collation_100", Type = new SqlType("varbinary", 5) },
				new ColumnInfo { Name = "collation_name", Type = new SqlType("nvarchar", 128) },
			};
			_out.ColMetadata(columns);
			foreach (var r in rows)
			{
				var t = SqlType.Parse(r[2] as string);
				bool text = t != null && t.IsString;
				// Every string column is reported with the same fixed collation name and bytes,
				// whereas SQL Server reports each column's own collation.
				_out.Row(columns, new[] { r[0], r[1], text ? (object)new byte[] { 0x09, 0x04, 0xD0, 0x00, 0x34 } : null, text ? "SQL_Latin1_General_CP1_CI_AS" : null });
			}
			Done(f, TdsWriter.DoneCount, 0xC1, rows.Count);
		}

		/// <summary>The rows of an insert bulk (a BULK LOAD message: COLMETADATA, ROW tokens, DONE).</summary>
		public void BulkLoad(byte[] m)
		{
			_errorCount = 0;
			long count = 0;
			try
			{
				if (_bulkTable == null) throw new TsqlException(4804, "No insert bulk statement came before the bulk data.");
				var r = new TdsReader(m, 0);
				if (r.Byte() != TdsWriter.TokenColMetadata) throw new TsqlException(4804, "The bulk data has no column description.");
				int n = r.UShort();
				var types = new SqlType[n];
				var names = new string[n];
				for (int i = 0; i < n; i++)
				{
					r.Int(); r.UShort();
					types[i] = r.TypeInfo();
					if (types[i].WireCode == 0x22 || types[i].WireCode == 0x23 || types[i].WireCode == 0x63)
					{
						int parts = r.Byte();
						for (int p = 0; p < parts; p++) r.Chars(r.UShort());
					}
					names[i] = r.BVarChar();
				}
				var f = new Frame();
				string sql = "INSERT INTO " + Translator.Quote(_bulkTable) + " (" + string.Join(", ", names.Select(Translator.Quote)) + ") VALUES ("
					+ string.Join(", ", Enumerable.Range(0, n).Select(i => "@p" + i)) + ")";
				bool ownTransaction = _tranCount == 0;
				Writing();
				if (ownTransaction) Exec("BEGIN IMMEDIATE", null);
				try
				{
					while (r.Position < m.Length && m[r.Position] == TdsWriter.TokenRow)
					{
						r.Byte();
						for (int i = 0; i < n; i++) f.Vars["@p" + i] = new Variable { Type = types[i], Value = r.Value(types[i]) };
						Exec(sql, f);
						count++;
					}
					if (ownTransaction) Exec("COMMIT", null);
				}
				catch
				{
					if (ownTransaction) Exec("ROLLBACK", null);
					throw;
				}
			}
			catch (Exception e) { SendError(ToTsql(e)); }
			finally { _bulkTable = null; }
			_out.Done(TdsWriter.TokenDone, (ushort)(TdsWriter.DoneCount | (_errorCount > 0 ? TdsWriter.DoneError : 0)), 0, count);
		}

		// ---- expressions ----

		public object Evaluate(ScalarExpression e, Frame f)
		{
			if (e == null) return null;
			if (e is VariableReference vr) return Var(f, vr.Name).Value;
			var t = new Translator(this);
			string sql = "SELECT " + t.Translate(e);
			Refresh(t);
			return Scalar(sql, f);
		}

		bool Truth(BooleanExpression e, Frame f)
		{
			var t = new Translator(this);
			string sql = "SELECT CASE WHEN " + t.Translate(e) + " THEN 1 ELSE 0 END";
			Refresh(t);
			return Convert.ToInt64(Scalar(sql, f)) == 1;
		}

		Variable Var(Frame f, string name)
		{
			Variable v;
			if (!f.Vars.TryGetValue(name, out v)) throw new TsqlException(137, "Must declare the scalar variable \"" + name + "\".", 15);
			return v;
		}

		void SetVariable(SetVariableStatement s, Frame f)
		{
			var v = Var(f, s.Variable.Name);
			object value = Evaluate(s.Expression, f);
			switch (s.AssignmentKind)
			{
				case AssignmentKind.AddEquals: value = Functions.Add(v.Value, value); break;
				// The -= and *= forms compute in double here, and the other compound forms (/=,
				// %=, &=, |=, ^=) fall through and store the right-hand value alone, while SQL
				// Server applies each operator under its usual type rules.
				case AssignmentKind.SubtractEquals: value = value == null || v.Value == null ? null : (object)(Convert.ToDouble(v.Value) - Convert.ToDouble(value)); break;
				case AssignmentKind.MultiplyEquals: value = value == null || v.Value == null ? null : (object)(Convert.ToDouble(v.Value) * Convert.ToDouble(value)); break;
			}
			v.Value = v.Type.Coerce(value);
		}

		void RaiseError(RaiseErrorStatement re, Frame f)
		{
			object first = Evaluate(re.FirstParameter, f);
			int severity = Convert.ToInt32(SqlType.Int.Coerce(Evaluate(re.SecondParameter, f)) ?? 16L);
			int state = Convert.ToInt32(SqlType.Int.Coerce(Evaluate(re.ThirdParameter, f)) ?? 1L);
			// A numeric first argument gives the text "Error n" rather than the message stored
			// under that number, which SQL Server looks up in sys.messages. An informational
			// message is also always sent as number 50000.
			string message = first is long n ? "Error " + n : Convert.ToString(first, CultureInfo.InvariantCulture);
			var args = re.OptionalParameters.Select(p => Evaluate(p, f)).ToList();
			int ai = 0;
			// Each format specifier is replaced by the plain text of the next argument, ignoring
			// flags, width and precision, which SQL Server's RAISERROR applies. A specifier with
			// no argument left stays as written.
			message = System.Text.RegularExpressions.Regex.Replace(message, "%[-+ 0#]*[0-9]*(\\.[0-9]+)?[dislouxX]", m => ai < args.Count ? Convert.ToString(args[ai++], CultureInfo.InvariantCulture) : m.Value);
			if (severity <= 10)
			{
				_out.Message(false, 50000, (byte)state, (byte)severity, message, "SqlServerStandIn", f.ProcName, 1);
				return;
			}
			throw new RaisedError(new TsqlException(first is long num ? (int)num : 50000, message, (byte)severity, (byte)state));
		}

		// ---- queries ----

		void Refresh(Translator t)
		{
			foreach (var view in t.SystemViews) _server.RefreshSystemView(this, view);
		}

		void Select(SelectStatement sel, Frame f)
		{
			var q = sel.QueryExpression as QuerySpecification;
			if (sel.Into != null)
			{
				var t0 = new Translator(this);
				int intoStart = sel.Into.FirstTokenIndex - 1;
				while (intoStart > 0 && sel.ScriptTokenStream[intoStart].TokenType != TSqlTokenType.Into) intoStart--;
				t0.SkipFrom = intoStart;
				t0.SkipTo = sel.Into.LastTokenIndex;
				string select = t0.Translate(sel.QueryExpression);
				string into = sel.Into.BaseIdentifier.Value;
				Refresh(t0);
				Exec("CREATE " + (into.StartsWith("#") ? "TEMP " : "") + "TABLE " + Translator.Quote(into) + " AS " + select, f);
				_rowCount = Convert.ToInt64(Scalar("SELECT COUNT(*) FROM " + Translator.Quote(into), null));
				Done(f, TdsWriter.DoneCount, 0xC3, _rowCount);
				return;
			}
			if (q != null && q.SelectElements.Any(e => e is SelectSetVariable))
			{
				AssignFromSelect(sel, q, f);
				return;
			}
			var t = new Translator(this);
			string sql = t.Translate(sel);
			Refresh(t);
			List<string> names = null;
			Func<int, SqlType> hints = null;
			if (q != null && !q.SelectElements.Any(e => e is SelectStarExpression))
			{
				names = new List<string>();
				foreach (var e in q.SelectElements)
				{
					var se = e as SelectScalarExpression;
					if (se == null) { names.Add(null); continue; }
					if (se.ColumnName != null) names.Add(se.ColumnName.Value ?? se.ColumnName.Identifier?.Value);
					else if (se.Expression is ColumnReferenceExpression cr && cr.MultiPartIdentifier != null) names.Add(cr.MultiPartIdentifier.Identifiers.Last().Value);
					else names.Add("");
				}
				hints = i => i < q.SelectElements.Count && q.SelectElements[i] is SelectScalarExpression se ? Hint(se.Expression, q, f) : null;
			}
			RunAndSend(sql, f, 0xC1, names, hints);
		}

		void AssignFromSelect(SelectStatement sel, QuerySpecification q, Frame f)
		{
			var t = new Translator(this);
			t.Translate(sel);
			var sb = new StringBuilder("SELECT ");
			sb.Append(string.Join(", ", q.SelectElements.Select(e => t.Sub(((SelectSetVariable)e).Expression))));
			if (q.FromClause != null) sb.Append(' ').Append(t.Sub(q.FromClause));
			if (q.WhereClause != null) sb.Append(' ').Append(t.Sub(q.WhereClause));
			if (q.GroupByClause != null) sb.Append(' ').Append(t.Sub(q.GroupByClause));
			if (q.HavingClause != null) sb.Append(' ').Append(t.Sub(q.HavingClause));
			if (q.OrderByClause != null) sb.Append(' ').Append(t.Sub(q.OrderByClause));
			else if (sel.QueryExpression.OrderByClause != null) sb.Append(' ').Append(t.Sub(sel.QueryExpression.OrderByClause));
			if (q.TopRowFilter != null) sb.Append(" LIMIT (").Append(t.Sub(q.TopRowFilter.Expression)).Append(")");
			Refresh(t);
			var rows = Query(sb.ToString(), f);
			_rowCount = rows.Count;
			if (rows.Count == 0) return;
			var last = rows[rows.Count - 1];
			for (int i = 0; i < q.SelectElements.Count; i++)
			{
				var sv = (SelectSetVariable)q.SelectElements[i];
				var v = Var(f, sv.Variable.Name);
				object value = last[i];
				if (sv.AssignmentKind == AssignmentKind.AddEquals) value = Functions.Add(v.Value, value);
				v.Value = v.Type.Coerce(value);
			}
		}

		/// <summary>The declared type of an expression column where SQLite cannot tell it.</summary>
		SqlType Hint(ScalarExpression e, QuerySpecification q, Frame f)
		{
			while (e is ParenthesisExpression p) e = p.Expression;
			switch (e)
			{
				case VariableReference v:
					Variable var;
					return f.Vars.TryGetValue(v.Name, out var) ? var.Type : null;
				case CastCall c: return Translator.Type(c.DataType);
				case ConvertCall c: return Translator.Type(c.DataType);
				case ParameterlessCall _: return SqlType.DateTime;
				case StringLiteral _: return SqlType.NVarChar;
				case GlobalVariableExpression g:
					return g.Name.Equals("@@IDENTITY", StringComparison.OrdinalIgnoreCase) ? SqlType.Identity : g.Name.Equals("@@VERSION", StringComparison.OrdinalIgnoreCase) ? SqlType.NVarChar : SqlType.Int;
				case FunctionCall fc:
					switch (fc.FunctionName.Value.ToLowerInvariant())
					{
						case "scope_identity": return SqlType.Identity;
						case "getdate": case "dateadd": return SqlType.DateTime;
						case "count": case "len": case "charindex": case "datediff": case "object_id": case "db_id": return SqlType.Int;
						case "newid": return new SqlType("uniqueidentifier");
						case "min": case "max": case "sum": case "avg": case "isnull": case "coalesce":
							if (fc.Parameters.Count > 0) return Hint(fc.Parameters[0], q, f) ?? ProbeColumn(fc.Parameters[0], q, f);
							return null;
					}
					return null;
				case ScalarSubquery sq:
					var inner = sq.QueryExpression as QuerySpecification;
					if (inner != null && inner.SelectElements.Count == 1 && inner.SelectElements[0] is SelectScalarExpression ise)
						return Hint(ise.Expression, inner, f) ?? ProbeColumn(ise.Expression, inner, f);
					return null;
			}
			return null;
		}

		/// <summary>Asks SQLite for the declared type of a column as the query's FROM clause sees it.</summary>
		SqlType ProbeColumn(ScalarExpression e, QuerySpecification q, Frame f)
		{
			if (!(e is ColumnReferenceExpression) || q?.FromClause == null) return null;
			try
			{
				var t = new Translator(this);
				t.Translate(q);
				string sql = "SELECT " + t.Sub(e) + " " + t.Sub(q.FromClause) + " LIMIT 0";
				Refresh(t);
				using (var cmd = Command(sql, f))
				using (var r = cmd.ExecuteReader())
					return SqlType.Parse(DeclType(r, 0));
			}
			catch (Exception) { return null; }
		}

		void Dml(TSqlStatement st, Frame f, ushort curCmd, string insertTable)
		{
			var t = new Translator(this);
			string sql = t.Translate(st);
			Refresh(t);
			RunAndSend(sql, f, curCmd, null, null);
			if (insertTable != null && _rowCount > 0 && HasIdentity(insertTable))
			{
				_identity = Convert.ToInt64(Scalar("SELECT last_insert_rowid()", null));
				f.ScopeIdentity = _identity;
			}
		}

		// ---- catalog: tables, views and procedures are listed in __objects ----

		public object ObjectId(string name)
		{
			return Scalar("SELECT object_id FROM __objects WHERE name = @n", FrameWith("@n", name));
		}

		static Frame FrameWith(string name, object value)
		{
			var f = new Frame();
			f.Vars[name] = new Variable { Type = SqlType.NVarCharMax, Value = value };
			return f;
		}

		void AddObject(string name, string type, string definition)
		{
			var f = FrameWith("@n", name);
			f.Vars["@t"] = new Variable { Value = type };
			f.Vars["@d"] = new Variable { Value = definition };
			f.Vars["@c"] = new Variable { Value = DateTime.Now.ToString(SqlType.DateFormat, CultureInfo.InvariantCulture) };
			Exec("INSERT INTO __objects (name, type, definition, create_date) VALUES (@n, @t, @d, @c)", f);
		}

		void RemoveObject(string name)
		{
			Exec("DELETE FROM __objects WHERE name = @n", FrameWith("@n", name));
		}

		bool HasIdentity(string table)
		{
			var sql = Scalar("SELECT sql FROM sqlite_master WHERE type = 'table' AND name = @n", FrameWith("@n", table)) as string;
			if (sql == null) sql = Scalar("SELECT sql FROM temp.sqlite_master WHERE type = 'table' AND name = @n", FrameWith("@n", table)) as string;
			return sql != null && sql.IndexOf("AUTOINCREMENT", StringComparison.OrdinalIgnoreCase) >= 0;
		}

		static string Text(TSqlFragment st)
		{
			var sb = new StringBuilder();
			for (int i = st.FirstTokenIndex; i <= st.LastTokenIndex; i++) sb.Append(st.ScriptTokenStream[i].Text);
			return sb.ToString();
		}

		string CreateTableSql(string name, TableDefinition def, bool temp)
		{
			var pk = new List<string>();
			foreach (var c in def.TableConstraints.OfType<UniqueConstraintDefinition>().Where(u => u.IsPrimaryKey))
				pk.AddRange(c.Columns.Select(x => x.Column.MultiPartIdentifier.Identifiers.Last().Value));
			var identity = def.ColumnDefinitions.FirstOrDefault(c => c.IdentityOptions != null);
			var parts = new List<string>();
			foreach (var c in def.ColumnDefinitions)
				parts.Add(ColumnSql(c, true, pk));
			if (pk.Count > 0 && !(identity != null && pk.Count == 1 && pk[0].Equals(identity.ColumnIdentifier.Value, StringComparison.OrdinalIgnoreCase)))
				parts.Add((identity != null ? "UNIQUE (" : "PRIMARY KEY (") + string.Join(", ", pk.Select(Translator.Quote)) + ")");
			foreach (var u in def.TableConstraints.OfType<UniqueConstraintDefinition>().Where(u => !u.IsPrimaryKey))
				parts.Add("UNIQUE (" + string.Join(", ", u.Columns.Select(x => Translator.Quote(x.Column.MultiPartIdentifier.Identifiers.Last().Value))) + ")");
			return "CREATE " + (temp ? "TEMP " : "") + "TABLE " + Translator.Quote(name) + " (" + string.Join(", ", parts) + ")";
		}

		/// <summary>A column in SQLite: the declared type kept as written, identity as the rowid, no NOT NULL (SQLite cannot add defaults later).</summary>
		string ColumnSql(ColumnDefinition c, bool inCreate, List<string> tablePk)
		{
			string name = Translator.Quote(c.ColumnIdentifier.Value);
			if (c.ComputedColumnExpression != null)
				return name + " AS (" + new Translator(this).Translate(c.ComputedColumnExpression) + ")";
			var type = Translator.Type(c.DataType);
			if (c.IdentityOptions != null && inCreate)
				return name + " integer PRIMARY KEY AUTOINCREMENT";
			var sb = new StringBuilder(name).Append(' ').Append(type.ToSqliteDecl());
			// Every string or uniqueidentifier column compares case-insensitively, and any COLLATE
			// clause in the definition is ignored, unlike SQL Server, which uses the collation
			// given.
			if (type.IsString || type.Name == "uniqueidentifier") sb.Append(" COLLATE NOCASE");
			var colPk = c.Constraints.OfType<UniqueConstraintDefinition>().FirstOrDefault();
			if (colPk != null && inCreate) sb.Append(colPk.IsPrimaryKey && tablePk.Count == 0 ? " PRIMARY KEY" : " UNIQUE");
			var def = c.DefaultConstraint?.Expression ?? c.Constraints.OfType<DefaultConstraintDefinition>().FirstOrDefault()?.Expression;
			if (def != null)
			{
				object constant = null;
				bool isConstant = def is Literal || (def is ParenthesisExpression pe && (pe.Expression is Literal || (pe.Expression is ParenthesisExpression pe2 && pe2.Expression is Literal)));
				if (isConstant) constant = type.Coerce(Evaluate(def, null));
				sb.Append(" DEFAULT ").Append(isConstant ? Translator.Literal(constant) : "(" + new Translator(this).Translate(def) + ")");
			}
			return sb.ToString();
		}

		// ---- procedures ----

		void SaveProcedure(SchemaObjectName n, TSqlStatement st, bool replace, Frame f)
		{
			string name = n.BaseIdentifier.Value;
			if (ObjectId(name) != null)
			{
				if (!replace) throw new TsqlException(2714, "There is already an object named '" + name + "' in the database.");
				RemoveObject(name);
			}
			else if (st is AlterProcedureStatement) throw new TsqlException(208, "Invalid object name '" + name + "'.");
			AddObject(name, "P", Text(st));
			Done(f, 0, 0, 0);
		}

		ProcedureStatementBody LoadProcedure(string name)
		{
			var text = Scalar("SELECT definition FROM __objects WHERE name = @n AND type = 'P'", FrameWith("@n", name)) as string;
			if (text == null) throw new TsqlException(2812, "Could not find stored procedure '" + name + "'.");
			return _server.ParsedProcedure(text, this);
		}

		void ExecuteProcedure(ExecuteStatement ex, Frame f)
		{
			var spec = ex.ExecuteSpecification;
			if (spec.ExecutableEntity is ExecutableStringList list)
			{
				string text = string.Concat(list.Strings.Select(s => Convert.ToString(Evaluate(s, f))));
				var inner = new Frame { InProc = true, ProcName = f.ProcName };
				// The dynamic batch gets the caller's own Variable objects, so it can read and
				// change them. In SQL Server, a batch run by EXEC of a string cannot see the
				// caller's variables.
				foreach (var v in f.Vars) inner.Vars[v.Key] = v.Value;
				RunStatements(Parse(text).Batches.SelectMany(b => b.Statements.Cast<TSqlStatement>()).ToList(), inner);
				return;
			}
			var entity = (ExecutableProcedureReference)spec.ExecutableEntity;
			string name = entity.ProcedureReference.ProcedureReference != null
				? entity.ProcedureReference.ProcedureReference.Name.BaseIdentifier.Value
				: Convert.ToString(Var(f, entity.ProcedureReference.ProcedureVariable.Name).Value);
			var args = new List<RpcParameter>();
			var outputs = new List<Tuple<int, RpcParameter, Variable>>();
			foreach (var p in entity.Parameters)
			{
				var a = new RpcParameter { Name = p.Variable?.Name, Output = p.IsOutput };
				if (p.ParameterValue is VariableReference vr)
				{
					var v = Var(f, vr.Name);
					a.Value = v.Value;
					a.Type = v.Type;
					if (p.IsOutput) outputs.Add(Tuple.Create(0, a, v));
				}
				else if (p.ParameterValue is ColumnReferenceExpression cr && cr.ColumnType == ColumnType.Regular && cr.MultiPartIdentifier.Count == 1 && cr.MultiPartIdentifier.Identifiers[0].Value.Equals("default", StringComparison.OrdinalIgnoreCase))
					continue;
				else a.Value = p.ParameterValue is ColumnReferenceExpression c1 && c1.MultiPartIdentifier.Count == 1 ? c1.MultiPartIdentifier.Identifiers[0].Value : Evaluate(p.ParameterValue, f);
				args.Add(a);
			}
			string lower = name.ToLowerInvariant();
			if (lower == "sp_executesql")
			{
				var frame = new Frame { InProc = true };
				string stmt = Convert.ToString(args[0].Value);
				string decl = args.Count > 1 ? Convert.ToString(args[1].Value) : "";
				var callOutputs = new List<Tuple<int, RpcParameter, Variable>>();
				BindDeclared(frame, decl, args.Skip(2).ToList(), callOutputs, 2);
				try { RunStatements(Parse(stmt).Batches.SelectMany(b => b.Statements.Cast<TSqlStatement>()).ToList(), frame); }
				catch (ReturnSignal) { }
				foreach (var o in callOutputs)
				{
					var target = outputs.FirstOrDefault(x => x.Item2 == o.Item2);
					if (target != null) target.Item3.Value = target.Item3.Type.Coerce(o.Item3.Value);
				}
				return;
			}
			if (lower == "sp_tablecollations_100" || lower == "sp_tablecollations_90")
			{
				TableCollations(Convert.ToString(args[0].Value), f);
				return;
			}
			var results = new List<Tuple<int, RpcParameter, Variable>>();
			int ret = CallProcedure(name, args, results);
			foreach (var r in results)
			{
				var target = outputs.FirstOrDefault(x => x.Item2 == r.Item2);
				if (target != null) target.Item3.Value = target.Item3.Type.Coerce(r.Item3.Value);
			}
			if (spec.Variable != null) Var(f, spec.Variable.Name).Value = (long)ret;
		}

		/// <summary>Runs a stored procedure with the arguments given by name or position; fills the OUTPUT ones.</summary>
		int CallProcedure(string name, List<RpcParameter> args, List<Tuple<int, RpcParameter, Variable>> outputs)
		{
			var body = LoadProcedure(name);
			var frame = new Frame { InProc = true, ProcName = name };
			var parameters = body.Parameters;
			var used = new HashSet<RpcParameter>();
			for (int i = 0; i < parameters.Count; i++)
			{
				var p = parameters[i];
				var v = new Variable { Type = Translator.Type(p.DataType) };
				frame.Vars[p.VariableName.Value] = v;
				var a = args.FirstOrDefault(x => !string.IsNullOrEmpty(x.Name) && x.Name.Equals(p.VariableName.Value, StringComparison.OrdinalIgnoreCase));
				if (a == null && i < args.Count && string.IsNullOrEmpty(args[i].Name)) a = args[i];
				if (a != null)
				{
					used.Add(a);
					v.Value = v.Type.Coerce(a.Value);
					// An OUTPUT argument for a parameter not declared OUTPUT is passed as plain
					// input without error here, whereas SQL Server raises error 8162.
					if (a.Output && p.Modifier == ParameterModifier.Output) outputs.Add(Tuple.Create(args.IndexOf(a), a, v));
				}
				else if (p.Value != null) v.Value = v.Type.Coerce(Evaluate(p.Value, frame));
				else throw new TsqlException(201, "Procedure or function '" + name + "' expects parameter '" + p.VariableName.Value + "', which was not supplied.");
			}
			var extra = args.FirstOrDefault(a => !used.Contains(a));
			if (extra != null) throw new TsqlException(8144, "Procedure or function " + name + " has too many arguments specified.");
			var caller = _currentFrame;
			try
			{
				RunStatements(body.StatementList?.Statements ?? (IEnumerable<TSqlStatement>)new TSqlStatement[0], frame);
			}
			catch (ReturnSignal r) { return r.Value; }
			finally { _currentFrame = caller; }
			return 0;
		}

		/// <summary>What SqlCommandBuilder.DeriveParameters reads: one row per parameter, the return value first.</summary>
		void ProcedureParams(string procName)
		{
			string name = procName.Split('.').Last().Trim('[', ']');
			var body = LoadProcedure(name);
			var columns = new List<ColumnInfo>
			{
				new ColumnInfo { Name = "PARAMETER_NAME", Type = new SqlType("nvarchar", 128) },
				new ColumnInfo { Name = "PARAMETER_TYPE", Type = new SqlType("smallint") },
				new ColumnInfo { Name = "MANAGED_DATA_TYPE", Type = new SqlType("smallint") },
				new ColumnInfo { Name = "CHARACTER_MAXIMUM_LENGTH", Type = SqlType.Int },
				new ColumnInfo { Name = "NUMERIC_PRECISION", Type = new SqlType("smallint") },
				new ColumnInfo { Name = "NUMERIC_SCALE", Type = new SqlType("smallint") },
				new ColumnInfo { Name = "TYPE_CATALOG_NAME", Type = new SqlType("nvarchar", 128) },
				new ColumnInfo { Name = "TYPE_SCHEMA_NAME", Type = new SqlType("nvarchar", 128) },
				new ColumnInfo { Name = "TYPE_NAME", Type = new SqlType("nvarchar", 128) },
				new ColumnInfo { Name = "XML_CATALOGNAME", Type = new SqlType("nvarchar", 128) },
				new ColumnInfo { Name = "XML_SCHEMANAME", Type = new SqlType("nvarchar", 128) },
				new ColumnInfo { Name = "XML_SCHEMACOLLECTIONNAME", Type = new SqlType("nvarchar", 128) },
				new ColumnInfo { Name = "SS_DATETIME_PRECISION", Type = new SqlType("smallint") },
			};
			_out.ColMetadata(columns);
			_out.Row(columns, new object[] { "@RETURN_VALUE", 4L, 8L, null, 10L, 0L, null, null, "int", null, null, null, null });
			foreach (var p in body.Parameters)
			{
				var t = Translator.Type(p.DataType);
				long? length = t.IsString || t.IsBinary ? (long?)(t.Length < 0 ? 0 : t.Length) : null;
				_out.Row(columns, new object[] { p.VariableName.Value, p.Modifier == ParameterModifier.Output ? 2L : 1L, (long)ManagedType(t), length,
					t.IsDecimal ? (long)t.Precision : 0L, t.IsDecimal ? (long)t.Scale : 0L, null, null, t.Name, null, null, null, null });
			}
			_out.Done(TdsWriter.TokenDoneInProc, TdsWriter.DoneCount | TdsWriter.DoneMore, 0xC1, body.Parameters.Count + 1);
		}

		static int ManagedType(SqlType t)
		{
			switch (t.Name)
			{
				case "bigint": return 0;
				case "binary": return 1;
				case "bit": return 2;
				case "char": return 3;
				case "datetime": return 4;
				case "decimal": case "numeric": return 5;
				case "float": return 6;
				case "image": return 7;
				case "int": return 8;
				case "money": return 9;
				case "nchar": return 10;
				case "ntext": return 11;
				case "real": return 13;
				case "uniqueidentifier": return 14;
				case "smalldatetime": return 15;
				case "smallint": return 16;
				case "smallmoney": return 17;
				case "text": return 18;
				case "timestamp": return 19;
				case "tinyint": return 20;
				case "varbinary": return 21;
				case "varchar": return 22;
				case "xml": return 25;
				case "date": return 31;
				case "time": return 32;
				case "datetime2": return 33;
				case "datetimeoffset": return 34;
			}
			return 12;
		}
	}
}
