// Stand-in for SQL Server: rewrites one T-SQL statement or expression (parsed by ScriptDom) into SQLite's dialect.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn
{
	/// <summary>
	/// Renders a fragment token by token ([names] to "names", N'x' to 'x', @Var to @var) and rewrites the nodes
	/// where the dialects differ: + to t_add, TOP to LIMIT, CAST/CONVERT, date functions, schema names, table hints.
	/// </summary>
	public sealed class Translator
	{
		readonly Session _session;
		readonly Dictionary<int, List<TSqlFragment>> _special = new Dictionary<int, List<TSqlFragment>>();
		readonly HashSet<TSqlFragment> _active = new HashSet<TSqlFragment>();
		IList<TSqlParserToken> _tokens;
		public HashSet<string> SystemViews = new HashSet<string>();
		readonly HashSet<TSqlFragment> _compoundMembers = new HashSet<TSqlFragment>();
		readonly HashSet<TSqlFragment> _unwrap = new HashSet<TSqlFragment>();   // INSERT ... (SELECT ...): SQLite takes no brackets there
		public int SkipFrom = -1, SkipTo = -1;   // a token range left out (SELECT ... INTO name)
		int _hintsFrom = -1, _hintsTo = -1;      // OPTION (...) query hints, which SQLite has no use for
		IList<CommonTableExpression> _ctes;       // WITH x AS (...) of the statement

		// Functions registered in SQLite under t_<name>.
		static readonly HashSet<string> Registered = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
		{
			"getdate", "len", "left", "right", "charindex", "dateadd", "datediff", "newid", "db_id", "db_name", "quotename",
			"serverproperty", "scope_identity", "parsename", "object_schema_name", "error_message", "error_number", "error_severity",
			"error_state", "has_perms_by_name", "is_member"
		};

		// Words SQLite reserves that T-SQL lets stand as plain names.
		static readonly HashSet<string> SqliteOnlyKeywords = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
		{
			"limit", "offset", "glob", "regexp", "indexed", "notnull", "autoincrement", "attach", "detach", "vacuum", "pragma",
			"abort", "conflict", "fail", "instead", "raise", "reindex", "temp", "temporary", "nothing", "others", "exclude", "groups"
		};

		public Translator(Session session)
		{
			_session = session;
		}

		public string Translate(TSqlFragment f)
		{
			_tokens = f.ScriptTokenStream;
			_special.Clear();
			_compoundMembers.Clear();
			_unwrap.Clear();
			f.Accept(new Collector(this));
			_hintsFrom = _hintsTo = -1;
			_ctes = (f as StatementWithCtesAndXmlNamespaces)?.WithCtesAndXmlNamespaces?.CommonTableExpressions;
			if (f is StatementWithCtesAndXmlNamespaces st && st.OptimizerHints.Count > 0)
			{
				_hintsFrom = st.OptimizerHints[0].FirstTokenIndex;
				while (_hintsFrom > 0 && _tokens[_hintsFrom].TokenType != TSqlTokenType.Option) _hintsFrom--;
				_hintsTo = st.OptimizerHints[st.OptimizerHints.Count - 1].LastTokenIndex;
				while (_hintsTo < _tokens.Count - 1 && _tokens[_hintsTo].TokenType != TSqlTokenType.RightParenthesis) _hintsTo++;
			}
			// ScriptDom starts a leading EXISTS predicate at its parenthesis, after the EXISTS keyword
			int start = f.FirstTokenIndex, before = start - 1;
			while (before >= 0 && _tokens[before].TokenType == TSqlTokenType.WhiteSpace) before--;
			string prefix = before >= 0 && _tokens[before].TokenType == TSqlTokenType.Exists ? "EXISTS " : "";
			return prefix + RenderRange(start, f.LastTokenIndex).Trim().TrimEnd(';');
		}

		/// <summary>Translates a fragment of an already prepared tree (the same token stream).</summary>
		public string Sub(TSqlFragment f)
		{
			if (f == null) return "";
			if (_tokens != f.ScriptTokenStream) return Translate(f);
			return RenderRange(f.FirstTokenIndex, f.LastTokenIndex).Trim();
		}

		sealed class Collector : TSqlFragmentVisitor
		{
			readonly Translator _t;
			public Collector(Translator t) { _t = t; }
			public override void Visit(TSqlFragment node)
			{
				if (node is BinaryQueryExpression bq)
				{
					_t._compoundMembers.Add(bq.FirstQueryExpression);
					_t._compoundMembers.Add(bq.SecondQueryExpression);
				}
				if (node is SelectInsertSource sis && sis.Select is QueryParenthesisExpression qp)
				{
					_t._unwrap.Add(qp);
					Add(qp);
				}
				if (node.FirstTokenIndex < 0 || !IsSpecial(node)) return;
				Add(node);
			}

			void Add(TSqlFragment node)
			{
				List<TSqlFragment> list;
				if (!_t._special.TryGetValue(node.FirstTokenIndex, out list)) _t._special[node.FirstTokenIndex] = list = new List<TSqlFragment>();
				list.Add(node);
			}
		}

		static bool IsSpecial(TSqlFragment n)
		{
			switch (n)
			{
				case SchemaObjectName _:
				case FunctionCall _:
				case CastCall _:
				case ConvertCall _:
				case ParameterlessCall _:
				case GlobalVariableExpression _:
				case SelectScalarExpression _:
				case NamedTableReference _:
				case VariableTableReference _:
				case LeftFunctionCall _:
				case RightFunctionCall _:
				case SelectSetVariable _:
					return true;
				case UpdateSpecification _:
				case DeleteSpecification _:
				case InsertSpecification _:
					return true;
				case BinaryExpression b: return b.BinaryExpressionType == BinaryExpressionType.Add || b.BinaryExpressionType == BinaryExpressionType.Divide;
				case ColumnReferenceExpression c: return c.MultiPartIdentifier != null && c.MultiPartIdentifier.Identifiers.Count > 2;
				case QuerySpecification q: return q.TopRowFilter != null;
				case StringLiteral s: return true;
			}
			return false;
		}

		string RenderRange(int from, int to)
		{
			var sb = new StringBuilder();
			int i = from;
			while (i <= to)
			{
				if (i >= SkipFrom && i <= SkipTo || i >= _hintsFrom && i <= _hintsTo) { i++; continue; }
				TSqlFragment best = null;
				List<TSqlFragment> list;
				if (_special.TryGetValue(i, out list))
				{
					foreach (var n in list)
						if (!_active.Contains(n) && n.LastTokenIndex <= to && (best == null || n.LastTokenIndex > best.LastTokenIndex)) best = n;
				}
				if (best != null)
				{
					_active.Add(best);
					sb.Append(' ').Append(Special(best)).Append(' ');
					_active.Remove(best);
					i = best.LastTokenIndex + 1;
					continue;
				}
				var tok = _tokens[i];
				if (tok.TokenType == TSqlTokenType.Collate)
				{
					// drop COLLATE <name>: SQLite knows none of SQL Server's collations
					i++;
					while (i <= to && (_tokens[i].TokenType == TSqlTokenType.WhiteSpace)) i++;
					i++;
					continue;
				}
				sb.Append(Token(tok));
				i++;
			}
			return sb.ToString();
		}

		static string Token(TSqlParserToken tok)
		{
			string t = tok.Text;
			switch (tok.TokenType)
			{
				case TSqlTokenType.QuotedIdentifier:
					if (t.StartsWith("[")) return Quote(t.Substring(1, t.Length - 2).Replace("]]", "]"));
					return t;
				case TSqlTokenType.Identifier:
					if (t.StartsWith("#") || SqliteOnlyKeywords.Contains(t)) return Quote(t);
					return t;
				case TSqlTokenType.UnicodeStringLiteral:
					return t.Substring(1);
				case TSqlTokenType.Variable:
					return t.ToLowerInvariant();
				case TSqlTokenType.HexLiteral:
				case TSqlTokenType.Integer when t.StartsWith("0x", StringComparison.OrdinalIgnoreCase):
					return "X'" + t.Substring(2) + (t.Length % 2 == 1 ? "0" : "") + "'";
				case TSqlTokenType.Money:
					return t.TrimStart('$');
				case TSqlTokenType.Semicolon:
					return ";";
			}
			return t;
		}

		public static string Quote(string name)
		{
			return "\"" + name.Replace("\"", "\"\"") + "\"";
		}

		/// <summary>The SQLite name of a table, view or procedure: the last part; sys.* and INFORMATION_SCHEMA.* map to views.</summary>
		public string ObjectName(SchemaObjectName n)
		{
			string schema = n.SchemaIdentifier?.Value;
			string name = n.BaseIdentifier.Value;
			if (schema != null && (schema.Equals("sys", StringComparison.OrdinalIgnoreCase) || schema.Equals("information_schema", StringComparison.OrdinalIgnoreCase)))
			{
				string view = schema.ToLowerInvariant() + "_" + name.ToLowerInvariant();
				SystemViews.Add(view);
				return Quote(view);
			}
			// the old catalog names (master..sysdatabases, master..spt_values)
			if (name.Equals("sysdatabases", StringComparison.OrdinalIgnoreCase) || name.Equals("spt_values", StringComparison.OrdinalIgnoreCase))
			{
				string view = name.Equals("spt_values", StringComparison.OrdinalIgnoreCase) ? "spt_values" : "sys_databases";
				SystemViews.Add(view);
				return Quote(view);
			}
			// The schema and database parts are dropped here, so dbo.T, other.T and db.dbo.T all
			// name the one SQLite table "T", whereas SQL Server keeps objects of different schemas
			// and databases apart.
			return Quote(name);
		}

		string Special(TSqlFragment n)
		{
			switch (n)
			{
				case SchemaObjectName s: return ObjectName(s);
				case StringLiteral s:
					return "'" + s.Value.Replace("'", "''") + "'";
				case ColumnReferenceExpression c:
					{
						var ids = c.MultiPartIdentifier.Identifiers;
						// Only the last two parts (table and column) survive, so a server,
						// database or schema qualifier on a column is ignored, unlike SQL Server,
						// which resolves the full name.
						return Quote(ids[ids.Count - 2].Value) + "." + Quote(ids[ids.Count - 1].Value);
					}
				case BinaryExpression b:
					return (b.BinaryExpressionType == BinaryExpressionType.Add ? "t_add(" : "t_div(") + Sub(b.FirstExpression) + ", " + Sub(b.SecondExpression) + ")";
				case GlobalVariableExpression g:
					return Literal(_session.GlobalVariable(g.Name));
				case ParameterlessCall p:
					switch (p.ParameterlessCallType)
					{
						case ParameterlessCallType.CurrentTimestamp: return "t_getdate()";
						default: return "'dbo'";
					}
				case CastCall cast:
					return "t_convert('" + TypeText(cast.DataType) + "', " + Sub(cast.Parameter) + ", NULL)";
				case ConvertCall conv:
					return "t_convert('" + TypeText(conv.DataType) + "', " + Sub(conv.Parameter) + ", " + (conv.Style == null ? "NULL" : Sub(conv.Style)) + ")";
				case LeftFunctionCall lf:
					return "t_left(" + string.Join(", ", lf.Parameters.Select(Sub)) + ")";
				case RightFunctionCall rf:
					return "t_right(" + string.Join(", ", rf.Parameters.Select(Sub)) + ")";
				case FunctionCall fc: return Function(fc);
				case SelectScalarExpression se:
					{
						string expr = Sub(se.Expression);
						// T.col is named col, so that ORDER BY col means it (SQLite would look in every table of the FROM)
						if (se.ColumnName == null && se.Expression is ColumnReferenceExpression qc && qc.ColumnType == ColumnType.Regular && qc.MultiPartIdentifier.Count > 1)
							return expr + " AS " + Quote(qc.MultiPartIdentifier.Identifiers.Last().Value);
						if (se.ColumnName == null) return expr;
						string alias = se.ColumnName.Value ?? se.ColumnName.Identifier?.Value;
						return expr + " AS " + Quote(alias);
					}
				case NamedTableReference t:
					return ObjectName(t.SchemaObject) + (t.Alias != null ? " AS " + Quote(t.Alias.Value) : "");
				case VariableTableReference v:
					return Quote(v.Variable.Name.ToLowerInvariant()) + (v.Alias != null ? " AS " + Quote(v.Alias.Value) : "");
				case QuerySpecification q: return _compoundMembers.Contains(q) ? "SELECT * FROM (" + Query(q) + ")" : Query(q);
				case SelectSetVariable sv: return Sub(sv.Expression);
				case UpdateSpecification u: return Update(u);
				case DeleteSpecification d: return Delete(d);
				case InsertSpecification ins: return Insert(ins);
				case QueryParenthesisExpression qp when _unwrap.Contains(qp): return Sub(qp.QueryExpression);
			}
			return RenderRange(n.FirstTokenIndex, n.LastTokenIndex);
		}

		/// <summary>The table an UPDATE names, and how its FROM clause refers to it (alias or name).</summary>
		string[] Target(TableReference target, FromClause from)
		{
			var named = target as NamedTableReference;
			string name = named != null ? named.SchemaObject.BaseIdentifier.Value : null;
			if (from != null && name != null)
			{
				var refs = new List<NamedTableReference>();
				Collect(from.TableReferences, refs);
				var byAlias = refs.FirstOrDefault(r => r.Alias != null && r.Alias.Value.Equals(name, StringComparison.OrdinalIgnoreCase));
				if (byAlias != null) return new[] { byAlias.SchemaObject.BaseIdentifier.Value, byAlias.Alias.Value };
				var byName = refs.FirstOrDefault(r => r.SchemaObject.BaseIdentifier.Value.Equals(name, StringComparison.OrdinalIgnoreCase));
				if (byName != null) return new[] { name, byName.Alias != null ? byName.Alias.Value : name };
			}
			return new[] { name, null };
		}

		static void Collect(IEnumerable<TableReference> refs, List<NamedTableReference> into)
		{
			foreach (var r in refs)
			{
				if (r is NamedTableReference n) into.Add(n);
				else if (r is QualifiedJoin q) Collect(new[] { q.FirstTableReference, q.SecondTableReference }, into);
				else if (r is UnqualifiedJoin u) Collect(new[] { u.FirstTableReference, u.SecondTableReference }, into);
				else if (r is JoinParenthesisTableReference p) Collect(new[] { p.Join }, into);
			}
		}

		string RowFilter(string reference, FromClause from, WhereClause where)
		{
			if (from == null) return where != null ? " " + Sub(where) : "";
			return " WHERE rowid IN (SELECT " + Quote(reference) + ".rowid " + Sub(from) + (where != null ? " " + Sub(where) : "") + ")";
		}

		string Update(UpdateSpecification u)
		{
			var target = Target(u.Target, u.FromClause);
			var sets = u.SetClauses.Select(c =>
			{
				if (c is AssignmentSetClause a && a.Column != null)
					return Quote(a.Column.MultiPartIdentifier.Identifiers.Last().Value) + " = " + Sub(a.NewValue);
				return Sub(c);
			});
			// UPDATE of a common table expression over one table (WITH x AS (SELECT TOP n ... FROM t ...) UPDATE x): the rows of t that x selects
			var cte = _ctes?.FirstOrDefault(c => target[0] != null && c.ExpressionName.Value.Equals(target[0], StringComparison.OrdinalIgnoreCase));
			if (cte?.QueryExpression is QuerySpecification q && q.FromClause?.TableReferences.Count == 1 && q.FromClause.TableReferences[0] is NamedTableReference t)
				return "UPDATE " + ObjectName(t.SchemaObject) + " SET " + string.Join(", ", sets) + " WHERE rowid IN (SELECT " + Quote(t.Alias?.Value ?? t.SchemaObject.BaseIdentifier.Value)
					+ ".rowid " + RenderRange(q.FromClause.FirstTokenIndex, q.LastTokenIndex) + (q.TopRowFilter != null ? " LIMIT (" + Sub(q.TopRowFilter.Expression) + ")" : "") + ")"
					+ (u.WhereClause != null ? " AND " + Sub(u.WhereClause.SearchCondition) : "") + Returning(u.OutputClause);
			string table = target[0] != null ? Quote(target[0]) : Sub(u.Target);
			return "UPDATE " + table + " SET " + string.Join(", ", sets) + RowFilter(target[1] ?? target[0], u.FromClause, u.WhereClause) + Returning(u.OutputClause);
		}

		string Delete(DeleteSpecification d)
		{
			var target = Target(d.Target, d.FromClause);
			string table = target[0] != null ? Quote(target[0]) : Sub(d.Target);
			return "DELETE FROM " + table + RowFilter(target[1] ?? target[0], d.FromClause, d.WhereClause) + Returning(d.OutputClause);
		}

		/// <summary>INSERT with INTO (T-SQL may leave it out) and its OUTPUT clause as RETURNING at the end.</summary>
		string Insert(InsertSpecification ins)
		{
			if (ins.InsertSource is ExecuteInsertSource) return RenderRange(ins.FirstTokenIndex, ins.LastTokenIndex);
			var sb = new StringBuilder("INSERT INTO ").Append(Sub(ins.Target));
			if (ins.Columns.Count > 0)
				sb.Append(" (").Append(string.Join(", ", ins.Columns.Select(c => Quote(c.MultiPartIdentifier.Identifiers.Last().Value)))).Append(")");
			var values = ins.InsertSource as ValuesInsertSource;
			sb.Append(' ').Append(values != null && values.IsDefaultValues ? "DEFAULT VALUES" : Sub(ins.InsertSource));
			return sb.Append(Returning(ins.OutputClause)).ToString();
		}

		/// <summary>OUTPUT INSERTED.x, DELETED.y, expr AS name becomes RETURNING x, y, expr AS name.</summary>
		string Returning(OutputClause o)
		{
			if (o == null) return "";
			return " RETURNING " + string.Join(", ", o.SelectColumns.Select(e =>
			{
				if (!(e is SelectScalarExpression se)) return "*";
				string expr = se.Expression is ColumnReferenceExpression c && c.MultiPartIdentifier != null && c.MultiPartIdentifier.Count == 2
					&& (c.MultiPartIdentifier[0].Value.Equals("inserted", StringComparison.OrdinalIgnoreCase) || c.MultiPartIdentifier[0].Value.Equals("deleted", StringComparison.OrdinalIgnoreCase))
					? Quote(c.MultiPartIdentifier[1].Value) : Sub(se.Expression);
				return se.ColumnName != null ? expr + " AS " + Quote(se.ColumnName.Value ?? se.ColumnName.Identifier?.Value) : expr;
			}));
		}

		/// <summary>
		/// TOP n PERCENT becomes LIMIT -1, which returns every row, where SQL Server returns that
		/// share of the rows; WITH TIES is not looked at, so tied rows beyond n are not added as
		/// SQL Server would.
		/// </summary>
		string Query(QuerySpecification q)
		{
			// TOP n becomes LIMIT n at the end
			return RenderRange(q.FirstTokenIndex, q.TopRowFilter.FirstTokenIndex - 1) + RenderRange(q.TopRowFilter.LastTokenIndex + 1, q.LastTokenIndex)
				+ " LIMIT " + (q.TopRowFilter.Percent ? "-1" : "(" + Sub(q.TopRowFilter.Expression) + ")");
		}

		string Function(FunctionCall fc)
		{
			string name = fc.FunctionName.Value.ToLowerInvariant();
			var args = fc.Parameters;
			if (fc.CallTarget != null && !(fc.CallTarget is MultiPartIdentifierCallTarget)) return RenderRange(fc.FirstTokenIndex, fc.LastTokenIndex);
			switch (name)
			{
				case "isnull":
					return "ifnull(" + string.Join(", ", args.Select(Sub)) + ")";
				case "dateadd": case "datediff":
					{
						string part = args[0] is ColumnReferenceExpression cr ? cr.MultiPartIdentifier.Identifiers.Last().Value : Sub(args[0]).Trim('\'');
						return "t_" + name + "('" + part.ToLowerInvariant() + "'" + string.Concat(args.Skip(1).Select(a => ", " + Sub(a))) + ")";
					}
				case "object_id":
					{
						// A name found only in SQLite's temp schema yields -1 for every such
						// table, not a distinct object id as SQL Server gives each temporary
						// table.
						string obj = "t_objname(" + Sub(args[0]) + ")";
						string temp = "(SELECT -1 FROM temp.sqlite_master WHERE type = 'table' AND name = " + obj + ")";
						return "coalesce((SELECT object_id FROM main.__objects WHERE name = " + obj + (args.Count > 1 ? " AND type = trim(" + Sub(args[1]) + ")" : "") + "), " + temp + ")";
					}
				case "object_name":
					return "(SELECT name FROM main.__objects WHERE object_id = " + Sub(args[0]) + ")";

			}
			if (name == "count" || name == "sum" || name == "avg" || name == "min" || name == "max" || name == "coalesce" || name == "nullif"
				|| name == "replace" || name == "abs" || name == "lower" || name == "upper" || name == "ltrim" || name == "rtrim" || name == "trim")
			{
				if (name == "count" && fc.Parameters.Count == 1 && fc.Parameters[0] is ColumnReferenceExpression star && star.ColumnType == ColumnType.Wildcard)
					return "count(*)" + (fc.OverClause != null ? " " + Sub(fc.OverClause) : "");
				return name + "(" + (fc.UniqueRowFilter == UniqueRowFilter.Distinct ? "DISTINCT " : "") + string.Join(", ", args.Select(Sub)) + ")" + (fc.OverClause != null ? " " + Sub(fc.OverClause) : "");
			}
			if (Registered.Contains(name))
				return "t_" + name + "(" + string.Join(", ", args.Select(Sub)) + ")";
			return RenderRange(fc.FirstTokenIndex, fc.LastTokenIndex);
		}

		public static string TypeText(DataTypeReference t)
		{
			var sb = new StringBuilder();
			for (int i = t.FirstTokenIndex; i <= t.LastTokenIndex; i++)
			{
				var tok = t.ScriptTokenStream[i];
				if (tok.TokenType == TSqlTokenType.WhiteSpace) continue;
				sb.Append(tok.Text);
			}
			string s = sb.ToString().Replace("[", "").Replace("]", "");
			if (s.StartsWith("dbo.", StringComparison.OrdinalIgnoreCase)) s = s.Substring(4);
			return s;
		}

		public static SqlType Type(DataTypeReference t)
		{
			return SqlType.Parse(TypeText(t));
		}

		public static string Literal(object v)
		{
			switch (v)
			{
				case null: return "NULL";
				case long l: return l.ToString(CultureInfo.InvariantCulture);
				case double d: return d.ToString("R", CultureInfo.InvariantCulture);
				case byte[] b: return "X'" + BitConverter.ToString(b).Replace("-", "") + "'";
				default: return "'" + Convert.ToString(v, CultureInfo.InvariantCulture).Replace("'", "''") + "'";
			}
		}
	}
}
