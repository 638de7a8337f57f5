// Part of the stand-in for Microsoft SQL Server (stubs/SqlServer): TDS data types. Reads the TYPE_INFO and the
// values that SqlClient sends (RPC parameters, bulk-load rows) and writes result columns (COLMETADATA, ROW).
using System;
using System.Collections.Generic;
using System.IO;
using System.Numerics;
using System.Text;

namespace SqlServerStandIn.Tds
{
    /// <summary>A TYPE_INFO as it is on the wire.</summary>
    public sealed class TypeInfo
    {
        public const byte IntN = 0x26, Guid = 0x24, BitN = 0x68, DecimalN = 0x6A, NumericN = 0x6C, FloatN = 0x6D,
            DateTimeN = 0x6F, BigVarBinary = 0xA5, NVarChar = 0xE7, NText = 0x63;

        public byte Type;              // for the fixed-length forms: the nullable type of the same kind
        public bool Fixed;             // INT1/2/4/8, BIT, FLT4/8, DATETIME: values without a length (non-nullable columns)
        public int MaxLength;          // 0xFFFF with NVarChar/BigVarBinary: a MAX type sent as PLP
        public byte Precision, Scale;
        public byte[] Collation;

        public bool IsPlp { get { return (Type == NVarChar || Type == BigVarBinary) && MaxLength == 0xFFFF; } }

        public static TypeInfo Read(PayloadReader r)
        {
            var t = new TypeInfo { Type = r.ReadByte() };
            switch (t.Type)
            {
                case 0x30: return new TypeInfo { Type = IntN, Fixed = true, MaxLength = 1 };
                case 0x34: return new TypeInfo { Type = IntN, Fixed = true, MaxLength = 2 };
                case 0x38: return new TypeInfo { Type = IntN, Fixed = true, MaxLength = 4 };
                case 0x7F: return new TypeInfo { Type = IntN, Fixed = true, MaxLength = 8 };
                case 0x32: return new TypeInfo { Type = BitN, Fixed = true, MaxLength = 1 };
                case 0x3B: return new TypeInfo { Type = FloatN, Fixed = true, MaxLength = 4 };
                case 0x3E: return new TypeInfo { Type = FloatN, Fixed = true, MaxLength = 8 };
                case 0x3D: return new TypeInfo { Type = DateTimeN, Fixed = true, MaxLength = 8 };
                case IntN: case BitN: case FloatN: case DateTimeN: case Guid:
                    t.MaxLength = r.ReadByte();
                    break;
                case DecimalN: case NumericN:
                    t.MaxLength = r.ReadByte();
                    t.Precision = r.ReadByte();
                    t.Scale = r.ReadByte();
                    break;
                case NVarChar:
                    t.MaxLength = r.ReadUInt16();
                    t.Collation = r.ReadBytes(5);
                    break;
                case BigVarBinary:
                    t.MaxLength = r.ReadUInt16();
                    break;
                case NText:
                    t.MaxLength = r.ReadInt32();
                    t.Collation = r.ReadBytes(5);
                    break;
                default:
                    // Any other TYPE_INFO, such as varchar, date, datetime2, time or money, stops
                    // the read with NotSupportedException, where SQL Server accepts these types.
                    throw new NotSupportedException("TDS type 0x" + t.Type.ToString("X2") + " is not handled by the stand-in");
            }
            return t;
        }

        /// <summary>Reads one value of this type (RPC parameter or bulk-load column); NULL is DBNull.Value.</summary>
        public object ReadValue(PayloadReader r)
        {
            if (IsPlp)
            {
                object v = ReadPlp(r);
                if (v is byte[] && Type == NVarChar) return Encoding.Unicode.GetString((byte[])v);
                return v;
            }
            switch (Type)
            {
                case NVarChar:
                case BigVarBinary:
                {
                    int len = r.ReadUInt16();
                    if (len == 0xFFFF) return DBNull.Value;
                    if (Type == NVarChar) return r.ReadUnicode(len / 2);
                    return r.ReadBytes(len);
                }
                case NText:
                {
                    int len = r.ReadInt32();
                    if (len == -1) return DBNull.Value;
                    return r.ReadUnicode(len / 2);
                }
            }
            int n = Fixed ? MaxLength : r.ReadByte();
            if (n == 0) return DBNull.Value;
            switch (Type)
            {
                case IntN:
                    if (n == 1) return r.ReadByte();
                    if (n == 2) return (short)r.ReadUInt16();
                    if (n == 4) return r.ReadInt32();
                    return r.ReadInt64();
                case BitN:
                    return r.ReadByte() != 0;
                case FloatN:
                    if (n == 4) return BitConverter.ToSingle(r.ReadBytes(4), 0);
                    return BitConverter.ToDouble(r.ReadBytes(8), 0);
                case DateTimeN:
                    if (n == 4)
                    {
                        int sdays = r.ReadUInt16(), minutes = r.ReadUInt16();
                        return BaseDate.AddDays(sdays).AddMinutes(minutes);
                    }
                    int days = r.ReadInt32();
                    uint ticks = (uint)r.ReadInt32();
                    return BaseDate.AddDays(days).AddTicks((long)(ticks / 0.3 + 0.5) * TimeSpan.TicksPerMillisecond);
                case Guid:
                    return new Guid(r.ReadBytes(16));
                default: // DecimalN, NumericN
                    bool positive = r.ReadByte() != 0;
                    var magnitude = new BigInteger(r.ReadBytes(n - 1), true);
                    return ToDecimal(positive ? magnitude : -magnitude, Scale);
            }
        }

        static object ReadPlp(PayloadReader r)
        {
            long total = r.ReadInt64();
            if (total == -1) return DBNull.Value;
            var data = new MemoryStream();
            while (true)
            {
                int chunk = r.ReadInt32();
                if (chunk == 0) break;
                data.Write(r.ReadBytes(chunk), 0, chunk);
            }
            return data.ToArray();
        }

        public bool IsFixable { get { return Type == IntN || Type == BitN || Type == FloatN || Type == DateTimeN; } }

        /// <summary>The fixed-length type code of a Fixed type.</summary>
        public byte FixedType()
        {
            if (Type == BitN) return 0x32;
            if (Type == FloatN) return (byte)(MaxLength == 4 ? 0x3B : 0x3E);
            if (Type == DateTimeN) return 0x3D;
            return (byte)(MaxLength == 1 ? 0x30 : MaxLength == 2 ? 0x34 : MaxLength == 4 ? 0x38 : 0x7F);
        }

        /// <summary>The T-SQL name of this type, for bulk-load column lists and undeclared parameters.</summary>
        public string SqlTypeName()
        {
            switch (Type)
            {
                case IntN: return MaxLength == 1 ? "tinyint" : MaxLength == 2 ? "smallint" : MaxLength == 4 ? "int" : "bigint";
                case BitN: return "bit";
                case FloatN: return MaxLength == 4 ? "real" : "float";
                case DateTimeN: return MaxLength == 4 ? "smalldatetime" : "datetime";
                case Guid: return "uniqueidentifier";
                case DecimalN: case NumericN: return "decimal(" + Precision + "," + Scale + ")";
                case NVarChar: return IsPlp ? "nvarchar(max)" : "nvarchar(" + Math.Max(1, MaxLength / 2) + ")";
                case NText: return "ntext";
                default: return IsPlp ? "varbinary(max)" : "varbinary(" + Math.Max(1, MaxLength) + ")";
            }
        }

        public static readonly DateTime BaseDate = new DateTime(1900, 1, 1);

        /// <summary>An integer scaled by 10^scale as a decimal (digits past what decimal holds are cut).</summary>
        public static decimal ToDecimal(BigInteger scaled, int scale)
        {
            bool negative = scaled.Sign < 0;
            BigInteger m = BigInteger.Abs(scaled);
            BigInteger limit = BigInteger.One << 96;
            while (scale > 0 && (m >= limit || scale > 28)) { m /= 10; scale--; }
            if (m >= limit) throw new OverflowException("decimal value out of range");
            byte[] b = m.ToByteArray(true);
            var bytes = new byte[12];
            Buffer.BlockCopy(b, 0, bytes, 0, Math.Min(b.Length, 12));
            return new decimal(BitConverter.ToInt32(bytes, 0), BitConverter.ToInt32(bytes, 4), BitConverter.ToInt32(bytes, 8), negative, (byte)scale);
        }
    }

    /// <summary>Writes the columns of a StatementResult: COLMETADATA and ROW tokens.</summary>
    public static class ResultWriter
    {
        /// <summary>SQL_Latin1_General_CP1_CI_AS: LCID 0x0409, flags 0xD0 (ignore case, kana, width), sort id 52.</summary>
        public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
        public const string CollationName = "SQL_Latin1_General_CP1_CI_AS";

        /// <summary>The wire type that a column of the engine goes out as.</summary>
        public static TypeInfo WireType(ColumnInfo c, IList<object[]> rows, int ordinal)
        {
            TypeInfo t = NullableWireType(c, rows, ordinal);
            // SqlClient reads the values of a column declared NOT NULL by the fixed-length type (as SQL Server sends them).
            if (!c.Nullable && t.IsFixable)
            {
                t.Fixed = true;
                if (rows != null)
                    foreach (object[] row in rows)
                        if (row[ordinal] == null || row[ordinal] is DBNull) t.Fixed = false;
            }
            return t;
        }

        static TypeInfo NullableWireType(ColumnInfo c, IList<object[]> rows, int ordinal)
        {
            // Only the .NET types tested below get a wire type of their own; a column of any other
            // type goes out as nvarchar text, where SQL Server sends types such as time or
            // datetimeoffset in their own wire form.
            Type t = c.Type;
            if (t == typeof(long)) return new TypeInfo { Type = TypeInfo.IntN, MaxLength = 8 };
            if (t == typeof(int)) return new TypeInfo { Type = TypeInfo.IntN, MaxLength = 4 };
            if (t == typeof(short)) return new TypeInfo { Type = TypeInfo.IntN, MaxLength = 2 };
            if (t == typeof(byte)) return new TypeInfo { Type = TypeInfo.IntN, MaxLength = 1 };
            if (t == typeof(bool)) return new TypeInfo { Type = TypeInfo.BitN, MaxLength = 1 };
            if (t == typeof(double)) return new TypeInfo { Type = TypeInfo.FloatN, MaxLength = 8 };
            if (t == typeof(float)) return new TypeInfo { Type = TypeInfo.FloatN, MaxLength = 4 };
            // Every DateTime column goes out as 8-byte datetime, so date, datetime2 and
            // smalldatetime values reach the client as datetime with its 1/300-second precision;
            // SQL Server sends each of these in its own type.
            if (t == typeof(DateTime)) return new TypeInfo { Type = TypeInfo.DateTimeN, MaxLength = 8 };
            if (t == typeof(Guid)) return new TypeInfo { Type = TypeInfo.Guid, MaxLength = 16 };
            if (t == typeof(decimal))
            {
                byte precision = c.Precision, scale = c.Scale;
                if (precision == 0)
                {
                    // No declared precision (PostgreSQL numeric without typmod): the widest scale of the values.
                    precision = 38;
                    if (rows != null)
                        foreach (object[] row in rows)
                            if (row[ordinal] is decimal)
                                scale = Math.Max(scale, (byte)((decimal.GetBits((decimal)row[ordinal])[3] >> 16) & 0xFF));
                }
                // The length is always 17 (sign byte plus 16-byte magnitude) whatever the
                // precision; SQL Server sends 5, 9 or 13 for precisions up to 9, 19 and 28.
                return new TypeInfo { Type = TypeInfo.DecimalN, MaxLength = 17, Precision = precision, Scale = scale };
            }
            if (t == typeof(byte[]))
                return new TypeInfo { Type = TypeInfo.BigVarBinary, MaxLength = c.MaxLength > 0 && c.MaxLength <= 8000 ? c.MaxLength : 0xFFFF };
            // string, and anything else as its text
            return new TypeInfo { Type = TypeInfo.NVarChar, MaxLength = c.MaxLength > 0 && c.MaxLength <= 4000 ? c.MaxLength * 2 : 0xFFFF, Collation = Collation };
        }

        public static void WriteColMetadata(PacketWriter w, IList<ColumnInfo> columns, IList<TypeInfo> types)
        {
            w.WriteByte(0x81);
            w.WriteUInt16(columns.Count);
            for (int i = 0; i < columns.Count; i++)
            {
                TypeInfo t = types[i];
                w.WriteInt32(0);                                   // user type
                w.WriteUInt16(columns[i].Nullable || (!t.Fixed && t.IsFixable) ? 0x0009 : 0x0008); // nullable; updatable unknown (8)
                if (t.Fixed)
                {
                    w.WriteByte(t.FixedType());
                    w.WriteBVarChar(columns[i].Name ?? "");
                    continue;
                }
                w.WriteByte(t.Type);
                switch (t.Type)
                {
                    case TypeInfo.NVarChar: w.WriteUInt16(t.MaxLength); w.WriteBytes(t.Collation); break;
                    case TypeInfo.BigVarBinary: w.WriteUInt16(t.MaxLength); break;
                    case TypeInfo.DecimalN: w.WriteByte((byte)t.MaxLength); w.WriteByte(t.Precision); w.WriteByte(t.Scale); break;
                    default: w.WriteByte((byte)t.MaxLength); break;
                }
                w.WriteBVarChar(columns[i].Name ?? "");
            }
        }

        public static void WriteRow(PacketWriter w, object[] row, IList<TypeInfo> types)
        {
            w.WriteByte(0xD1);
            for (int i = 0; i < types.Count; i++) WriteValue(w, row[i], types[i]);
        }

        static void WriteValue(PacketWriter w, object v, TypeInfo t)
        {
            bool isNull = v == null || v is DBNull;
            switch (t.Type)
            {
                case TypeInfo.NVarChar:
                case TypeInfo.BigVarBinary:
                {
                    byte[] data = null;
                    if (!isNull)
                    {
                        if (t.Type == TypeInfo.BigVarBinary) data = (byte[])v;
                        else data = Encoding.Unicode.GetBytes(v is string ? (string)v : Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture));
                    }
                    if (t.IsPlp)
                    {
                        if (isNull) { w.WriteInt64(-1); return; }
                        w.WriteInt64(data.Length);
                        if (data.Length > 0) { w.WriteInt32(data.Length); w.WriteBytes(data); }
                        w.WriteInt32(0);
                        return;
                    }
                    if (isNull) { w.WriteUInt16(0xFFFF); return; }
                    w.WriteUInt16(data.Length);
                    w.WriteBytes(data);
                    return;
                }
            }
            if (isNull) { w.WriteByte(0); return; }
            switch (t.Type)
            {
                case TypeInfo.IntN:
                    long l = Convert.ToInt64(v);
                    if (!t.Fixed) w.WriteByte((byte)t.MaxLength);
                    if (t.MaxLength == 1) w.WriteByte((byte)l);
                    else if (t.MaxLength == 2) w.WriteUInt16((int)l & 0xFFFF);
                    else if (t.MaxLength == 4) w.WriteInt32((int)l);
                    else w.WriteInt64(l);
                    return;
                case TypeInfo.BitN:
                    if (!t.Fixed) w.WriteByte(1);
                    w.WriteByte((byte)(Convert.ToBoolean(v) ? 1 : 0));
                    return;
                case TypeInfo.FloatN:
                    if (!t.Fixed) w.WriteByte((byte)t.MaxLength);
                    if (t.MaxLength == 4) w.WriteBytes(BitConverter.GetBytes(Convert.ToSingle(v)));
                    else w.WriteBytes(BitConverter.GetBytes(Convert.ToDouble(v)));
                    return;
                case TypeInfo.DateTimeN:
                {
                    DateTime d = (DateTime)v;
                    int days = (int)(d.Date - TypeInfo.BaseDate).TotalDays;
                    long ticks = (long)(d.TimeOfDay.Ticks / (double)TimeSpan.TicksPerMillisecond * 0.3 + 0.5);
                    if (ticks >= 25920000) { days++; ticks = 0; }
                    if (!t.Fixed) w.WriteByte(8);
                    w.WriteInt32(days);
                    w.WriteInt32((int)ticks);
                    return;
                }
                case TypeInfo.Guid:
                    w.WriteByte(16);
                    w.WriteBytes(((Guid)v).ToByteArray());
                    return;
                default: // DecimalN
                {
                    decimal d = Math.Round(Convert.ToDecimal(v), Math.Min((int)t.Scale, 28), MidpointRounding.AwayFromZero);
                    int[] bits = decimal.GetBits(d);
                    var m = new BigInteger((uint)bits[0]) | (new BigInteger((uint)bits[1]) << 32) | (new BigInteger((uint)bits[2]) << 64);
                    int scale = (bits[3] >> 16) & 0xFF;
                    if (t.Scale > scale) m *= BigInteger.Pow(10, t.Scale - scale);
                    byte[] mb = m.ToByteArray(true);
                    var bytes = new byte[16];
                    Buffer.BlockCopy(mb, 0, bytes, 0, Math.Min(mb.Length, 16));
                    w.WriteByte(17);
                    w.WriteByte((byte)(d < 0 ? 0 : 1));
                    w.WriteBytes(bytes);
                    return;
                }
            }
        }
    }
}
