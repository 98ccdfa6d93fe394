/*
 * Declares one Thrift exception type per error kind, each deriving from TException and
 * implementing TBase so the Thrift runtime can read and write it. No class declares a field. Write
 * emits an empty struct labelled with the class name, and Read consumes a struct by skipping every
 * field it meets until the Stop marker. The exception's type is therefore the whole message, and a
 * receiver tells errors apart only by which class it catches. Every Read and Write raises the
 * protocol's recursion depth first and lowers it in a finally block, so the counter is restored
 * even when the protocol throws.
 */
using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

[Serializable]
public partial class Generic_error : TException, TBase
{
  /// <summary>
  /// Leaves Message at the TException default. Read sets nothing either, so an instance received
  /// over the wire matches a freshly constructed one.
  /// </summary>
  public Generic_error() {
  }

  /// <summary>
  /// Consumes one struct from iprot and discards its content, looping over fields until the Stop
  /// marker. It accepts an empty struct and also one carrying fields that have no member here.
  /// </summary>
  public void Read (TProtocol iprot)
  {
    // Counts this struct toward the protocol's nesting limit; past that limit the Thrift runtime
    // throws a TProtocolException before anything is read.
    iprot.IncrementRecursionDepth();
    try
    {
      // Reused for every field header; only its Type and ID are looked at.
      TField field;
      iprot.ReadStructBegin();
      while (true)
      {
        // Reads the next field header. If the stream ends before a Stop marker, the transport
        // throws and control leaves through the finally block.
        field = iprot.ReadFieldBegin();
        // For data produced by Write below, the Stop is the very first header, so the loop body
        // runs zero times: ReadStructBegin, one ReadFieldBegin returning Stop, then ReadStructEnd.
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          // No case names a field ID, so every field lands here, whatever its ID.
          default: 
            // Skips the value according to its wire type so the stream stays aligned for the next
            // header. For example, a string field with ID 1 is consumed as its length plus its
            // bytes, and a nested struct is skipped recursively.
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Pairs with each ReadFieldBegin that did not return Stop; protocols with per-field
        // framing rely on this pairing.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }
    finally
    {
      // Runs after success and after exceptions alike, so a failed read does not leave the depth
      // counter raised.
      iprot.DecrementRecursionDepth();
    }
  }

  /// <summary>
  /// Serializes the exception as an empty struct. No Message, stack trace or inner exception is
  /// written, so the receiver learns only which error class was thrown.
  /// </summary>
  public void Write(TProtocol oprot) {
    oprot.IncrementRecursionDepth();
    try
    {
      // The name is handed to the protocol; whether it reaches the wire depends on the protocol in
      // use, and Read never inspects it.
      TStruct struc = new TStruct("Generic_error");
      oprot.WriteStructBegin(struc);
      // The Stop marker straight after the struct header is what makes the encoded struct empty.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }
    finally
    {
      oprot.DecrementRecursionDepth();
    }
  }

}

[Serializable]
public partial class Invalid_argument_error : TException, TBase
{
  public Invalid_argument_error() {
  }

  /// <summary>
  /// Same skipping reader as above. Field IDs this class does not declare are consumed rather than
  /// rejected, so a peer that sends extra fields is still read without error.
  /// </summary>
  public void Read (TProtocol iprot)
  {
    iprot.IncrementRecursionDepth();
    try
    {
      TField field;
      iprot.ReadStructBegin();
      while (true)
      {
        field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }
    finally
    {
      iprot.DecrementRecursionDepth();
    }
  }

  /// <summary>
  /// Writes header, Stop and footer in that order. Without the Stop, a reader would go on taking
  /// whatever follows in the stream as field headers of this struct.
  /// </summary>
  public void Write(TProtocol oprot) {
    oprot.IncrementRecursionDepth();
    try
    {
      TStruct struc = new TStruct("Invalid_argument_error");
      oprot.WriteStructBegin(struc);
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }
    finally
    {
      oprot.DecrementRecursionDepth();
    }
  }

}

[Serializable]
public partial class Config_inexistent_parameter_error : TException, TBase
{
  /// <summary>
  /// Holds no parameter name or value; a caller can only tell which error occurred from its type.
  /// </summary>
  public Config_inexistent_parameter_error() {
  }

  public void Read (TProtocol iprot)
  {
    iprot.IncrementRecursionDepth();
    try
    {
      TField field;
      iprot.ReadStructBegin();
      while (true)
      {
        // Each pass handles exactly one field header. The loop has no count and relies solely on
        // the Stop marker to end.
        field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }
    finally
    {
      iprot.DecrementRecursionDepth();
    }
  }

  public void Write(TProtocol oprot) {
    oprot.IncrementRecursionDepth();
    try
    {
      TStruct struc = new TStruct("Config_inexistent_parameter_error");
      oprot.WriteStructBegin(struc);
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }
    finally
    {
      oprot.DecrementRecursionDepth();
    }
  }

}

[Serializable]
public partial class Config_invalid_value_error : TException, TBase
{
  public Config_invalid_value_error() {
  }

  /// <summary>
  /// Reads and throws away a struct; the only information kept is that an object of this type now
  /// exists.
  /// </summary>
  public void Read (TProtocol iprot)
  {
    iprot.IncrementRecursionDepth();
    try
    {
      TField field;
      iprot.ReadStructBegin();
      while (true)
      {
        field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }
    finally
    {
      iprot.DecrementRecursionDepth();
    }
  }

  /// <summary>
  /// Produces the smallest struct encoding the protocol offers: a begin, a Stop and an end, with no
  /// field in between.
  /// </summary>
  public void Write(TProtocol oprot) {
    oprot.IncrementRecursionDepth();
    try
    {
      TStruct struc = new TStruct("Config_invalid_value_error");
      oprot.WriteStructBegin(struc);
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }
    finally
    {
      oprot.DecrementRecursionDepth();
    }
  }

}

[Serializable]
public partial class Invalid_schedule_index : TException, TBase
{
  /// <summary>
  /// No field holds an index value; the type alone signals the error.
  /// </summary>
  public Invalid_schedule_index() {
  }

  public void Read (TProtocol iprot)
  {
    // Must stay paired with the Decrement in finally. Moving that Decrement out of finally would
    // leave the depth one too high after a throwing read.
    iprot.IncrementRecursionDepth();
    try
    {
      TField field;
      iprot.ReadStructBegin();
      while (true)
      {
        field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }
    finally
    {
      iprot.DecrementRecursionDepth();
    }
  }

  public void Write(TProtocol oprot) {
    oprot.IncrementRecursionDepth();
    try
    {
      TStruct struc = new TStruct("Invalid_schedule_index");
      oprot.WriteStructBegin(struc);
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }
    finally
    {
      oprot.DecrementRecursionDepth();
    }
  }

}

[Serializable]
public partial class Cancelled_error : TException, TBase
{
  public Cancelled_error() {
  }

  /// <summary>
  /// Input with fields of any type, including nested structs, lists or maps, is skipped rather than
  /// mapped onto members.
  /// </summary>
  public void Read (TProtocol iprot)
  {
    iprot.IncrementRecursionDepth();
    try
    {
      TField field;
      iprot.ReadStructBegin();
      while (true)
      {
        field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }
    finally
    {
      iprot.DecrementRecursionDepth();
    }
  }

  public void Write(TProtocol oprot) {
    // Depth tracking applies to writing too, which keeps the counter balanced when this struct is
    // written nested inside another.
    oprot.IncrementRecursionDepth();
    try
    {
      TStruct struc = new TStruct("Cancelled_error");
      oprot.WriteStructBegin(struc);
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }
    finally
    {
      oprot.DecrementRecursionDepth();
    }
  }

}

[Serializable]
public partial class Timeout_error : TException, TBase
{
  public Timeout_error() {
  }

  public void Read (TProtocol iprot)
  {
    iprot.IncrementRecursionDepth();
    try
    {
      TField field;
      iprot.ReadStructBegin();
      while (true)
      {
        // The header is read before the Stop test because its Type decides whether to stop or to
        // skip a value.
        field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }
    finally
    {
      iprot.DecrementRecursionDepth();
    }
  }

  public void Write(TProtocol oprot) {
    oprot.IncrementRecursionDepth();
    try
    {
      // This string is a literal, so renaming the class does not change what is passed to the
      // protocol.
      TStruct struc = new TStruct("Timeout_error");
      oprot.WriteStructBegin(struc);
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }
    finally
    {
      oprot.DecrementRecursionDepth();
    }
  }

}

[Serializable]
public partial class Misplaced_finger_error : TException, TBase
{
  /// <summary>
  /// The [Serializable] attribute concerns .NET serialization of the exception object; it is
  /// independent of the Thrift Read and Write below.
  /// </summary>
  public Misplaced_finger_error() {
  }

  public void Read (TProtocol iprot)
  {
    iprot.IncrementRecursionDepth();
    try
    {
      TField field;
      iprot.ReadStructBegin();
      while (true)
      {
        field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        // A switch with only a default branch. Decoding a declared field would need a case for its
        // ID here, ahead of the default.
        switch (field.ID)
        {
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }
    finally
    {
      iprot.DecrementRecursionDepth();
    }
  }

  public void Write(TProtocol oprot) {
    oprot.IncrementRecursionDepth();
    try
    {
      TStruct struc = new TStruct("Misplaced_finger_error");
      oprot.WriteStructBegin(struc);
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }
    finally
    {
      oprot.DecrementRecursionDepth();
    }
  }

}

[Serializable]
public partial class Security_default_password : TException, TBase
{
  public Security_default_password() {
  }

  /// <summary>
  /// Throws only on malformed or truncated input, or when the nesting limit is hit. A well-formed
  /// struct with any fields reads successfully.
  /// </summary>
  public void Read (TProtocol iprot)
  {
    iprot.IncrementRecursionDepth();
    try
    {
      TField field;
      iprot.ReadStructBegin();
      while (true)
      {
        field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }
    finally
    {
      iprot.DecrementRecursionDepth();
    }
  }

  public void Write(TProtocol oprot) {
    oprot.IncrementRecursionDepth();
    try
    {
      // The encoded form never depends on the object's state, so every instance writes the same
      // bytes under a given protocol.
      TStruct struc = new TStruct("Security_default_password");
      oprot.WriteStructBegin(struc);
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }
    finally
    {
      oprot.DecrementRecursionDepth();
    }
  }

}

[Serializable]
public partial class License_not_found : TException, TBase
{
  public License_not_found() {
  }

  /// <summary>
  /// ReadStructBegin must come before the first ReadFieldBegin, and ReadStructEnd after the Stop.
  /// Protocols that track field IDs per nesting level depend on this order.
  /// </summary>
  public void Read (TProtocol iprot)
  {
    iprot.IncrementRecursionDepth();
    try
    {
      TField field;
      iprot.ReadStructBegin();
      while (true)
      {
        field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }
    finally
    {
      iprot.DecrementRecursionDepth();
    }
  }

  public void Write(TProtocol oprot) {
    oprot.IncrementRecursionDepth();
    try
    {
      TStruct struc = new TStruct("License_not_found");
      oprot.WriteStructBegin(struc);
      // If this line were missing, the reader's loop would run on into whatever data follows this
      // struct in the stream.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }
    finally
    {
      oprot.DecrementRecursionDepth();
    }
  }

}

[Serializable]
public partial class SD_card_not_found : TException, TBase
{
  /// <summary>
  /// Only a parameterless constructor exists, so no message text can be set here; Message stays
  /// whatever TException supplies.
  /// </summary>
  public SD_card_not_found() {
  }

  public void Read (TProtocol iprot)
  {
    iprot.IncrementRecursionDepth();
    try
    {
      TField field;
      iprot.ReadStructBegin();
      while (true)
      {
        field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          default: 
            // Skip does not look at field IDs. A field ID that appears twice is simply skipped
            // twice, without an error.
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }
    finally
    {
      iprot.DecrementRecursionDepth();
    }
  }

  public void Write(TProtocol oprot) {
    oprot.IncrementRecursionDepth();
    try
    {
      TStruct struc = new TStruct("SD_card_not_found");
      oprot.WriteStructBegin(struc);
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }
    finally
    {
      oprot.DecrementRecursionDepth();
    }
  }

}

[Serializable]
public partial class DB_empty_error : TException, TBase
{
  public DB_empty_error() {
  }

  public void Read (TProtocol iprot)
  {
    // Raised even though this struct declares no fields, since Skip may descend into nested values
    // sent by the peer.
    iprot.IncrementRecursionDepth();
    try
    {
      TField field;
      iprot.ReadStructBegin();
      while (true)
      {
        field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }
    finally
    {
      iprot.DecrementRecursionDepth();
    }
  }

  public void Write(TProtocol oprot) {
    oprot.IncrementRecursionDepth();
    try
    {
      // Begin, Stop and end are the only protocol calls, so writing cannot fail on the object's
      // content, only on the transport or the depth limit.
      TStruct struc = new TStruct("DB_empty_error");
      oprot.WriteStructBegin(struc);
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }
    finally
    {
      oprot.DecrementRecursionDepth();
    }
  }

}

[Serializable]
public partial class DB_full_error : TException, TBase
{
  public DB_full_error() {
  }

  /// <summary>
  /// Returns with the stream positioned just after this struct's end, so the caller can go on
  /// reading the next value.
  /// </summary>
  public void Read (TProtocol iprot)
  {
    iprot.IncrementRecursionDepth();
    try
    {
      TField field;
      iprot.ReadStructBegin();
      while (true)
      {
        field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }
    finally
    {
      iprot.DecrementRecursionDepth();
    }
  }

  public void Write(TProtocol oprot) {
    oprot.IncrementRecursionDepth();
    try
    {
      // The reader does not compare this name with anything; a struct written under another name
      // reads just as well.
      TStruct struc = new TStruct("DB_full_error");
      oprot.WriteStructBegin(struc);
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }
    finally
    {
      oprot.DecrementRecursionDepth();
    }
  }

}

[Serializable]
public partial class WIFI_module_not_connected : TException, TBase
{
  public WIFI_module_not_connected() {
  }

  /// <summary>
  /// Leaves the object unchanged whatever it reads, so calling it twice on the same instance has no
  /// visible effect beyond consuming input.
  /// </summary>
  public void Read (TProtocol iprot)
  {
    iprot.IncrementRecursionDepth();
    try
    {
      TField field;
      iprot.ReadStructBegin();
      while (true)
      {
        field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }
    finally
    {
      iprot.DecrementRecursionDepth();
    }
  }

  public void Write(TProtocol oprot) {
    oprot.IncrementRecursionDepth();
    try
    {
      // Only the struct frame and the Stop go out; the exception's Message is not part of the
      // encoding.
      TStruct struc = new TStruct("WIFI_module_not_connected");
      oprot.WriteStructBegin(struc);
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }
    finally
    {
      oprot.DecrementRecursionDepth();
    }
  }

}

[Serializable]
public partial class Invalid_IP_error : TException, TBase
{
  public Invalid_IP_error() {
  }

  /// <summary>
  /// The default branch makes the reader ignore field content entirely, so an empty struct and one
  /// with ten fields both yield an identical object.
  /// </summary>
  public void Read (TProtocol iprot)
  {
    iprot.IncrementRecursionDepth();
    try
    {
      TField field;
      iprot.ReadStructBegin();
      while (true)
      {
        field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }
    finally
    {
      iprot.DecrementRecursionDepth();
    }
  }

  public void Write(TProtocol oprot) {
    oprot.IncrementRecursionDepth();
    try
    {
      // The literal mirrors the class name, which keeps each error's struct label distinct from
      // the others declared here.
      TStruct struc = new TStruct("Invalid_IP_error");
      oprot.WriteStructBegin(struc);
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }
    finally
    {
      oprot.DecrementRecursionDepth();
    }
  }

}

[Serializable]
public partial class Invalid_size_error : TException, TBase
{
  public Invalid_size_error() {
  }

  /// <summary>
  /// The loop exits only through the Stop break or an exception from the protocol; there is no
  /// other exit path.
  /// </summary>
  public void Read (TProtocol iprot)
  {
    iprot.IncrementRecursionDepth();
    try
    {
      TField field;
      iprot.ReadStructBegin();
      while (true)
      {
        field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }
    finally
    {
      iprot.DecrementRecursionDepth();
    }
  }

  public void Write(TProtocol oprot) {
    oprot.IncrementRecursionDepth();
    try
    {
      // Size details such as an expected or actual length are not encoded; only the struct frame
      // is written.
      TStruct struc = new TStruct("Invalid_size_error");
      oprot.WriteStructBegin(struc);
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }
    finally
    {
      oprot.DecrementRecursionDepth();
    }
  }

}

[Serializable]
public partial class Host_not_found : TException, TBase
{
  public Host_not_found() {
  }

  /// <summary>
  /// Each ReadFieldBegin that is not Stop is followed by exactly one Skip and one ReadFieldEnd,
  /// keeping the protocol state in step.
  /// </summary>
  public void Read (TProtocol iprot)
  {
    iprot.IncrementRecursionDepth();
    try
    {
      TField field;
      iprot.ReadStructBegin();
      while (true)
      {
        field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }
    finally
    {
      iprot.DecrementRecursionDepth();
    }
  }

  public void Write(TProtocol oprot) {
    oprot.IncrementRecursionDepth();
    try
    {
      // No host name or address is included; the encoding is the empty struct shared by every
      // class declared here.
      TStruct struc = new TStruct("Host_not_found");
      oprot.WriteStructBegin(struc);
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }
    finally
    {
      oprot.DecrementRecursionDepth();
    }
  }

}

[Serializable]
public partial class Biometric_sensor_incompatible_version_error : TException, TBase
{
  public Biometric_sensor_incompatible_version_error() {
  }

  /// <summary>
  /// Skipped values are discarded, not stored, so nothing sent with this error reaches the catching
  /// code.
  /// </summary>
  public void Read (TProtocol iprot)
  {
    iprot.IncrementRecursionDepth();
    try
    {
      TField field;
      iprot.ReadStructBegin();
      while (true)
      {
        field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }
    finally
    {
      iprot.DecrementRecursionDepth();
    }
  }

  public void Write(TProtocol oprot) {
    oprot.IncrementRecursionDepth();
    try
    {
      // WriteStructBegin and WriteStructEnd bracket the Stop; protocols that keep per-struct state
      // need both calls.
      TStruct struc = new TStruct("Biometric_sensor_incompatible_version_error");
      oprot.WriteStructBegin(struc);
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }
    finally
    {
      oprot.DecrementRecursionDepth();
    }
  }

}

[Serializable]
public partial class File_inexistent_error : TException, TBase
{
  public File_inexistent_error() {
  }

  /// <summary>
  /// The TField local is assigned before each use inside the loop, so its initial value never
  /// matters.
  /// </summary>
  public void Read (TProtocol iprot)
  {
    iprot.IncrementRecursionDepth();
    try
    {
      TField field;
      iprot.ReadStructBegin();
      while (true)
      {
        field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }
    finally
    {
      iprot.DecrementRecursionDepth();
    }
  }

  public void Write(TProtocol oprot) {
    oprot.IncrementRecursionDepth();
    try
    {
      // The same three-call body as the other Write methods; only this label differs.
      TStruct struc = new TStruct("File_inexistent_error");
      oprot.WriteStructBegin(struc);
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }
    finally
    {
      oprot.DecrementRecursionDepth();
    }
  }

}

[Serializable]
public partial class Job_code_list_data_invalid : TException, TBase
{
  public Job_code_list_data_invalid() {
  }

  /// <summary>
  /// Leaves nothing unread inside the struct, since ReadStructEnd is reached only after the Stop
  /// marker has been consumed.
  /// </summary>
  public void Read (TProtocol iprot)
  {
    iprot.IncrementRecursionDepth();
    try
    {
      TField field;
      iprot.ReadStructBegin();
      while (true)
      {
        field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }
    finally
    {
      iprot.DecrementRecursionDepth();
    }
  }

  public void Write(TProtocol oprot) {
    oprot.IncrementRecursionDepth();
    try
    {
      // Writing never inspects the object, so even a default-constructed instance serializes
      // completely.
      TStruct struc = new TStruct("Job_code_list_data_invalid");
      oprot.WriteStructBegin(struc);
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }
    finally
    {
      oprot.DecrementRecursionDepth();
    }
  }

}

[Serializable]
public partial class Job_code_validation_failed : TException, TBase
{
  public Job_code_validation_failed() {
  }

  /// <summary>
  /// Any exception thrown mid-struct propagates to the caller after the finally block lowers the
  /// depth; nothing is caught here.
  /// </summary>
  public void Read (TProtocol iprot)
  {
    iprot.IncrementRecursionDepth();
    try
    {
      TField field;
      iprot.ReadStructBegin();
      while (true)
      {
        field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }
    finally
    {
      iprot.DecrementRecursionDepth();
    }
  }

  public void Write(TProtocol oprot) {
    oprot.IncrementRecursionDepth();
    try
    {
      // Because no field follows, the receiving Read takes its Stop branch on the first header.
      TStruct struc = new TStruct("Job_code_validation_failed");
      oprot.WriteStructBegin(struc);
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }
    finally
    {
      oprot.DecrementRecursionDepth();
    }
  }

}

[Serializable]
public partial class Inexistent_user_id_error : TException, TBase
{
  public Inexistent_user_id_error() {
  }

  /// <summary>
  /// The reader uses only the generic TProtocol calls, so it behaves the same under any protocol
  /// implementation handed in.
  /// </summary>
  public void Read (TProtocol iprot)
  {
    iprot.IncrementRecursionDepth();
    try
    {
      TField field;
      iprot.ReadStructBegin();
      while (true)
      {
        field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }
    finally
    {
      iprot.DecrementRecursionDepth();
    }
  }

  public void Write(TProtocol oprot) {
    oprot.IncrementRecursionDepth();
    try
    {
      // Identifiers of the missing user are not sent; only the error's kind reaches the other
      // side.
      TStruct struc = new TStruct("Inexistent_user_id_error");
      oprot.WriteStructBegin(struc);
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }
    finally
    {
      oprot.DecrementRecursionDepth();
    }
  }

}

[Serializable]
public partial class Unsupported_format_error : TException, TBase
{
  public Unsupported_format_error() {
  }

  /// <summary>
  /// A field whose wire type the protocol cannot skip makes TProtocolUtil.Skip throw, and the error
  /// leaves through the finally block.
  /// </summary>
  public void Read (TProtocol iprot)
  {
    iprot.IncrementRecursionDepth();
    try
    {
      TField field;
      iprot.ReadStructBegin();
      while (true)
      {
        field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }
    finally
    {
      iprot.DecrementRecursionDepth();
    }
  }

  public void Write(TProtocol oprot) {
    oprot.IncrementRecursionDepth();
    try
    {
      // The label passed here is the only per-class difference in the written form.
      TStruct struc = new TStruct("Unsupported_format_error");
      oprot.WriteStructBegin(struc);
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }
    finally
    {
      oprot.DecrementRecursionDepth();
    }
  }

}

[Serializable]
public partial class Incompatible_ref_error : TException, TBase
{
  public Incompatible_ref_error() {
  }

  /// <summary>
  /// Reading returns nothing; the effect is confined to advancing iprot past this struct.
  /// </summary>
  public void Read (TProtocol iprot)
  {
    iprot.IncrementRecursionDepth();
    try
    {
      TField field;
      iprot.ReadStructBegin();
      while (true)
      {
        field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }
    finally
    {
      iprot.DecrementRecursionDepth();
    }
  }

  public void Write(TProtocol oprot) {
    oprot.IncrementRecursionDepth();
    try
    {
      // Struct begin and end are written even for an empty body, so the receiver always sees a
      // properly framed struct.
      TStruct struc = new TStruct("Incompatible_ref_error");
      oprot.WriteStructBegin(struc);
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }
    finally
    {
      oprot.DecrementRecursionDepth();
    }
  }

}

[Serializable]
public partial class Job_code_list_array_full : TException, TBase
{
  public Job_code_list_array_full() {
  }

  /// <summary>
  /// The Stop check precedes every Skip, so the Stop header itself is never handed to Skip.
  /// </summary>
  public void Read (TProtocol iprot)
  {
    iprot.IncrementRecursionDepth();
    try
    {
      TField field;
      iprot.ReadStructBegin();
      while (true)
      {
        field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }
    finally
    {
      iprot.DecrementRecursionDepth();
    }
  }

  public void Write(TProtocol oprot) {
    oprot.IncrementRecursionDepth();
    try
    {
      // Any counts or limits linked to this error are not transmitted.
      TStruct struc = new TStruct("Job_code_list_array_full");
      oprot.WriteStructBegin(struc);
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }
    finally
    {
      oprot.DecrementRecursionDepth();
    }
  }

}

[Serializable]
public partial class Invalid_job_code_array_length : TException, TBase
{
  public Invalid_job_code_array_length() {
  }

  /// <summary>
  /// Declaring no case means field ID 0, negative IDs and large IDs are all handled the same way.
  /// </summary>
  public void Read (TProtocol iprot)
  {
    iprot.IncrementRecursionDepth();
    try
    {
      TField field;
      iprot.ReadStructBegin();
      while (true)
      {
        field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }
    finally
    {
      iprot.DecrementRecursionDepth();
    }
  }

  public void Write(TProtocol oprot) {
    oprot.IncrementRecursionDepth();
    try
    {
      // Write and Read are symmetric here: a struct written by this method is read back by the
      // Read above with zero loop iterations.
      TStruct struc = new TStruct("Invalid_job_code_array_length");
      oprot.WriteStructBegin(struc);
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }
    finally
    {
      oprot.DecrementRecursionDepth();
    }
  }

}

[Serializable]
public partial class User_DB_unavailable_field : TException, TBase
{
  public User_DB_unavailable_field() {
  }

  /// <summary>
  /// The same depth accounting as every other Read here; nested values skipped inside still count
  /// toward the same limit.
  /// </summary>
  public void Read (TProtocol iprot)
  {
    iprot.IncrementRecursionDepth();
    try
    {
      TField field;
      iprot.ReadStructBegin();
      while (true)
      {
        field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }
    finally
    {
      iprot.DecrementRecursionDepth();
    }
  }

  public void Write(TProtocol oprot) {
    oprot.IncrementRecursionDepth();
    try
    {
      // The field that was unavailable is not named in the encoding; only the struct label is
      // passed to the protocol.
      TStruct struc = new TStruct("User_DB_unavailable_field");
      oprot.WriteStructBegin(struc);
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }
    finally
    {
      oprot.DecrementRecursionDepth();
    }
  }

}

[Serializable]
public partial class Duplicated_finger_error : TException, TBase
{
  public Duplicated_finger_error() {
  }

  /// <summary>
  /// After this returns, the object holds the same state it had before; callers read it only to
  /// consume the error from the stream.
  /// </summary>
  public void Read (TProtocol iprot)
  {
    iprot.IncrementRecursionDepth();
    try
    {
      TField field;
      iprot.ReadStructBegin();
      while (true)
      {
        field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }
    finally
    {
      iprot.DecrementRecursionDepth();
    }
  }

  public void Write(TProtocol oprot) {
    oprot.IncrementRecursionDepth();
    try
    {
      // Like every Write here, nothing about any duplicated finger is sent; the type alone
      // identifies the error.
      TStruct struc = new TStruct("Duplicated_finger_error");
      oprot.WriteStructBegin(struc);
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }
    finally
    {
      oprot.DecrementRecursionDepth();
    }
  }

}

[Serializable]
public partial class DB_duplicate_record_error : TException, TBase
{
  public DB_duplicate_record_error() {
  }

  /// <summary>
  /// Reads any well-formed struct and keeps none of it, mirroring the empty struct that Write below
  /// produces.
  /// </summary>
  public void Read (TProtocol iprot)
  {
    iprot.IncrementRecursionDepth();
    try
    {
      TField field;
      iprot.ReadStructBegin();
      while (true)
      {
        field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }
    finally
    {
      iprot.DecrementRecursionDepth();
    }
  }

  public void Write(TProtocol oprot) {
    oprot.IncrementRecursionDepth();
    try
    {
      // The final class declared here follows the same empty-struct encoding as all the others.
      TStruct struc = new TStruct("DB_duplicate_record_error");
      oprot.WriteStructBegin(struc);
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }
    finally
    {
      oprot.DecrementRecursionDepth();
    }
  }

}
