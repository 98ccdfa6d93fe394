/*
 * Adds reading from a TProtocol to the write-only TAbstractBase contract.
 */
namespace Thrift.Protocol
{
  public interface TBase : TAbstractBase
  {
    void Read(TProtocol tProtocol);
  }
} // namespace Thrift.Protocol
