/*
 * Defines objects that can serialize themselves onto a TProtocol.
 */
namespace Thrift.Protocol
{
  public interface TAbstractBase
  {
    void Write(TProtocol tProtocol);
  }
} // namespace Thrift.Protocol
