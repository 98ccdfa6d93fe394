// Stand-in for the Thrift runtime: base exception and the application error sent in exception replies.
using System;
using Thrift.Protocol;

namespace Thrift
{
  public class TException : Exception
  {
    public TException() { }
    public TException(string message) : base(message) { }
  }

  public class TApplicationException : TException
  {
    public enum ExceptionType
    {
      Unknown, UnknownMethod, InvalidMessageType, WrongMethodName, BadSequenceID, MissingResult,
      InternalError, ProtocolError, InvalidTransform, InvalidProtocol, UnsupportedClientType
    }

    public TApplicationException() { }
    public TApplicationException(ExceptionType type, string message) : base(message) { ErrorType = type; }

    public ExceptionType ErrorType { get; private set; }

    public static TApplicationException Read(TProtocol iprot)
    {
      string message = null;
      ExceptionType type = ExceptionType.Unknown;
      iprot.ReadStructBegin();
      for (TField field = iprot.ReadFieldBegin(); field.Type != TType.Stop; field = iprot.ReadFieldBegin())
      {
        if (field.ID == 1 && field.Type == TType.String)
          message = iprot.ReadString();
        else if (field.ID == 2 && field.Type == TType.I32)
          type = (ExceptionType)iprot.ReadI32();
        else
          TProtocolUtil.Skip(iprot, field.Type);
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      return new TApplicationException(type, message);
    }

    public void Write(TProtocol oprot)
    {
      oprot.WriteStructBegin(new TStruct("TApplicationException"));
      if (!string.IsNullOrEmpty(Message))
      {
        oprot.WriteFieldBegin(new TField("message", TType.String, 1));
        oprot.WriteString(Message);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldBegin(new TField("type", TType.I32, 2));
      oprot.WriteI32((int)ErrorType);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }
  }
}
