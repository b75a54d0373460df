// Stand-in for SQL Server: a small TDS server on 127.0.0.1:14330 that runs each statement the
// client sends (a batch, or sp_executesql with its parameters) on SQLite, over the demo catalog
// that demo.sql loads at start, and answers with the SQL Server types that SqlClient reads.
// Only what Mono's SqlClient and EF6 need for the label wizard: no TLS, no authentication.
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

SqliteConnection catalog = Session.Open();
using (SqliteCommand load = catalog.CreateCommand()) {
	load.CommandText = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "demo.sql"));
	load.ExecuteNonQuery();
}
TcpListener listener = new TcpListener(IPAddress.Loopback, 14330);
listener.Start();
Console.WriteLine("SQL Server stand-in listening on 127.0.0.1:14330");
while (true) {
	TcpClient client = listener.AcceptTcpClient();
	new Thread(() => new Session(client.GetStream()).Run()) { IsBackground = true }.Start();
}

class Session(Stream stream) {
	static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
	readonly SqliteConnection db = Open();
	readonly int[] received = new int[16], sent = new int[16];
	bool marsRequested, mars;
	int sid;

	public static SqliteConnection Open() {
		SqliteConnection connection = new SqliteConnection("Data Source=demo;Mode=Memory;Cache=Shared");
		connection.Open();
		// SQL Server's default collation: case-insensitive, culture-aware ("Água" before "Balas").
		CompareInfo compare = CultureInfo.GetCultureInfo("pt-BR").CompareInfo;
		connection.CreateCollation("CI", (a, b) => compare.Compare(a, b, CompareOptions.IgnoreCase));
		return connection;
	}

	public void Run() {
		try {
			while (true) {
				(byte type, byte[] payload) = ReadMessage();
				MemoryStream reply = new MemoryStream();
				BinaryWriter w = new BinaryWriter(reply);
				switch (type) {
				case 0x12:
					marsRequested = PreLoginOption(payload, 4) is int at && payload[at] == 1;
					w.Write(new byte[] { 0, 0, 16, 0, 6, 1, 0, 22, 0, 1, 4, 0, 23, 0, 1, 0xFF, 15, 0, 0, 0, 0, 0, 2, (byte)(marsRequested ? 1 : 0) });
					break;
				case 0x10:
					Token(w, 0xE3, b => { b.Write((byte)1); BVarChar(b, "Etiquetas"); BVarChar(b, "master"); });
					Token(w, 0xE3, b => { b.Write((byte)7); b.Write((byte)5); b.Write(Collation); b.Write((byte)0); });
					Token(w, 0xAD, b => { b.Write((byte)1); b.Write(new byte[] { 0x74, 0, 0, 4 }); BVarChar(b, "SQL Server stand-in"); b.Write(new byte[] { 15, 0, 0, 0 }); });
					// The packet size is always reported as 4096, whatever the login asked for,
					// while SQL Server grants the requested size; Send keeps to it with 4088-byte
					// chunks plus the 8-byte header.
					Token(w, 0xE3, b => { b.Write((byte)4); BVarChar(b, "4096"); BVarChar(b, "4096"); });
					Done(w, 0xFD, 0, 0);
					Send(0x04, reply.ToArray());
					mars = marsRequested;
					continue;
				case 0x01:
					Execute(w, Encoding.Unicode.GetString(payload, Headers(payload), payload.Length - Headers(payload)), new Dictionary<string, string>(), false);
					break;
				case 0x03:
					Rpc(w, new BinaryReader(new MemoryStream(payload, Headers(payload), payload.Length - Headers(payload))));
					break;
				// Other message types, an attention among them, get no reply here, while SQL
				// Server acknowledges an attention with a DONE token.
				default:
					continue;
				}
				Send(0x04, reply.ToArray());
			}
		} catch (EndOfStreamException) {
		} catch (IOException) {
		}
	}

	static int? PreLoginOption(byte[] payload, byte option) {
		for (int i = 0; payload[i] != 0xFF; i += 5) {
			if (payload[i] == option) {
				return payload[i + 1] << 8 | payload[i + 2];
			}
		}
		return null;
	}

	static int Headers(byte[] payload) => BitConverter.ToInt32(payload, 0);

	/// <summary>sp_executesql (proc id 10): @stmt, @params, then the named values.</summary>
	void Rpc(BinaryWriter w, BinaryReader r) {
		// Any other procedure throws IOException, which Run catches, so this connection is no
		// longer served and gets no reply, where SQL Server would run the procedure.
		if (r.ReadUInt16() != 0xFFFF || r.ReadUInt16() != 10) {
			throw new IOException("Only sp_executesql is served.");
		}
		r.ReadUInt16();
		List<(string Name, string Value)> values = new List<(string, string)>();
		while (r.BaseStream.Position < r.BaseStream.Length) {
			string name = Encoding.Unicode.GetString(r.ReadBytes(r.ReadByte() * 2));
			r.ReadByte();
			string value = r.ReadByte() switch {
				0xE7 => ReadNVarChar(r),
				byte type => throw new IOException("Unsupported parameter type " + type)
			};
			values.Add((name, value));
		}
		Execute(w, values[0].Value, values.Skip(2).ToDictionary(v => v.Name, v => v.Value), true);
	}

	static string ReadNVarChar(BinaryReader r) {
		r.ReadBytes(7);
		ushort length = r.ReadUInt16();
		return length == 0xFFFF ? null : Encoding.Unicode.GetString(r.ReadBytes(length));
	}

	/// <summary>Runs the statement on SQLite after three rewrites: TOP (n) to LIMIT n, no [dbo]., N'' to ''.</summary>
	void Execute(BinaryWriter w, string sql, Dictionary<string, string> parameters, bool rpc) {
		MemoryStream result = new MemoryStream();
		BinaryWriter o = new BinaryWriter(result);
		try {
			using SqliteCommand command = db.CreateCommand();
			Match top = Regex.Match(sql, @"^\s*SELECT\s+TOP\s*\((\d+)\)");
			command.CommandText = (top.Success ? "SELECT" + sql.Substring(top.Length) + " LIMIT " + top.Groups[1].Value : sql).Replace("[dbo].", "").Replace("N'", "'");
			foreach (KeyValuePair<string, string> parameter in parameters) {
				command.Parameters.AddWithValue(parameter.Key, (object)parameter.Value ?? DBNull.Value);
			}
			using SqliteDataReader reader = command.ExecuteReader();
			Dictionary<string, string> casts = Regex.Matches(sql, @"\bAS\s+(\w+)\)\s+AS\s+\[(\w+)\]", RegexOptions.IgnoreCase).GroupBy(m => m.Groups[2].Value).ToDictionary(g => g.Key, g => g.First().Groups[1].Value);
			char[] kinds = new char[reader.FieldCount];
			o.Write((byte)0x81);
			o.Write((ushort)kinds.Length);
			for (int i = 0; i < kinds.Length; i++) {
				string type = (casts.GetValueOrDefault(reader.GetName(i)) ?? reader.GetDataTypeName(i)).ToLowerInvariant();
				// A column's type comes from a CAST in the statement or else from SQLite's type
				// name; anything not text, bit or money goes out as a 4-byte int, where SQL Server
				// sends the column's own type.
				kinds[i] = type.Contains("char") || type.Contains("text") ? 'n' : type == "bit" ? 'b' : type == "money" ? 'm' : 'i';
				o.Write(0);
				o.Write((ushort)1);
				o.Write(kinds[i] switch { 'n' => (byte)0xE7, 'b' => (byte)0x68, 'm' => (byte)0x6E, _ => (byte)0x26 });
				if (kinds[i] == 'n') {
					o.Write((ushort)8000);
					o.Write(Collation);
				} else {
					o.Write((byte)(kinds[i] == 'b' ? 1 : kinds[i] == 'm' ? 8 : 4));
				}
				BVarChar(o, reader.GetName(i));
			}
			long count = 0;
			while (reader.Read()) {
				count++;
				o.Write((byte)0xD1);
				for (int i = 0; i < kinds.Length; i++) {
					if (reader.IsDBNull(i)) {
						if (kinds[i] == 'n') {
							o.Write((ushort)0xFFFF);
						} else {
							o.Write((byte)0);
						}
					} else if (kinds[i] == 'n') {
						byte[] text = Encoding.Unicode.GetBytes(reader.GetString(i));
						o.Write((ushort)text.Length);
						o.Write(text);
					} else if (kinds[i] == 'b') {
						o.Write((byte)1);
						o.Write((byte)(reader.GetInt64(i) != 0 ? 1 : 0));
					} else if (kinds[i] == 'm') {
						long money = (long)(reader.GetDecimal(i) * 10000);
						o.Write((byte)8);
						o.Write((int)(money >> 32));
						o.Write((uint)money);
					} else {
						o.Write((byte)4);
						o.Write((int)reader.GetInt64(i));
					}
				}
			}
			if (rpc) {
				Done(o, 0xFF, 0x10, count);
				o.Write((byte)0x79);
				o.Write(0);
				Done(o, 0xFE, 0, 0);
			} else {
				Done(o, 0xFD, 0x10, count);
			}
			w.Write(result.ToArray());
		} catch (SqliteException e) {
			Console.WriteLine(e.Message + "\n" + sql);
			Token(w, 0xAA, b => {
				// Error number 50000, state 1 and class 16 are fixed, where SQL Server reports the
				// failing error's own number and severity.
				b.Write(50000);
				b.Write((byte)1);
				b.Write((byte)16);
				b.Write((ushort)e.Message.Length);
				b.Write(Encoding.Unicode.GetBytes(e.Message));
				BVarChar(b, "stand-in");
				BVarChar(b, "");
				b.Write(1);
			});
			Done(w, 0xFD, 0x02, 0);
		}
	}

	static void Token(BinaryWriter w, byte token, Action<BinaryWriter> body) {
		MemoryStream data = new MemoryStream();
		body(new BinaryWriter(data));
		w.Write(token);
		w.Write((ushort)data.Length);
		w.Write(data.ToArray());
	}

	static void Done(BinaryWriter w, byte token, ushort status, long count) {
		w.Write(token);
		w.Write(status);
		w.Write((ushort)0);
		w.Write(count);
	}

	static void BVarChar(BinaryWriter w, string text) {
		w.Write((byte)text.Length);
		w.Write(Encoding.Unicode.GetBytes(text));
	}

	/// <summary>Reads one TDS message; after a MARS login each packet comes inside an SMP header.</summary>
	(byte, byte[]) ReadMessage() {
		MemoryStream payload = new MemoryStream();
		while (true) {
			if (mars) {
				byte[] smp = ReadExactly(16);
				sid = BitConverter.ToUInt16(smp, 2);
				if (smp[1] != 0x08) {
					continue;
				}
				received[sid]++;
			}
			byte[] header = ReadExactly(8);
			payload.Write(ReadExactly((header[2] << 8 | header[3]) - 8));
			if ((header[1] & 1) == 1) {
				return (header[0], payload.ToArray());
			}
			if (mars) {
				stream.Write(Smp(0x02, 0));
			}
		}
	}

	byte[] ReadExactly(int count) {
		byte[] buffer = new byte[count];
		stream.ReadExactly(buffer);
		return buffer;
	}

	byte[] Smp(byte flags, int length) {
		MemoryStream data = new MemoryStream();
		BinaryWriter w = new BinaryWriter(data);
		w.Write((byte)0x53);
		w.Write(flags);
		w.Write((ushort)sid);
		w.Write(16 + length);
		w.Write(flags == 0x08 ? ++sent[sid] : sent[sid]);
		w.Write(received[sid] + 4);
		return data.ToArray();
	}

	/// <summary>Sends a message in packets of at most 4096 bytes, each in SMP DATA after a MARS login.</summary>
	void Send(byte type, byte[] message) {
		int offset = 0;
		byte id = 1;
		do {
			int size = Math.Min(4088, message.Length - offset);
			bool last = offset + size == message.Length;
			byte[] header = { type, (byte)(last ? 1 : 0), (byte)((size + 8) >> 8), (byte)(size + 8), 0, 0, id++, 0 };
			if (mars) {
				stream.Write(Smp(0x08, size + 8));
			}
			stream.Write(header);
			stream.Write(message, offset, size);
			offset += size;
		} while (offset < message.Length);
	}
}
