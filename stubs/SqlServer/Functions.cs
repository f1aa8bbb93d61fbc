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
				// A string that is neither number nor date is joined as text here, where SQL
				// Server converts it to the number's type and fails with a conversion error.
				return a is string ? s + S(b) : S(a) + s;
			}
			if (a is long la && b is long lb) return la + lb;
			return Convert.ToDouble(a) + Convert.ToDouble(b);
		}

		public static object ConvertTo(string typeText, object v, object style)
		{
			v = N(v);
			if (v == null) return null;
			var t = SqlType.Parse(typeText);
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
						// An unknown style number falls back to the default format here, where SQL
						// Server rejects a style it does not define for dates.
						default: f = SqlType.DateFormat; break;
					}
					string r = dt.ToString(f, CultureInfo.InvariantCulture);
					return t.Length > 0 && r.Length > t.Length ? r.Substring(0, t.Length) : r;
				}
			}
			if (t.IsDate && style != null && v is string ds)
			{
				// Every style but 101 is read day-first here, so a style such as 112 does not
				// parse, unlike SQL Server, which reads each style in its own format.
				string[] f = { "dd/MM/yyyy", "dd/MM/yyyy HH:mm:ss", "d/M/yyyy" };
				if ((int)L(style) == 101) f = new[] { "MM/dd/yyyy", "M/d/yyyy" };
				DateTime dt;
				if (DateTime.TryParseExact(ds.Trim(), f, CultureInfo.InvariantCulture, DateTimeStyles.None, out dt)) return Date(dt);
			}
			if (t.IsString && v is double d) return t.Coerce(d.ToString(CultureInfo.InvariantCulture));
			return t.Coerce(v);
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
				// An unrecognised date part counts days here, as in DateAdd below, where SQL
				// Server rejects it.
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
			c.CreateFunction("t_convert", (string t, object v, object s) => ConvertTo(t, v, N(s)), true);
			F(c, "getdate", a => Now());
			F(c, "dateadd", a => a[1] == null || a[2] == null ? null : Date(DateAdd(S(a[0]), L(a[1]), SqlType.ToDateTime(a[2]))));
			F(c, "datediff", a => a[1] == null || a[2] == null ? null : (object)DateDiff(S(a[0]), SqlType.ToDateTime(a[1]), SqlType.ToDateTime(a[2])));
			F(c, "len", a => a[0] == null ? null : (object)(long)S(a[0]).TrimEnd(' ').Length);
			// A negative length gives an empty string here, while SQL Server's LEFT and RIGHT
			// raise an invalid length error.
			F(c, "left", a => a[0] == null || a[1] == null ? null : S(a[0]).Substring(0, (int)Math.Min(Math.Max(0, L(a[1])), S(a[0]).Length)));
			F(c, "right", a => { if (a[0] == null || a[1] == null) return null; string s = S(a[0]); int n = (int)Math.Min(Math.Max(0, L(a[1])), s.Length); return s.Substring(s.Length - n); });
			F(c, "charindex", a => a[0] == null || a[1] == null ? null : (object)(long)CharIndex(S(a[0]), S(a[1]), a.Length > 2 ? L(a[2]) : 1));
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
			F(c, "parsename", a =>
			{
				if (a[0] == null) return null;
				var parts = S(a[0]).Split('.');
				long n = L(a[1]);
				return n >= 1 && n <= parts.Length ? parts[parts.Length - n].Trim('[', ']') : null;
			});
			F(c, "objname", a => { string s = S(a[0]); return s?.Split('.').Last().Trim('[', ']', '"'); });
			// Always dbo, even for an unknown id, where SQL Server gives the object's own schema
			// or NULL.
			F(c, "object_schema_name", a => "dbo");
			F(c, "db_id", a => a.Length == 0 || a[0] == null ? session.DbId(session.DatabaseName) : session.DbId(S(a[0])));
			// The database id argument is ignored and the session's current name comes back,
			// unlike SQL Server's DB_NAME(id), which names that database.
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
			F(c, "scope_identity", a => session.CurrentScopeIdentity);
			F(c, "error_message", a => session.CaughtError?.Message);
			F(c, "error_number", a => (object)(long?)session.CaughtError?.Number);
			F(c, "error_severity", a => (object)(long?)session.CaughtError?.Class);
			F(c, "error_state", a => (object)(long?)session.CaughtError?.State);
			// The stand-in keeps no permissions: every login may do everything.
			F(c, "has_perms_by_name", a => 1L);
			F(c, "is_member", a => 1L);
			F(c, "typename", a => SqlType.Parse(S(a[0]))?.Name);
			F(c, "typelength", a => { var t = SqlType.Parse(S(a[0])); return t != null && (t.IsString || t.IsBinary) ? (object)(long)t.Length : null; });
		}
	}
}
