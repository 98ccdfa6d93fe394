/*
 * Three message structs for a fingerprint enrolment exchange are encoded and decoded here over a
 * Thrift TProtocol: the operation reply, the final result nested in it, and the optional
 * parameters of the enrol request. Each field sits behind a property whose setter also raises a
 * flag in the struct's __isset. Write emits only flagged fields, and reference fields must also be
 * non-null, so a field never assigned is absent on the wire rather than sent as zero. Read walks
 * fields until the Stop marker and dispatches on field ID. It skips unknown IDs and mismatched
 * wire types, so peers with more or fewer fields can still exchange these structs.
 */
using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

[Serializable]
public partial class Biofinger_enroll_operation_reply : TBase
{
  /// <summary>
  /// These are wire fields 1, 2 and 3 in declaration order. Read and Write reach them only through
  /// the properties, so the __isset flags stay in step.
  /// </summary>
  private Biofinger_enroll_final_result _final_result;
  private int _cb_capture_quality;
  private int _cb_live_quality;

  /// <summary>
  /// __isset is a public mutable struct. Clearing a flag by hand makes Write omit that field even
  /// though its value is still held, and setting one by hand makes Write send whatever the field
  /// holds.
  /// </summary>
  public Isset __isset;
  [Serializable]  public struct Isset {
    public bool final_result;
    public bool cb_capture_quality;
    public bool cb_live_quality;
  }

  public Biofinger_enroll_final_result Final_result {
    get {
      return _final_result;
    }
    set {
      // Assigning null still raises the flag. Write then skips the field through its null check,
      // so the peer sees no final_result at all.
      __isset.final_result = true;
      this._final_result = value;
    }
  }

  public int Cb_capture_quality {
    get {
      return _cb_capture_quality;
    }
    set {
      // An int has no null state, so once this flag is up Write sends the value even when it is 0.
      __isset.cb_capture_quality = true;
      this._cb_capture_quality = value;
    }
  }

  public int Cb_live_quality {
    get {
      return _cb_live_quality;
    }
    set {
      __isset.cb_live_quality = true;
      this._cb_live_quality = value;
    }
  }

  /// <summary>
  /// Nothing is initialised: all flags start false, and a freshly built reply writes only the Stop
  /// marker.
  /// </summary>
  public Biofinger_enroll_operation_reply() {
  }

  public void Read (TProtocol iprot)
  {
    // The depth is raised before the try and lowered in finally. A throw partway through nested
    // reads therefore leaves the protocol's counter balanced for the next message.
    iprot.IncrementRecursionDepth();
    try
    {
      TField field;
      iprot.ReadStructBegin();
      while (true)
      {
        field = iprot.ReadFieldBegin();
        // Stop ends this struct. Fields may arrive in any order, and a repeated ID overwrites what
        // was read before.
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            // Field 1 is accepted only as a struct. Any other wire type is skipped so the stream
            // stays aligned, and Final_result keeps its previous value and flag.
            if (field.Type == TType.Struct) {
              // A fresh final-result object is assigned first, which raises the flag, and is then
              // filled from the stream by its own Read.
              Final_result = new Biofinger_enroll_final_result();
              Final_result.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              // ReadI32 consumes exactly four bytes only on binary-style protocols. Either way the
              // value goes through the property and sets __isset.cb_capture_quality.
              Cb_capture_quality = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.I32) {
              Cb_live_quality = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are skipped whole, including nested structs and lists, so the next
          // ReadFieldBegin starts at a field boundary.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // ReadFieldEnd runs after every field, skipped or not, as the protocol requires between
        // fields.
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
    // Write mirrors Read's depth accounting, so deep nesting is bounded the same way on output.
    oprot.IncrementRecursionDepth();
    try
    {
      TStruct struc = new TStruct("Biofinger_enroll_operation_reply");
      oprot.WriteStructBegin(struc);
      // One TField object is reused for every field. Name, Type and ID are all overwritten before
      // each WriteFieldBegin, so nothing leaks from one field to the next.
      TField field = new TField();
      // Both tests matter here. A null assigned through the property sets the flag, and without
      // the null test Final_result.Write would throw NullReferenceException.
      if (Final_result != null && __isset.final_result) {
        field.Name = "final_result";
        field.Type = TType.Struct;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        Final_result.Write(oprot);
        oprot.WriteFieldEnd();
      }
      // The two quality ints are written whenever flagged, so an explicit 0 is sent while an
      // unassigned one is left out.
      if (__isset.cb_capture_quality) {
        field.Name = "cb_capture_quality";
        field.Type = TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Cb_capture_quality);
        oprot.WriteFieldEnd();
      }
      if (__isset.cb_live_quality) {
        field.Name = "cb_live_quality";
        field.Type = TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Cb_live_quality);
        oprot.WriteFieldEnd();
      }
      // The Stop marker closes the struct. The reader's loop depends on it to stop, so it is
      // written even when no field was.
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
public partial class Biofinger_enroll_final_result : TBase
{
  /// <summary>
  /// These are wire fields 1 to 7 in declaration order. The five lists stay null until assigned or
  /// read.
  /// </summary>
  private bool _success;
  private Biofinger_failure_cause _cause;
  private List<sbyte> _finger_qualities;
  private List<User_templates> _fp_templates;
  private List<User_templates> _fv_templates;
  private List<short> _security_compatibilities;
  private List<Biofinger_consolidation_status> _fingers_consolidation_status;

  /// <summary>
  /// The flags record presence only. A list flagged true may still be null, and Write then drops
  /// it.
  /// </summary>
  public Isset __isset;
  [Serializable]  public struct Isset {
    public bool success;
    public bool cause;
    public bool finger_qualities;
    public bool fp_templates;
    public bool fv_templates;
    public bool security_compatibilities;
    public bool fingers_consolidation_status;
  }

  public bool Success {
    get {
      return _success;
    }
    set {
      // Assigning false still marks success as present, so Write sends the bool either way once it
      // has been set.
      __isset.success = true;
      this._success = value;
    }
  }

  public Biofinger_failure_cause Cause {
    get {
      return _cause;
    }
    set {
      __isset.cause = true;
      this._cause = value;
    }
  }

  public List<sbyte> Finger_qualities {
    get {
      return _finger_qualities;
    }
    set {
      __isset.finger_qualities = true;
      this._finger_qualities = value;
    }
  }

  public List<User_templates> Fp_templates {
    get {
      return _fp_templates;
    }
    set {
      __isset.fp_templates = true;
      this._fp_templates = value;
    }
  }

  public List<User_templates> Fv_templates {
    get {
      return _fv_templates;
    }
    set {
      __isset.fv_templates = true;
      this._fv_templates = value;
    }
  }

  public List<short> Security_compatibilities {
    get {
      return _security_compatibilities;
    }
    set {
      __isset.security_compatibilities = true;
      this._security_compatibilities = value;
    }
  }

  public List<Biofinger_consolidation_status> Fingers_consolidation_status {
    get {
      return _fingers_consolidation_status;
    }
    set {
      __isset.fingers_consolidation_status = true;
      this._fingers_consolidation_status = value;
    }
  }

  public Biofinger_enroll_final_result() {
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
            // Field 1 is taken only as a bool. A peer sending it as another type leaves Success
            // unset, and __isset.success stays false.
            if (field.Type == TType.Bool) {
              Success = iprot.ReadBool();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              // The i32 is cast to Biofinger_failure_cause with no range check. An unknown code
              // survives as an unnamed enum value rather than failing the read.
              Cause = (Biofinger_failure_cause)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.List) {
              {
                // The list is replaced, not appended to. A second field 3 in the same message
                // discards the qualities read from the first.
                Finger_qualities = new List<sbyte>();
                TList _list1 = iprot.ReadListBegin();
                // The loop count comes from the list header: a header count of 10 reads ten bytes.
                // The header's element type is not compared with Byte here.
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  sbyte _elem3;
                  // ReadByte yields an sbyte, so a wire byte of 0xC8 arrives as -56.
                  _elem3 = iprot.ReadByte();
                  Finger_qualities.Add(_elem3);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.List) {
              {
                Fp_templates = new List<User_templates>();
                TList _list4 = iprot.ReadListBegin();
                for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
                {
                  User_templates _elem6;
                  // Each template is its own nested struct, read recursively with the depth
                  // counter raised once more.
                  _elem6 = new User_templates();
                  _elem6.Read(iprot);
                  Fp_templates.Add(_elem6);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.List) {
              {
                // The fv list is decoded exactly like the fp list above but kept separate, under
                // field 5.
                Fv_templates = new List<User_templates>();
                TList _list7 = iprot.ReadListBegin();
                for( int _i8 = 0; _i8 < _list7.Count; ++_i8)
                {
                  User_templates _elem9;
                  _elem9 = new User_templates();
                  _elem9.Read(iprot);
                  Fv_templates.Add(_elem9);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.List) {
              {
                Security_compatibilities = new List<short>();
                TList _list10 = iprot.ReadListBegin();
                for( int _i11 = 0; _i11 < _list10.Count; ++_i11)
                {
                  short _elem12;
                  // Each element is read as a 16-bit signed value. Insertion order follows the
                  // wire, and duplicates are kept.
                  _elem12 = iprot.ReadI16();
                  Security_compatibilities.Add(_elem12);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == TType.List) {
              {
                Fingers_consolidation_status = new List<Biofinger_consolidation_status>();
                TList _list13 = iprot.ReadListBegin();
                for( int _i14 = 0; _i14 < _list13.Count; ++_i14)
                {
                  Biofinger_consolidation_status _elem15;
                  // Each element is an i32 cast to the status enum without validation. The list
                  // keeps the order in which the elements were sent.
                  _elem15 = (Biofinger_consolidation_status)iprot.ReadI32();
                  Fingers_consolidation_status.Add(_elem15);
                }
                iprot.ReadListEnd();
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
      TStruct struc = new TStruct("Biofinger_enroll_final_result");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // The bool and enum fields have no null state, so only their flags decide whether they are
      // written.
      if (__isset.success) {
        field.Name = "success";
        field.Type = TType.Bool;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Success);
        oprot.WriteFieldEnd();
      }
      if (__isset.cause) {
        field.Name = "cause";
        field.Type = TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        // Enums go out as their underlying int, the inverse of the cast in Read.
        oprot.WriteI32((int)Cause);
        oprot.WriteFieldEnd();
      }
      // A list is sent only when flagged and non-null. An empty but assigned list is still sent,
      // with a count of 0.
      if (Finger_qualities != null && __isset.finger_qualities) {
        field.Name = "finger_qualities";
        field.Type = TType.List;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        {
          // The header carries element type Byte and the current Count. The list must not change
          // during the loop, or the count no longer matches the bytes written.
          oprot.WriteListBegin(new TList(TType.Byte, Finger_qualities.Count));
          foreach (sbyte _iter16 in Finger_qualities)
          {
            oprot.WriteByte(_iter16);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (Fp_templates != null && __isset.fp_templates) {
        field.Name = "fp_templates";
        field.Type = TType.List;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        {
          // Templates are written as nested structs. A null element in the list would throw in
          // _iter17.Write.
          oprot.WriteListBegin(new TList(TType.Struct, Fp_templates.Count));
          foreach (User_templates _iter17 in Fp_templates)
          {
            _iter17.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (Fv_templates != null && __isset.fv_templates) {
        field.Name = "fv_templates";
        field.Type = TType.List;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.Struct, Fv_templates.Count));
          foreach (User_templates _iter18 in Fv_templates)
          {
            _iter18.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (Security_compatibilities != null && __isset.security_compatibilities) {
        field.Name = "security_compatibilities";
        field.Type = TType.List;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        {
          // The element type is I16, matching ReadI16 on the reading side.
          oprot.WriteListBegin(new TList(TType.I16, Security_compatibilities.Count));
          foreach (short _iter19 in Security_compatibilities)
          {
            oprot.WriteI16(_iter19);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (Fingers_consolidation_status != null && __isset.fingers_consolidation_status) {
        field.Name = "fingers_consolidation_status";
        field.Type = TType.List;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        {
          // Status values go out as i32, the same width Read casts them from.
          oprot.WriteListBegin(new TList(TType.I32, Fingers_consolidation_status.Count));
          foreach (Biofinger_consolidation_status _iter20 in Fingers_consolidation_status)
          {
            oprot.WriteI32((int)_iter20);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      // The Stop marker is written after however many of the seven fields were present, possibly
      // none.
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
public partial class Biofinger_enroll_optional_param : TBase
{
  /// <summary>
  /// All four members are value types and every one is optional on the wire. An instance with
  /// nothing assigned writes only the Stop marker.
  /// </summary>
  private Biofinger_template_type _fp_template_format;
  private int _nb_capture;
  private bool _require_fingers_qualities;
  private Biofinger_acquisition_threshold _acquisition_threshold;

  /// <summary>
  /// The flags let a sender distinguish between "not given" and "given as 0/false", because each
  /// flag is raised only by the matching setter.
  /// </summary>
  public Isset __isset;
  [Serializable]  public struct Isset {
    public bool fp_template_format;
    public bool nb_capture;
    public bool require_fingers_qualities;
    public bool acquisition_threshold;
  }

  public Biofinger_template_type Fp_template_format {
    get {
      return _fp_template_format;
    }
    set {
      __isset.fp_template_format = true;
      this._fp_template_format = value;
    }
  }

  public int Nb_capture {
    get {
      return _nb_capture;
    }
    set {
      __isset.nb_capture = true;
      this._nb_capture = value;
    }
  }

  public bool Require_fingers_qualities {
    get {
      return _require_fingers_qualities;
    }
    set {
      __isset.require_fingers_qualities = true;
      this._require_fingers_qualities = value;
    }
  }

  public Biofinger_acquisition_threshold Acquisition_threshold {
    get {
      return _acquisition_threshold;
    }
    set {
      __isset.acquisition_threshold = true;
      this._acquisition_threshold = value;
    }
  }

  public Biofinger_enroll_optional_param() {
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
              // The template format is cast from i32 without validation, as with the other enum
              // fields.
              Fp_template_format = (Biofinger_template_type)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              Nb_capture = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.Bool) {
              // A false value read from the wire still sets the flag, so re-writing this struct
              // reproduces the field exactly.
              Require_fingers_qualities = iprot.ReadBool();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.I32) {
              Acquisition_threshold = (Biofinger_acquisition_threshold)iprot.ReadI32();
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
      TStruct struc = new TStruct("Biofinger_enroll_optional_param");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // None of the members can be null, so only the flags are tested.
      if (__isset.fp_template_format) {
        field.Name = "fp_template_format";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)Fp_template_format);
        oprot.WriteFieldEnd();
      }
      if (__isset.nb_capture) {
        field.Name = "nb_capture";
        field.Type = TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Nb_capture);
        oprot.WriteFieldEnd();
      }
      if (__isset.require_fingers_qualities) {
        field.Name = "require_fingers_qualities";
        field.Type = TType.Bool;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Require_fingers_qualities);
        oprot.WriteFieldEnd();
      }
      // The threshold enum is sent as its int value under field 4.
      if (__isset.acquisition_threshold) {
        field.Name = "acquisition_threshold";
        field.Type = TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)Acquisition_threshold);
        oprot.WriteFieldEnd();
      }
      // Stop closes the struct, and the reader relies on it.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }
    finally
    {
      oprot.DecrementRecursionDepth();
    }
  }

}
