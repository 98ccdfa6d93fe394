/*
 * Creates the TProtocol that encodes data over a given TTransport.
 */
using Thrift.Transport;

namespace Thrift.Protocol
{
  public interface TProtocolFactory
  {
    TProtocol GetProtocol(TTransport trans);
  }
} // namespace Thrift.Protocol
