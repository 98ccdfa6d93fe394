/*
 * Defines the request and reply records for a set of remote calls, each able to rebuild itself
 * from a Thrift TProtocol (Read) and emit itself back (Write). Request records hold the call's
 * parameters under field IDs starting at 1. Reply records hold an optional success value under
 * field ID 0 and one slot per error struct under IDs 1 and up. Every property setter raises a
 * matching flag in the record's public __isset struct, and Write consults those flags to decide
 * which fields go on the wire. Read walks fields until a Stop marker and matches each on both ID
 * and wire type, skipping anything else. Every Read and Write brackets its work between
 * IncrementRecursionDepth and DecrementRecursionDepth in try/finally, so the protocol's depth
 * count stays balanced when a nested read or write throws.
 */
using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

public partial class MA5G_generic_commands {
  [Serializable]
  public partial class events_set_config_args : TBase {
    /// <summary>
    /// The map of action codes to configs to be sent. It stays null until a caller assigns Events
    /// or Read meets field 1 with map type.
    /// </summary>
    private Dictionary<Transaction_log_action_code, Event_config> _events;

    /// <summary>
    /// Public struct field, so callers can clear a flag by hand (for example args.__isset.events =
    /// false) to keep Write from emitting a value that is still held.
    /// </summary>
    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool events;
    }

    /// <summary>
    /// The setter raises the flag on every assignment, even of null or an empty dictionary, so the
    /// flag means "assigned" and says nothing of the content.
    /// </summary>
    public Dictionary<Transaction_log_action_code, Event_config> Events {
      get {
        return _events;
      }
      set {
        __isset.events = true;
        this._events = value;
      }
    }

    public events_set_config_args() {
    }

    /// <summary>
    /// Fills this object from the protocol one field at a time. The depth count goes up before any
    /// reading, so a nested Event_config read runs one level deeper, and the finally block lowers
    /// it again on success or exception.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      iprot.IncrementRecursionDepth();
      try
      {
        TField field;
        iprot.ReadStructBegin();
        // Loops until a field header of type Stop. Each pass ends with ReadFieldEnd so that the
        // protocol's framing stays in step with the fields already consumed.
        while (true)
        {
          field = iprot.ReadFieldBegin();
          if (field.Type == TType.Stop) { 
            break;
          }
          // Dispatch uses only the numeric ID and the wire type, never the field name, so a peer
          // may name fields differently without affecting decoding.
          switch (field.ID)
          {
            case 1:
              // If field 1 arrives with any type other than map, it is skipped and Events keeps
              // its earlier value and flag.
              if (field.Type == TType.Map) {
                {
                  // A new dictionary replaces any earlier one through the setter. If field 1
                  // appears twice in one stream, only the last map's entries remain.
                  Events = new Dictionary<Transaction_log_action_code, Event_config>();
                  TMap _map1 = iprot.ReadMapBegin();
                  // The entry count comes from the map header. A header count of 0 leaves an empty
                  // dictionary with the flag set, which Write will send back as an empty map.
                  for( int _i2 = 0; _i2 < _map1.Count; ++_i2)
                  {
                    Transaction_log_action_code _key3;
                    Event_config _val4;
                    // The cast accepts any 32-bit value, including numbers that no member of the
                    // enum names, because C# does not check enum casts.
                    _key3 = (Transaction_log_action_code)iprot.ReadI32();
                    _val4 = new Event_config();
                    // Each value is a nested struct read in place. The stream must hold exactly
                    // one key and one struct per counted entry, or the following reads drift out
                    // of step.
                    _val4.Read(iprot);
                    // Assignment by indexer, so a repeated key overwrites instead of throwing. For
                    // example, entries (3, A) then (3, B) leave a single entry 3 → B, and the
                    // dictionary's Count is then 1 even though the header said 2.
                    Events[_key3] = _val4;
                  }
                  iprot.ReadMapEnd();
                }
              } else { 
                // Skip consumes the whole value of the unexpected type, nested content included,
                // so the next ReadFieldBegin lands on the next field header.
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            default: 
              // Unknown IDs are discarded, which lets this record decode streams from a peer whose
              // version carries extra fields.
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
    /// Writes the struct header, at most one map field, then the Stop marker. The depth count is
    /// handled as in Read.
    /// </summary>
    public void Write(TProtocol oprot) {
      oprot.IncrementRecursionDepth();
      try
      {
        TStruct struc = new TStruct("events_set_config_args");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // Both conditions must hold. The flag alone is not enough, because assigning null also
        // raises it, and dereferencing a null map would throw.
        if (Events != null && __isset.events) {
          field.Name = "events";
          field.Type = TType.Map;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          {
            // The header declares Events.Count entries before any are written. For a two-entry map
            // the stream is: header (I32, Struct, 2), key, struct, key, struct, map end. Changing
            // the dictionary during this loop would make its enumerator throw.
            oprot.WriteMapBegin(new TMap(TType.I32, TType.Struct, Events.Count));
            foreach (Transaction_log_action_code _iter5 in Events.Keys)
            {
              // The enum goes out as its underlying int, so any value read in earlier, named or
              // not, goes back out unchanged.
              oprot.WriteI32((int)_iter5);
              Events[_iter5].Write(oprot);
            }
            oprot.WriteMapEnd();
          }
          oprot.WriteFieldEnd();
        }
        // The Stop marker is written even when no field was, so a reader's loop always ends.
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
  public partial class events_set_config_result : TBase {
    /// <summary>
    /// Error slots only; this reply has no success value. Each slot is filled by Read or by a
    /// caller before Write.
    /// </summary>
    private Invalid_argument_error _invalid_argument_xcept;
    private Generic_error _generic_xcept;

    /// <summary>
    /// One flag per error slot. Each flag is raised by its setter, including when null is assigned.
    /// </summary>
    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool invalid_argument_xcept;
      public bool generic_xcept;
    }

    public Invalid_argument_error Invalid_argument_xcept {
      get {
        return _invalid_argument_xcept;
      }
      set {
        __isset.invalid_argument_xcept = true;
        this._invalid_argument_xcept = value;
      }
    }

    public Generic_error Generic_xcept {
      get {
        return _generic_xcept;
      }
      set {
        __isset.generic_xcept = true;
        this._generic_xcept = value;
      }
    }

    public events_set_config_result() {
    }

    /// <summary>
    /// Reads the two possible error structs by ID. If a stream carries both, both are filled and
    /// both flags are set.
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
            case 1:
              if (field.Type == TType.Struct) {
                // The new instance is assigned, and its flag raised, before its contents are read.
                // An exception inside the nested Read therefore leaves a partly filled error
                // object that is still flagged.
                Invalid_argument_xcept = new Invalid_argument_error();
                Invalid_argument_xcept.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == TType.Struct) {
                Generic_xcept = new Generic_error();
                Generic_xcept.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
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
        TStruct struc = new TStruct("events_set_config_result");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // The else-if chain gives ID 1 precedence over ID 2, so at most one error is written. If
        // both flags are set, only Invalid_argument_xcept goes out. If that first flag is set but
        // its value is null, nothing is written, because the chain does not move on to the later
        // flag.
        if (this.__isset.invalid_argument_xcept) {
          if (Invalid_argument_xcept != null) {
            field.Name = "Invalid_argument_xcept";
            field.Type = TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Invalid_argument_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.generic_xcept) {
          if (Generic_xcept != null) {
            field.Name = "Generic_xcept";
            field.Type = TType.Struct;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            Generic_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        }
        // With no flag set, the reply is an empty struct holding only the Stop marker.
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
  public partial class events_get_config_args : TBase {
    /// <summary>
    /// The set of action codes to look up. It is sent as a Thrift set of I32 values.
    /// </summary>
    private THashSet<Transaction_log_action_code> _event_IDs;

    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool event_IDs;
    }

    /// <summary>
    /// Like the other setters, this raises event_IDs on any assignment, including of null.
    /// </summary>
    public THashSet<Transaction_log_action_code> Event_IDs {
      get {
        return _event_IDs;
      }
      set {
        __isset.event_IDs = true;
        this._event_IDs = value;
      }
    }

    public events_get_config_args() {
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
            case 1:
              // Only a field of set type is accepted for ID 1; a list or map there is skipped
              // whole.
              if (field.Type == TType.Set) {
                {
                  // A fresh set replaces any earlier one, so a repeated field 1 keeps only the
                  // last set's codes.
                  Event_IDs = new THashSet<Transaction_log_action_code>();
                  TSet _set6 = iprot.ReadSetBegin();
                  for( int _i7 = 0; _i7 < _set6.Count; ++_i7)
                  {
                    Transaction_log_action_code _elem8;
                    // Each element is read as a raw int and cast without range checking, as with
                    // the map keys above.
                    _elem8 = (Transaction_log_action_code)iprot.ReadI32();
                    // Added to a set, so a code repeated in the stream is stored once, and the set
                    // can end up smaller than the header count.
                    Event_IDs.Add(_elem8);
                  }
                  iprot.ReadSetEnd();
                }
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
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
        TStruct struc = new TStruct("events_get_config_args");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // Requires both an assigned flag and a non-null set before writing field 1.
        if (Event_IDs != null && __isset.event_IDs) {
          field.Name = "event_IDs";
          field.Type = TType.Set;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          {
            // The element type is I32 and the count comes from the set itself. For example, codes
            // {2, 5} produce a header of (I32, 2) followed by the ints 2 and 5, in the set's
            // enumeration order.
            oprot.WriteSetBegin(new TSet(TType.I32, Event_IDs.Count));
            foreach (Transaction_log_action_code _iter9 in Event_IDs)
            {
              oprot.WriteI32((int)_iter9);
            }
            oprot.WriteSetEnd();
          }
          oprot.WriteFieldEnd();
        }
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
  public partial class events_get_config_result : TBase {
    /// <summary>
    /// The success value sits at field ID 0; the error structs sit at IDs 1 and 2.
    /// </summary>
    private Dictionary<Transaction_log_action_code, Event_config> _success;
    private Invalid_argument_error _invalid_argument_xcept;
    private Generic_error _generic_xcept;

    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool success;
      public bool invalid_argument_xcept;
      public bool generic_xcept;
    }

    public Dictionary<Transaction_log_action_code, Event_config> Success {
      get {
        return _success;
      }
      set {
        __isset.success = true;
        this._success = value;
      }
    }

    public Invalid_argument_error Invalid_argument_xcept {
      get {
        return _invalid_argument_xcept;
      }
      set {
        __isset.invalid_argument_xcept = true;
        this._invalid_argument_xcept = value;
      }
    }

    public Generic_error Generic_xcept {
      get {
        return _generic_xcept;
      }
      set {
        __isset.generic_xcept = true;
        this._generic_xcept = value;
      }
    }

    public events_get_config_result() {
    }

    /// <summary>
    /// Reads the success map and the error structs independently. A stream holding both a success
    /// value and an error leaves both set.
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
            // ID 0 is taken only when it arrives as a map. Otherwise it is skipped and Success
            // keeps its prior state.
            case 0:
              if (field.Type == TType.Map) {
                {
                  Success = new Dictionary<Transaction_log_action_code, Event_config>();
                  TMap _map10 = iprot.ReadMapBegin();
                  for( int _i11 = 0; _i11 < _map10.Count; ++_i11)
                  {
                    Transaction_log_action_code _key12;
                    Event_config _val13;
                    _key12 = (Transaction_log_action_code)iprot.ReadI32();
                    _val13 = new Event_config();
                    _val13.Read(iprot);
                    // As with the request map, a repeated key keeps only its last config.
                    Success[_key12] = _val13;
                  }
                  iprot.ReadMapEnd();
                }
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 1:
              if (field.Type == TType.Struct) {
                Invalid_argument_xcept = new Invalid_argument_error();
                Invalid_argument_xcept.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == TType.Struct) {
                Generic_xcept = new Generic_error();
                Generic_xcept.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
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
        TStruct struc = new TStruct("events_get_config_result");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // The success value outranks both errors. When its flag is set, no error is written, even
        // if error flags are also set.
        if (this.__isset.success) {
          // When the success flag is set but the map is null, the struct carries no field at all,
          // because the else-if chain stops here.
          if (Success != null) {
            field.Name = "Success";
            field.Type = TType.Map;
            field.ID = 0;
            oprot.WriteFieldBegin(field);
            {
              // The header count must match the pairs written below; each key goes out as an int
              // and its config as a nested struct.
              oprot.WriteMapBegin(new TMap(TType.I32, TType.Struct, Success.Count));
              foreach (Transaction_log_action_code _iter14 in Success.Keys)
              {
                oprot.WriteI32((int)_iter14);
                Success[_iter14].Write(oprot);
              }
              oprot.WriteMapEnd();
            }
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.invalid_argument_xcept) {
          if (Invalid_argument_xcept != null) {
            field.Name = "Invalid_argument_xcept";
            field.Type = TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Invalid_argument_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.generic_xcept) {
          if (Generic_xcept != null) {
            field.Name = "Generic_xcept";
            field.Type = TType.Struct;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            Generic_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        }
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
  public partial class licenses_add_args : TBase {
    /// <summary>
    /// The license as raw bytes, with no text encoding applied.
    /// </summary>
    private byte[] _license;

    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool license;
    }

    public byte[] License {
      get {
        return _license;
      }
      set {
        __isset.license = true;
        this._license = value;
      }
    }

    public licenses_add_args() {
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
            case 1:
              // Binary data travels under the same wire type as strings, so the ID alone decides
              // that this is read with ReadBinary as bytes rather than decoded as text.
              if (field.Type == TType.String) {
                License = iprot.ReadBinary();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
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
        TStruct struc = new TStruct("licenses_add_args");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // An empty byte array is non-null and is written as a zero-length binary value; only null,
        // or an unset flag, omits the field.
        if (License != null && __isset.license) {
          field.Name = "license";
          field.Type = TType.String;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteBinary(License);
          oprot.WriteFieldEnd();
        }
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
  public partial class licenses_add_result : TBase {
    /// <summary>
    /// Three error slots at IDs 1, 2 and 3.
    /// </summary>
    private Invalid_argument_error _invalid_argument_xcept;
    private SD_card_not_found _sd_card_not_found_xcept;
    private Generic_error _generic_xcept;

    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool invalid_argument_xcept;
      public bool sd_card_not_found_xcept;
      public bool generic_xcept;
    }

    public Invalid_argument_error Invalid_argument_xcept {
      get {
        return _invalid_argument_xcept;
      }
      set {
        __isset.invalid_argument_xcept = true;
        this._invalid_argument_xcept = value;
      }
    }

    public SD_card_not_found Sd_card_not_found_xcept {
      get {
        return _sd_card_not_found_xcept;
      }
      set {
        __isset.sd_card_not_found_xcept = true;
        this._sd_card_not_found_xcept = value;
      }
    }

    public Generic_error Generic_xcept {
      get {
        return _generic_xcept;
      }
      set {
        __isset.generic_xcept = true;
        this._generic_xcept = value;
      }
    }

    public licenses_add_result() {
    }

    /// <summary>
    /// Any mix of the three errors in the stream is read and flagged. The precedence applies only
    /// when writing.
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
            case 1:
              if (field.Type == TType.Struct) {
                Invalid_argument_xcept = new Invalid_argument_error();
                Invalid_argument_xcept.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == TType.Struct) {
                Sd_card_not_found_xcept = new SD_card_not_found();
                Sd_card_not_found_xcept.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == TType.Struct) {
                Generic_xcept = new Generic_error();
                Generic_xcept.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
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
        TStruct struc = new TStruct("licenses_add_result");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // Precedence runs ID 1, then 2, then 3. For example, with both the SD-card and the generic
        // flags set, only Sd_card_not_found_xcept (ID 2) is written. A set flag with a null value
        // ends the chain without writing anything.
        if (this.__isset.invalid_argument_xcept) {
          if (Invalid_argument_xcept != null) {
            field.Name = "Invalid_argument_xcept";
            field.Type = TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Invalid_argument_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.sd_card_not_found_xcept) {
          if (Sd_card_not_found_xcept != null) {
            field.Name = "Sd_card_not_found_xcept";
            field.Type = TType.Struct;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            Sd_card_not_found_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.generic_xcept) {
          if (Generic_xcept != null) {
            field.Name = "Generic_xcept";
            field.Type = TType.Struct;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            Generic_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        }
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
  public partial class licenses_get_args : TBase {
    /// <summary>
    /// This request has no parameters, so the record carries no fields and no __isset struct.
    /// </summary>
    public licenses_get_args() {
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
          // With only a default branch, every incoming field is skipped. The loop still runs so
          // that a sender's extra fields are consumed up to Stop.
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
        TStruct struc = new TStruct("licenses_get_args");
        oprot.WriteStructBegin(struc);
        // Writes an empty struct: a header followed immediately by the Stop marker.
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
  public partial class licenses_get_result : TBase {
    /// <summary>
    /// The success value is a list of strings at ID 0; a generic error is at ID 1.
    /// </summary>
    private List<string> _success;
    private Generic_error _generic_xcept;

    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool success;
      public bool generic_xcept;
    }

    public List<string> Success {
      get {
        return _success;
      }
      set {
        __isset.success = true;
        this._success = value;
      }
    }

    public Generic_error Generic_xcept {
      get {
        return _generic_xcept;
      }
      set {
        __isset.generic_xcept = true;
        this._generic_xcept = value;
      }
    }

    public licenses_get_result() {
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
            case 0:
              if (field.Type == TType.List) {
                {
                  // A new list replaces any earlier one. Items are appended in stream order, and
                  // repeated strings are kept as separate items.
                  Success = new List<string>();
                  TList _list15 = iprot.ReadListBegin();
                  for( int _i16 = 0; _i16 < _list15.Count; ++_i16)
                  {
                    string _elem17;
                    // ReadString decodes text, unlike the ReadBinary used for byte-array fields.
                    _elem17 = iprot.ReadString();
                    Success.Add(_elem17);
                  }
                  iprot.ReadListEnd();
                }
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 1:
              if (field.Type == TType.Struct) {
                Generic_xcept = new Generic_error();
                Generic_xcept.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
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
        TStruct struc = new TStruct("licenses_get_result");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // Success outranks the error. An empty but non-null list is still written, as a list with
        // count 0.
        if (this.__isset.success) {
          if (Success != null) {
            field.Name = "Success";
            field.Type = TType.List;
            field.ID = 0;
            oprot.WriteFieldBegin(field);
            {
              // The header count comes from Success.Count before the items are written, so the
              // list must not change during the loop.
              oprot.WriteListBegin(new TList(TType.String, Success.Count));
              foreach (string _iter18 in Success)
              {
                oprot.WriteString(_iter18);
              }
              oprot.WriteListEnd();
            }
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.generic_xcept) {
          if (Generic_xcept != null) {
            field.Name = "Generic_xcept";
            field.Type = TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Generic_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        }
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
  public partial class config_get_video_phone_params_args : TBase {
    /// <summary>
    /// Parameterless request, encoded as an empty struct.
    /// </summary>
    public config_get_video_phone_params_args() {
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
            // Every field is skipped, whatever its ID.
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
        TStruct struc = new TStruct("config_get_video_phone_params_args");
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
  public partial class config_get_video_phone_params_result : TBase {
    /// <summary>
    /// Success is a map from string keys to Variant structs at ID 0; the generic error is at ID 1.
    /// </summary>
    private Dictionary<string, Variant> _success;
    private Generic_error _generic_xcept;

    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool success;
      public bool generic_xcept;
    }

    public Dictionary<string, Variant> Success {
      get {
        return _success;
      }
      set {
        __isset.success = true;
        this._success = value;
      }
    }

    public Generic_error Generic_xcept {
      get {
        return _generic_xcept;
      }
      set {
        __isset.generic_xcept = true;
        this._generic_xcept = value;
      }
    }

    public config_get_video_phone_params_result() {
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
            case 0:
              if (field.Type == TType.Map) {
                {
                  Success = new Dictionary<string, Variant>();
                  TMap _map19 = iprot.ReadMapBegin();
                  for( int _i20 = 0; _i20 < _map19.Count; ++_i20)
                  {
                    string _key21;
                    Variant _val22;
                    // The key is decoded as text and the value is read as a nested Variant struct,
                    // one after the other for each counted entry.
                    _key21 = iprot.ReadString();
                    _val22 = new Variant();
                    _val22.Read(iprot);
                    // A repeated string key overwrites the earlier Variant. Keys are compared by
                    // the dictionary's default string equality, which is case-sensitive.
                    Success[_key21] = _val22;
                  }
                  iprot.ReadMapEnd();
                }
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 1:
              if (field.Type == TType.Struct) {
                Generic_xcept = new Generic_error();
                Generic_xcept.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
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
        TStruct struc = new TStruct("config_get_video_phone_params_result");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // Success outranks the error, and a flagged but null map writes no field.
        if (this.__isset.success) {
          if (Success != null) {
            field.Name = "Success";
            field.Type = TType.Map;
            field.ID = 0;
            oprot.WriteFieldBegin(field);
            {
              // The map header uses key type String and value type Struct, with the count taken
              // from Success.Count.
              oprot.WriteMapBegin(new TMap(TType.String, TType.Struct, Success.Count));
              foreach (string _iter23 in Success.Keys)
              {
                oprot.WriteString(_iter23);
                Success[_iter23].Write(oprot);
              }
              oprot.WriteMapEnd();
            }
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.generic_xcept) {
          if (Generic_xcept != null) {
            field.Name = "Generic_xcept";
            field.Type = TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Generic_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        }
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
  public partial class config_set_video_phone_params_args : TBase {
    /// <summary>
    /// The parameter map to send: string keys to Variant values, at field ID 1.
    /// </summary>
    private Dictionary<string, Variant> _params_video_phone;

    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool params_video_phone;
    }

    public Dictionary<string, Variant> Params_video_phone {
      get {
        return _params_video_phone;
      }
      set {
        __isset.params_video_phone = true;
        this._params_video_phone = value;
      }
    }

    public config_set_video_phone_params_args() {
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
            case 1:
              if (field.Type == TType.Map) {
                {
                  // A fresh dictionary replaces any earlier one, so only the last occurrence of
                  // field 1 counts.
                  Params_video_phone = new Dictionary<string, Variant>();
                  TMap _map24 = iprot.ReadMapBegin();
                  for( int _i25 = 0; _i25 < _map24.Count; ++_i25)
                  {
                    string _key26;
                    Variant _val27;
                    _key26 = iprot.ReadString();
                    _val27 = new Variant();
                    _val27.Read(iprot);
                    // A repeated key keeps its last Variant.
                    Params_video_phone[_key26] = _val27;
                  }
                  iprot.ReadMapEnd();
                }
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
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
        TStruct struc = new TStruct("config_set_video_phone_params_args");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // Needs both the flag and a non-null map; otherwise field 1 is left out and the struct
        // holds only Stop.
        if (Params_video_phone != null && __isset.params_video_phone) {
          field.Name = "params_video_phone";
          field.Type = TType.Map;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          {
            // The header count must equal the number of key and Variant pairs that follow.
            oprot.WriteMapBegin(new TMap(TType.String, TType.Struct, Params_video_phone.Count));
            foreach (string _iter28 in Params_video_phone.Keys)
            {
              oprot.WriteString(_iter28);
              Params_video_phone[_iter28].Write(oprot);
            }
            oprot.WriteMapEnd();
          }
          oprot.WriteFieldEnd();
        }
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
  public partial class config_set_video_phone_params_result : TBase {
    /// <summary>
    /// Four error slots at IDs 1 to 4, each holding a different error struct type; there is no
    /// success value.
    /// </summary>
    private Invalid_IP_error _xcept_invalid_IP;
    private Invalid_size_error _xcept_invalid_size;
    private Config_invalid_value_error _xcept_invalid_value;
    private Generic_error _generic_xcept;

    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool xcept_invalid_IP;
      public bool xcept_invalid_size;
      public bool xcept_invalid_value;
      public bool generic_xcept;
    }

    public Invalid_IP_error Xcept_invalid_IP {
      get {
        return _xcept_invalid_IP;
      }
      set {
        __isset.xcept_invalid_IP = true;
        this._xcept_invalid_IP = value;
      }
    }

    public Invalid_size_error Xcept_invalid_size {
      get {
        return _xcept_invalid_size;
      }
      set {
        __isset.xcept_invalid_size = true;
        this._xcept_invalid_size = value;
      }
    }

    public Config_invalid_value_error Xcept_invalid_value {
      get {
        return _xcept_invalid_value;
      }
      set {
        __isset.xcept_invalid_value = true;
        this._xcept_invalid_value = value;
      }
    }

    public Generic_error Generic_xcept {
      get {
        return _generic_xcept;
      }
      set {
        __isset.generic_xcept = true;
        this._generic_xcept = value;
      }
    }

    public config_set_video_phone_params_result() {
    }

    /// <summary>
    /// Each of IDs 1 to 4 is read only with Struct type; any other type for those IDs, or any other
    /// ID, is skipped.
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
            case 1:
              if (field.Type == TType.Struct) {
                Xcept_invalid_IP = new Invalid_IP_error();
                Xcept_invalid_IP.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == TType.Struct) {
                Xcept_invalid_size = new Invalid_size_error();
                Xcept_invalid_size.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == TType.Struct) {
                Xcept_invalid_value = new Config_invalid_value_error();
                Xcept_invalid_value.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 4:
              if (field.Type == TType.Struct) {
                Generic_xcept = new Generic_error();
                Generic_xcept.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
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
        TStruct struc = new TStruct("config_set_video_phone_params_result");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // Precedence runs ID 1, 2, 3, 4. For example, with the size and generic flags both set,
        // only Xcept_invalid_size (ID 2) is written.
        if (this.__isset.xcept_invalid_IP) {
          if (Xcept_invalid_IP != null) {
            field.Name = "Xcept_invalid_IP";
            field.Type = TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Xcept_invalid_IP.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.xcept_invalid_size) {
          if (Xcept_invalid_size != null) {
            field.Name = "Xcept_invalid_size";
            field.Type = TType.Struct;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            Xcept_invalid_size.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.xcept_invalid_value) {
          if (Xcept_invalid_value != null) {
            field.Name = "Xcept_invalid_value";
            field.Type = TType.Struct;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            Xcept_invalid_value.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.generic_xcept) {
          if (Generic_xcept != null) {
            field.Name = "Generic_xcept";
            field.Type = TType.Struct;
            field.ID = 4;
            oprot.WriteFieldBegin(field);
            Generic_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        }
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
  public partial class send_to_host_args : TBase {
    /// <summary>
    /// Two independent parameters: host configuration as text at ID 1 and a payload as bytes at ID
    /// 2.
    /// </summary>
    private string _host_config;
    private byte[] _data;

    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool host_config;
      public bool data;
    }

    public string Host_config {
      get {
        return _host_config;
      }
      set {
        __isset.host_config = true;
        this._host_config = value;
      }
    }

    public byte[] Data {
      get {
        return _data;
      }
      set {
        __isset.data = true;
        this._data = value;
      }
    }

    public send_to_host_args() {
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
            case 1:
              if (field.Type == TType.String) {
                // Text field: ReadString decodes it. The payload at ID 2 shares the same wire type
                // but is read as raw bytes.
                Host_config = iprot.ReadString();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == TType.String) {
                // Bytes are kept as read, with no text decoding, so arbitrary binary payloads
                // survive a round trip.
                Data = iprot.ReadBinary();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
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
        TStruct struc = new TStruct("send_to_host_args");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // Each parameter is checked separately, so a record may carry either field, both, or
        // neither.
        if (Host_config != null && __isset.host_config) {
          field.Name = "host_config";
          field.Type = TType.String;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(Host_config);
          oprot.WriteFieldEnd();
        }
        // The same TField object is reused, with its name, type and ID all reassigned before the
        // second write.
        if (Data != null && __isset.data) {
          field.Name = "data";
          field.Type = TType.String;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          // Written as binary under the String wire type, which is the form the Read above expects
          // for ID 2.
          oprot.WriteBinary(Data);
          oprot.WriteFieldEnd();
        }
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
  public partial class send_to_host_result : TBase {
    /// <summary>
    /// Three error slots at IDs 1 to 3; there is no success value.
    /// </summary>
    private Invalid_argument_error _invalid_argument_xcept;
    private Host_not_found _host_not_found_xcept;
    private Generic_error _generic_xcept;

    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool invalid_argument_xcept;
      public bool host_not_found_xcept;
      public bool generic_xcept;
    }

    public Invalid_argument_error Invalid_argument_xcept {
      get {
        return _invalid_argument_xcept;
      }
      set {
        __isset.invalid_argument_xcept = true;
        this._invalid_argument_xcept = value;
      }
    }

    public Host_not_found Host_not_found_xcept {
      get {
        return _host_not_found_xcept;
      }
      set {
        __isset.host_not_found_xcept = true;
        this._host_not_found_xcept = value;
      }
    }

    public Generic_error Generic_xcept {
      get {
        return _generic_xcept;
      }
      set {
        __isset.generic_xcept = true;
        this._generic_xcept = value;
      }
    }

    public send_to_host_result() {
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
            case 1:
              if (field.Type == TType.Struct) {
                Invalid_argument_xcept = new Invalid_argument_error();
                Invalid_argument_xcept.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == TType.Struct) {
                Host_not_found_xcept = new Host_not_found();
                Host_not_found_xcept.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == TType.Struct) {
                Generic_xcept = new Generic_error();
                Generic_xcept.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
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
        TStruct struc = new TStruct("send_to_host_result");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // Precedence runs ID 1, then 2, then 3. A set flag with a null value ends the chain with
        // nothing written.
        if (this.__isset.invalid_argument_xcept) {
          if (Invalid_argument_xcept != null) {
            field.Name = "Invalid_argument_xcept";
            field.Type = TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Invalid_argument_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.host_not_found_xcept) {
          if (Host_not_found_xcept != null) {
            field.Name = "Host_not_found_xcept";
            field.Type = TType.Struct;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            Host_not_found_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.generic_xcept) {
          if (Generic_xcept != null) {
            field.Name = "Generic_xcept";
            field.Type = TType.Struct;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            Generic_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        }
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
  public partial class retrieve_language_file_list_args : TBase {
    /// <summary>
    /// Parameterless request, encoded as an empty struct.
    /// </summary>
    public retrieve_language_file_list_args() {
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
          // Every incoming field is skipped.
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
        TStruct struc = new TStruct("retrieve_language_file_list_args");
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
  public partial class retrieve_language_file_list_result : TBase {
    /// <summary>
    /// Success is a list of strings at ID 0; the generic error is at ID 1.
    /// </summary>
    private List<string> _success;
    private Generic_error _generic_xcept;

    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool success;
      public bool generic_xcept;
    }

    public List<string> Success {
      get {
        return _success;
      }
      set {
        __isset.success = true;
        this._success = value;
      }
    }

    public Generic_error Generic_xcept {
      get {
        return _generic_xcept;
      }
      set {
        __isset.generic_xcept = true;
        this._generic_xcept = value;
      }
    }

    public retrieve_language_file_list_result() {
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
            case 0:
              if (field.Type == TType.List) {
                {
                  // A new list replaces any earlier one, and items keep their stream order.
                  Success = new List<string>();
                  TList _list29 = iprot.ReadListBegin();
                  for( int _i30 = 0; _i30 < _list29.Count; ++_i30)
                  {
                    string _elem31;
                    _elem31 = iprot.ReadString();
                    Success.Add(_elem31);
                  }
                  iprot.ReadListEnd();
                }
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 1:
              if (field.Type == TType.Struct) {
                Generic_xcept = new Generic_error();
                Generic_xcept.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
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
        TStruct struc = new TStruct("retrieve_language_file_list_result");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // Success outranks the error. An empty list is still sent, with count 0.
        if (this.__isset.success) {
          if (Success != null) {
            field.Name = "Success";
            field.Type = TType.List;
            field.ID = 0;
            oprot.WriteFieldBegin(field);
            {
              // The header count comes from Success.Count, followed by one string per item.
              oprot.WriteListBegin(new TList(TType.String, Success.Count));
              foreach (string _iter32 in Success)
              {
                oprot.WriteString(_iter32);
              }
              oprot.WriteListEnd();
            }
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.generic_xcept) {
          if (Generic_xcept != null) {
            field.Name = "Generic_xcept";
            field.Type = TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Generic_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        }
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
  public partial class start_firmware_upgrade_args : TBase {
    /// <summary>
    /// An enum is a value type, so until it is assigned this field holds
    /// default(Generic_firmware_type), whose underlying value is 0.
    /// </summary>
    private Generic_firmware_type _type;

    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool type;
    }

    public Generic_firmware_type Type {
      get {
        return _type;
      }
      set {
        __isset.type = true;
        this._type = value;
      }
    }

    public start_firmware_upgrade_args() {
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
            case 1:
              if (field.Type == TType.I32) {
                // The int is cast to the enum without range checking, so an unnamed number is kept
                // as is.
                Type = (Generic_firmware_type)iprot.ReadI32();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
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
        TStruct struc = new TStruct("start_firmware_upgrade_args");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // Only the flag is checked, since an enum cannot be null. A record whose Type was never
        // assigned sends no field 1, even though the property reads as the zero value.
        if (__isset.type) {
          field.Name = "type";
          field.Type = TType.I32;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          // Written as the enum's underlying 32-bit integer.
          oprot.WriteI32((int)Type);
          oprot.WriteFieldEnd();
        }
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
  public partial class start_firmware_upgrade_result : TBase {
    /// <summary>
    /// Four error slots at IDs 1 to 4; there is no success value.
    /// </summary>
    private Biometric_sensor_incompatible_version_error _incompatible_version_xcept;
    private File_inexistent_error _file_inexistent_xcept;
    private Invalid_argument_error _invalid_argument_xcept;
    private Generic_error _generic_xcept;

    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool incompatible_version_xcept;
      public bool file_inexistent_xcept;
      public bool invalid_argument_xcept;
      public bool generic_xcept;
    }

    public Biometric_sensor_incompatible_version_error Incompatible_version_xcept {
      get {
        return _incompatible_version_xcept;
      }
      set {
        __isset.incompatible_version_xcept = true;
        this._incompatible_version_xcept = value;
      }
    }

    public File_inexistent_error File_inexistent_xcept {
      get {
        return _file_inexistent_xcept;
      }
      set {
        __isset.file_inexistent_xcept = true;
        this._file_inexistent_xcept = value;
      }
    }

    public Invalid_argument_error Invalid_argument_xcept {
      get {
        return _invalid_argument_xcept;
      }
      set {
        __isset.invalid_argument_xcept = true;
        this._invalid_argument_xcept = value;
      }
    }

    public Generic_error Generic_xcept {
      get {
        return _generic_xcept;
      }
      set {
        __isset.generic_xcept = true;
        this._generic_xcept = value;
      }
    }

    public start_firmware_upgrade_result() {
    }

    /// <summary>
    /// Reads each error by ID; several errors in one stream are all kept and flagged.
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
            case 1:
              if (field.Type == TType.Struct) {
                Incompatible_version_xcept = new Biometric_sensor_incompatible_version_error();
                Incompatible_version_xcept.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == TType.Struct) {
                File_inexistent_xcept = new File_inexistent_error();
                File_inexistent_xcept.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == TType.Struct) {
                Invalid_argument_xcept = new Invalid_argument_error();
                Invalid_argument_xcept.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 4:
              if (field.Type == TType.Struct) {
                Generic_xcept = new Generic_error();
                Generic_xcept.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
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
        TStruct struc = new TStruct("start_firmware_upgrade_result");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // Precedence runs ID 1, 2, 3, 4, and only the first set flag is acted on. A set flag with
        // a null value writes nothing.
        if (this.__isset.incompatible_version_xcept) {
          if (Incompatible_version_xcept != null) {
            field.Name = "Incompatible_version_xcept";
            field.Type = TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Incompatible_version_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.file_inexistent_xcept) {
          if (File_inexistent_xcept != null) {
            field.Name = "File_inexistent_xcept";
            field.Type = TType.Struct;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            File_inexistent_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.invalid_argument_xcept) {
          if (Invalid_argument_xcept != null) {
            field.Name = "Invalid_argument_xcept";
            field.Type = TType.Struct;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            Invalid_argument_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.generic_xcept) {
          if (Generic_xcept != null) {
            field.Name = "Generic_xcept";
            field.Type = TType.Struct;
            field.ID = 4;
            oprot.WriteFieldBegin(field);
            Generic_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        }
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
  public partial class MMI_play_args : TBase {
    /// <summary>
    /// Raw bytes sent as field 1, read and written as binary.
    /// </summary>
    private byte[] _mmi_config;

    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool mmi_config;
    }

    public byte[] Mmi_config {
      get {
        return _mmi_config;
      }
      set {
        __isset.mmi_config = true;
        this._mmi_config = value;
      }
    }

    public MMI_play_args() {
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
            case 1:
              // Binary data shares the String wire type and is read as bytes without decoding.
              if (field.Type == TType.String) {
                Mmi_config = iprot.ReadBinary();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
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
        TStruct struc = new TStruct("MMI_play_args");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // A null value or an unset flag omits the field. An empty array is written as zero-length
        // binary.
        if (Mmi_config != null && __isset.mmi_config) {
          field.Name = "mmi_config";
          field.Type = TType.String;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteBinary(Mmi_config);
          oprot.WriteFieldEnd();
        }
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
  public partial class MMI_play_result : TBase {
    /// <summary>
    /// Two error slots at IDs 1 and 2.
    /// </summary>
    private Invalid_argument_error _invalid_argument_xcept;
    private Generic_error _generic_xcept;

    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool invalid_argument_xcept;
      public bool generic_xcept;
    }

    public Invalid_argument_error Invalid_argument_xcept {
      get {
        return _invalid_argument_xcept;
      }
      set {
        __isset.invalid_argument_xcept = true;
        this._invalid_argument_xcept = value;
      }
    }

    public Generic_error Generic_xcept {
      get {
        return _generic_xcept;
      }
      set {
        __isset.generic_xcept = true;
        this._generic_xcept = value;
      }
    }

    public MMI_play_result() {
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
            case 1:
              if (field.Type == TType.Struct) {
                Invalid_argument_xcept = new Invalid_argument_error();
                Invalid_argument_xcept.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == TType.Struct) {
                Generic_xcept = new Generic_error();
                Generic_xcept.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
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
        TStruct struc = new TStruct("MMI_play_result");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // ID 1 takes precedence over ID 2. With both flags set, only Invalid_argument_xcept is
        // written.
        if (this.__isset.invalid_argument_xcept) {
          if (Invalid_argument_xcept != null) {
            field.Name = "Invalid_argument_xcept";
            field.Type = TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Invalid_argument_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.generic_xcept) {
          if (Generic_xcept != null) {
            field.Name = "Generic_xcept";
            field.Type = TType.Struct;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            Generic_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        }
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
  public partial class force_enroll_args : TBase {
    /// <summary>
    /// Parameterless request, encoded as an empty struct.
    /// </summary>
    public force_enroll_args() {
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
          // Every incoming field is skipped, whatever its ID or type.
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
        // Writes only the struct header and the Stop marker.
        TStruct struc = new TStruct("force_enroll_args");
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
  public partial class force_enroll_result : TBase {
    /// <summary>
    /// Two error slots at IDs 1 and 2; there is no success value.
    /// </summary>
    private Invalid_argument_error _invalid_argument_xcept;
    private Generic_error _generic_xcept;

    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool invalid_argument_xcept;
      public bool generic_xcept;
    }

    public Invalid_argument_error Invalid_argument_xcept {
      get {
        return _invalid_argument_xcept;
      }
      set {
        __isset.invalid_argument_xcept = true;
        this._invalid_argument_xcept = value;
      }
    }

    public Generic_error Generic_xcept {
      get {
        return _generic_xcept;
      }
      set {
        __isset.generic_xcept = true;
        this._generic_xcept = value;
      }
    }

    public force_enroll_result() {
    }

    /// <summary>
    /// Reads the errors the same way as the other replies: new instance, then its nested Read.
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
            case 1:
              if (field.Type == TType.Struct) {
                Invalid_argument_xcept = new Invalid_argument_error();
                Invalid_argument_xcept.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == TType.Struct) {
                Generic_xcept = new Generic_error();
                Generic_xcept.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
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
        TStruct struc = new TStruct("force_enroll_result");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // Same precedence as the other two-error replies: ID 1 first, and a flagged null value
        // writes nothing.
        if (this.__isset.invalid_argument_xcept) {
          if (Invalid_argument_xcept != null) {
            field.Name = "Invalid_argument_xcept";
            field.Type = TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Invalid_argument_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.generic_xcept) {
          if (Generic_xcept != null) {
            field.Name = "Generic_xcept";
            field.Type = TType.Struct;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            Generic_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
      finally
      {
        oprot.DecrementRecursionDepth();
      }
    }

  }

}
