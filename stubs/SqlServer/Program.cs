// Stand-in for SQL Server: a small TDS server on 127.0.0.1:1433 for the site's System.Data.SqlClient
// calls (SQL batches, sp_executesql and stored procedures), doing the work on a SQLite file.
// Usage: SqlServer [--db FILE] [--schema db/ma5zen.sql] [--fresh]   (--fresh starts on a new file)
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SqlServer
{
    public static class Program
    {
        /// <summary>
        /// Replies are cut into packets of this size, whatever packet size the client asked for at
        /// login.
        /// </summary>
        private const int PacketSize = 4096;
        private static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 }; // SQL_Latin1_General_CP1_CI_AS
        private static Database database;

        public static void Main(string[] args)
        {
            string Setting(string name, string fallback)
            {
                int at = Array.IndexOf(args, name);
                return at >= 0 && at + 1 < args.Length ? args[at + 1] : fallback;
            }
            database = new Database(Setting("--db", "ma5zen.db"), Setting("--schema", "db/ma5zen.sql"), args.Contains("--fresh"));
            TcpListener listener = new TcpListener(IPAddress.Loopback, 1433);
            listener.Start();
            Console.WriteLine("Listening on 127.0.0.1:1433");
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        private static void Serve(TcpClient client)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                try
                {
                    while (Receive(stream, out byte type, out byte[] message))
                    {
                        switch (type)
                        {
                            case 0x12: Send(stream, PreLoginReply()); break;
                            case 0x10: Send(stream, LoginReply(message)); break;
                            case 0x01: Send(stream, Run(false, () => Batch(message))); break;
                            case 0x03: Send(stream, Run(true, () => Rpc(message))); break;
                            // An attention is only acknowledged. Each request is answered in full
                            // before the next message is read, so there is no running batch to
                            // cancel as SQL Server would.
                            case 0x06: Send(stream, Done(0xFD, 0x20, 0)); break; // attention
                        }
                    }
                }
                catch (IOException)
                {
                }
            }
        }

        // A message is one or more packets; the last has the end-of-message bit.
        private static bool Receive(Stream stream, out byte type, out byte[] message)
        {
            MemoryStream data = new MemoryStream();
            byte[] header = new byte[8];
            type = 0;
            do
            {
                if (!ReadFully(stream, header, 8))
                {
                    message = null;
                    return false;
                }
                type = header[0];
                byte[] body = new byte[(header[2] << 8 | header[3]) - 8];
                if (!ReadFully(stream, body, body.Length))
                    throw new IOException("connection closed");
                data.Write(body, 0, body.Length);
            } while ((header[1] & 0x01) == 0);
            message = data.ToArray();
            return true;
        }

        private static bool ReadFully(Stream stream, byte[] buffer, int count)
        {
            for (int read = 0, n; read < count; read += n)
                if ((n = stream.Read(buffer, read, count - read)) == 0)
                    return false;
            return true;
        }

        private static void Send(Stream stream, byte[] message)
        {
            byte id = 1;
            int offset = 0;
            do
            {
                int length = Math.Min(PacketSize - 8, message.Length - offset);
                byte[] packet = new byte[length + 8];
                packet[0] = 0x04;
                packet[1] = (byte)(offset + length == message.Length ? 0x01 : 0x00); // end of message
                packet[2] = (byte)((length + 8) >> 8);
                packet[3] = (byte)(length + 8);
                packet[6] = id++;
                Array.Copy(message, offset, packet, 8, length);
                stream.Write(packet, 0, packet.Length);
                offset += length;
            } while (offset < message.Length);
        }

        private static byte[] PreLoginReply()
        {
            // VERSION, ENCRYPTION (NOT_SUP: no TLS), INSTOPT, MARS; then the terminator and the values.
            return new byte[]
            {
                0x00, 0, 21, 0, 6, 0x01, 0, 27, 0, 1, 0x02, 0, 28, 0, 1, 0x04, 0, 29, 0, 1, 0xFF,
                11, 0, 0x0C, 0x38, 0, 0, 0x02, 0x00, 0x00
            };
        }

        // The login is taken as it comes (the sign-in is not checked): database, collation, LOGINACK.
        private static byte[] LoginReply(byte[] login)
        {
            Tokens reply = new Tokens();
            // The database is reported as ma5zen whatever the login names, where SQL Server
            // reports the session's actual database.
            reply.EnvChange(1, Text("ma5zen"), Text("master"));
            reply.EnvChange(7, new byte[] { 5 }.Concat(Collation).ToArray(), new byte[] { 0 });
            byte[] name = Text("SqlServer stand-in");
            reply.Token(0xAD, new byte[] { 1, login[7], login[6], login[5], login[4] }.Concat(name).Concat(new byte[] { 11, 0, 0x0C, 0x38 }).ToArray());
            reply.Write(Done(0xFD, 0, 0));
            return reply.ToArray();
        }

        private static byte[] Run(bool rpc, Func<(List<ResultSet>, int)> work)
        {
            Tokens reply = new Tokens();
            byte done = rpc ? (byte)0xFF : (byte)0xFD, last = rpc ? (byte)0xFE : (byte)0xFD; // DONEINPROC/DONEPROC in an RPC
            try
            {
                var (results, affected) = work();
                foreach (ResultSet result in results)
                {
                    reply.Columns(result);
                    foreach (object[] row in result.Rows)
                        reply.Row(result, row);
                    reply.Write(Done(done, 0x11, result.Rows.Count));
                }
                reply.Write(Done(last, 0x10, affected));
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e.Message);
                // Every failure goes out as one error numbered 50000 carrying the exception's
                // text, not with the number SQL Server would give that error.
                reply.Error(e.Message);
                reply.Write(Done(last, 0x02, 0));
            }
            return reply.ToArray();
        }

        private static (List<ResultSet>, int) Batch(byte[] message)
        {
            int headers = BitConverter.ToInt32(message, 0);
            string sql = Encoding.Unicode.GetString(message, headers, message.Length - headers);
            return (database.Execute(sql, new Dictionary<string, object>(), out int affected), affected);
        }

        private static (List<ResultSet>, int) Rpc(byte[] message)
        {
            Reader reader = new Reader(message, BitConverter.ToInt32(message, 0));
            int nameLength = reader.UShort();
            // Of the procedures SQL Server knows by number, only sp_executesql (10) is served
            // here. Any other number gives the name "?", which then fails as a procedure that
            // cannot be found.
            string name = nameLength == 0xFFFF ? (reader.UShort() == 10 ? "sp_executesql" : "?") : reader.Chars(nameLength);
            reader.UShort(); // option flags
            var values = new List<KeyValuePair<string, object>>();
            while (reader.More)
            {
                string parameter = reader.Chars(reader.Byte());
                reader.Byte(); // status
                values.Add(new KeyValuePair<string, object>(parameter, reader.Value()));
            }
            int affected;
            if (name == "sp_executesql") // the statement, the declarations, then the parameters
                return (database.Execute((string)values[0].Value, values.Skip(2).ToDictionary(v => v.Key, v => v.Value), out affected), affected);
            return (database.Procedure(name, values.ToDictionary(v => v.Key, v => v.Value), out affected), affected);
        }

        private static byte[] Text(string text) => new[] { (byte)text.Length }.Concat(Encoding.Unicode.GetBytes(text)).ToArray();

        private static byte[] Done(byte token, ushort status, long count)
        {
            byte[] done = new byte[13];
            done[0] = token;
            BitConverter.GetBytes(status).CopyTo(done, 1);
            BitConverter.GetBytes(count).CopyTo(done, 5);
            return done;
        }

        private class Tokens : BinaryWriter
        {
            public Tokens() : base(new MemoryStream())
            {
            }

            public byte[] ToArray() => ((MemoryStream)OutStream).ToArray();

            public void Token(byte token, byte[] data)
            {
                Write(token);
                Write((ushort)data.Length);
                Write(data);
            }

            public void EnvChange(byte type, byte[] value, byte[] old) => Token(0xE3, new[] { type }.Concat(value).Concat(old).ToArray());

            public void Error(string text)
            {
                MemoryStream data = new MemoryStream();
                BinaryWriter error = new BinaryWriter(data);
                error.Write(50000);
                error.Write((byte)1);  // state
                error.Write((byte)16); // class: the client throws a SqlException
                error.Write((ushort)text.Length);
                error.Write(Encoding.Unicode.GetBytes(text));
                error.Write((ushort)0); // server and procedure names
                error.Write(1);         // line
                Token(0xAA, data.ToArray());
            }

            public void Columns(ResultSet result)
            {
                Write((byte)0x81);
                Write((ushort)result.Names.Count);
                for (int i = 0; i < result.Names.Count; i++)
                {
                    Write(0);              // user type
                    Write((ushort)0x0001); // nullable
                    // Every column is marked nullable, and types outside this list are sent as
                    // nvarchar of 8000 bytes with the fixed collation. SQL Server instead sends
                    // each column's own type, length and nullability.
                    switch (result.Types[i])
                    {
                        case "int": Write(new byte[] { 0x26, 4 }); break;
                        case "money": Write(new byte[] { 0x6E, 8 }); break;
                        case "float": Write(new byte[] { 0x6D, 8 }); break;
                        case "datetime": Write(new byte[] { 0x6F, 8 }); break;
                        case "bit": Write(new byte[] { 0x68, 1 }); break;
                        default: Write((byte)0xE7); Write((ushort)8000); Write(Collation); break;
                    }
                    Write(Text(result.Names[i]));
                }
            }

            public void Row(ResultSet result, object[] row)
            {
                Write((byte)0xD1);
                for (int i = 0; i < row.Length; i++)
                {
                    object value = row[i];
                    string type = result.Types[i];
                    if (value == DBNull.Value)
                        Write(type == "char" ? new byte[] { 0xFF, 0xFF } : new byte[] { 0 });
                    else if (type == "int")
                        Write(new[] { (byte)4 }.Concat(BitConverter.GetBytes(Convert.ToInt32(value))).ToArray());
                    else if (type == "money")
                    {
                        long money = (long)Math.Round(Convert.ToDecimal(value, CultureInfo.InvariantCulture) * 10000);
                        Write((byte)8);
                        Write((int)(money >> 32));
                        Write((uint)money);
                    }
                    else if (type == "float")
                    {
                        Write((byte)8);
                        Write(Convert.ToDouble(value, CultureInfo.InvariantCulture));
                    }
                    else if (type == "datetime")
                    {
                        DateTime time = Convert.ToDateTime(value, CultureInfo.InvariantCulture);
                        Write((byte)8);
                        Write((time.Date - new DateTime(1900, 1, 1)).Days);
                        Write((uint)Math.Round(time.TimeOfDay.TotalMilliseconds * 0.3));
                    }
                    else if (type == "bit")
                        Write(new[] { (byte)1, Convert.ToByte(value) });
                    else
                    {
                        byte[] text = Encoding.Unicode.GetBytes(Convert.ToString(value, CultureInfo.InvariantCulture));
                        Write((ushort)text.Length);
                        Write(text);
                    }
                }
            }
        }

        // Reads an RPC request: names, and values of the types the site sends.
        private class Reader
        {
            private readonly byte[] data;
            private int at;

            public Reader(byte[] data, int at)
            {
                this.data = data;
                this.at = at;
            }

            public bool More => at < data.Length;

            public byte Byte() => data[at++];

            public int UShort()
            {
                at += 2;
                return data[at - 2] | data[at - 1] << 8;
            }

            public string Chars(int count) => Encoding.Unicode.GetString(Bytes(count * 2));

            private byte[] Bytes(int count)
            {
                byte[] bytes = data.Skip(at).Take(count).ToArray();
                at += count;
                return bytes;
            }

            public object Value()
            {
                byte type = Byte();
                if (type == 0xE7 || type == 0xA7) // nvarchar, varchar
                {
                    Bytes(2 + 5); // the largest length, the collation
                    int length = UShort();
                    if (length == 0xFFFF)
                        return null;
                    return type == 0xE7 ? Encoding.Unicode.GetString(Bytes(length)) : Encoding.Latin1.GetString(Bytes(length));
                }
                Byte(); // the largest length
                byte[] value = Bytes(Byte());
                if (value.Length == 0)
                    return null;
                switch (type)
                {
                    case 0x26: // INTN
                        return BitConverter.ToInt32(value, 0);
                    case 0x6E: // MONEYN
                        return ((long)BitConverter.ToInt32(value, 0) << 32 | BitConverter.ToUInt32(value, 4)) / 10000m;
                    case 0x6D: // FLTN
                        return BitConverter.ToDouble(value, 0);
                    case 0x6F: // DATETIMN
                        return new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(value, 0)).AddMilliseconds(BitConverter.ToUInt32(value, 4) / 0.3);
                    default:
                        throw new NotSupportedException("parameter type 0x" + type.ToString("X2"));
                }
            }
        }
    }
}
