// Stand-in for SQL Server: T-SQL's built-in functions (+ on strings, CONVERT, dates, strings, metadata) registered in SQLite as t_<name>.
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
	public static class Functions
	{
		static object N(object v) { return v is DBNull ? null : v; }
		static string S(object v) { v = N(v); return v == null ? null : v is double d ? d.ToString("R", CultureInfo.InvariantCulture) : Convert.ToString(v, CultureInfo.InvariantCulture); }
		static long L(object v) { return Convert.ToInt64(SqlType.Int.Coerce(N(v)) ?? 0L); }
		static double D(object v) { return Convert.ToDouble(SqlType.Float.Coerce(N(v)) ?? 0.0); }
		static string Now() { return DateTime.Now.ToString(SqlType.DateFormat, CultureInfo.InvariantCulture); }
		static object Date(DateTime d) { return d.ToString(SqlType.DateFormat, CultureInfo.InvariantCulture); }

		static void F(SqliteConnection c, string name, Func<object[], object> f)
		{
			c.CreateFunction("t_" + name, (object[] args) => f(args.Select(N).ToArray()), false);
		}

		/// <summary>T-SQL +: numbers add, strings join, a date plus a number moves by days.</summary>
		public static object Add(object a, object b)
		{
			a = N(a); b = N(b);
			if (a == null || b == null) return null;
			if (a is string sa && b is string sb) return sa + sb;
			if (a is byte[] ba && b is byte[] bb) return ba.Concat(bb).ToArray();
			if (a is string || b is string)
			{
				string s = a as string ?? (string)b;
				object other = a is string ? b : a;
				double num;
				if (double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out num))
					return other is long ol && num == Math.Floor(num) && !s.Contains(".") ? (object)(ol + (long)num) : num + Convert.ToDouble(other);
				DateTime dt;
				if (s.Length >= 10 && s[4] == '-' && DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.None, out dt))
					return Date(dt.AddDays(Convert.ToDouble(other)));
				return a is string ? s + S(b) : S(a) + s;
			}
			if (a is long la && b is long lb) return la + lb;
			return Convert.ToDouble(a) + Convert.ToDouble(b);
		}

		public static object ConvertTo(string typeText, object v, object style, bool tryOnly)
		{
			v = N(v);
			if (v == null) return null;
			var t = SqlType.Parse(typeText);
			try
			{
				if (t.IsString && style != null && v is string sv && sv.Length >= 10 && sv[4] == '-')
				{
					DateTime dt;
					if (DateTime.TryParse(sv, CultureInfo.InvariantCulture, DateTimeStyles.None, out dt))
					{
						string f;
						switch ((int)L(style))
						{
							case 101: f = "MM/dd/yyyy"; break;
							case 103: f = "dd/MM/yyyy"; break;
							case 104: f = "dd.MM.yyyy"; break;
							case 105: f = "dd-MM-yyyy"; break;
							case 106: f = "dd MMM yyyy"; break;
							case 108: f = "HH:mm:ss"; break;
							case 111: f = "yyyy/MM/dd"; break;
							case 112: f = "yyyyMMdd"; break;
							case 23: f = "yyyy-MM-dd"; break;
							case 120: f = "yyyy-MM-dd HH:mm:ss"; break;
							case 126: f = "yyyy-MM-ddTHH:mm:ss.fff"; break;
							default: f = SqlType.DateFormat; break;
						}
						string r = dt.ToString(f, CultureInfo.InvariantCulture);
						return t.Length > 0 && r.Length > t.Length ? r.Substring(0, t.Length) : r;
					}
				}
				if (t.IsDate && style != null && v is string ds)
				{
					string[] f = { "dd/MM/yyyy", "dd/MM/yyyy HH:mm:ss", "d/M/yyyy" };
					if ((int)L(style) == 101) f = new[] { "MM/dd/yyyy", "M/d/yyyy" };
					DateTime dt;
					if (DateTime.TryParseExact(ds.Trim(), f, CultureInfo.InvariantCulture, DateTimeStyles.None, out dt)) return Date(dt);
				}
				if (t.IsString && v is double d) return t.Coerce(d.ToString(CultureInfo.InvariantCulture));
				return t.Coerce(v);
			}
			catch (Exception) when (tryOnly) { return null; }
		}

		static long DateDiff(string part, DateTime a, DateTime b)
		{
			switch (part)
			{
				case "year": case "yy": case "yyyy": return b.Year - a.Year;
				case "quarter": case "qq": case "q": return (b.Year - a.Year) * 4 + (b.Month - 1) / 3 - (a.Month - 1) / 3;
				case "month": case "mm": case "m": return (b.Year - a.Year) * 12 + b.Month - a.Month;
				case "week": case "wk": case "ww": return (long)Math.Floor((b.Date.AddDays(-(int)b.DayOfWeek) - a.Date.AddDays(-(int)a.DayOfWeek)).TotalDays / 7);
				case "hour": case "hh": return (long)Math.Floor((Trunc(b, TimeSpan.TicksPerHour) - Trunc(a, TimeSpan.TicksPerHour)).TotalHours);
				case "minute": case "mi": case "n": return (long)Math.Floor((Trunc(b, TimeSpan.TicksPerMinute) - Trunc(a, TimeSpan.TicksPerMinute)).TotalMinutes);
				case "second": case "ss": case "s": return (long)Math.Floor((Trunc(b, TimeSpan.TicksPerSecond) - Trunc(a, TimeSpan.TicksPerSecond)).TotalSeconds);
				case "millisecond": case "ms": return (long)(b - a).TotalMilliseconds;
				default: return (long)(b.Date - a.Date).TotalDays;
			}
		}

		static DateTime Trunc(DateTime d, long ticks) { return new DateTime(d.Ticks - d.Ticks % ticks); }

		static DateTime DateAdd(string part, long n, DateTime d)
		{
			switch (part)
			{
				case "year": case "yy": case "yyyy": return d.AddYears((int)n);
				case "quarter": case "qq": case "q": return d.AddMonths((int)n * 3);
				case "month": case "mm": case "m": return d.AddMonths((int)n);
				case "week": case "wk": case "ww": return d.AddDays(7 * n);
				case "hour": case "hh": return d.AddHours(n);
				case "minute": case "mi": case "n": return d.AddMinutes(n);
				case "second": case "ss": case "s": return d.AddSeconds(n);
				case "millisecond": case "ms": return d.AddMilliseconds(n);
				default: return d.AddDays(n);
			}
		}

		static long DatePart(string part, DateTime d)
		{
			switch (part)
			{
				case "year": case "yy": case "yyyy": return d.Year;
				case "quarter": case "qq": case "q": return (d.Month - 1) / 3 + 1;
				case "month": case "mm": case "m": return d.Month;
				case "dayofyear": case "dy": case "y": return d.DayOfYear;
				case "week": case "wk": case "ww": return CultureInfo.InvariantCulture.Calendar.GetWeekOfYear(d, CalendarWeekRule.FirstDay, DayOfWeek.Sunday);
				case "weekday": case "dw": return (int)d.DayOfWeek + 1;
				case "hour": case "hh": return d.Hour;
				case "minute": case "mi": case "n": return d.Minute;
				case "second": case "ss": case "s": return d.Second;
				case "millisecond": case "ms": return d.Millisecond;
				default: return d.Day;
			}
		}

		static int CharIndex(string find, string s, long start)
		{
			if (find == null || s == null) return 0;
			int from = (int)Math.Max(0, start - 1);
			if (from > s.Length) return 0;
			return s.IndexOf(find, from, StringComparison.OrdinalIgnoreCase) + 1;
		}

		public static void Register(SqliteConnection c, Session session)
		{
			c.CreateFunction("t_add", (object a, object b) => Add(a, b), true);
			c.CreateFunction("t_div", (object a, object b) =>
			{
				a = N(a); b = N(b);
				if (a == null || b == null) return null;
				if (b is string bs) b = SqlType.Float.Coerce(bs);
				if (a is string sa) a = SqlType.Float.Coerce(sa);
				if (Convert.ToDouble(b) == 0) throw new TsqlException(8134, "Divide by zero error encountered.");
				if (a is long la && b is long lb) return la / lb;
				return (object)(Convert.ToDouble(a) / Convert.ToDouble(b));
			}, true);
			c.CreateFunction("t_convert", (string t, object v, object s) => ConvertTo(t, v, N(s), false), true);
			c.CreateFunction("t_tryconvert", (string t, object v, object s) => ConvertTo(t, v, N(s), true), true);
			F(c, "getdate", a => Now());
			F(c, "sysdatetime", a => Now());
			F(c, "sysdatetimeoffset", a => Now());
			F(c, "getutcdate", a => Date(DateTime.UtcNow));
			F(c, "sysutcdatetime", a => Date(DateTime.UtcNow));
			F(c, "dateadd", a => a[1] == null || a[2] == null ? null : Date(DateAdd(S(a[0]), L(a[1]), SqlType.ToDateTime(a[2]))));
			F(c, "datediff", a => a[1] == null || a[2] == null ? null : (object)DateDiff(S(a[0]), SqlType.ToDateTime(a[1]), SqlType.ToDateTime(a[2])));
			F(c, "datepart", a => a[1] == null ? null : (object)DatePart(S(a[0]), SqlType.ToDateTime(a[1])));
			F(c, "datename", a => a[1] == null ? null : S(a[0]) == "month" || S(a[0]) == "mm" ? SqlType.ToDateTime(a[1]).ToString("MMMM", CultureInfo.InvariantCulture)
				: S(a[0]) == "weekday" || S(a[0]) == "dw" ? SqlType.ToDateTime(a[1]).DayOfWeek.ToString() : DatePart(S(a[0]), SqlType.ToDateTime(a[1])).ToString(CultureInfo.InvariantCulture));
			F(c, "year", a => a[0] == null ? null : (object)(long)SqlType.ToDateTime(a[0]).Year);
			F(c, "month", a => a[0] == null ? null : (object)(long)SqlType.ToDateTime(a[0]).Month);
			F(c, "day", a => a[0] == null ? null : (object)(long)SqlType.ToDateTime(a[0]).Day);
			F(c, "eomonth", a => { if (a[0] == null) return null; var d = SqlType.ToDateTime(a[0]); return Date(new DateTime(d.Year, d.Month, 1).AddMonths(1).AddDays(-1)); });
			F(c, "datefromparts", a => a.Any(x => x == null) ? null : Date(new DateTime((int)L(a[0]), (int)L(a[1]), (int)L(a[2]))));
			F(c, "isdate", a => { try { SqlType.ToDateTime(S(a[0]) ?? ""); return 1L; } catch (TsqlException) { return 0L; } });
			F(c, "len", a => a[0] == null ? null : (object)(long)S(a[0]).TrimEnd(' ').Length);
			F(c, "datalength", a => a[0] == null ? null : a[0] is byte[] b ? b.Length : a[0] is string s ? 2L * s.Length : a[0] is double ? 8L : (object)8L);
			F(c, "left", a => a[0] == null || a[1] == null ? null : S(a[0]).Substring(0, (int)Math.Min(Math.Max(0, L(a[1])), S(a[0]).Length)));
			F(c, "right", a => { if (a[0] == null || a[1] == null) return null; string s = S(a[0]); int n = (int)Math.Min(Math.Max(0, L(a[1])), s.Length); return s.Substring(s.Length - n); });
			F(c, "substring", a =>
			{
				if (a[0] == null || a[1] == null) return null;
				string s = S(a[0]);
				long start = L(a[1]), len = a.Length > 2 ? L(a[2]) : s.Length;
				long end = start + len;
				start = Math.Max(1, start);
				if (end <= start || start > s.Length) return "";
				return s.Substring((int)start - 1, (int)(Math.Min(end, s.Length + 1) - start));
			});
			F(c, "charindex", a => a[0] == null || a[1] == null ? null : (object)(long)CharIndex(S(a[0]), S(a[1]), a.Length > 2 ? L(a[2]) : 1));
			F(c, "patindex", a =>
			{
				if (a[0] == null || a[1] == null) return null;
				string p = S(a[0]).Trim('%');
				return (long)CharIndex(p, S(a[1]), 1);
			});
			F(c, "replicate", a => a[0] == null || a[1] == null ? null : string.Concat(Enumerable.Repeat(S(a[0]), (int)Math.Max(0, L(a[1])))));
			F(c, "space", a => new string(' ', (int)Math.Max(0, L(a[0]))));
			F(c, "reverse", a => a[0] == null ? null : new string(S(a[0]).Reverse().ToArray()));
			F(c, "stuff", a =>
			{
				if (a[0] == null) return null;
				string s = S(a[0]);
				int start = (int)L(a[1]) - 1, len = (int)L(a[2]);
				if (start < 0 || start > s.Length) return null;
				return s.Substring(0, start) + (S(a[3]) ?? "") + s.Substring(Math.Min(s.Length, start + len));
			});
			F(c, "str", a => a[0] == null ? null : D(a[0]).ToString("F" + (a.Length > 2 ? L(a[2]) : 0), CultureInfo.InvariantCulture).PadLeft(a.Length > 1 ? (int)L(a[1]) : 10));
			F(c, "concat", a => string.Concat(a.Select(x => S(x) ?? "")));
			F(c, "ascii", a => a[0] == null || S(a[0]).Length == 0 ? null : (object)(long)S(a[0])[0]);
			F(c, "unicode", a => a[0] == null || S(a[0]).Length == 0 ? null : (object)(long)S(a[0])[0]);
			F(c, "char", a => a[0] == null ? null : ((char)L(a[0])).ToString());
			F(c, "nchar", a => a[0] == null ? null : ((char)L(a[0])).ToString());
			F(c, "isnumeric", a => { double d; return a[0] is long || a[0] is double || (a[0] is string s && double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out d)) ? 1L : 0L; });
			F(c, "newid", a => Guid.NewGuid().ToString("D").ToUpperInvariant());
			F(c, "quotename", a =>
			{
				if (a[0] == null) return null;
				string s = S(a[0]), q = a.Length > 1 ? S(a[1]) : "[";
				if (s.Length > 128) return null;
				if (q == "'") return "'" + s.Replace("'", "''") + "'";
				if (q == "\"") return "\"" + s.Replace("\"", "\"\"") + "\"";
				return "[" + s.Replace("]", "]]") + "]";
			});
			F(c, "round", a =>
			{
				if (a[0] == null) return null;
				int digits = (int)L(a[1]);
				bool truncate = a.Length > 2 && L(a[2]) != 0;
				if (a[0] is long l && digits >= 0) return l;
				double factor = Math.Pow(10, digits), v = D(a[0]) * factor;
				return (truncate ? Math.Truncate(v) : Math.Round(v, MidpointRounding.AwayFromZero)) / factor;
			});
			F(c, "ceiling", a => a[0] == null ? null : a[0] is long ? a[0] : Math.Ceiling(D(a[0])));
			F(c, "floor", a => a[0] == null ? null : a[0] is long ? a[0] : Math.Floor(D(a[0])));
			F(c, "power", a => a[0] == null || a[1] == null ? null : (object)Math.Pow(D(a[0]), D(a[1])));
			F(c, "sqrt", a => a[0] == null ? null : (object)Math.Sqrt(D(a[0])));
			F(c, "square", a => a[0] == null ? null : (object)(D(a[0]) * D(a[0])));
			F(c, "sign", a => a[0] == null ? null : (object)(long)Math.Sign(D(a[0])));
			F(c, "log", a => a[0] == null ? null : (object)Math.Log(D(a[0])));
			F(c, "exp", a => a[0] == null ? null : (object)Math.Exp(D(a[0])));
			F(c, "pi", a => Math.PI);
			F(c, "rand", a => new Random().NextDouble());
			F(c, "choose", a => { long i = L(a[0]); return i >= 1 && i < a.Length ? a[i] : null; });
			F(c, "format", a =>
			{
				if (a[0] == null) return null;
				string f = S(a[1]);
				if (a[0] is string ds && ds.Length >= 10 && ds[4] == '-') return SqlType.ToDateTime(ds).ToString(f, CultureInfo.InvariantCulture);
				return D(a[0]).ToString(f, CultureInfo.InvariantCulture);
			});
			F(c, "parsename", a =>
			{
				if (a[0] == null) return null;
				var parts = S(a[0]).Split('.');
				long n = L(a[1]);
				return n >= 1 && n <= parts.Length ? parts[parts.Length - n].Trim('[', ']') : null;
			});
			F(c, "objname", a => { string s = S(a[0]); return s?.Split('.').Last().Trim('[', ']', '"'); });
			F(c, "object_schema_name", a => "dbo");
			F(c, "schema_name", a => "dbo");
			F(c, "schema_id", a => 1L);
			F(c, "db_id", a => a.Length == 0 || a[0] == null ? session.DbId(session.DatabaseName) : session.DbId(S(a[0])));
			F(c, "db_name", a => session.DatabaseName);
			F(c, "dbname", a => session.DatabaseName);
			F(c, "serverproperty", a =>
			{
				switch ((S(a[0]) ?? "").ToLowerInvariant())
				{
					case "productversion": return "13.0.4001.0";
					case "productlevel": return "SP1";
					case "edition": return "Express Edition (64-bit)";
					case "engineedition": return 4L;
					case "machinename": case "servername": return Environment.MachineName;
					case "collation": return "SQL_Latin1_General_CP1_CI_AS";
					case "isintegratedsecurityonly": return 0L;
					case "instancedefaultdatapath": case "instancedefaultlogpath": return session.DataFolder + System.IO.Path.DirectorySeparatorChar;
				}
				return null;
			});
			F(c, "databasepropertyex", a => (S(a[1]) ?? "").ToLowerInvariant() == "status" ? "ONLINE" : (S(a[1]) ?? "").ToLowerInvariant() == "collation" ? "SQL_Latin1_General_CP1_CI_AS" : null);
			F(c, "scope_identity", a => session.CurrentScopeIdentity);
			F(c, "col_length", a => null);
			F(c, "objectproperty", a => a[0] == null ? null : (object)1L);
			F(c, "columnproperty", a => null);
			F(c, "has_perms_by_name", a => 1L);
			F(c, "is_member", a => 1L);
			F(c, "is_srvrolemember", a => 1L);
			F(c, "type_name", a => null);
			F(c, "getansinull", a => 1L);
			F(c, "user_name", a => "dbo");
			F(c, "suser_sname", a => "sa");
			F(c, "suser_name", a => "sa");
			F(c, "host_name", a => Environment.MachineName);
			F(c, "app_name", a => "");
			F(c, "error_message", a => session.CatchError?.Message);
			F(c, "error_number", a => session.CatchError == null ? null : (object)(long)session.CatchError.Number);
			F(c, "error_severity", a => session.CatchError == null ? null : (object)(long)session.CatchError.Class);
			F(c, "error_state", a => session.CatchError == null ? null : (object)(long)session.CatchError.State);
			F(c, "error_line", a => session.CatchError == null ? null : (object)1L);
			F(c, "error_procedure", a => null);
			F(c, "typename", a => SqlType.Parse(S(a[0]))?.Name);
			F(c, "typelength", a => { var t = SqlType.Parse(S(a[0])); return t != null && (t.IsString || t.IsBinary) ? (object)(long)t.Length : null; });
			F(c, "typeprecision", a => { var t = SqlType.Parse(S(a[0])); return t != null && t.IsDecimal ? (object)(long)t.Precision : null; });
			F(c, "typescale", a => { var t = SqlType.Parse(S(a[0])); return t != null && t.IsDecimal ? (object)(long)t.Scale : null; });
		}
	}
}
