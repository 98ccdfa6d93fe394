namespace Thrift.Protocol
{
  // ReSharper disable InconsistentNaming

  /// <summary>
  /// Message type constants in the Thrift protocol.
  /// </summary>
  public enum TMessageType
  {
    /// <summary>
    /// These numbers travel in message headers, so never renumber them.
    /// </summary>
    Call = 1,
    Reply = 2,
    Exception = 3,
    Oneway = 4
  };
} // namespace Thrift.Protocol
