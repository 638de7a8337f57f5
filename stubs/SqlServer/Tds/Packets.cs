// Part of the stand-in for Microsoft SQL Server (stubs/SqlServer): TDS packets. A message is one or more
// packets (8-byte header: type, status, length, SPID, packet id, window); the last one has the EOM status bit.
using System;
using System.IO;
using System.Text;

namespace SqlServerStandIn.Tds
{
    /// <summary>A whole client message: its packet type, the status of its first packet and its payload.</summary>
    public sealed class TdsMessage
    {
        public const byte SqlBatch = 1, Rpc = 3, Attention = 6, BulkLoad = 7, TransactionManager = 14, Login7 = 16, PreLogin = 18;
        public const byte StatusEom = 0x01, StatusIgnore = 0x02, StatusResetConnection = 0x08, StatusResetConnectionSkipTran = 0x10;

        public byte Type;
        public byte Status;
        public byte[] Data;
    }

    public static class PacketReader
    {
        /// <summary>Reads packets up to the end of a message; null when the client has closed the connection.
        /// An attention packet ends whatever message was being read.</summary>
        public static TdsMessage ReadMessage(Stream stream)
        {
            var data = new MemoryStream();
            var header = new byte[8];
            TdsMessage message = null;
            while (true)
            {
                if (!ReadExactly(stream, header, 8)) return null;
                int length = (header[2] << 8) | header[3];
                if (length < 8) throw new InvalidDataException("TDS packet length " + length);
                var body = new byte[length - 8];
                if (!ReadExactly(stream, body, body.Length)) return null;
                if (header[0] == TdsMessage.Attention)
                    return new TdsMessage { Type = TdsMessage.Attention, Status = header[1], Data = new byte[0] };
                if (message == null) message = new TdsMessage { Type = header[0], Status = header[1] };
                data.Write(body, 0, body.Length);
                if ((header[1] & TdsMessage.StatusEom) != 0) break;
            }
            // The client gives up a message it has begun with the ignore bit on its last packet.
            if ((header[1] & TdsMessage.StatusIgnore) != 0) message.Data = null;
            else message.Data = data.ToArray();
            return message;
        }

        static bool ReadExactly(Stream stream, byte[] buffer, int count)
        {
            int done = 0;
            while (done < count)
            {
                int n = stream.Read(buffer, done, count - done);
                if (n <= 0) return false;
                done += n;
            }
            return true;
        }
    }

    /// <summary>Writes one server message (packet type 4, tabular result), cut into packets of the negotiated size.</summary>
    public sealed class PacketWriter
    {
        readonly Stream stream;
        readonly int spid;
        byte[] packet;
        int used;
        byte packetId;

        public PacketWriter(Stream stream, int spid, int packetSize)
        {
            this.stream = stream;
            this.spid = spid;
            PacketSize = packetSize;
        }

        public int PacketSize
        {
            get { return packet.Length; }
            set { packet = new byte[value]; used = 8; }
        }

        public void WriteByte(byte b)
        {
            if (used == packet.Length) Send(false);
            packet[used++] = b;
        }

        public void WriteBytes(byte[] bytes) { WriteBytes(bytes, 0, bytes.Length); }

        public void WriteBytes(byte[] bytes, int offset, int count)
        {
            while (count > 0)
            {
                if (used == packet.Length) Send(false);
                int n = Math.Min(count, packet.Length - used);
                Buffer.BlockCopy(bytes, offset, packet, used, n);
                used += n; offset += n; count -= n;
            }
        }

        public void WriteUInt16(int v) { WriteByte((byte)v); WriteByte((byte)(v >> 8)); }
        public void WriteInt32(int v) { WriteUInt16(v & 0xFFFF); WriteUInt16((v >> 16) & 0xFFFF); }
        public void WriteInt64(long v) { WriteInt32((int)v); WriteInt32((int)(v >> 32)); }
        public void WriteUnicode(string s) { WriteBytes(Encoding.Unicode.GetBytes(s)); }
        /// <summary>B_VARCHAR: length in characters as one byte, then UTF-16.</summary>
        public void WriteBVarChar(string s) { s = s ?? ""; WriteByte((byte)s.Length); WriteUnicode(s); }
        /// <summary>US_VARCHAR: length in characters as two bytes, then UTF-16.</summary>
        public void WriteUsVarChar(string s) { s = s ?? ""; WriteUInt16(s.Length); WriteUnicode(s); }

        /// <summary>Sends what is buffered as the last packet of the message.</summary>
        public void EndMessage() { Send(true); }

        void Send(bool last)
        {
            packet[0] = 4;
            packet[1] = (byte)(last ? 1 : 0);
            packet[2] = (byte)(used >> 8);
            packet[3] = (byte)used;
            packet[4] = (byte)(spid >> 8);
            packet[5] = (byte)spid;
            packet[6] = ++packetId;
            packet[7] = 0;
            stream.Write(packet, 0, used);
            if (last) { stream.Flush(); packetId = 0; }
            used = 8;
        }
    }

    /// <summary>Reads the payload of a client message (little-endian, as TDS sends its values).</summary>
    public sealed class PayloadReader
    {
        readonly byte[] data;
        public int Position;

        public PayloadReader(byte[] data) { this.data = data; }

        public bool AtEnd { get { return Position >= data.Length; } }
        public byte ReadByte() { Need(1); return data[Position++]; }
        public int ReadUInt16() { Need(2); int v = data[Position] | (data[Position + 1] << 8); Position += 2; return v; }
        public int ReadInt32() { Need(4); int v = BitConverter.ToInt32(data, Position); Position += 4; return v; }
        public long ReadInt64() { Need(8); long v = BitConverter.ToInt64(data, Position); Position += 8; return v; }
        public byte[] ReadBytes(int count) { Need(count); var b = new byte[count]; Buffer.BlockCopy(data, Position, b, 0, count); Position += count; return b; }
        public string ReadUnicode(int chars) { Need(chars * 2); string s = Encoding.Unicode.GetString(data, Position, chars * 2); Position += chars * 2; return s; }
        public string ReadBVarChar() { return ReadUnicode(ReadByte()); }
        public string ReadUsVarChar() { return ReadUnicode(ReadUInt16()); }
        public void Skip(int count) { Need(count); Position += count; }

        /// <summary>Text at an offset/length pair (as LOGIN7 gives its strings).</summary>
        public string UnicodeAt(int offset, int chars)
        {
            if (chars == 0) return "";
            return Encoding.Unicode.GetString(data, offset, chars * 2);
        }

        public byte[] Data { get { return data; } }

        void Need(int n)
        {
            if (Position + n > data.Length) throw new InvalidDataException("TDS message ends too early");
        }
    }
}
