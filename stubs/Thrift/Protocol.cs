// Stand-in for the Thrift runtime: the protocol layer and the binary wire format (big-endian, length-prefixed).
using System;
using System.Text;
using Thrift.Transport;

namespace Thrift.Protocol
{
  public struct TMessage
  {
    public TMessage(string name, TMessageType type, int seqid) : this() { Name = name; Type = type; SeqID = seqid; }
    public string Name { get; set; }
    public TMessageType Type { get; set; }
    public int SeqID { get; set; }
  }

  public struct TStruct
  {
    public TStruct(string name) : this() { Name = name; }
    public string Name { get; set; }
  }

  public struct TField
  {
    public TField(string name, TType type, short id) : this() { Name = name; Type = type; ID = id; }
    public string Name { get; set; }
    public TType Type { get; set; }
    public short ID { get; set; }
  }

  public struct TList
  {
    public TList(TType elementType, int count) : this() { ElementType = elementType; Count = count; }
    public TType ElementType { get; set; }
    public int Count { get; set; }
  }

  public struct TSet
  {
    public TSet(TType elementType, int count) : this() { ElementType = elementType; Count = count; }
    public TType ElementType { get; set; }
    public int Count { get; set; }
  }

  public struct TMap
  {
    public TMap(TType keyType, TType valueType, int count) : this() { KeyType = keyType; ValueType = valueType; Count = count; }
    public TType KeyType { get; set; }
    public TType ValueType { get; set; }
    public int Count { get; set; }
  }

  public class TProtocolException : TException
  {
    public const int UNKNOWN = 0, INVALID_DATA = 1, NEGATIVE_SIZE = 2, SIZE_LIMIT = 3, BAD_VERSION = 4, NOT_IMPLEMENTED = 5, DEPTH_LIMIT = 6;
    private readonly int type;

    public TProtocolException(int type) { this.type = type; }
    public TProtocolException(int type, string message) : base(message) { this.type = type; }

    public int getType() { return type; }
  }

  public abstract class TProtocol
  {
    private const int RecursionLimit = 64;
    private int recursionDepth;

    protected TProtocol(TTransport trans) { Transport = trans; }

    public TTransport Transport { get; private set; }

    public void IncrementRecursionDepth()
    {
      if (recursionDepth >= RecursionLimit)
        throw new TProtocolException(TProtocolException.DEPTH_LIMIT, "Depth limit exceeded");
      recursionDepth++;
    }

    public void DecrementRecursionDepth() { recursionDepth--; }

    public abstract void WriteMessageBegin(TMessage message);
    public abstract void WriteMessageEnd();
    public abstract void WriteStructBegin(TStruct struc);
    public abstract void WriteStructEnd();
    public abstract void WriteFieldBegin(TField field);
    public abstract void WriteFieldEnd();
    public abstract void WriteFieldStop();
    public abstract void WriteMapBegin(TMap map);
    public abstract void WriteMapEnd();
    public abstract void WriteListBegin(TList list);
    public abstract void WriteListEnd();
    public abstract void WriteSetBegin(TSet set);
    public abstract void WriteSetEnd();
    public abstract void WriteBool(bool b);
    public abstract void WriteByte(sbyte b);
    public abstract void WriteI16(short i16);
    public abstract void WriteI32(int i32);
    public abstract void WriteI64(long i64);
    public abstract void WriteDouble(double d);
    public abstract void WriteBinary(byte[] b);
    public virtual void WriteString(string s) { WriteBinary(Encoding.UTF8.GetBytes(s)); }

    public abstract TMessage ReadMessageBegin();
    public abstract void ReadMessageEnd();
    public abstract TStruct ReadStructBegin();
    public abstract void ReadStructEnd();
    public abstract TField ReadFieldBegin();
    public abstract void ReadFieldEnd();
    public abstract TMap ReadMapBegin();
    public abstract void ReadMapEnd();
    public abstract TList ReadListBegin();
    public abstract void ReadListEnd();
    public abstract TSet ReadSetBegin();
    public abstract void ReadSetEnd();
    public abstract bool ReadBool();
    public abstract sbyte ReadByte();
    public abstract short ReadI16();
    public abstract int ReadI32();
    public abstract long ReadI64();
    public abstract double ReadDouble();
    public abstract byte[] ReadBinary();
    public virtual string ReadString() { return Encoding.UTF8.GetString(ReadBinary()); }
  }

  public class TBinaryProtocol : TProtocol
  {
    private const uint VERSION_1 = 0x80010000, VERSION_MASK = 0xffff0000;
    private readonly bool strictRead, strictWrite;
    private readonly byte[] buf = new byte[8];

    public TBinaryProtocol(TTransport trans) : this(trans, false, true) { }

    /// <summary>strictWrite sends the versioned message header; strictRead refuses a header without it.</summary>
    public TBinaryProtocol(TTransport trans, bool strictRead, bool strictWrite) : base(trans)
    {
      this.strictRead = strictRead;
      this.strictWrite = strictWrite;
    }

    public override void WriteMessageBegin(TMessage message)
    {
      if (strictWrite)
      {
        WriteI32((int)(VERSION_1 | (uint)message.Type));
        WriteString(message.Name);
      }
      else
      {
        WriteString(message.Name);
        WriteByte((sbyte)message.Type);
      }
      WriteI32(message.SeqID);
    }

    public override void WriteMessageEnd() { }
    public override void WriteStructBegin(TStruct struc) { }
    public override void WriteStructEnd() { }

    public override void WriteFieldBegin(TField field)
    {
      WriteByte((sbyte)field.Type);
      WriteI16(field.ID);
    }

    public override void WriteFieldEnd() { }
    public override void WriteFieldStop() { WriteByte((sbyte)TType.Stop); }

    public override void WriteMapBegin(TMap map)
    {
      WriteByte((sbyte)map.KeyType);
      WriteByte((sbyte)map.ValueType);
      WriteI32(map.Count);
    }

    public override void WriteMapEnd() { }

    public override void WriteListBegin(TList list)
    {
      WriteByte((sbyte)list.ElementType);
      WriteI32(list.Count);
    }

    public override void WriteListEnd() { }

    public override void WriteSetBegin(TSet set)
    {
      WriteByte((sbyte)set.ElementType);
      WriteI32(set.Count);
    }

    public override void WriteSetEnd() { }
    public override void WriteBool(bool b) { WriteByte(b ? (sbyte)1 : (sbyte)0); }
    public override void WriteByte(sbyte b) { WriteBig(b, 1); }
    public override void WriteI16(short i16) { WriteBig(i16, 2); }
    public override void WriteI32(int i32) { WriteBig(i32, 4); }
    public override void WriteI64(long i64) { WriteBig(i64, 8); }
    public override void WriteDouble(double d) { WriteBig(BitConverter.DoubleToInt64Bits(d), 8); }

    public override void WriteBinary(byte[] b)
    {
      WriteI32(b.Length);
      Transport.Write(b, 0, b.Length);
    }

    public override TMessage ReadMessageBegin()
    {
      int size = ReadI32();
      if (size < 0)
      {
        if (((uint)size & VERSION_MASK) != VERSION_1)
          throw new TProtocolException(TProtocolException.BAD_VERSION, "Bad version in ReadMessageBegin: " + size);
        return new TMessage(ReadString(), (TMessageType)(size & 0xff), ReadI32());
      }
      if (strictRead)
        throw new TProtocolException(TProtocolException.BAD_VERSION, "Missing version in ReadMessageBegin, old client?");
      return new TMessage(Encoding.UTF8.GetString(ReadBytes(size)), (TMessageType)ReadByte(), ReadI32());
    }

    public override void ReadMessageEnd() { }
    public override TStruct ReadStructBegin() { return new TStruct(); }
    public override void ReadStructEnd() { }

    public override TField ReadFieldBegin()
    {
      TType type = (TType)ReadByte();
      return new TField(null, type, type == TType.Stop ? (short)0 : ReadI16());
    }

    public override void ReadFieldEnd() { }
    public override TMap ReadMapBegin() { return new TMap((TType)ReadByte(), (TType)ReadByte(), ReadSize()); }
    public override void ReadMapEnd() { }
    public override TList ReadListBegin() { return new TList((TType)ReadByte(), ReadSize()); }
    public override void ReadListEnd() { }
    public override TSet ReadSetBegin() { return new TSet((TType)ReadByte(), ReadSize()); }
    public override void ReadSetEnd() { }
    public override bool ReadBool() { return ReadByte() == 1; }
    public override sbyte ReadByte() { return (sbyte)ReadBig(1); }
    public override short ReadI16() { return (short)ReadBig(2); }
    public override int ReadI32() { return (int)ReadBig(4); }
    public override long ReadI64() { return ReadBig(8); }
    public override double ReadDouble() { return BitConverter.Int64BitsToDouble(ReadBig(8)); }
    public override byte[] ReadBinary() { return ReadBytes(ReadSize()); }

    private void WriteBig(long value, int n)
    {
      for (int i = n - 1; i >= 0; i--, value >>= 8)
        buf[i] = (byte)value;
      Transport.Write(buf, 0, n);
    }

    private long ReadBig(int n)
    {
      Transport.ReadAll(buf, 0, n);
      long value = 0;
      for (int i = 0; i < n; i++)
        value = (value << 8) | buf[i];
      return value;
    }

    private byte[] ReadBytes(int n)
    {
      byte[] bytes = new byte[n];
      Transport.ReadAll(bytes, 0, n);
      return bytes;
    }

    private int ReadSize()
    {
      int size = ReadI32();
      if (size < 0)
        throw new TProtocolException(TProtocolException.NEGATIVE_SIZE, "Negative size: " + size);
      return size;
    }
  }

  public static class TProtocolUtil
  {
    public static void Skip(TProtocol prot, TType type)
    {
      prot.IncrementRecursionDepth();
      try
      {
        switch (type)
        {
          case TType.Bool: prot.ReadBool(); break;
          case TType.Byte: prot.ReadByte(); break;
          case TType.I16: prot.ReadI16(); break;
          case TType.I32: prot.ReadI32(); break;
          case TType.I64: prot.ReadI64(); break;
          case TType.Double: prot.ReadDouble(); break;
          case TType.String: prot.ReadBinary(); break;
          case TType.Struct:
            prot.ReadStructBegin();
            for (TField field = prot.ReadFieldBegin(); field.Type != TType.Stop; field = prot.ReadFieldBegin())
            {
              Skip(prot, field.Type);
              prot.ReadFieldEnd();
            }
            prot.ReadStructEnd();
            break;
          case TType.Map:
            TMap map = prot.ReadMapBegin();
            for (int i = 0; i < map.Count; i++)
            {
              Skip(prot, map.KeyType);
              Skip(prot, map.ValueType);
            }
            prot.ReadMapEnd();
            break;
          case TType.Set:
            TSet set = prot.ReadSetBegin();
            for (int i = 0; i < set.Count; i++)
              Skip(prot, set.ElementType);
            prot.ReadSetEnd();
            break;
          case TType.List:
            TList list = prot.ReadListBegin();
            for (int i = 0; i < list.Count; i++)
              Skip(prot, list.ElementType);
            prot.ReadListEnd();
            break;
          default:
            throw new TProtocolException(TProtocolException.INVALID_DATA, "Unknown field type " + type);
        }
      }
      finally
      {
        prot.DecrementRecursionDepth();
      }
    }
  }
}
