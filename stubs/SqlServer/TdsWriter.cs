// Stand-in for SQL Server: writes TDS 7.4 packets and tokens (result sets, DONE, errors, return values) to the client.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace SqlServerStandIn
{
	/// <summary>A column of a result set: its name and declared type.</summary>
	public sealed class ColumnInfo
	{
		public string Name;
		public SqlType Type;
	}

	/// <summary>Collects the tokens of one response and sends them as TDS packets.</summary>
	public sealed class TdsWriter
	{
		public const byte TokenColMetadata = 0x81, TokenRow = 0xD1, TokenDone = 0xFD, TokenDoneProc = 0xFE, TokenDoneInProc = 0xFF,
			TokenReturnStatus = 0x79, TokenReturnValue = 0xAC, TokenError = 0xAA, TokenInfo = 0xAB, TokenEnvChange = 0xE3, TokenLoginAck = 0xAD;
		public const ushort DoneMore = 0x1, DoneError = 0x2, DoneCount = 0x10, DoneAttn = 0x20;

		/// <summary>
		/// This collation is sent at login and for every string column, whatever the database uses.
		/// SQL Server reports the actual collation.
		/// </summary>
		static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };   // Latin1_General, case-insensitive
		readonly Stream _stream;
		readonly MemoryStream _buf = new MemoryStream();
		public int PacketSize = 4096;

		public TdsWriter(Stream stream)
		{
			_stream = stream;
		}

		public void Byte(byte b) { _buf.WriteByte(b); }
		public void UShort(int v) { _buf.WriteByte((byte)v); _buf.WriteByte((byte)(v >> 8)); }
		public void Int(int v) { Bytes(BitConverter.GetBytes(v)); }
		public void Long(long v) { Bytes(BitConverter.GetBytes(v)); }
		public void Bytes(byte[] b) { _buf.Write(b, 0, b.Length); }

		public void BVarChar(string s)
		{
			s = s ?? "";
			Byte((byte)s.Length);
			Bytes(Encoding.Unicode.GetBytes(s));
		}

		public void UsVarChar(string s)
		{
			s = s ?? "";
			UShort(s.Length);
			Bytes(Encoding.Unicode.GetBytes(s));
		}

		/// <summary>Sends what has been collected as packets of the given type; the last has the end-of-message bit.</summary>
		public void Flush(byte type)
		{
			byte[] data = _buf.ToArray();
			_buf.SetLength(0);
			int max = PacketSize - 8, offset = 0;
			byte packetId = 1;
			do
			{
				int n = Math.Min(max, data.Length - offset);
				bool last = offset + n >= data.Length;
				var header = new byte[8];
				header[0] = type;
				header[1] = (byte)(last ? 1 : 0);
				header[2] = (byte)((n + 8) >> 8);
				header[3] = (byte)(n + 8);
				// The SPID bytes of every header are left zero, whereas SQL Server puts the
				// session's id there.
				header[6] = packetId++;
				_stream.Write(header, 0, 8);
				_stream.Write(data, offset, n);
				offset += n;
			} while (offset < data.Length);
			_stream.Flush();
		}

		// ---- tokens ----

		public void EnvChange(byte type, string newValue, string oldValue)
		{
			var nv = Encoding.Unicode.GetBytes(newValue);
			var ov = Encoding.Unicode.GetBytes(oldValue);
			Byte(TokenEnvChange);
			UShort(3 + nv.Length + ov.Length);
			Byte(type);
			Byte((byte)newValue.Length); Bytes(nv);
			Byte((byte)oldValue.Length); Bytes(ov);
		}

		public void EnvChangeBytes(byte type, byte[] newValue, byte[] oldValue)
		{
			Byte(TokenEnvChange);
			UShort(3 + newValue.Length + oldValue.Length);
			Byte(type);
			Byte((byte)newValue.Length); Bytes(newValue);
			Byte((byte)oldValue.Length); Bytes(oldValue);
		}

		public void CollationEnvChange()
		{
			Byte(TokenEnvChange);
			UShort(8);
			Byte(7);
			Byte(5); Bytes(Collation);
			Byte(0);
		}

		public void LoginAck(string progName, byte major, byte minor, ushort build)
		{
			var name = Encoding.Unicode.GetBytes(progName);
			Byte(TokenLoginAck);
			UShort(1 + 4 + 1 + name.Length + 4);
			Byte(1);
			Bytes(new byte[] { 0x74, 0x00, 0x00, 0x04 });
			Byte((byte)progName.Length); Bytes(name);
			Byte(major); Byte(minor); Byte((byte)(build >> 8)); Byte((byte)build);
		}

		public void Message(bool error, int number, byte state, byte severity, string text, string server, string proc, int line)
		{
			var ms = new TdsWriter(null);
			ms.Int(number); ms.Byte(state); ms.Byte(severity);
			ms.UsVarChar(text); ms.BVarChar(server); ms.BVarChar(proc); ms.Int(line);
			var body = ms._buf.ToArray();
			Byte(error ? TokenError : TokenInfo);
			UShort(body.Length);
			Bytes(body);
		}

		public void Done(byte token, ushort status, ushort curCmd, long rowCount)
		{
			Byte(token);
			UShort(status);
			UShort(curCmd);
			Long(rowCount);
		}

		public void ReturnStatus(int value)
		{
			Byte(TokenReturnStatus);
			Int(value);
		}

		public void ReturnValue(int ordinal, string name, SqlType type, object value)
		{
			Byte(TokenReturnValue);
			UShort(ordinal);
			BVarChar(name);
			Byte(1);
			Int(0);
			UShort(0x0009);   // nullable, updateable
			TypeInfo(type);
			SafeValue(type, value);
		}

		public void ColMetadata(IList<ColumnInfo> columns)
		{
			Byte(TokenColMetadata);
			UShort(columns.Count);
			foreach (var c in columns)
			{
				Int(0);
				// Every column is reported nullable and updateable with user type 0. SQL Server
				// reports each column's own nullability.
				UShort(0x0009);
				TypeInfo(c.Type);
				BVarChar(c.Name);
			}
		}

		public void Row(IList<ColumnInfo> columns, object[] values)
		{
			Byte(TokenRow);
			for (int i = 0; i < columns.Count; i++) SafeValue(columns[i].Type, values[i]);
		}

		/// <summary>A value that does not fit its type goes as NULL rather than breaking the stream.</summary>
		void SafeValue(SqlType type, object value)
		{
			// Where this sends NULL, SQL Server would end the statement with a conversion or
			// overflow error.
			var one = new TdsWriter(null);
			try { one.Value(type, value); }
			catch (Exception) { one = new TdsWriter(null); one.Value(type, null); }
			Bytes(one._buf.ToArray());
		}

		/// <summary>The wire form of a declared type; char types go as nvarchar, binary ones as varbinary.</summary>
		public static SqlType WireType(SqlType t)
		{
			// Types are widened here rather than sent as declared: strings go as nvarchar,
			// binaries as varbinary, everything IsDate accepts as datetime, and money as decimal.
			// SQL Server sends each column and return value with its own type.
			if (t.IsString) return t.Length < 0 || t.Length > 4000 || t.Name == "text" || t.Name == "ntext" || t.Name == "xml" ? SqlType.NVarCharMax : SqlType.NVarChar;
			if (t.IsBinary) return t.Length < 0 || t.Length > 8000 || t.Name == "image" ? SqlType.VarBinaryMax : new SqlType("varbinary", 8000);
			if (t.IsDate) return SqlType.DateTime;
			if (t.Name == "money" || t.Name == "smallmoney") return new SqlType("decimal", 0, t.Precision, t.Scale);
			switch (t.Name)
			{
				case "int": case "bigint": case "smallint": case "tinyint": case "bit": case "float": case "real": case "decimal": case "numeric": case "uniqueidentifier":
					return t;
			}
			return SqlType.NVarCharMax;
		}

		void TypeInfo(SqlType t)
		{
			t = WireType(t);
			switch (t.Name)
			{
				case "int": Byte(0x26); Byte(4); break;
				case "bigint": Byte(0x26); Byte(8); break;
				case "smallint": Byte(0x26); Byte(2); break;
				case "tinyint": Byte(0x26); Byte(1); break;
				case "bit": Byte(0x68); Byte(1); break;
				case "float": Byte(0x6D); Byte(8); break;
				case "real": Byte(0x6D); Byte(4); break;
				case "datetime": Byte(0x6F); Byte(8); break;
				case "decimal": case "numeric": Byte(0x6A); Byte(17); Byte(t.Precision); Byte(t.Scale); break;
				case "uniqueidentifier": Byte(0x24); Byte(16); break;
				case "nvarchar": Byte(0xE7); UShort(t.Length < 0 ? 0xFFFF : 8000); Bytes(Collation); break;
				case "varbinary": Byte(0xA5); UShort(t.Length < 0 ? 0xFFFF : 8000); break;
				default: throw new InvalidOperationException("type " + t.Name);
			}
		}

		void Value(SqlType declared, object v)
		{
			var t = WireType(declared);
			if (v != null && !t.IsString && !t.IsBinary && v is string s && s.Length == 0 && t.Name != "uniqueidentifier") v = null;
			object c = null;
			if (v != null)
			{
				try { c = t.Coerce(v); }
				catch (TsqlException) { c = null; }
			}
			switch (t.Name)
			{
				case "int": case "bigint": case "smallint": case "tinyint":
					if (c == null) { Byte(0); break; }
					long l = (long)c;
					if (t.Name == "int") { Byte(4); Int((int)l); }
					else if (t.Name == "bigint") { Byte(8); Long(l); }
					else if (t.Name == "smallint") { Byte(2); UShort((short)l); }
					else { Byte(1); Byte((byte)l); }
					break;
				case "bit":
					if (c == null) { Byte(0); break; }
					Byte(1); Byte((byte)((long)c != 0 ? 1 : 0));
					break;
				case "float": case "real":
					if (c == null) { Byte(0); break; }
					if (t.Name == "float") { Byte(8); Bytes(BitConverter.GetBytes((double)c)); }
					else { Byte(4); Bytes(BitConverter.GetBytes((float)(double)c)); }
					break;
				case "datetime":
					if (c == null) { Byte(0); break; }
					{
						var dt = SqlType.ToDateTime(c);
						// Dates before 1753 are sent as 1 January 1753 rather than refused, which
						// SQL Server's datetime cannot hold.
						if (dt.Year < 1753) dt = new DateTime(1753, 1, 1);
						var epoch = new DateTime(1900, 1, 1);
						int days = (int)(dt.Date - epoch).TotalDays;
						uint ticks = (uint)Math.Round((dt - dt.Date).TotalMilliseconds * 0.3);
						Byte(8); Int(days); Int((int)ticks);
					}
					break;
				case "decimal": case "numeric":
					if (c == null) { Byte(0); break; }
					{
						decimal m = Math.Round(Convert.ToDecimal(c, CultureInfo.InvariantCulture), Math.Min((int)t.Scale, 28), MidpointRounding.AwayFromZero);
						int[] bits = decimal.GetBits(m);
						int scale = (bits[3] >> 16) & 0xFF;
						var mag = new System.Numerics.BigInteger(new decimal(bits[0], bits[1], bits[2], false, 0));
						for (int i = scale; i < t.Scale; i++) mag *= 10;
						for (int i = scale; i > t.Scale; i--) mag /= 10;
						byte[] raw = mag.ToByteArray();
						var fixedBytes = new byte[16];
						Array.Copy(raw, fixedBytes, Math.Min(raw.Length, 16));
						Byte(17); Byte((byte)(m < 0 ? 0 : 1)); Bytes(fixedBytes);
					}
					break;
				case "uniqueidentifier":
					if (c == null) { Byte(0); break; }
					Byte(16); Bytes(Guid.Parse((string)c).ToByteArray());
					break;
				case "nvarchar":
					{
						byte[] data = c == null ? null : Encoding.Unicode.GetBytes((string)c);
						if (t.Length < 0) Plp(data);
						else if (data == null) UShort(0xFFFF);
						else { UShort(data.Length); Bytes(data); }
					}
					break;
				case "varbinary":
					{
						byte[] data = (byte[])c;
						if (t.Length < 0) Plp(data);
						else if (data == null) UShort(0xFFFF);
						else { UShort(data.Length); Bytes(data); }
					}
					break;
			}
		}

		void Plp(byte[] data)
		{
			if (data == null) { Long(-1); return; }
			Long(data.Length);
			if (data.Length > 0) { Int(data.Length); Bytes(data); }
			Int(0);
		}
	}
}
