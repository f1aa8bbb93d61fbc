// Stand-in for SQL Server: one client connection speaking TDS 7.4 (PRELOGIN, LOGIN7, SQL batch, RPC, attention, transaction manager).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace SqlServerStandIn
{
	public sealed class TdsSession
	{
		const byte PacketSqlBatch = 1, PacketRpc = 3, PacketReply = 4, PacketAttention = 6, PacketBulkLoad = 7, PacketTransaction = 14, PacketLogin7 = 16, PacketPrelogin = 18;

		readonly TcpClient _client;
		readonly Stream _stream;
		readonly TdsWriter _out;
		readonly Session _session;
		string _loginDatabase;

		public TdsSession(TcpClient client, Server server)
		{
			_client = client;
			_stream = client.GetStream();
			_out = new TdsWriter(_stream);
			_session = new Session(server, _out);
		}

		public void Run()
		{
			try
			{
				while (true)
				{
					byte type, status;
					byte[] message = ReadMessage(out type, out status);
					if (message == null) break;
					if ((status & 0x08) != 0 || (status & 0x10) != 0) ResetConnection();
					switch (type)
					{
						case PacketPrelogin: Prelogin(); break;
						case PacketLogin7: Login(message); break;
						case PacketSqlBatch: Batch(message); break;
						case PacketRpc: Rpc(message); break;
						case PacketTransaction: Transaction(message); break;
						case PacketBulkLoad: _session.BulkLoad(message); _out.Flush(PacketReply); break;
						case PacketAttention:
							_out.Done(TdsWriter.TokenDone, TdsWriter.DoneAttn, 0, 0);
							_out.Flush(PacketReply);
							break;
						default:
							throw new IOException("unknown packet type " + type);
					}
				}
			}
			catch (IOException) { }
			catch (ObjectDisposedException) { }
			catch (Exception e) { Console.Error.WriteLine("connection ended: " + e); }
			finally
			{
				_session.Dispose();
				_client.Close();
			}
		}

		byte[] ReadMessage(out byte type, out byte status)
		{
			var body = new MemoryStream();
			type = 0; status = 0;
			var header = new byte[8];
			while (true)
			{
				if (!ReadFully(header, 8)) return null;
				type = header[0];
				status |= header[1];
				int length = (header[2] << 8) | header[3];
				var data = new byte[length - 8];
				if (!ReadFully(data, data.Length)) return null;
				body.Write(data, 0, data.Length);
				if ((header[1] & 0x01) != 0) return body.ToArray();
			}
		}

		bool ReadFully(byte[] buffer, int count)
		{
			int read = 0;
			while (read < count)
			{
				int n = _stream.Read(buffer, read, count - read);
				if (n <= 0) return false;
				read += n;
			}
			return true;
		}

		/// <summary>
		/// The answer is fixed and the client's PRELOGIN options are never read: encryption is
		/// always refused and no TLS handshake follows. SQL Server can negotiate encryption from
		/// those options.
		/// </summary>
		void Prelogin()
		{
			// VERSION, ENCRYPTION (not supported), INSTOPT, THREADID, MARS
			byte[][] options = { new byte[] { 13, 0, 0x0F, 0xA1, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[0], new byte[] { 0 } };
			int offset = options.Length * 5 + 1;
			for (int i = 0; i < options.Length; i++)
			{
				_out.Byte((byte)i);
				_out.Byte((byte)(offset >> 8)); _out.Byte((byte)offset);
				_out.Byte((byte)(options[i].Length >> 8)); _out.Byte((byte)options[i].Length);
				offset += options[i].Length;
			}
			_out.Byte(0xFF);
			foreach (var o in options) _out.Bytes(o);
			_out.Flush(PacketReply);
		}

		static string LoginString(byte[] m, int at)
		{
			int offset = BitConverter.ToUInt16(m, at), count = BitConverter.ToUInt16(m, at + 2);
			return count == 0 ? "" : Encoding.Unicode.GetString(m, offset, count * 2);
		}

		/// <summary>
		/// No login name or password is read, so every login succeeds once the database opens, and
		/// the TDS and server versions in the acknowledgement are always the same. SQL Server, by
		/// contrast, authenticates the login.
		/// </summary>
		void Login(byte[] m)
		{
			int packetSize = BitConverter.ToInt32(m, 8);
			string database = LoginString(m, 68);
			try
			{
				_session.UseDatabase(string.IsNullOrEmpty(database) ? "master" : database, true);
			}
			catch (TsqlException e)
			{
				_out.Message(true, 4060, 1, 11, "Cannot open database \"" + database + "\" requested by the login. The login failed. (" + e.Message + ")", "SqlServerStandIn", "", 1);
				_out.Done(TdsWriter.TokenDone, TdsWriter.DoneError, 0, 0);
				_out.Flush(PacketReply);
				return;
			}
			_loginDatabase = _session.DatabaseName;
			_out.EnvChange(1, _session.DatabaseName, "master");
			_out.Message(false, 5701, 2, 0, "Changed database context to '" + _session.DatabaseName + "'.", "SqlServerStandIn", "", 1);
			_out.CollationEnvChange();
			_out.EnvChange(2, "us_english", "");
			if (packetSize >= 512 && packetSize <= 32767)
			{
				_out.EnvChange(4, packetSize.ToString(CultureInfo.InvariantCulture), "4096");
			}
			_out.LoginAck("Microsoft SQL Server", 13, 0, 4001);
			_out.Done(TdsWriter.TokenDone, 0, 0, 0);
			_out.Flush(PacketReply);
			if (packetSize >= 512 && packetSize <= 32767) _out.PacketSize = packetSize;
		}

		void ResetConnection()
		{
			_session.Reset();
			if (_loginDatabase != null && !string.Equals(_session.DatabaseName, _loginDatabase, StringComparison.OrdinalIgnoreCase))
				_session.UseDatabase(_loginDatabase, false);
			_out.EnvChangeBytes(18, new byte[0], new byte[0]);
		}

		/// <summary>
		/// The ALL_HEADERS block is only skipped, so its transaction descriptor and request count
		/// are ignored. SQL Server uses them to tie a request to its transaction.
		/// </summary>
		static int SkipAllHeaders(byte[] m)
		{
			int total = BitConverter.ToInt32(m, 0);
			return total >= 4 && total <= m.Length ? total : 0;
		}

		void Batch(byte[] m)
		{
			int at = SkipAllHeaders(m);
			string text = Encoding.Unicode.GetString(m, at, m.Length - at);
			_session.RunBatch(text);
			_out.Flush(PacketReply);
		}

		/// <summary>
		/// Only begin, commit and rollback are handled, and any transaction name or isolation level
		/// sent with them is not read. Other requests, such as saving a transaction, are refused
		/// with an error here, though SQL Server supports them.
		/// </summary>
		void Transaction(byte[] m)
		{
			var r = new TdsReader(m, SkipAllHeaders(m));
			int request = r.UShort();
			ushort status = 0;
			try
			{
				switch (request)
				{
					case 5: _session.BeginTransaction(); break;          // TM_BEGIN_XACT
					case 7: _session.CommitTransaction(); break;         // TM_COMMIT_XACT
					case 8: _session.RollbackTransaction(); break;       // TM_ROLLBACK_XACT
					default: throw new TsqlException(0, "Transaction request " + request + " is not supported.");
				}
			}
			catch (TsqlException e)
			{
				_session.SendError(e);
				status = TdsWriter.DoneError;
			}
			_out.Done(TdsWriter.TokenDone, status, 0, 0);
			_out.Flush(PacketReply);
		}

		void Rpc(byte[] m)
		{
			var r = new TdsReader(m, SkipAllHeaders(m));
			while (r.Position < m.Length)
			{
				string name;
				int nameLength = r.UShort();
				if (nameLength == 0xFFFF)
				{
					int id = r.UShort();
					// Only procedure id 10 gets its name here. Other well-known ids, such as those
					// of sp_prepare or sp_execute, reach the session as a made-up name, whereas
					// SQL Server runs them as its system procedures.
					switch (id)
					{
						case 10: name = "sp_executesql"; break;
						default: name = "sp_procid_" + id; break;
					}
				}
				else name = r.Chars(nameLength);
				r.UShort();   // option flags
				var args = new List<RpcParameter>();
				while (r.Position < m.Length && m[r.Position] != 0x80 && m[r.Position] != 0xFF && m[r.Position] != 0xFE)
				{
					var p = new RpcParameter();
					p.Name = r.BVarChar();
					byte flags = r.Byte();
					p.Output = (flags & 0x01) != 0;
					p.Type = r.TypeInfo();
					p.Value = r.Value(p.Type);
					args.Add(p);
				}
				_session.RunRpc(name, args);
				if (r.Position < m.Length) r.Byte();
			}
			_out.Flush(PacketReply);
		}
	}

	public sealed class RpcParameter
	{
		public string Name;
		public bool Output;
		public SqlType Type;
		public object Value;   // stored form
	}

	/// <summary>Reads the client's values and type descriptions out of a message.</summary>
	public sealed class TdsReader
	{
		readonly byte[] _m;
		public int Position;

		public TdsReader(byte[] m, int position)
		{
			_m = m;
			Position = position;
		}

		public byte Byte() { return _m[Position++]; }
		public int UShort() { int v = BitConverter.ToUInt16(_m, Position); Position += 2; return v; }
		public int Int() { int v = BitConverter.ToInt32(_m, Position); Position += 4; return v; }
		public long Long() { long v = BitConverter.ToInt64(_m, Position); Position += 8; return v; }
		public byte[] Bytes(int n) { var b = new byte[n]; Array.Copy(_m, Position, b, 0, n); Position += n; return b; }
		public string Chars(int n) { string s = Encoding.Unicode.GetString(_m, Position, n * 2); Position += n * 2; return s; }
		public string BVarChar() { return Chars(Byte()); }

		// Wire types: the type byte and its length/precision/collation, remembered for reading the value.
		public SqlType TypeInfo()
		{
			byte t = Byte();
			SqlType st;
			switch (t)
			{
				case 0x26: { int n = Byte(); st = new SqlType(n == 1 ? "tinyint" : n == 2 ? "smallint" : n == 8 ? "bigint" : "int"); st.Length = n; break; }
				case 0x30: st = new SqlType("tinyint", 1); break;
				case 0x34: st = new SqlType("smallint", 2); break;
				case 0x38: st = new SqlType("int", 4); break;
				case 0x7F: st = new SqlType("bigint", 8); break;
				case 0x32: st = new SqlType("bit", 1); break;
				case 0x68: Byte(); st = new SqlType("bit", 1); break;
				case 0x3E: st = new SqlType("float", 8); break;
				case 0x3B: st = new SqlType("real", 4); break;
				case 0x6D: { int n = Byte(); st = new SqlType(n == 4 ? "real" : "float", n); break; }
				case 0x6E: { int n = Byte(); st = new SqlType(n == 4 ? "smallmoney" : "money"); st.Length = n; break; }
				case 0x3C: st = new SqlType("money"); st.Length = 8; break;
				case 0x7A: st = new SqlType("smallmoney"); st.Length = 4; break;
				case 0x6F: { int n = Byte(); st = new SqlType(n == 4 ? "smalldatetime" : "datetime", n); break; }
				case 0x3D: st = new SqlType("datetime", 8); break;
				case 0x3A: st = new SqlType("smalldatetime", 4); break;
				case 0x28: st = new SqlType("date"); break;
				case 0x29: st = new SqlType("time"); st.Scale = Byte(); break;
				case 0x2A: st = new SqlType("datetime2"); st.Scale = Byte(); break;
				case 0x2B: st = new SqlType("datetimeoffset"); st.Scale = Byte(); break;
				case 0x6A: case 0x6C: { Byte(); byte p = Byte(), s = Byte(); st = new SqlType(t == 0x6A ? "decimal" : "numeric", 0, p, s); break; }
				case 0x24: Byte(); st = new SqlType("uniqueidentifier"); break;
				case 0xE7: case 0xEF: case 0xA7: case 0xAF:
					{
						int n = UShort(); Bytes(5);
						bool unicode = t == 0xE7 || t == 0xEF;
						st = new SqlType(t == 0xE7 ? "nvarchar" : t == 0xEF ? "nchar" : t == 0xA7 ? "varchar" : "char", n == 0xFFFF ? -1 : unicode ? n / 2 : n);
						break;
					}
				case 0xA5: case 0xAD: { int n = UShort(); st = new SqlType(t == 0xA5 ? "varbinary" : "binary", n == 0xFFFF ? -1 : n); break; }
				case 0x23: case 0x63: Int(); Bytes(5); st = new SqlType(t == 0x23 ? "text" : "ntext", -1); break;
				case 0x22: Int(); st = new SqlType("image", -1); break;
				case 0xF1: Byte(); st = new SqlType("xml", -1); break;
				// Parameter types beyond these, such as sql_variant, user-defined types and
				// table-valued parameters, are refused with an error here, though SQL Server
				// accepts them in RPC calls.
				default: throw new TsqlException(8016, "The incoming TDS parameter type 0x" + t.ToString("X2") + " is not supported.");
			}
			st.WireCode = t;
			return st;
		}

		public object Value(SqlType t)
		{
			switch (t.WireCode)
			{
				case 0x30: return (long)Byte();
				case 0x34: return (long)(short)UShort();
				case 0x38: return (long)Int();
				case 0x7F: return Long();
				case 0x32: return Byte() != 0 ? 1L : 0L;
				case 0x3E: { double d = BitConverter.ToDouble(_m, Position); Position += 8; return d; }
				case 0x3B: { float f = BitConverter.ToSingle(_m, Position); Position += 4; return (double)f; }
				case 0x3C: return ToMoney(8);
				case 0x7A: return ToMoney(4);
				case 0x3D: return DateTimeValue(8);
				case 0x3A: return DateTimeValue(4);
			}
			if (t.Length == -1 && (t.WireCode == 0xE7 || t.WireCode == 0xA7 || t.WireCode == 0xA5 || t.WireCode == 0xF1))
			{
				byte[] plp = Plp();
				if (plp == null) return null;
				if (t.WireCode == 0xA5) return plp;
				return t.WireCode == 0xA7 ? Encoding.GetEncoding(1252).GetString(plp) : Encoding.Unicode.GetString(plp);
			}
			switch (t.WireCode)
			{
				case 0xE7: case 0xEF: case 0xA7: case 0xAF: case 0xA5: case 0xAD:
					{
						int n = UShort();
						if (n == 0xFFFF) return null;
						byte[] b = Bytes(n);
						if (t.WireCode == 0xA5 || t.WireCode == 0xAD) return b;
						return t.WireCode == 0xE7 || t.WireCode == 0xEF ? Encoding.Unicode.GetString(b) : Encoding.GetEncoding(1252).GetString(b);
					}
				case 0x23: case 0x63: case 0x22:
					{
						int n = Int();
						if (n == -1) return null;
						byte[] b = Bytes(n);
						if (t.WireCode == 0x22) return b;
						return t.WireCode == 0x63 ? Encoding.Unicode.GetString(b) : Encoding.GetEncoding(1252).GetString(b);
					}
			}
			int len = Byte();
			if (len == 0) return null;
			switch (t.WireCode)
			{
				case 0x26:
					if (len == 1) return (long)Byte();
					if (len == 2) return (long)(short)UShort();
					if (len == 4) return (long)Int();
					return Long();
				case 0x68: return Byte() != 0 ? 1L : 0L;
				case 0x6D:
					if (len == 4) { float f = BitConverter.ToSingle(_m, Position); Position += 4; return (double)f; }
					{ double d = BitConverter.ToDouble(_m, Position); Position += 8; return d; }
				case 0x6E: return ToMoney(len);
				case 0x6F: return DateTimeValue(len);
				case 0x6A: case 0x6C:
					{
						bool positive = Byte() == 1;
						byte[] mag = Bytes(len - 1);
						var big = new System.Numerics.BigInteger(Concat(mag, new byte[] { 0 }));
						decimal m = (decimal)big;
						for (int i = 0; i < t.Scale; i++) m /= 10;
						return SqlType.ToStorage(positive ? m : -m);
					}
				case 0x24: return SqlType.ToStorage(new Guid(Bytes(16)));
				case 0x28: return SqlType.ToStorage(new DateTime(1, 1, 1).AddDays(Date3()));
				case 0x29: return SqlType.ToStorage(Time(len, t.Scale));
				case 0x2A:
					{
						var time = Time(len - 3, t.Scale);
						return SqlType.ToStorage(new DateTime(1, 1, 1).AddDays(Date3()).Add(time));
					}
				case 0x2B:
					{
						var time = Time(len - 5, t.Scale);
						var dt = new DateTime(1, 1, 1).AddDays(Date3()).Add(time);
						int offset = (short)UShort();
						return SqlType.ToStorage(dt.AddMinutes(offset));
					}
			}
			throw new TsqlException(8016, "The incoming parameter value could not be read.");
		}

		static byte[] Concat(byte[] a, byte[] b)
		{
			var r = new byte[a.Length + b.Length];
			a.CopyTo(r, 0); b.CopyTo(r, a.Length);
			return r;
		}

		int Date3() { int d = _m[Position] | (_m[Position + 1] << 8) | (_m[Position + 2] << 16); Position += 3; return d; }

		TimeSpan Time(int len, int scale)
		{
			long v = 0;
			for (int i = 0; i < len; i++) v |= (long)_m[Position + i] << (8 * i);
			Position += len;
			for (int i = scale; i < 7; i++) v *= 10;
			return new TimeSpan(v);
		}

		object ToMoney(int len)
		{
			long v = len == 4 ? Int() : ((long)Int() << 32) | (uint)Int();
			return SqlType.ToStorage(v / 10000m);
		}

		object DateTimeValue(int len)
		{
			var epoch = new DateTime(1900, 1, 1);
			if (len == 4) { int days = UShort(); int minutes = UShort(); return SqlType.ToStorage(epoch.AddDays(days).AddMinutes(minutes)); }
			int d = Int(); uint ticks = (uint)Int();
			return SqlType.ToStorage(epoch.AddDays(d).AddMilliseconds(Math.Round(ticks / 0.3)));
		}

		byte[] Plp()
		{
			ulong total = (ulong)Long();
			if (total == 0xFFFFFFFFFFFFFFFF) return null;
			var ms = new MemoryStream();
			while (true)
			{
				int chunk = Int();
				if (chunk == 0) break;
				ms.Write(_m, Position, chunk);
				Position += chunk;
			}
			return ms.ToArray();
		}
	}
}
