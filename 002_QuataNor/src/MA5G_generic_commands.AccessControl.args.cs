/*
 * Converts the argument and reply messages of a group of remote calls to and from a Thrift
 * protocol stream. The calls cover authorized IP entries and ranges, passwords, passphrases,
 * keypad input, three kinds of schedule and a WiFi scan. Each call has an _args class and a
 * _result class; a result keeps its normal return value, Success, at field ID 0 and its error
 * structs at IDs from 1 upward. Property setters raise flags in a public Isset struct, and Write
 * checks those flags to choose which fields it emits. Read and Write share the protocol's
 * recursion-depth count with any nested error or list-element structs.
 */
using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

public partial class MA5G_generic_commands {
  [Serializable]
  public partial class authorized_IP_delete_args : TBase {
    /// <summary>
    /// Holds the address text exactly as it was read or assigned. Nothing in this class parses or
    /// validates it, so whatever string value is present is written unchanged.
    /// </summary>
    private string _str_ip;

    /// <summary>
    /// Holds one presence flag per field and is public, so callers can inspect or clear the flags
    /// directly. Only the property setter raises a flag, and nothing in this class lowers one.
    /// Write sends a field only while its flag is true. A new instance starts with every flag
    /// false, because bool fields in a struct default to false.
    /// </summary>
    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool str_ip;
    }

    /// <summary>
    /// Assigning through this property marks str_ip as present, even when the value assigned is
    /// null. Writing the backing field _str_ip directly would leave the flag false, and Write would
    /// then omit the value.
    /// </summary>
    public string Str_ip {
      get {
        return _str_ip;
      }
      set {
        __isset.str_ip = true;
        this._str_ip = value;
      }
    }

    public authorized_IP_delete_args() {
    }

    /// <summary>
    /// Fills this instance from the struct at the protocol's current position. Fields may arrive in
    /// any order and are matched only by numeric ID, so the field names that Write sets play no
    /// part here. The instance is not reset first: a field that is absent from the stream keeps
    /// whatever value and flag it had before the call.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      // Adds one level to the nesting count kept on the shared protocol object. The finally block
      // below removes it again even when a read throws, so an aborted message does not leave the
      // count raised for the next message read through the same protocol.
      iprot.IncrementRecursionDepth();
      try
      {
        TField field;
        iprot.ReadStructBegin();
        // Runs once per field header until the terminating Stop marker. If the first header is
        // already Stop, the loop ends at once and every property keeps its prior value.
        while (true)
        {
          field = iprot.ReadFieldBegin();
          if (field.Type == TType.Stop) { 
            break;
          }
          switch (field.ID)
          {
            case 1:
              // A matching ID is not enough; the declared wire type must also be String, or the
              // value is skipped and Str_ip stays as it was. For example, if a peer sends field 1
              // as I32, Skip consumes those four bytes' worth of value and the loop moves on to
              // the next header.
              if (field.Type == TType.String) {
                Str_ip = iprot.ReadString();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            // Any ID other than 1 is consumed by Skip according to its declared wire type. This
            // includes a field added by a peer with a larger definition, and it keeps the read
            // position aligned with the next header.
            default: 
              TProtocolUtil.Skip(iprot, field.Type);
              break;
          }
          // Closes each field before the next header is read. It runs after both the decoded
          // branch and the skipped branch, so the protocol's field bookkeeping stays balanced
          // either way.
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
    /// Emits a struct header named after the class, then each present field, then the Stop marker
    /// that Read's loop waits for. Write wraps its work in the same recursion-depth bracketing as
    /// Read, including when a write throws.
    /// </summary>
    public void Write(TProtocol oprot) {
      oprot.IncrementRecursionDepth();
      try
      {
        TStruct struc = new TStruct("authorized_IP_delete_args");
        oprot.WriteStructBegin(struc);
        // One TField instance is reused for every field written. Each branch overwrites Name, Type
        // and ID before WriteFieldBegin, so a branch added for a new field must set all three or
        // it will inherit a stale value from the previous field.
        TField field = new TField();
        // A string field goes out only when it is both flagged and non-null. Setting Str_ip = null
        // raises the flag, but this test still drops the field, and the reader then sees no field
        // 1 at all.
        if (Str_ip != null && __isset.str_ip) {
          field.Name = "str_ip";
          field.Type = TType.String;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(Str_ip);
          oprot.WriteFieldEnd();
        }
        // The Stop marker ends the field list. Without it, the reader's while loop would keep
        // reading headers past the end of this struct, into whatever bytes follow it.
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
  public partial class authorized_IP_delete_result : TBase {
    /// <summary>
    /// Holds the error slots for the delete call; there is no Success field. When neither slot is
    /// flagged, Write produces an empty struct made of just the header and the Stop marker.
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

    public authorized_IP_delete_result() {
    }

    /// <summary>
    /// Reads each error struct through that struct's own Read method, which runs nested inside this
    /// one and adds to the same recursion-depth count. Field 1 maps to Invalid_argument_xcept and
    /// field 2 to Generic_xcept, and these IDs must match the numbering the peer uses.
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
                // A fresh error object is created before its Read runs. As a result, a second
                // field 1 in the same stream replaces the first one rather than merging into it.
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

    /// <summary>
    /// Unlike the args classes, a result writes at most one field, because the else-if chain stops
    /// at the first raised flag. For example, if both errors are flagged, only
    /// Invalid_argument_xcept is written, under ID 1.
    /// </summary>
    public void Write(TProtocol oprot) {
      oprot.IncrementRecursionDepth();
      try
      {
        TStruct struc = new TStruct("authorized_IP_delete_result");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        if (this.__isset.invalid_argument_xcept) {
          // The null check sits inside the flag test. A flagged but null Invalid_argument_xcept
          // therefore writes nothing and also keeps the else branch for Generic_xcept from
          // running, so the reply is an empty struct.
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
  public partial class authorized_IP_get_range_list_args : TBase {
    /// <summary>
    /// An int cannot be null, so presence rests entirely on the flag. The 0 held by a new instance
    /// looks the same as an assigned 0; only __isset tells the two apart.
    /// </summary>
    private int _ip_protocol_type;

    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool ip_protocol_type;
    }

    public int Ip_protocol_type {
      get {
        return _ip_protocol_type;
      }
      set {
        __isset.ip_protocol_type = true;
        this._ip_protocol_type = value;
      }
    }

    public authorized_IP_get_range_list_args() {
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
              // Only an I32 header is decoded. A field 1 of any other wire type is skipped, and
              // both Ip_protocol_type and its flag keep their prior values.
              if (field.Type == TType.I32) {
                Ip_protocol_type = iprot.ReadI32();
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
        TStruct struc = new TStruct("authorized_IP_get_range_list_args");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // Writing depends on the flag alone. For example, a new instance writes an empty struct.
        // After Ip_protocol_type = 0, the same instance writes field 1 with value 0, and the
        // reader then has its flag raised over the same 0 it would have held by default.
        if (__isset.ip_protocol_type) {
          field.Name = "ip_protocol_type";
          field.Type = TType.I32;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(Ip_protocol_type);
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
  public partial class authorized_IP_get_range_list_result : TBase {
    /// <summary>
    /// The setter stores the list reference as given, so the caller and this object share one List
    /// instance. Changes made through either one after assignment are what Write will see.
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

    public authorized_IP_get_range_list_result() {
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
            // Field 0 carries Success, the normal return value. IDs from 1 upward belong to the
            // declared errors.
            case 0:
              if (field.Type == TType.List) {
                {
                  // A new list replaces any existing Success each time field 0 is read. Elements
                  // therefore never build up across repeated reads or duplicate fields.
                  Success = new List<string>();
                  // The list header supplies the element count, and exactly that many strings are
                  // read. For example, a header with Count 3 reads three strings. A Count of 0
                  // produces an empty but non-null list with the success flag raised.
                  TList _list1 = iprot.ReadListBegin();
                  for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                  {
                    string _elem3;
                    _elem3 = iprot.ReadString();
                    Success.Add(_elem3);
                  }
                  // ReadListEnd must follow the last element, so that the protocol closes the list
                  // before ReadFieldEnd closes the field.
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
        TStruct struc = new TStruct("authorized_IP_get_range_list_result");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // Success takes precedence. When its flag is raised, the error branch is not considered,
        // even if Generic_xcept is also set.
        if (this.__isset.success) {
          if (Success != null) {
            field.Name = "Success";
            field.Type = TType.List;
            field.ID = 0;
            oprot.WriteFieldBegin(field);
            {
              // The list header records String as the element type along with the current Count.
              // The foreach must then write exactly that many elements, so the list must not
              // change between these two steps.
              oprot.WriteListBegin(new TList(TType.String, Success.Count));
              foreach (string _iter4 in Success)
              {
                oprot.WriteString(_iter4);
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
  public partial class authorized_IP_add_range_args : TBase {
    /// <summary>
    /// The start and end of the range are two separate strings, at IDs 1 and 2. Nothing in this
    /// class compares them or checks their order.
    /// </summary>
    private string _str_start_ip;
    private string _str_end_ip;

    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool str_start_ip;
      public bool str_end_ip;
    }

    public string Str_start_ip {
      get {
        return _str_start_ip;
      }
      set {
        __isset.str_start_ip = true;
        this._str_start_ip = value;
      }
    }

    public string Str_end_ip {
      get {
        return _str_end_ip;
      }
      set {
        __isset.str_end_ip = true;
        this._str_end_ip = value;
      }
    }

    public authorized_IP_add_range_args() {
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
                Str_start_ip = iprot.ReadString();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == TType.String) {
                Str_end_ip = iprot.ReadString();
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
        TStruct struc = new TStruct("authorized_IP_add_range_args");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // Each of the two fields is tested on its own, so any combination of them can be sent. For
        // example, if only Str_end_ip was assigned, the stream holds just field 2, and the reader
        // leaves Str_start_ip null with its flag false.
        if (Str_start_ip != null && __isset.str_start_ip) {
          field.Name = "str_start_ip";
          field.Type = TType.String;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(Str_start_ip);
          oprot.WriteFieldEnd();
        }
        if (Str_end_ip != null && __isset.str_end_ip) {
          field.Name = "str_end_ip";
          field.Type = TType.String;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(Str_end_ip);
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
  public partial class authorized_IP_add_range_result : TBase {
    /// <summary>
    /// Holds three error slots with IDs 1 to 3, in declaration order. Write checks them in that
    /// same order, so DB_full_xcept wins when several are flagged.
    /// </summary>
    private DB_full_error _DB_full_xcept;
    private Invalid_argument_error _invalid_argument_xcept;
    private Generic_error _generic_xcept;

    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool DB_full_xcept;
      public bool invalid_argument_xcept;
      public bool generic_xcept;
    }

    public DB_full_error DB_full_xcept {
      get {
        return _DB_full_xcept;
      }
      set {
        __isset.DB_full_xcept = true;
        this._DB_full_xcept = value;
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

    public authorized_IP_add_range_result() {
    }

    /// <summary>
    /// Each ID is accepted only with a Struct header. For example, a field 3 that arrives with a
    /// String header is skipped, leaving Generic_xcept null and its flag false.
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
                DB_full_xcept = new DB_full_error();
                DB_full_xcept.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == TType.Struct) {
                Invalid_argument_xcept = new Invalid_argument_error();
                Invalid_argument_xcept.Read(iprot);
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
        TStruct struc = new TStruct("authorized_IP_add_range_result");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // The order of priority in this chain is DB_full_xcept, then Invalid_argument_xcept, then
        // Generic_xcept. For example, if the last two are both flagged and DB_full_xcept was never
        // assigned, only field 2 is written.
        if (this.__isset.DB_full_xcept) {
          if (DB_full_xcept != null) {
            field.Name = "DB_full_xcept";
            field.Type = TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            DB_full_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.invalid_argument_xcept) {
          if (Invalid_argument_xcept != null) {
            field.Name = "Invalid_argument_xcept";
            field.Type = TType.Struct;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            Invalid_argument_xcept.Write(oprot);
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
  public partial class authorized_IP_delete_range_args : TBase {
    /// <summary>
    /// Uses the same layout and IDs as authorized_IP_add_range_args, with the start at 1 and the
    /// end at 2. The two classes differ in the struct name they pass to WriteStructBegin.
    /// </summary>
    private string _str_start_ip;
    private string _str_end_ip;

    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool str_start_ip;
      public bool str_end_ip;
    }

    public string Str_start_ip {
      get {
        return _str_start_ip;
      }
      set {
        __isset.str_start_ip = true;
        this._str_start_ip = value;
      }
    }

    public string Str_end_ip {
      get {
        return _str_end_ip;
      }
      set {
        __isset.str_end_ip = true;
        this._str_end_ip = value;
      }
    }

    public authorized_IP_delete_range_args() {
    }

    /// <summary>
    /// Fields 1 and 2 are decoded independently. A stream that holds field 2 before field 1 fills
    /// both properties the same way, because dispatch depends on the ID and not on the field's
    /// position.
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
              if (field.Type == TType.String) {
                Str_start_ip = iprot.ReadString();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == TType.String) {
                Str_end_ip = iprot.ReadString();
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
        TStruct struc = new TStruct("authorized_IP_delete_range_args");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        if (Str_start_ip != null && __isset.str_start_ip) {
          field.Name = "str_start_ip";
          field.Type = TType.String;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(Str_start_ip);
          oprot.WriteFieldEnd();
        }
        if (Str_end_ip != null && __isset.str_end_ip) {
          field.Name = "str_end_ip";
          field.Type = TType.String;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(Str_end_ip);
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
  public partial class authorized_IP_delete_range_result : TBase {
    /// <summary>
    /// The numbering matches authorized_IP_delete_result, with Invalid_argument_xcept at 1 and
    /// Generic_xcept at 2. The add-range result puts Invalid_argument_xcept at 2 instead, so IDs
    /// cannot be copied from one result class to another.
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

    public authorized_IP_delete_range_result() {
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

    /// <summary>
    /// An instance with no raised flag writes only the struct header and Stop. The reader then
    /// leaves both error properties null, with their flags false.
    /// </summary>
    public void Write(TProtocol oprot) {
      oprot.IncrementRecursionDepth();
      try
      {
        TStruct struc = new TStruct("authorized_IP_delete_range_result");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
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
  public partial class password_set_args : TBase {
    /// <summary>
    /// Holds three string inputs, at IDs 1 (id), 2 (old value) and 3 (new value). None of them is
    /// checked or transformed here; each is copied to and from the stream exactly as given.
    /// </summary>
    private string _id;
    private string _password_old;
    private string _password_new;

    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool id;
      public bool password_old;
      public bool password_new;
    }

    public string Id {
      get {
        return _id;
      }
      set {
        __isset.id = true;
        this._id = value;
      }
    }

    public string Password_old {
      get {
        return _password_old;
      }
      set {
        __isset.password_old = true;
        this._password_old = value;
      }
    }

    public string Password_new {
      get {
        return _password_new;
      }
      set {
        __isset.password_new = true;
        this._password_new = value;
      }
    }

    public password_set_args() {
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
                Id = iprot.ReadString();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == TType.String) {
                Password_old = iprot.ReadString();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == TType.String) {
                Password_new = iprot.ReadString();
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

    /// <summary>
    /// Fields are written in ID order 1, 2, 3, each one only if it is flagged and non-null. For
    /// example, if Id and Password_new are set but Password_old was never assigned, the stream
    /// holds fields 1 and 3, and the reader's Password_old stays null.
    /// </summary>
    public void Write(TProtocol oprot) {
      oprot.IncrementRecursionDepth();
      try
      {
        TStruct struc = new TStruct("password_set_args");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        if (Id != null && __isset.id) {
          field.Name = "id";
          field.Type = TType.String;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(Id);
          oprot.WriteFieldEnd();
        }
        if (Password_old != null && __isset.password_old) {
          field.Name = "password_old";
          field.Type = TType.String;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(Password_old);
          oprot.WriteFieldEnd();
        }
        if (Password_new != null && __isset.password_new) {
          field.Name = "password_new";
          field.Type = TType.String;
          field.ID = 3;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(Password_new);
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
  public partial class password_set_result : TBase {
    /// <summary>
    /// Success is a bool, so unlike the reference-typed values it needs no null check and is
    /// written whenever its flag is raised. A false value is sent like any other value.
    /// </summary>
    private bool _success;
    private Security_default_password _default_password_xcept;
    private Invalid_argument_error _invalid_argument_xcept;
    private Generic_error _generic_xcept;

    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool success;
      public bool default_password_xcept;
      public bool invalid_argument_xcept;
      public bool generic_xcept;
    }

    public bool Success {
      get {
        return _success;
      }
      set {
        __isset.success = true;
        this._success = value;
      }
    }

    public Security_default_password Default_password_xcept {
      get {
        return _default_password_xcept;
      }
      set {
        __isset.default_password_xcept = true;
        this._default_password_xcept = value;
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

    public password_set_result() {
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
            // Field 0 is accepted only as Bool. For example, a Bool header with value false sets
            // Success to false and raises the success flag, which lets a caller tell an explicit
            // false apart from a missing result.
            case 0:
              if (field.Type == TType.Bool) {
                Success = iprot.ReadBool();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            // In this class, ID 1 is Default_password_xcept and ID 2 is Invalid_argument_xcept.
            // password_verify_result swaps these two, so each class's case numbers must follow its
            // own peer definition rather than a neighbouring class.
            case 1:
              if (field.Type == TType.Struct) {
                Default_password_xcept = new Security_default_password();
                Default_password_xcept.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == TType.Struct) {
                Invalid_argument_xcept = new Invalid_argument_error();
                Invalid_argument_xcept.Read(iprot);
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
        TStruct struc = new TStruct("password_set_result");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // There is no null test here because a bool cannot be null. For example, with Success =
        // false and Generic_xcept flagged, only field 0 is written, carrying false; Generic_xcept
        // is dropped because the chain stops at the first raised flag.
        if (this.__isset.success) {
          field.Name = "Success";
          field.Type = TType.Bool;
          field.ID = 0;
          oprot.WriteFieldBegin(field);
          oprot.WriteBool(Success);
          oprot.WriteFieldEnd();
        } else if (this.__isset.default_password_xcept) {
          if (Default_password_xcept != null) {
            field.Name = "Default_password_xcept";
            field.Type = TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Default_password_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.invalid_argument_xcept) {
          if (Invalid_argument_xcept != null) {
            field.Name = "Invalid_argument_xcept";
            field.Type = TType.Struct;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            Invalid_argument_xcept.Write(oprot);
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
  public partial class password_verify_args : TBase {
    /// <summary>
    /// Holds two strings, at IDs 1 and 2. Password is handled like any other string field; this
    /// class does not mask or transform it.
    /// </summary>
    private string _id;
    private string _password;

    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool id;
      public bool password;
    }

    public string Id {
      get {
        return _id;
      }
      set {
        __isset.id = true;
        this._id = value;
      }
    }

    public string Password {
      get {
        return _password;
      }
      set {
        __isset.password = true;
        this._password = value;
      }
    }

    public password_verify_args() {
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
                Id = iprot.ReadString();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == TType.String) {
                Password = iprot.ReadString();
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
        TStruct struc = new TStruct("password_verify_args");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // Id and Password are tested separately, so a message can carry either one, both, or
        // neither. An empty message is a struct header followed directly by Stop.
        if (Id != null && __isset.id) {
          field.Name = "id";
          field.Type = TType.String;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(Id);
          oprot.WriteFieldEnd();
        }
        if (Password != null && __isset.password) {
          field.Name = "password";
          field.Type = TType.String;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(Password);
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
  public partial class password_verify_result : TBase {
    /// <summary>
    /// Holds four outcomes: the bool Success at 0, then Invalid_argument_xcept at 1,
    /// Default_password_xcept at 2 and Generic_xcept at 3.
    /// </summary>
    private bool _success;
    private Invalid_argument_error _invalid_argument_xcept;
    private Security_default_password _default_password_xcept;
    private Generic_error _generic_xcept;

    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool success;
      public bool invalid_argument_xcept;
      public bool default_password_xcept;
      public bool generic_xcept;
    }

    public bool Success {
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

    public Security_default_password Default_password_xcept {
      get {
        return _default_password_xcept;
      }
      set {
        __isset.default_password_xcept = true;
        this._default_password_xcept = value;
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

    public password_verify_result() {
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
              if (field.Type == TType.Bool) {
                Success = iprot.ReadBool();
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
                Default_password_xcept = new Security_default_password();
                Default_password_xcept.Read(iprot);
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
        TStruct struc = new TStruct("password_verify_result");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // Write checks the flags in the order Success, Invalid_argument_xcept,
        // Default_password_xcept, Generic_xcept. For example, if only Default_password_xcept and
        // Generic_xcept are flagged, field 2 is written and Generic_xcept is left out.
        if (this.__isset.success) {
          field.Name = "Success";
          field.Type = TType.Bool;
          field.ID = 0;
          oprot.WriteFieldBegin(field);
          oprot.WriteBool(Success);
          oprot.WriteFieldEnd();
        } else if (this.__isset.invalid_argument_xcept) {
          if (Invalid_argument_xcept != null) {
            field.Name = "Invalid_argument_xcept";
            field.Type = TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Invalid_argument_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.default_password_xcept) {
          if (Default_password_xcept != null) {
            field.Name = "Default_password_xcept";
            field.Type = TType.Struct;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            Default_password_xcept.Write(oprot);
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
  public partial class password_reset_args : TBase {
    /// <summary>
    /// Holds a single string at ID 1. When it is unset or null, the struct goes out as a header and
    /// Stop only, and the reader's Id stays null.
    /// </summary>
    private string _id;

    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool id;
    }

    public string Id {
      get {
        return _id;
      }
      set {
        __isset.id = true;
        this._id = value;
      }
    }

    public password_reset_args() {
    }

    /// <summary>
    /// Any field other than a String-typed ID 1 is skipped. An extra field sent by a peer with more
    /// arguments therefore does not break decoding.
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
              if (field.Type == TType.String) {
                Id = iprot.ReadString();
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
        TStruct struc = new TStruct("password_reset_args");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        if (Id != null && __isset.id) {
          field.Name = "id";
          field.Type = TType.String;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(Id);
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
  public partial class password_reset_result : TBase {
    /// <summary>
    /// Holds Success at 0, Invalid_argument_xcept at 1 and Generic_xcept at 2. If a stream carries
    /// both Success and an error, Read fills both, because it applies every field it finds; only
    /// Write limits itself to one field.
    /// </summary>
    private bool _success;
    private Invalid_argument_error _invalid_argument_xcept;
    private Generic_error _generic_xcept;

    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool success;
      public bool invalid_argument_xcept;
      public bool generic_xcept;
    }

    public bool Success {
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

    public password_reset_result() {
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
              if (field.Type == TType.Bool) {
                Success = iprot.ReadBool();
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
        TStruct struc = new TStruct("password_reset_result");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // The precedence is Success, then Invalid_argument_xcept, then Generic_xcept. For example,
        // a result read with both Success and Generic_xcept present, and then written again, no
        // longer contains Generic_xcept.
        if (this.__isset.success) {
          field.Name = "Success";
          field.Type = TType.Bool;
          field.ID = 0;
          oprot.WriteFieldBegin(field);
          oprot.WriteBool(Success);
          oprot.WriteFieldEnd();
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
  public partial class passphrase_set_args : TBase {
    /// <summary>
    /// Holds Id at 1 and Passphrase at 2. Both are plain strings, copied without change in both
    /// directions.
    /// </summary>
    private string _id;
    private string _passphrase;

    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool id;
      public bool passphrase;
    }

    public string Id {
      get {
        return _id;
      }
      set {
        __isset.id = true;
        this._id = value;
      }
    }

    public string Passphrase {
      get {
        return _passphrase;
      }
      set {
        __isset.passphrase = true;
        this._passphrase = value;
      }
    }

    public passphrase_set_args() {
    }

    /// <summary>
    /// If field 2 appears twice in one stream, each read overwrites Passphrase, so the last
    /// occurrence is the one kept. Its flag is raised either way.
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
              if (field.Type == TType.String) {
                Id = iprot.ReadString();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == TType.String) {
                Passphrase = iprot.ReadString();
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
        TStruct struc = new TStruct("passphrase_set_args");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        if (Id != null && __isset.id) {
          field.Name = "id";
          field.Type = TType.String;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(Id);
          oprot.WriteFieldEnd();
        }
        if (Passphrase != null && __isset.passphrase) {
          field.Name = "passphrase";
          field.Type = TType.String;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(Passphrase);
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
  public partial class passphrase_set_result : TBase {
    /// <summary>
    /// Has the same shape and IDs as password_reset_result: Success at 0, Invalid_argument_xcept at
    /// 1 and Generic_xcept at 2.
    /// </summary>
    private bool _success;
    private Invalid_argument_error _invalid_argument_xcept;
    private Generic_error _generic_xcept;

    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool success;
      public bool invalid_argument_xcept;
      public bool generic_xcept;
    }

    public bool Success {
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

    public passphrase_set_result() {
    }

    /// <summary>
    /// After Read, a caller must check the flags rather than the values. Success reads as false
    /// both when field 0 carried false and when field 0 was absent; only __isset.success separates
    /// those two cases.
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
            case 0:
              if (field.Type == TType.Bool) {
                Success = iprot.ReadBool();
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
        TStruct struc = new TStruct("passphrase_set_result");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // When Success is flagged, both error branches are skipped, regardless of what they hold.
        // For example, Success = true together with a flagged Invalid_argument_xcept writes only
        // field 0, carrying true.
        if (this.__isset.success) {
          field.Name = "Success";
          field.Type = TType.Bool;
          field.ID = 0;
          oprot.WriteFieldBegin(field);
          oprot.WriteBool(Success);
          oprot.WriteFieldEnd();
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
  public partial class passphrase_reset_args : TBase {
    /// <summary>
    /// Holds a single string at ID 1. It is written only when both the flag and a non-null value
    /// are present.
    /// </summary>
    private string _id;

    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool id;
    }

    public string Id {
      get {
        return _id;
      }
      set {
        __isset.id = true;
        this._id = value;
      }
    }

    public passphrase_reset_args() {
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
                Id = iprot.ReadString();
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
        TStruct struc = new TStruct("passphrase_reset_args");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // The two-part test means that an Id assigned null still produces an empty struct. The
        // reader then sees no field 1 and leaves its own Id untouched.
        if (Id != null && __isset.id) {
          field.Name = "id";
          field.Type = TType.String;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(Id);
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
  public partial class passphrase_reset_result : TBase {
    /// <summary>
    /// Has the same three outcomes and IDs as passphrase_set_result. Its error structs are read
    /// through their own Read methods, one level deeper in the recursion count.
    /// </summary>
    private bool _success;
    private Invalid_argument_error _invalid_argument_xcept;
    private Generic_error _generic_xcept;

    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool success;
      public bool invalid_argument_xcept;
      public bool generic_xcept;
    }

    public bool Success {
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

    public passphrase_reset_result() {
    }

    /// <summary>
    /// Reads field 0 only as Bool, and fields 1 and 2 only as Struct. Headers with any other wire
    /// type, or with any other ID, are consumed by Skip, and the loop continues.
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
            case 0:
              if (field.Type == TType.Bool) {
                Success = iprot.ReadBool();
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
        TStruct struc = new TStruct("passphrase_reset_result");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // The first raised flag decides the single field that is written. If no flag is raised,
        // the result is an empty struct made of the header and Stop.
        if (this.__isset.success) {
          field.Name = "Success";
          field.Type = TType.Bool;
          field.ID = 0;
          oprot.WriteFieldBegin(field);
          oprot.WriteBool(Success);
          oprot.WriteFieldEnd();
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
  public partial class retrieve_keypad_input_args : TBase {
    /// <summary>
    /// Holds a timeout as a 32-bit integer at ID 1. No range is enforced here, so zero and negative
    /// values are sent exactly as set.
    /// </summary>
    private int _timeout_in_sec;

    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool timeout_in_sec;
    }

    public int Timeout_in_sec {
      get {
        return _timeout_in_sec;
      }
      set {
        __isset.timeout_in_sec = true;
        this._timeout_in_sec = value;
      }
    }

    public retrieve_keypad_input_args() {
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
              // The value is accepted only under an I32 header. For example, a timeout sent as I64
              // is skipped, and Timeout_in_sec keeps its prior value with its flag unchanged.
              if (field.Type == TType.I32) {
                Timeout_in_sec = iprot.ReadI32();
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
        TStruct struc = new TStruct("retrieve_keypad_input_args");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // An int has no null state, so the flag alone decides whether the value is written. For
        // example, after Timeout_in_sec = 30, field 1 carries 30; on a new instance nothing is
        // sent.
        if (__isset.timeout_in_sec) {
          field.Name = "timeout_in_sec";
          field.Type = TType.I32;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(Timeout_in_sec);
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
  public partial class retrieve_keypad_input_result : TBase {
    /// <summary>
    /// Holds five outcomes: a string Success at 0 and four errors at IDs 1 to 4, with
    /// Invalid_argument_xcept last, at 4.
    /// </summary>
    private string _success;
    private Cancelled_error _cancelled_xcept;
    private Timeout_error _timeout_xcept;
    private Generic_error _generic_xcept;
    private Invalid_argument_error _invalid_argument_xcept;

    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool success;
      public bool cancelled_xcept;
      public bool timeout_xcept;
      public bool generic_xcept;
      public bool invalid_argument_xcept;
    }

    public string Success {
      get {
        return _success;
      }
      set {
        __isset.success = true;
        this._success = value;
      }
    }

    public Cancelled_error Cancelled_xcept {
      get {
        return _cancelled_xcept;
      }
      set {
        __isset.cancelled_xcept = true;
        this._cancelled_xcept = value;
      }
    }

    public Timeout_error Timeout_xcept {
      get {
        return _timeout_xcept;
      }
      set {
        __isset.timeout_xcept = true;
        this._timeout_xcept = value;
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

    public Invalid_argument_error Invalid_argument_xcept {
      get {
        return _invalid_argument_xcept;
      }
      set {
        __isset.invalid_argument_xcept = true;
        this._invalid_argument_xcept = value;
      }
    }

    public retrieve_keypad_input_result() {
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
            // Success here is a string, so field 0 must arrive with a String header; a Bool or
            // Struct header at ID 0 is skipped.
            case 0:
              if (field.Type == TType.String) {
                Success = iprot.ReadString();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 1:
              if (field.Type == TType.Struct) {
                Cancelled_xcept = new Cancelled_error();
                Cancelled_xcept.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == TType.Struct) {
                Timeout_xcept = new Timeout_error();
                Timeout_xcept.Read(iprot);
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
            case 4:
              if (field.Type == TType.Struct) {
                Invalid_argument_xcept = new Invalid_argument_error();
                Invalid_argument_xcept.Read(iprot);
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
        TStruct struc = new TStruct("retrieve_keypad_input_result");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // Unlike a bool result, a string Success gets a null check under its flag. For example, if
        // Success is flagged but null and Cancelled_xcept is also flagged, an empty struct is
        // written, because the chain never reaches the Cancelled_xcept branch.
        if (this.__isset.success) {
          if (Success != null) {
            field.Name = "Success";
            field.Type = TType.String;
            field.ID = 0;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(Success);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.cancelled_xcept) {
          if (Cancelled_xcept != null) {
            field.Name = "Cancelled_xcept";
            field.Type = TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Cancelled_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.timeout_xcept) {
          if (Timeout_xcept != null) {
            field.Name = "Timeout_xcept";
            field.Type = TType.Struct;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            Timeout_xcept.Write(oprot);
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
        } else if (this.__isset.invalid_argument_xcept) {
          if (Invalid_argument_xcept != null) {
            field.Name = "Invalid_argument_xcept";
            field.Type = TType.Struct;
            field.ID = 4;
            oprot.WriteFieldBegin(field);
            Invalid_argument_xcept.Write(oprot);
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
  public partial class access_schedule_retrieve_args : TBase {
    /// <summary>
    /// Holds a schedule index as a 32-bit integer at ID 1. Nothing here checks its range.
    /// </summary>
    private int _schedule_index;

    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool schedule_index;
    }

    public int Schedule_index {
      get {
        return _schedule_index;
      }
      set {
        __isset.schedule_index = true;
        this._schedule_index = value;
      }
    }

    public access_schedule_retrieve_args() {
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
                Schedule_index = iprot.ReadI32();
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
        TStruct struc = new TStruct("access_schedule_retrieve_args");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // The index is written whenever its flag is raised, including an assigned 0. On a new
        // instance the struct holds only Stop.
        if (__isset.schedule_index) {
          field.Name = "schedule_index";
          field.Type = TType.I32;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(Schedule_index);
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
  public partial class access_schedule_retrieve_result : TBase {
    /// <summary>
    /// Success is a raw byte array, and this class does not interpret its contents. On the wire it
    /// is marked with the String wire type.
    /// </summary>
    private byte[] _success;
    private Invalid_schedule_index _invalid_schedule_index_ex;
    private Config_inexistent_parameter_error _inexistant_param_xcept;
    private Generic_error _generic_xcept;

    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool success;
      public bool invalid_schedule_index_ex;
      public bool inexistant_param_xcept;
      public bool generic_xcept;
    }

    public byte[] Success {
      get {
        return _success;
      }
      set {
        __isset.success = true;
        this._success = value;
      }
    }

    public Invalid_schedule_index Invalid_schedule_index_ex {
      get {
        return _invalid_schedule_index_ex;
      }
      set {
        __isset.invalid_schedule_index_ex = true;
        this._invalid_schedule_index_ex = value;
      }
    }

    public Config_inexistent_parameter_error Inexistant_param_xcept {
      get {
        return _inexistant_param_xcept;
      }
      set {
        __isset.inexistant_param_xcept = true;
        this._inexistant_param_xcept = value;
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

    public access_schedule_retrieve_result() {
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
              // Binary values use the String wire type, so the type test compares against
              // TType.String, while the value is fetched with ReadBinary as bytes rather than
              // decoded as text.
              if (field.Type == TType.String) {
                Success = iprot.ReadBinary();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 1:
              if (field.Type == TType.Struct) {
                Invalid_schedule_index_ex = new Invalid_schedule_index();
                Invalid_schedule_index_ex.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == TType.Struct) {
                Inexistant_param_xcept = new Config_inexistent_parameter_error();
                Inexistant_param_xcept.Read(iprot);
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
        TStruct struc = new TStruct("access_schedule_retrieve_result");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // The byte array is written only when it is both flagged and non-null. It goes out under
        // the String wire type through WriteBinary, which mirrors the Read side.
        if (this.__isset.success) {
          if (Success != null) {
            field.Name = "Success";
            field.Type = TType.String;
            field.ID = 0;
            oprot.WriteFieldBegin(field);
            oprot.WriteBinary(Success);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.invalid_schedule_index_ex) {
          if (Invalid_schedule_index_ex != null) {
            field.Name = "Invalid_schedule_index_ex";
            field.Type = TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Invalid_schedule_index_ex.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.inexistant_param_xcept) {
          if (Inexistant_param_xcept != null) {
            field.Name = "Inexistant_param_xcept";
            field.Type = TType.Struct;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            Inexistant_param_xcept.Write(oprot);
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
  public partial class access_schedule_store_args : TBase {
    /// <summary>
    /// Holds an opaque byte payload at ID 1. Its contents are not parsed or checked here, and the
    /// array reference is stored exactly as assigned.
    /// </summary>
    private byte[] _schedule_data;

    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool schedule_data;
    }

    public byte[] Schedule_data {
      get {
        return _schedule_data;
      }
      set {
        __isset.schedule_data = true;
        this._schedule_data = value;
      }
    }

    public access_schedule_store_args() {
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
                Schedule_data = iprot.ReadBinary();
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
        TStruct struc = new TStruct("access_schedule_store_args");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // The payload is written with WriteBinary under a String header. For example, a flagged,
        // non-null array of length 0 still produces field 1, while a null array produces no field.
        if (Schedule_data != null && __isset.schedule_data) {
          field.Name = "schedule_data";
          field.Type = TType.String;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteBinary(Schedule_data);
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
  public partial class access_schedule_store_result : TBase {
    /// <summary>
    /// Holds four error slots at IDs 1 to 4 and no Success. A write with no raised flag sends an
    /// empty struct.
    /// </summary>
    private Invalid_schedule_index _invalid_schedule_index_ex;
    private Config_inexistent_parameter_error _inexistant_param_xcept;
    private Config_invalid_value_error _invalid_value_xcept;
    private Generic_error _generic_xcept;

    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool invalid_schedule_index_ex;
      public bool inexistant_param_xcept;
      public bool invalid_value_xcept;
      public bool generic_xcept;
    }

    public Invalid_schedule_index Invalid_schedule_index_ex {
      get {
        return _invalid_schedule_index_ex;
      }
      set {
        __isset.invalid_schedule_index_ex = true;
        this._invalid_schedule_index_ex = value;
      }
    }

    public Config_inexistent_parameter_error Inexistant_param_xcept {
      get {
        return _inexistant_param_xcept;
      }
      set {
        __isset.inexistant_param_xcept = true;
        this._inexistant_param_xcept = value;
      }
    }

    public Config_invalid_value_error Invalid_value_xcept {
      get {
        return _invalid_value_xcept;
      }
      set {
        __isset.invalid_value_xcept = true;
        this._invalid_value_xcept = value;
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

    public access_schedule_store_result() {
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
                Invalid_schedule_index_ex = new Invalid_schedule_index();
                Invalid_schedule_index_ex.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == TType.Struct) {
                Inexistant_param_xcept = new Config_inexistent_parameter_error();
                Inexistant_param_xcept.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == TType.Struct) {
                Invalid_value_xcept = new Config_invalid_value_error();
                Invalid_value_xcept.Read(iprot);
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
        TStruct struc = new TStruct("access_schedule_store_result");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // The priority is Invalid_schedule_index_ex, Inexistant_param_xcept, Invalid_value_xcept,
        // then Generic_xcept. For example, if Inexistant_param_xcept and Generic_xcept are both
        // flagged, only field 2 is written.
        if (this.__isset.invalid_schedule_index_ex) {
          if (Invalid_schedule_index_ex != null) {
            field.Name = "Invalid_schedule_index_ex";
            field.Type = TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Invalid_schedule_index_ex.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.inexistant_param_xcept) {
          if (Inexistant_param_xcept != null) {
            field.Name = "Inexistant_param_xcept";
            field.Type = TType.Struct;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            Inexistant_param_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.invalid_value_xcept) {
          if (Invalid_value_xcept != null) {
            field.Name = "Invalid_value_xcept";
            field.Type = TType.Struct;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            Invalid_value_xcept.Write(oprot);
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
  public partial class access_schedule_delete_args : TBase {
    /// <summary>
    /// Holds an integer index at ID 1, with the same handling as the index in
    /// access_schedule_retrieve_args. The flag, not the value, decides whether it is written.
    /// </summary>
    private int _schedule_index;

    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool schedule_index;
    }

    public int Schedule_index {
      get {
        return _schedule_index;
      }
      set {
        __isset.schedule_index = true;
        this._schedule_index = value;
      }
    }

    public access_schedule_delete_args() {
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
                Schedule_index = iprot.ReadI32();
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
        TStruct struc = new TStruct("access_schedule_delete_args");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // Writes field 1 only when the flag is raised. A new instance therefore sends a struct
        // with no index, and the reader's Schedule_index stays 0 with its flag false.
        if (__isset.schedule_index) {
          field.Name = "schedule_index";
          field.Type = TType.I32;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(Schedule_index);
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
  public partial class access_schedule_delete_result : TBase {
    /// <summary>
    /// Uses the same error slots and IDs as access_schedule_store_result, checked in the same order
    /// by Write.
    /// </summary>
    private Invalid_schedule_index _invalid_schedule_index_ex;
    private Config_inexistent_parameter_error _inexistant_param_xcept;
    private Config_invalid_value_error _invalid_value_xcept;
    private Generic_error _generic_xcept;

    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool invalid_schedule_index_ex;
      public bool inexistant_param_xcept;
      public bool invalid_value_xcept;
      public bool generic_xcept;
    }

    public Invalid_schedule_index Invalid_schedule_index_ex {
      get {
        return _invalid_schedule_index_ex;
      }
      set {
        __isset.invalid_schedule_index_ex = true;
        this._invalid_schedule_index_ex = value;
      }
    }

    public Config_inexistent_parameter_error Inexistant_param_xcept {
      get {
        return _inexistant_param_xcept;
      }
      set {
        __isset.inexistant_param_xcept = true;
        this._inexistant_param_xcept = value;
      }
    }

    public Config_invalid_value_error Invalid_value_xcept {
      get {
        return _invalid_value_xcept;
      }
      set {
        __isset.invalid_value_xcept = true;
        this._invalid_value_xcept = value;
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

    public access_schedule_delete_result() {
    }

    /// <summary>
    /// Reads each of the four error IDs into a newly created error object, and only under a Struct
    /// header. Several errors present in the stream are all stored, and each one raises its own
    /// flag.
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
                Invalid_schedule_index_ex = new Invalid_schedule_index();
                Invalid_schedule_index_ex.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == TType.Struct) {
                Inexistant_param_xcept = new Config_inexistent_parameter_error();
                Inexistant_param_xcept.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == TType.Struct) {
                Invalid_value_xcept = new Config_invalid_value_error();
                Invalid_value_xcept.Read(iprot);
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
        TStruct struc = new TStruct("access_schedule_delete_result");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        if (this.__isset.invalid_schedule_index_ex) {
          if (Invalid_schedule_index_ex != null) {
            field.Name = "Invalid_schedule_index_ex";
            field.Type = TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Invalid_schedule_index_ex.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.inexistant_param_xcept) {
          if (Inexistant_param_xcept != null) {
            field.Name = "Inexistant_param_xcept";
            field.Type = TType.Struct;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            Inexistant_param_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.invalid_value_xcept) {
          if (Invalid_value_xcept != null) {
            field.Name = "Invalid_value_xcept";
            field.Type = TType.Struct;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            Invalid_value_xcept.Write(oprot);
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
  public partial class door_open_schedule_retrieve_args : TBase {
    /// <summary>
    /// This call has no argument fields, so the class carries no Isset struct and no properties.
    /// </summary>
    public door_open_schedule_retrieve_args() {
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
          // The switch has only a default case, so every field header in the stream is skipped.
          // Read's only effect is to consume one struct, whatever fields it holds.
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
        TStruct struc = new TStruct("door_open_schedule_retrieve_args");
        oprot.WriteStructBegin(struc);
        // No TField is needed. The struct is written as a header, the Stop marker and the struct
        // end.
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
  public partial class door_open_schedule_retrieve_result : TBase {
    /// <summary>
    /// Holds bytes at 0 and errors at 1 and 2. Unlike the indexed schedule results, it has no
    /// Invalid_schedule_index slot.
    /// </summary>
    private byte[] _success;
    private Config_inexistent_parameter_error _inexistant_param_xcept;
    private Generic_error _generic_xcept;

    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool success;
      public bool inexistant_param_xcept;
      public bool generic_xcept;
    }

    public byte[] Success {
      get {
        return _success;
      }
      set {
        __isset.success = true;
        this._success = value;
      }
    }

    public Config_inexistent_parameter_error Inexistant_param_xcept {
      get {
        return _inexistant_param_xcept;
      }
      set {
        __isset.inexistant_param_xcept = true;
        this._inexistant_param_xcept = value;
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

    public door_open_schedule_retrieve_result() {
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
            // Field 0 is decoded as binary under a String header. Field 1 is
            // Inexistant_param_xcept and field 2 is Generic_xcept; these are one lower than in the
            // indexed schedule results.
            case 0:
              if (field.Type == TType.String) {
                Success = iprot.ReadBinary();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 1:
              if (field.Type == TType.Struct) {
                Inexistant_param_xcept = new Config_inexistent_parameter_error();
                Inexistant_param_xcept.Read(iprot);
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
        TStruct struc = new TStruct("door_open_schedule_retrieve_result");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // Checks Success first, then Inexistant_param_xcept, then Generic_xcept. A flagged but
        // null Success array ends the chain with nothing written.
        if (this.__isset.success) {
          if (Success != null) {
            field.Name = "Success";
            field.Type = TType.String;
            field.ID = 0;
            oprot.WriteFieldBegin(field);
            oprot.WriteBinary(Success);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.inexistant_param_xcept) {
          if (Inexistant_param_xcept != null) {
            field.Name = "Inexistant_param_xcept";
            field.Type = TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Inexistant_param_xcept.Write(oprot);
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
  public partial class door_open_schedule_store_args : TBase {
    /// <summary>
    /// Holds a byte payload at ID 1, stored by reference as assigned, with no parsing or
    /// validation.
    /// </summary>
    private byte[] _schedule_data;

    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool schedule_data;
    }

    public byte[] Schedule_data {
      get {
        return _schedule_data;
      }
      set {
        __isset.schedule_data = true;
        this._schedule_data = value;
      }
    }

    public door_open_schedule_store_args() {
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
                Schedule_data = iprot.ReadBinary();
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
        TStruct struc = new TStruct("door_open_schedule_store_args");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // Sends the payload only when it is flagged and non-null. For example, a payload assigned
        // null raises the flag, but no field 1 reaches the reader.
        if (Schedule_data != null && __isset.schedule_data) {
          field.Name = "schedule_data";
          field.Type = TType.String;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteBinary(Schedule_data);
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
  public partial class door_open_schedule_store_result : TBase {
    /// <summary>
    /// Holds three error slots at IDs 1 to 3. access_schedule_store_result instead starts with
    /// Invalid_schedule_index_ex at 1, which shifts its other errors up by one.
    /// </summary>
    private Config_inexistent_parameter_error _inexistant_param_xcept;
    private Config_invalid_value_error _invalid_value_xcept;
    private Generic_error _generic_xcept;

    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool inexistant_param_xcept;
      public bool invalid_value_xcept;
      public bool generic_xcept;
    }

    public Config_inexistent_parameter_error Inexistant_param_xcept {
      get {
        return _inexistant_param_xcept;
      }
      set {
        __isset.inexistant_param_xcept = true;
        this._inexistant_param_xcept = value;
      }
    }

    public Config_invalid_value_error Invalid_value_xcept {
      get {
        return _invalid_value_xcept;
      }
      set {
        __isset.invalid_value_xcept = true;
        this._invalid_value_xcept = value;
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

    public door_open_schedule_store_result() {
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
                Inexistant_param_xcept = new Config_inexistent_parameter_error();
                Inexistant_param_xcept.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == TType.Struct) {
                Invalid_value_xcept = new Config_invalid_value_error();
                Invalid_value_xcept.Read(iprot);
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
        TStruct struc = new TStruct("door_open_schedule_store_result");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // The priority is Inexistant_param_xcept, Invalid_value_xcept, then Generic_xcept. For
        // example, if only Invalid_value_xcept is flagged, field 2 is written.
        if (this.__isset.inexistant_param_xcept) {
          if (Inexistant_param_xcept != null) {
            field.Name = "Inexistant_param_xcept";
            field.Type = TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Inexistant_param_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.invalid_value_xcept) {
          if (Invalid_value_xcept != null) {
            field.Name = "Invalid_value_xcept";
            field.Type = TType.Struct;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            Invalid_value_xcept.Write(oprot);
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
  public partial class door_open_schedule_delete_args : TBase {
    /// <summary>
    /// This call takes no argument fields, so its instances carry no state of their own.
    /// </summary>
    public door_open_schedule_delete_args() {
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
          // Every field header goes to the default case and is skipped. An unexpected field sent
          // by a peer is therefore consumed without error.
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
        TStruct struc = new TStruct("door_open_schedule_delete_args");
        oprot.WriteStructBegin(struc);
        // Writes only the struct header, Stop and the struct end, the same shape as
        // door_open_schedule_retrieve_args.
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
  public partial class door_open_schedule_delete_result : TBase {
    /// <summary>
    /// Uses the same three error slots and IDs as door_open_schedule_store_result, with no Success
    /// field.
    /// </summary>
    private Config_inexistent_parameter_error _inexistant_param_xcept;
    private Config_invalid_value_error _invalid_value_xcept;
    private Generic_error _generic_xcept;

    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool inexistant_param_xcept;
      public bool invalid_value_xcept;
      public bool generic_xcept;
    }

    public Config_inexistent_parameter_error Inexistant_param_xcept {
      get {
        return _inexistant_param_xcept;
      }
      set {
        __isset.inexistant_param_xcept = true;
        this._inexistant_param_xcept = value;
      }
    }

    public Config_invalid_value_error Invalid_value_xcept {
      get {
        return _invalid_value_xcept;
      }
      set {
        __isset.invalid_value_xcept = true;
        this._invalid_value_xcept = value;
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

    public door_open_schedule_delete_result() {
    }

    /// <summary>
    /// Reads fields 1 to 3 as nested error structs, each under a Struct header. Other types or IDs
    /// are skipped, and properties that are absent from the stream keep their prior values.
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
                Inexistant_param_xcept = new Config_inexistent_parameter_error();
                Inexistant_param_xcept.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == TType.Struct) {
                Invalid_value_xcept = new Config_invalid_value_error();
                Invalid_value_xcept.Read(iprot);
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
        TStruct struc = new TStruct("door_open_schedule_delete_result");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // At most one error is written, chosen in ID order. If none is flagged, the reader
        // receives an empty struct and leaves all three error properties null.
        if (this.__isset.inexistant_param_xcept) {
          if (Inexistant_param_xcept != null) {
            field.Name = "Inexistant_param_xcept";
            field.Type = TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Inexistant_param_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.invalid_value_xcept) {
          if (Invalid_value_xcept != null) {
            field.Name = "Invalid_value_xcept";
            field.Type = TType.Struct;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            Invalid_value_xcept.Write(oprot);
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
  public partial class holiday_schedule_retrieve_args : TBase {
    /// <summary>
    /// Holds a 32-bit schedule index at ID 1, whose presence is tracked only by the flag. No range
    /// is checked here.
    /// </summary>
    private int _schedule_index;

    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool schedule_index;
    }

    public int Schedule_index {
      get {
        return _schedule_index;
      }
      set {
        __isset.schedule_index = true;
        this._schedule_index = value;
      }
    }

    public holiday_schedule_retrieve_args() {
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
              // The index is accepted only under an I32 header; any other wire type at ID 1 is
              // skipped.
              if (field.Type == TType.I32) {
                Schedule_index = iprot.ReadI32();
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
        TStruct struc = new TStruct("holiday_schedule_retrieve_args");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // Writes the index whenever its flag is raised. For example, after Schedule_index = 5,
        // field 1 carries 5; on a new instance nothing follows the header except Stop.
        if (__isset.schedule_index) {
          field.Name = "schedule_index";
          field.Type = TType.I32;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(Schedule_index);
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
  public partial class holiday_schedule_retrieve_result : TBase {
    /// <summary>
    /// Holds bytes at 0 and three errors at 1 to 3, the same layout and IDs as
    /// access_schedule_retrieve_result.
    /// </summary>
    private byte[] _success;
    private Invalid_schedule_index _invalid_schedule_index_ex;
    private Config_inexistent_parameter_error _inexistant_param_xcept;
    private Generic_error _generic_xcept;

    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool success;
      public bool invalid_schedule_index_ex;
      public bool inexistant_param_xcept;
      public bool generic_xcept;
    }

    public byte[] Success {
      get {
        return _success;
      }
      set {
        __isset.success = true;
        this._success = value;
      }
    }

    public Invalid_schedule_index Invalid_schedule_index_ex {
      get {
        return _invalid_schedule_index_ex;
      }
      set {
        __isset.invalid_schedule_index_ex = true;
        this._invalid_schedule_index_ex = value;
      }
    }

    public Config_inexistent_parameter_error Inexistant_param_xcept {
      get {
        return _inexistant_param_xcept;
      }
      set {
        __isset.inexistant_param_xcept = true;
        this._inexistant_param_xcept = value;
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

    public holiday_schedule_retrieve_result() {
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
            // The binary Success is read under a String header, matching the String type that
            // Write uses for it.
            case 0:
              if (field.Type == TType.String) {
                Success = iprot.ReadBinary();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 1:
              if (field.Type == TType.Struct) {
                Invalid_schedule_index_ex = new Invalid_schedule_index();
                Invalid_schedule_index_ex.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == TType.Struct) {
                Inexistant_param_xcept = new Config_inexistent_parameter_error();
                Inexistant_param_xcept.Read(iprot);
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
        TStruct struc = new TStruct("holiday_schedule_retrieve_result");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // Success wins when its flag is raised, and the array goes out through WriteBinary.
        // Otherwise the first flagged error among IDs 1 to 3 is written.
        if (this.__isset.success) {
          if (Success != null) {
            field.Name = "Success";
            field.Type = TType.String;
            field.ID = 0;
            oprot.WriteFieldBegin(field);
            oprot.WriteBinary(Success);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.invalid_schedule_index_ex) {
          if (Invalid_schedule_index_ex != null) {
            field.Name = "Invalid_schedule_index_ex";
            field.Type = TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Invalid_schedule_index_ex.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.inexistant_param_xcept) {
          if (Inexistant_param_xcept != null) {
            field.Name = "Inexistant_param_xcept";
            field.Type = TType.Struct;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            Inexistant_param_xcept.Write(oprot);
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
  public partial class holiday_schedule_store_args : TBase {
    /// <summary>
    /// Holds an opaque byte payload at ID 1, copied by reference and sent unchanged.
    /// </summary>
    private byte[] _schedule_data;

    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool schedule_data;
    }

    public byte[] Schedule_data {
      get {
        return _schedule_data;
      }
      set {
        __isset.schedule_data = true;
        this._schedule_data = value;
      }
    }

    public holiday_schedule_store_args() {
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
                Schedule_data = iprot.ReadBinary();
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
        TStruct struc = new TStruct("holiday_schedule_store_args");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // Sends the payload only when it is both flagged and non-null, as a String-typed field
        // written with WriteBinary.
        if (Schedule_data != null && __isset.schedule_data) {
          field.Name = "schedule_data";
          field.Type = TType.String;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteBinary(Schedule_data);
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
  public partial class holiday_schedule_store_result : TBase {
    /// <summary>
    /// Holds four error slots at IDs 1 to 4, the same layout as access_schedule_store_result, with
    /// no Success field.
    /// </summary>
    private Invalid_schedule_index _invalid_schedule_index_ex;
    private Config_inexistent_parameter_error _inexistant_param_xcept;
    private Config_invalid_value_error _invalid_value_xcept;
    private Generic_error _generic_xcept;

    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool invalid_schedule_index_ex;
      public bool inexistant_param_xcept;
      public bool invalid_value_xcept;
      public bool generic_xcept;
    }

    public Invalid_schedule_index Invalid_schedule_index_ex {
      get {
        return _invalid_schedule_index_ex;
      }
      set {
        __isset.invalid_schedule_index_ex = true;
        this._invalid_schedule_index_ex = value;
      }
    }

    public Config_inexistent_parameter_error Inexistant_param_xcept {
      get {
        return _inexistant_param_xcept;
      }
      set {
        __isset.inexistant_param_xcept = true;
        this._inexistant_param_xcept = value;
      }
    }

    public Config_invalid_value_error Invalid_value_xcept {
      get {
        return _invalid_value_xcept;
      }
      set {
        __isset.invalid_value_xcept = true;
        this._invalid_value_xcept = value;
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

    public holiday_schedule_store_result() {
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
                Invalid_schedule_index_ex = new Invalid_schedule_index();
                Invalid_schedule_index_ex.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == TType.Struct) {
                Inexistant_param_xcept = new Config_inexistent_parameter_error();
                Inexistant_param_xcept.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == TType.Struct) {
                Invalid_value_xcept = new Config_invalid_value_error();
                Invalid_value_xcept.Read(iprot);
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
        TStruct struc = new TStruct("holiday_schedule_store_result");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // Checks the flags in the order Invalid_schedule_index_ex, Inexistant_param_xcept,
        // Invalid_value_xcept, Generic_xcept. For example, if only Generic_xcept is flagged, field
        // 4 is written.
        if (this.__isset.invalid_schedule_index_ex) {
          if (Invalid_schedule_index_ex != null) {
            field.Name = "Invalid_schedule_index_ex";
            field.Type = TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Invalid_schedule_index_ex.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.inexistant_param_xcept) {
          if (Inexistant_param_xcept != null) {
            field.Name = "Inexistant_param_xcept";
            field.Type = TType.Struct;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            Inexistant_param_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.invalid_value_xcept) {
          if (Invalid_value_xcept != null) {
            field.Name = "Invalid_value_xcept";
            field.Type = TType.Struct;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            Invalid_value_xcept.Write(oprot);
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
  public partial class holiday_schedule_delete_args : TBase {
    /// <summary>
    /// Holds an integer index at ID 1, which is written only while its flag is raised.
    /// </summary>
    private int _schedule_index;

    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool schedule_index;
    }

    public int Schedule_index {
      get {
        return _schedule_index;
      }
      set {
        __isset.schedule_index = true;
        this._schedule_index = value;
      }
    }

    public holiday_schedule_delete_args() {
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
                Schedule_index = iprot.ReadI32();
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
        TStruct struc = new TStruct("holiday_schedule_delete_args");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // No null check applies to an int, so an assigned 0 is written as 0. An unassigned index
        // is not written at all.
        if (__isset.schedule_index) {
          field.Name = "schedule_index";
          field.Type = TType.I32;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(Schedule_index);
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
  public partial class holiday_schedule_delete_result : TBase {
    /// <summary>
    /// Holds four error slots at IDs 1 to 4, matching holiday_schedule_store_result.
    /// </summary>
    private Invalid_schedule_index _invalid_schedule_index_ex;
    private Config_inexistent_parameter_error _inexistant_param_xcept;
    private Config_invalid_value_error _invalid_value_xcept;
    private Generic_error _generic_xcept;

    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool invalid_schedule_index_ex;
      public bool inexistant_param_xcept;
      public bool invalid_value_xcept;
      public bool generic_xcept;
    }

    public Invalid_schedule_index Invalid_schedule_index_ex {
      get {
        return _invalid_schedule_index_ex;
      }
      set {
        __isset.invalid_schedule_index_ex = true;
        this._invalid_schedule_index_ex = value;
      }
    }

    public Config_inexistent_parameter_error Inexistant_param_xcept {
      get {
        return _inexistant_param_xcept;
      }
      set {
        __isset.inexistant_param_xcept = true;
        this._inexistant_param_xcept = value;
      }
    }

    public Config_invalid_value_error Invalid_value_xcept {
      get {
        return _invalid_value_xcept;
      }
      set {
        __isset.invalid_value_xcept = true;
        this._invalid_value_xcept = value;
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

    public holiday_schedule_delete_result() {
    }

    /// <summary>
    /// Each ID from 1 to 4 is decoded into a new error object, but only under a Struct header. Any
    /// other ID is skipped.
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
                Invalid_schedule_index_ex = new Invalid_schedule_index();
                Invalid_schedule_index_ex.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == TType.Struct) {
                Inexistant_param_xcept = new Config_inexistent_parameter_error();
                Inexistant_param_xcept.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == TType.Struct) {
                Invalid_value_xcept = new Config_invalid_value_error();
                Invalid_value_xcept.Read(iprot);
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
        TStruct struc = new TStruct("holiday_schedule_delete_result");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // Writes at most one error, the earliest flagged one in ID order. With no flags raised,
        // the result is an empty struct.
        if (this.__isset.invalid_schedule_index_ex) {
          if (Invalid_schedule_index_ex != null) {
            field.Name = "Invalid_schedule_index_ex";
            field.Type = TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Invalid_schedule_index_ex.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.inexistant_param_xcept) {
          if (Inexistant_param_xcept != null) {
            field.Name = "Inexistant_param_xcept";
            field.Type = TType.Struct;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            Inexistant_param_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.invalid_value_xcept) {
          if (Invalid_value_xcept != null) {
            field.Name = "Invalid_value_xcept";
            field.Type = TType.Struct;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            Invalid_value_xcept.Write(oprot);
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
  public partial class scan_WIFI_networks_args : TBase {
    /// <summary>
    /// This call takes no argument fields, so its instances carry no state.
    /// </summary>
    public scan_WIFI_networks_args() {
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
        TStruct struc = new TStruct("scan_WIFI_networks_args");
        oprot.WriteStructBegin(struc);
        // The struct holds only its header, the Stop marker and the struct end. The reader's
        // default-only switch skips anything more a peer might send.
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
  public partial class scan_WIFI_networks_result : TBase {
    /// <summary>
    /// Holds a list of WIFI_network_info structs at 0 and three errors at 1 to 3. The list
    /// reference is stored as assigned.
    /// </summary>
    private List<WIFI_network_info> _success;
    private WIFI_module_not_connected _WIFI_module_connect_xcept;
    private License_not_found _license_not_xcept;
    private Generic_error _generic_xcept;

    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool success;
      public bool WIFI_module_connect_xcept;
      public bool license_not_xcept;
      public bool generic_xcept;
    }

    public List<WIFI_network_info> Success {
      get {
        return _success;
      }
      set {
        __isset.success = true;
        this._success = value;
      }
    }

    public WIFI_module_not_connected WIFI_module_connect_xcept {
      get {
        return _WIFI_module_connect_xcept;
      }
      set {
        __isset.WIFI_module_connect_xcept = true;
        this._WIFI_module_connect_xcept = value;
      }
    }

    public License_not_found License_not_xcept {
      get {
        return _license_not_xcept;
      }
      set {
        __isset.license_not_xcept = true;
        this._license_not_xcept = value;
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

    public scan_WIFI_networks_result() {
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
                  // Each time field 0 is read, a new list replaces the old one, so repeated reads
                  // do not mix in entries from an earlier reply.
                  Success = new List<WIFI_network_info>();
                  TList _list5 = iprot.ReadListBegin();
                  for( int _i6 = 0; _i6 < _list5.Count; ++_i6)
                  {
                    WIFI_network_info _elem7;
                    // A new element object is created for every list entry, so each entry owns its
                    // own instance.
                    _elem7 = new WIFI_network_info();
                    // Each element's Read runs nested inside this Read and adds one more level to
                    // the recursion-depth count. For example, a list of 4 entries performs 4
                    // nested reads, each one level deeper than this struct.
                    _elem7.Read(iprot);
                    Success.Add(_elem7);
                  }
                  iprot.ReadListEnd();
                }
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 1:
              if (field.Type == TType.Struct) {
                WIFI_module_connect_xcept = new WIFI_module_not_connected();
                WIFI_module_connect_xcept.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == TType.Struct) {
                License_not_xcept = new License_not_found();
                License_not_xcept.Read(iprot);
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
        TStruct struc = new TStruct("scan_WIFI_networks_result");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // Success takes priority and needs a non-null list. If it is flagged but null, nothing is
        // written and the error branches are not reached.
        if (this.__isset.success) {
          if (Success != null) {
            field.Name = "Success";
            field.Type = TType.List;
            field.ID = 0;
            oprot.WriteFieldBegin(field);
            {
              // The list header records Struct as the element type and the current Count. The
              // foreach must then write exactly that many elements; for example, a Count of 2 must
              // be followed by two element structs.
              oprot.WriteListBegin(new TList(TType.Struct, Success.Count));
              foreach (WIFI_network_info _iter8 in Success)
              {
                // Each element writes itself as a nested struct, adding to the same
                // recursion-depth count as this Write.
                _iter8.Write(oprot);
              }
              oprot.WriteListEnd();
            }
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.WIFI_module_connect_xcept) {
          // This branch is reached only when Success is not flagged. The remaining order is
          // WIFI_module_connect_xcept, License_not_xcept, then Generic_xcept.
          if (WIFI_module_connect_xcept != null) {
            field.Name = "WIFI_module_connect_xcept";
            field.Type = TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            WIFI_module_connect_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.license_not_xcept) {
          if (License_not_xcept != null) {
            field.Name = "License_not_xcept";
            field.Type = TType.Struct;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            License_not_xcept.Write(oprot);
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

}
