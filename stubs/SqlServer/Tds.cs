// SQL Server stand-in for CaldaLia: the TDS 7.4 token stream it answers with (login, results, errors).
using System.Text;

class TdsWriter
{
    public readonly MemoryStream Body = new();

    public void Byte(int v) => Body.WriteByte((byte)v);
    public void UShort(int v) { Byte(v); Byte(v >> 8); }
    public void Int(int v) => Body.Write(BitConverter.GetBytes(v));
    public void Long(long v) => Body.Write(BitConverter.GetBytes(v));
    public void Bytes(byte[] v) => Body.Write(v);
    public void BVarChar(string s) { Byte(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
    public void USVarChar(string s) { UShort(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }

    public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

    public void EnvChange(int type, byte[] newValue, byte[] oldValue)
    {
        Byte(0xE3); UShort(3 + newValue.Length + oldValue.Length);
        // Types 1-6 carry B_VARCHAR (length in characters); 7 and up B_VARBYTE (length in bytes).
        int unit = type >= 7 ? 1 : 2;
        Byte(type); Byte(newValue.Length / unit); Bytes(newValue);
        Byte(oldValue.Length / unit); Bytes(oldValue);
    }

    public void LoginAck()
    {
        string prog = "Microsoft SQL Server";
        Byte(0xAD); UShort(1 + 4 + 1 + prog.Length * 2 + 4);
        Byte(1); Bytes(new byte[] { 0x74, 0, 0, 4 }); BVarChar(prog); Bytes(new byte[] { 12, 0, 0x07, 0xD0 });
    }

    public void Done(int token, int status, int command, long rows)
    {
        Byte(token); UShort(status); UShort(command); Long(rows);
    }

    public void Error(string message, int number = 50000)
    {
        var inner = new TdsWriter();
        inner.Int(number); inner.Byte(1); inner.Byte(16); inner.USVarChar(message);
        inner.BVarChar("SCA"); inner.BVarChar(""); inner.Int(1);
        Byte(0xAA); UShort((int)inner.Body.Length); Bytes(inner.Body.ToArray());
    }

    // Column types: 'i' int, 'l' bigint, 's' nvarchar(max), 'd' datetime, 'b' bit, 'f' float, 'g' uniqueidentifier,
    // 'x' xml, 'v' varbinary(max).
    public void Columns(IList<(string Name, char Type)> columns)
    {
        Byte(0x81); UShort(columns.Count);
        foreach (var (name, type) in columns)
        {
            // Every column goes out with user type 0 and the nullable flag set, whereas SQL Server
            // reports each column's real nullability.
            Int(0); UShort(1);
            switch (type)
            {
                case 'i': Byte(0x26); Byte(4); break;
                case 'l': Byte(0x26); Byte(8); break;
                case 's': Byte(0xE7); UShort(0xFFFF); Bytes(Collation); break;
                case 'd': Byte(0x6F); Byte(8); break;
                case 'b': Byte(0x68); Byte(1); break;
                case 'f': Byte(0x6D); Byte(8); break;
                case 'g': Byte(0x24); Byte(16); break;
                case 'x': Byte(0xF1); Byte(0); break;
                case 'v': Byte(0xA5); UShort(0xFFFF); break;
            }
            BVarChar(name);
        }
    }

    public void Value(char type, object value)
    {
        bool isNull = value == null || value is DBNull;
        switch (type)
        {
            case 'i': if (isNull) Byte(0); else { Byte(4); Int(System.Convert.ToInt32(value)); } break;
            case 'l': if (isNull) Byte(0); else { Byte(8); Long(System.Convert.ToInt64(value)); } break;
            case 'b': if (isNull) Byte(0); else { Byte(1); Byte(System.Convert.ToBoolean(value) ? 1 : 0); } break;
            case 'f': if (isNull) Byte(0); else { Byte(8); Bytes(BitConverter.GetBytes(System.Convert.ToDouble(value))); } break;
            case 'g': if (isNull) Byte(0); else { Byte(16); Bytes(((Guid)value).ToByteArray()); } break;
            case 'd':
                if (isNull) { Byte(0); break; }
                var when = System.Convert.ToDateTime(value);
                Byte(8); Int((when.Date - new DateTime(1900, 1, 1)).Days);
                Int((int)Math.Round(when.TimeOfDay.TotalMilliseconds * 0.3));
                break;
            default:
                if (isNull) { Long(-1); break; }
                byte[] data = value as byte[] ?? Encoding.Unicode.GetBytes(System.Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture));
                Long(data.Length);
                if (data.Length > 0) { Int(data.Length); Bytes(data); }
                Int(0);
                break;
        }
    }

    /// <summary>
    /// decimal values are sent as float here, where SQL Server would send a decimal column with its
    /// precision and scale.
    /// </summary>
    public static char TypeOf(Type type, string pgType) =>
        pgType == "xml" ? 'x' :
        type == typeof(int) || type == typeof(short) ? 'i' :
        type == typeof(long) ? 'l' :
        type == typeof(DateTime) ? 'd' :
        type == typeof(bool) ? 'b' :
        type == typeof(decimal) || type == typeof(double) || type == typeof(float) ? 'f' :
        type == typeof(Guid) ? 'g' :
        type == typeof(byte[]) ? 'v' : 's';
}
