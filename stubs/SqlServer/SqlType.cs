// Stand-in for SQL Server: the declared SQL Server types, how their values are kept in SQLite and how they convert.
using System;
using System.Globalization;
using System.Text;

namespace SqlServerStandIn
{
	/// <summary>A declared SQL Server type such as int, decimal(18,2) or nvarchar(max).</summary>
	public sealed class SqlType
	{
		public string Name;         // lower case base name
		public int Length;          // characters or bytes; -1 for max, 0 when not given
		public byte Precision;
		public byte Scale;
		public byte WireCode;       // the TDS type byte a client sent it as

		public static readonly SqlType Int = new SqlType("int");
		public static readonly SqlType BigInt = new SqlType("bigint");
		public static readonly SqlType Float = new SqlType("float");
		public static readonly SqlType NVarChar = new SqlType("nvarchar", 4000);
		public static readonly SqlType NVarCharMax = new SqlType("nvarchar", -1);
		public static readonly SqlType VarBinaryMax = new SqlType("varbinary", -1);
		public static readonly SqlType DateTime = new SqlType("datetime");
		public static readonly SqlType Bit = new SqlType("bit");
		public static readonly SqlType Identity = new SqlType("numeric", 0, 38, 0);

		public SqlType(string name, int length = 0, byte precision = 0, byte scale = 0)
		{
			Name = name.ToLowerInvariant();
			Length = length;
			Precision = precision;
			Scale = scale;
			if ((Name == "decimal" || Name == "numeric") && Precision == 0) { Precision = 18; }
			if (Name == "money") { Precision = 19; Scale = 4; }
			if (Name == "smallmoney") { Precision = 10; Scale = 4; }
			if (Name == "sysname") { Name = "nvarchar"; Length = 128; }
		}

		/// <summary>Parses "decimal(18,2)", "nvarchar(max)", "int" (also the encoded "decimal_18_2" form kept in SQLite).</summary>
		public static SqlType Parse(string text)
		{
			if (string.IsNullOrWhiteSpace(text)) return null;
			text = text.Trim().Trim('[', ']', '"');
			string name = text, args = null;
			int p = text.IndexOf('(');
			if (p > 0) { name = text.Substring(0, p); args = text.Substring(p + 1).TrimEnd(')'); }
			else
			{
				int u = text.IndexOf('_');
				if (u > 0) { name = text.Substring(0, u); args = text.Substring(u + 1).Replace('_', ','); }
			}
			name = name.Trim().Trim('[', ']').ToLowerInvariant();
			if (name == "integer") name = "int";
			if (name == "real4") name = "real";
			if (name == "textlong") name = "text";
			var t = new SqlType(name);
			if (args != null)
			{
				var parts = args.Split(',');
				if (t.IsDecimal)
				{
					byte.TryParse(parts[0].Trim(), out t.Precision);
					if (parts.Length > 1) byte.TryParse(parts[1].Trim(), out t.Scale);
				}
				else if (parts[0].Trim().Equals("max", StringComparison.OrdinalIgnoreCase)) t.Length = -1;
				else int.TryParse(parts[0].Trim(), out t.Length);
			}
			return t;
		}

		public bool IsDecimal { get { return Name == "decimal" || Name == "numeric" || Name == "money" || Name == "smallmoney"; } }
		public bool IsInteger { get { return Name == "int" || Name == "bigint" || Name == "smallint" || Name == "tinyint"; } }
		public bool IsString { get { return Name.EndsWith("char") || Name == "text" || Name == "ntext" || Name == "xml"; } }
		public bool IsBinary { get { return Name.EndsWith("binary") || Name == "image" || Name == "timestamp" || Name == "rowversion"; } }
		public bool IsDate { get { return Name.StartsWith("date") || Name == "smalldatetime" || Name == "time"; } }

		/// <summary>The T-SQL text of the type: decimal(18,2), nvarchar(max).</summary>
		public override string ToString()
		{
			if (IsDecimal && Name != "money" && Name != "smallmoney") return Name + "(" + Precision + "," + Scale + ")";
			if ((IsString || IsBinary) && Length != 0 && Name != "text" && Name != "ntext" && Name != "image")
				return Name + "(" + (Length < 0 ? "max" : Length.ToString()) + ")";
			return Name;
		}

		/// <summary>The column type written into the SQLite schema: the declared type with its arguments joined by '_',
		/// so that SQLite's declared-type lookup returns it whole and its affinity rules still hold.</summary>
		public string ToSqliteDecl()
		{
			// SQLite's reader reports "real" and "text" as it reports values of no declared type, so they get other names
			if (Name == "real") return "real4";
			if (Name == "text") return "textlong";
			return ToString().Replace("(", "_").Replace(",", "_").Replace(")", "");
		}

		// ---- values ----
		// Values are kept as SQLite keeps them: long, double, string, byte[] or null.

		public const string DateFormat = "yyyy-MM-dd HH:mm:ss.fff";

		/// <summary>Turns a .NET value into the form kept in SQLite.</summary>
		public static object ToStorage(object v)
		{
			switch (v)
			{
				case null: return null;
				case DBNull _: return null;
				case bool b: return b ? 1L : 0L;
				case byte _: case sbyte _: case short _: case ushort _: case int _: case uint _: case long _:
					return Convert.ToInt64(v);
				case ulong ul: return (long)ul;
				case float f: return (double)f;
				case double d: return d;
				case decimal m: return decimal.Truncate(m) == m && Math.Abs(m) < long.MaxValue ? (object)(long)m : (double)m;
				case DateTime dt: return dt.ToString(DateFormat, CultureInfo.InvariantCulture);
				case DateTimeOffset dto: return dto.DateTime.ToString(DateFormat, CultureInfo.InvariantCulture);
				case TimeSpan ts: return ts.ToString();
				case Guid g: return g.ToString("D").ToUpperInvariant();
				case string s: return s;
				case byte[] bytes: return bytes;
				case char[] chars: return new string(chars);
				default: return Convert.ToString(v, CultureInfo.InvariantCulture);
			}
		}

		/// <summary>Converts a stored value to this type, still in stored form (used for assignment to variables).</summary>
		public object Coerce(object v)
		{
			if (v == null) return null;
			try
			{
				if (IsInteger || Name == "bit")
				{
					if (v is string s)
					{
						s = s.Trim();
						if (Name == "bit" && s.Equals("true", StringComparison.OrdinalIgnoreCase)) return 1L;
						if (Name == "bit" && s.Equals("false", StringComparison.OrdinalIgnoreCase)) return 0L;
						v = double.Parse(s, CultureInfo.InvariantCulture);
					}
					if (v is byte[]) return null;
					long l = v is double d ? (long)Math.Truncate(d) : Convert.ToInt64(v, CultureInfo.InvariantCulture);
					return Name == "bit" ? (l != 0 ? 1L : 0L) : l;
				}
				if (Name == "float" || Name == "real")
				{
					if (v is string s) return double.Parse(s.Trim(), CultureInfo.InvariantCulture);
					return Convert.ToDouble(v, CultureInfo.InvariantCulture);
				}
				if (IsDecimal)
				{
					decimal m = v is string s ? decimal.Parse(s.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture) : Convert.ToDecimal(v, CultureInfo.InvariantCulture);
					return ToStorage(Math.Round(m, Scale, MidpointRounding.AwayFromZero));
				}
				if (IsDate)
				{
					var dt = ToDateTime(v);
					if (Name == "date") dt = dt.Date;
					return dt.ToString(DateFormat, CultureInfo.InvariantCulture);
				}
				if (IsString)
				{
					string s = v is byte[] b ? Encoding.Unicode.GetString(b) : v is double d ? d.ToString("R", CultureInfo.InvariantCulture) : Convert.ToString(v, CultureInfo.InvariantCulture);
					if (Length > 0 && s.Length > Length) s = s.Substring(0, Length);
					return s;
				}
				if (IsBinary)
				{
					if (v is byte[]) return v;
					if (v is string s) return Encoding.Unicode.GetBytes(s);
					return BitConverter.GetBytes(Convert.ToInt64(v));
				}
				if (Name == "uniqueidentifier")
				{
					if (v is byte[] b && b.Length == 16) return new Guid(b).ToString("D").ToUpperInvariant();
					return Guid.Parse(Convert.ToString(v, CultureInfo.InvariantCulture)).ToString("D").ToUpperInvariant();
				}
			}
			catch (FormatException)
			{
				throw new TsqlException(245, "Conversion failed when converting the value '" + Convert.ToString(v, CultureInfo.InvariantCulture) + "' to data type " + Name + ".");
			}
			return v;
		}

		public static System.DateTime ToDateTime(object v)
		{
			if (v is string s)
			{
				s = s.Trim();
				System.DateTime dt;
				string[] formats = { DateFormat, "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd", "yyyyMMdd", "yyyy-MM-ddTHH:mm:ss", "yyyy-MM-ddTHH:mm:ss.fff", "yyyyMMdd HH:mm:ss", "yyyy-MM-dd HH:mm", "yyyy-MM-dd HH:mm:ss.FFFFFFF", "yyyy-MM-ddTHH:mm:ss.FFFFFFF" };
				if (System.DateTime.TryParseExact(s, formats, CultureInfo.InvariantCulture, DateTimeStyles.None, out dt)) return dt;
				if (System.DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.None, out dt)) return dt;
				throw new TsqlException(241, "Conversion failed when converting date and/or time from character string.");
			}
			if (v is double d) return new System.DateTime(1900, 1, 1).AddDays(d);
			if (v is long l) return new System.DateTime(1900, 1, 1).AddDays(l);
			throw new TsqlException(241, "Conversion failed when converting date and/or time.");
		}

		/// <summary>Picks a type for an expression column from the values it holds.</summary>
		public static SqlType Infer(System.Collections.Generic.IEnumerable<object> values)
		{
			bool anyLong = false, anyDouble = false, anyString = false, anyBlob = false, big = false;
			int maxLen = 0;
			foreach (var v in values)
			{
				if (v is long l) { anyLong = true; if (l > int.MaxValue || l < int.MinValue) big = true; }
				else if (v is double) anyDouble = true;
				else if (v is string s) { anyString = true; maxLen = Math.Max(maxLen, s.Length); }
				else if (v is byte[]) anyBlob = true;
			}
			if (anyString) return maxLen > 4000 ? NVarCharMax : NVarChar;
			if (anyBlob) return VarBinaryMax;
			if (anyDouble) return Float;
			if (anyLong) return big ? BigInt : Int;
			return Int;
		}
	}

	/// <summary>An error to be sent to the client as an ERROR token.</summary>
	public class TsqlException : Exception
	{
		public int Number;
		public byte Class;
		public byte State;

		public TsqlException(int number, string message, byte severity = 16, byte state = 1) : base(message)
		{
			Number = number;
			Class = severity;
			State = state;
		}
	}
}
