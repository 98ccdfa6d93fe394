/*
 * Moves a user record, and the smaller structures it is built from, between memory and an Apache
 * Thrift protocol stream. Every class follows one pattern: private fields, a public Isset struct
 * with one flag per field, properties whose setters raise that flag, and a Read/Write pair built
 * around a switch on field IDs. User_DB_record.Read and Write call into User_templates for each
 * list element, Date_time for the expiry date and User_access_rule for the access rule, so one
 * call on the record handles the whole tree. Read raises flags for whatever arrives and Write
 * emits only flagged fields, so for a freshly built object the fields written back match the known
 * fields that were read. The three *_check classes and Date_time hold only flags or numbers and
 * use the same Read/Write shape.
 */
using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

[Serializable]
public partial class User_DB_record : TBase
{
  /// <summary>
  /// The backing fields hold only values; whether a value counts as present is tracked in __isset.
  /// This lets a short or bool left at its default of 0 or false be told apart from one that was
  /// set to 0 or false on purpose.
  /// </summary>
  private string _name_UTF8;
  private string _first_name_UTF8;
  /// <summary>
  /// Read fills this with a new list each time field 3 arrives. Write sends it as a Thrift list of
  /// structs, in list order, one nested User_templates struct per element.
  /// </summary>
  private List<User_templates> _templates;
  private short _first_finger_qual;
  private short _second_finger_qual;
  private short _third_finger_qual;
  /// <summary>
  /// The sbyte fields travel as single Thrift bytes, so their range is -128 to 127. Neither Read
  /// nor Write narrows that range further.
  /// </summary>
  private sbyte _first_finger_nb;
  private sbyte _second_finger_nb;
  private sbyte _third_finger_nb;
  private sbyte _duress_finger_index;
  private sbyte _schedule_nb;
  private string _PIN_code_UTF8;
  /// <summary>
  /// The byte[] fields use the Thrift String wire type but are read with ReadBinary and written
  /// with WriteBinary. Their bytes pass through without any text decoding, unlike the *_UTF8 string
  /// fields.
  /// </summary>
  private byte[] _user_card_sn;
  private short _job_code_list;
  private bool _apply_holiday_schedule;
  private short _specific_relay_duration_in_sec;
  /// <summary>
  /// These two are nested structs. Read builds a new instance for each before filling it, and Write
  /// delegates to the instance's own Write, so each of them brings its own field set and flags.
  /// </summary>
  private Date_time _expiry_date;
  private User_access_rule _access_rule;
  private bool _white_list_flag;
  private byte[] _legacy_timemask;
  private byte[] _legacy_extended_id;
  private sbyte _user_role;
  private bool _VIP_list_flag;
  private byte[] _additional_data;

  /// <summary>
  /// The flags are public, so a caller can raise or clear one without touching the value. If a flag
  /// is raised by hand without assigning the value, Write emits the default; for example,
  /// First_finger_qual goes out as 0. If a flag is cleared, Write omits the field even though the
  /// value is still held.
  /// </summary>
  public Isset __isset;
  /// <summary>
  /// Because this is a struct, a new record starts with every flag false. Copying the record's
  /// __isset copies all the flags at once rather than sharing them.
  /// </summary>
  [Serializable]  public struct Isset {
    public bool name_UTF8;
    public bool first_name_UTF8;
    public bool templates;
    public bool first_finger_qual;
    public bool second_finger_qual;
    public bool third_finger_qual;
    public bool first_finger_nb;
    public bool second_finger_nb;
    public bool third_finger_nb;
    public bool duress_finger_index;
    public bool schedule_nb;
    public bool PIN_code_UTF8;
    public bool user_card_sn;
    public bool job_code_list;
    public bool apply_holiday_schedule;
    public bool specific_relay_duration_in_sec;
    public bool expiry_date;
    public bool access_rule;
    public bool white_list_flag;
    public bool legacy_timemask;
    public bool legacy_extended_id;
    public bool user_role;
    public bool VIP_list_flag;
    public bool additional_data;
  }

  /// <summary>
  /// Each setter raises its flag before storing the value. No getter checks the flag, so reading a
  /// property that was never set returns null, 0 or false. Assigning null still raises the flag,
  /// but Write skips the field because it also tests the reference for null.
  /// </summary>
  public string Name_UTF8 {
    get {
      return _name_UTF8;
    }
    set {
      __isset.name_UTF8 = true;
      this._name_UTF8 = value;
    }
  }

  public string First_name_UTF8 {
    get {
      return _first_name_UTF8;
    }
    set {
      __isset.first_name_UTF8 = true;
      this._first_name_UTF8 = value;
    }
  }

  /// <summary>
  /// The getter hands out the list object itself, so adding to or removing from it changes what
  /// Write emits without touching the flag. Only assigning the property raises templates.
  /// </summary>
  public List<User_templates> Templates {
    get {
      return _templates;
    }
    set {
      __isset.templates = true;
      this._templates = value;
    }
  }

  public short First_finger_qual {
    get {
      return _first_finger_qual;
    }
    set {
      __isset.first_finger_qual = true;
      this._first_finger_qual = value;
    }
  }

  public short Second_finger_qual {
    get {
      return _second_finger_qual;
    }
    set {
      __isset.second_finger_qual = true;
      this._second_finger_qual = value;
    }
  }

  public short Third_finger_qual {
    get {
      return _third_finger_qual;
    }
    set {
      __isset.third_finger_qual = true;
      this._third_finger_qual = value;
    }
  }

  public sbyte First_finger_nb {
    get {
      return _first_finger_nb;
    }
    set {
      __isset.first_finger_nb = true;
      this._first_finger_nb = value;
    }
  }

  public sbyte Second_finger_nb {
    get {
      return _second_finger_nb;
    }
    set {
      __isset.second_finger_nb = true;
      this._second_finger_nb = value;
    }
  }

  public sbyte Third_finger_nb {
    get {
      return _third_finger_nb;
    }
    set {
      __isset.third_finger_nb = true;
      this._third_finger_nb = value;
    }
  }

  public sbyte Duress_finger_index {
    get {
      return _duress_finger_index;
    }
    set {
      __isset.duress_finger_index = true;
      this._duress_finger_index = value;
    }
  }

  public sbyte Schedule_nb {
    get {
      return _schedule_nb;
    }
    set {
      __isset.schedule_nb = true;
      this._schedule_nb = value;
    }
  }

  /// <summary>
  /// Like every string field here, this one is passed straight to WriteString and read with
  /// ReadString, which encode and decode it with the protocol's string encoding. The property
  /// applies no length or format rule of its own.
  /// </summary>
  public string PIN_code_UTF8 {
    get {
      return _PIN_code_UTF8;
    }
    set {
      __isset.PIN_code_UTF8 = true;
      this._PIN_code_UTF8 = value;
    }
  }

  public byte[] User_card_sn {
    get {
      return _user_card_sn;
    }
    set {
      __isset.user_card_sn = true;
      this._user_card_sn = value;
    }
  }

  public short Job_code_list {
    get {
      return _job_code_list;
    }
    set {
      __isset.job_code_list = true;
      this._job_code_list = value;
    }
  }

  public bool Apply_holiday_schedule {
    get {
      return _apply_holiday_schedule;
    }
    set {
      __isset.apply_holiday_schedule = true;
      this._apply_holiday_schedule = value;
    }
  }

  public short Specific_relay_duration_in_sec {
    get {
      return _specific_relay_duration_in_sec;
    }
    set {
      __isset.specific_relay_duration_in_sec = true;
      this._specific_relay_duration_in_sec = value;
    }
  }

  public Date_time Expiry_date {
    get {
      return _expiry_date;
    }
    set {
      __isset.expiry_date = true;
      this._expiry_date = value;
    }
  }

  public User_access_rule Access_rule {
    get {
      return _access_rule;
    }
    set {
      __isset.access_rule = true;
      this._access_rule = value;
    }
  }

  public bool White_list_flag {
    get {
      return _white_list_flag;
    }
    set {
      __isset.white_list_flag = true;
      this._white_list_flag = value;
    }
  }

  public byte[] Legacy_timemask {
    get {
      return _legacy_timemask;
    }
    set {
      __isset.legacy_timemask = true;
      this._legacy_timemask = value;
    }
  }

  public byte[] Legacy_extended_id {
    get {
      return _legacy_extended_id;
    }
    set {
      __isset.legacy_extended_id = true;
      this._legacy_extended_id = value;
    }
  }

  public sbyte User_role {
    get {
      return _user_role;
    }
    set {
      __isset.user_role = true;
      this._user_role = value;
    }
  }

  public bool VIP_list_flag {
    get {
      return _VIP_list_flag;
    }
    set {
      __isset.VIP_list_flag = true;
      this._VIP_list_flag = value;
    }
  }

  public byte[] Additional_data {
    get {
      return _additional_data;
    }
    set {
      __isset.additional_data = true;
      this._additional_data = value;
    }
  }

  /// <summary>
  /// Nothing is initialised here, so a new record has every flag false. Writing it immediately
  /// emits only the struct framing and the stop marker.
  /// </summary>
  public User_DB_record() {
  }

  /// <summary>
  /// Reads one User_DB_record from iprot into this instance. Fields absent from the stream keep
  /// whatever this object already held, because nothing is cleared first, so reusing an instance
  /// can mix old and new values.
  /// </summary>
  public void Read (TProtocol iprot)
  {
    // The protocol's depth counter rises for this struct and again inside each nested Read, such
    // as the template elements and Expiry_date. The finally block lowers it even when reading
    // throws, which keeps the count balanced for later calls.
    iprot.IncrementRecursionDepth();
    try
    {
      TField field;
      iprot.ReadStructBegin();
      // Fields may arrive in any order, and the loop ends only at a Stop marker. If an ID repeats,
      // each occurrence is assigned in turn, so the last one wins.
      while (true)
      {
        field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        // Each case accepts its field only when the wire type matches. For example, field 4
        // arriving as I32 instead of I16 is skipped whole, and First_finger_qual and its flag stay
        // as they were.
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.String) {
              Name_UTF8 = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.String) {
              First_name_UTF8 = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.List) {
              {
                // A new list replaces any earlier one, including one from this object's earlier
                // state. Elements are therefore never appended to an existing list.
                Templates = new List<User_templates>();
                TList _list1 = iprot.ReadListBegin();
                // The element count comes from the list header. A count of 0 leaves an empty list
                // with the templates flag raised, so Write will later send an empty list rather
                // than omit the field.
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  User_templates _elem3;
                  _elem3 = new User_templates();
                  // Each element reads its own struct begin, fields and end. The stream position
                  // therefore lands on the next element or on the list end without further
                  // handling here.
                  _elem3.Read(iprot);
                  Templates.Add(_elem3);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.I16) {
              First_finger_qual = iprot.ReadI16();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.I16) {
              Second_finger_qual = iprot.ReadI16();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.I16) {
              Third_finger_qual = iprot.ReadI16();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == TType.Byte) {
              First_finger_nb = iprot.ReadByte();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == TType.Byte) {
              Second_finger_nb = iprot.ReadByte();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == TType.Byte) {
              Third_finger_nb = iprot.ReadByte();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.Byte) {
              Duress_finger_index = iprot.ReadByte();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.Byte) {
              Schedule_nb = iprot.ReadByte();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == TType.String) {
              PIN_code_UTF8 = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            if (field.Type == TType.String) {
              // The card serial number and the other binary fields arrive under the String wire
              // type. They are accepted only with that type and are kept as raw bytes.
              User_card_sn = iprot.ReadBinary();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 14:
            if (field.Type == TType.I16) {
              Job_code_list = iprot.ReadI16();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 15:
            if (field.Type == TType.Bool) {
              Apply_holiday_schedule = iprot.ReadBool();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 16:
            if (field.Type == TType.I16) {
              Specific_relay_duration_in_sec = iprot.ReadI16();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 17:
            if (field.Type == TType.Struct) {
              // A new Date_time is created before reading, so date parts held by a previous
              // Expiry_date instance are discarded, not merged. The same applies to Access_rule
              // below.
              Expiry_date = new Date_time();
              Expiry_date.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 18:
            if (field.Type == TType.Struct) {
              Access_rule = new User_access_rule();
              Access_rule.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 19:
            if (field.Type == TType.Bool) {
              White_list_flag = iprot.ReadBool();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 20:
            if (field.Type == TType.String) {
              Legacy_timemask = iprot.ReadBinary();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 21:
            if (field.Type == TType.String) {
              Legacy_extended_id = iprot.ReadBinary();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 22:
            if (field.Type == TType.Byte) {
              User_role = iprot.ReadByte();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 23:
            if (field.Type == TType.Bool) {
              VIP_list_flag = iprot.ReadBool();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 24:
            if (field.Type == TType.String) {
              Additional_data = iprot.ReadBinary();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // IDs this class does not know are skipped by type. This lets a stream carrying extra
          // fields still parse, while those fields are dropped and will not appear when this
          // object is written.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // ReadFieldEnd runs after every field, including skipped ones, so the protocol stays in
        // step before the next ReadFieldBegin.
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
  /// Writes the record as one struct, emitting fields in ascending ID order from 1 to 24 and only
  /// those whose flag is raised. For example, with only Name_UTF8 = "A" and First_finger_qual = 0
  /// assigned, the output is field 1, then field 4 with value 0, then the stop marker.
  /// </summary>
  public void Write(TProtocol oprot) {
    oprot.IncrementRecursionDepth();
    try
    {
      TStruct struc = new TStruct("User_DB_record");
      oprot.WriteStructBegin(struc);
      // One TField is reused for every member. Each block sets Name, Type and ID before
      // WriteFieldBegin, so all three must be assigned again in any block that is added.
      TField field = new TField();
      // Reference-typed fields need both a non-null value and a raised flag. Either condition
      // alone is not enough, which is why a field assigned null produces no output.
      if (Name_UTF8 != null && __isset.name_UTF8) {
        field.Name = "name_UTF8";
        field.Type = TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Name_UTF8);
        oprot.WriteFieldEnd();
      }
      if (First_name_UTF8 != null && __isset.first_name_UTF8) {
        field.Name = "first_name_UTF8";
        field.Type = TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(First_name_UTF8);
        oprot.WriteFieldEnd();
      }
      if (Templates != null && __isset.templates) {
        field.Name = "templates";
        field.Type = TType.List;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        {
          // The list header states the element type as Struct and the count taken from
          // Templates.Count. It must match the number of Write calls in the loop below, or a
          // reader would go out of step.
          oprot.WriteListBegin(new TList(TType.Struct, Templates.Count));
          foreach (User_templates _iter4 in Templates)
          {
            _iter4.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      // Value-typed fields are tested only on their flag, since they cannot be null. A flagged
      // field at its default, such as 0, is written out like any other value.
      if (__isset.first_finger_qual) {
        field.Name = "first_finger_qual";
        field.Type = TType.I16;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI16(First_finger_qual);
        oprot.WriteFieldEnd();
      }
      if (__isset.second_finger_qual) {
        field.Name = "second_finger_qual";
        field.Type = TType.I16;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI16(Second_finger_qual);
        oprot.WriteFieldEnd();
      }
      if (__isset.third_finger_qual) {
        field.Name = "third_finger_qual";
        field.Type = TType.I16;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI16(Third_finger_qual);
        oprot.WriteFieldEnd();
      }
      if (__isset.first_finger_nb) {
        field.Name = "first_finger_nb";
        field.Type = TType.Byte;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(First_finger_nb);
        oprot.WriteFieldEnd();
      }
      if (__isset.second_finger_nb) {
        field.Name = "second_finger_nb";
        field.Type = TType.Byte;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Second_finger_nb);
        oprot.WriteFieldEnd();
      }
      if (__isset.third_finger_nb) {
        field.Name = "third_finger_nb";
        field.Type = TType.Byte;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Third_finger_nb);
        oprot.WriteFieldEnd();
      }
      if (__isset.duress_finger_index) {
        field.Name = "duress_finger_index";
        field.Type = TType.Byte;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Duress_finger_index);
        oprot.WriteFieldEnd();
      }
      if (__isset.schedule_nb) {
        field.Name = "schedule_nb";
        field.Type = TType.Byte;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Schedule_nb);
        oprot.WriteFieldEnd();
      }
      if (PIN_code_UTF8 != null && __isset.PIN_code_UTF8) {
        field.Name = "PIN_code_UTF8";
        field.Type = TType.String;
        field.ID = 12;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(PIN_code_UTF8);
        oprot.WriteFieldEnd();
      }
      if (User_card_sn != null && __isset.user_card_sn) {
        field.Name = "user_card_sn";
        // Binary fields are tagged String on the wire, matching the type test Read uses for IDs
        // 13, 20, 21 and 24.
        field.Type = TType.String;
        field.ID = 13;
        oprot.WriteFieldBegin(field);
        oprot.WriteBinary(User_card_sn);
        oprot.WriteFieldEnd();
      }
      if (__isset.job_code_list) {
        field.Name = "job_code_list";
        field.Type = TType.I16;
        field.ID = 14;
        oprot.WriteFieldBegin(field);
        oprot.WriteI16(Job_code_list);
        oprot.WriteFieldEnd();
      }
      if (__isset.apply_holiday_schedule) {
        field.Name = "apply_holiday_schedule";
        field.Type = TType.Bool;
        field.ID = 15;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Apply_holiday_schedule);
        oprot.WriteFieldEnd();
      }
      if (__isset.specific_relay_duration_in_sec) {
        field.Name = "specific_relay_duration_in_sec";
        field.Type = TType.I16;
        field.ID = 16;
        oprot.WriteFieldBegin(field);
        oprot.WriteI16(Specific_relay_duration_in_sec);
        oprot.WriteFieldEnd();
      }
      if (Expiry_date != null && __isset.expiry_date) {
        field.Name = "expiry_date";
        field.Type = TType.Struct;
        field.ID = 17;
        oprot.WriteFieldBegin(field);
        // The nested struct writes its own begin, fields, stop and end between this field's begin
        // and end markers.
        Expiry_date.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (Access_rule != null && __isset.access_rule) {
        field.Name = "access_rule";
        field.Type = TType.Struct;
        field.ID = 18;
        oprot.WriteFieldBegin(field);
        Access_rule.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (__isset.white_list_flag) {
        field.Name = "white_list_flag";
        field.Type = TType.Bool;
        field.ID = 19;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(White_list_flag);
        oprot.WriteFieldEnd();
      }
      if (Legacy_timemask != null && __isset.legacy_timemask) {
        field.Name = "legacy_timemask";
        field.Type = TType.String;
        field.ID = 20;
        oprot.WriteFieldBegin(field);
        oprot.WriteBinary(Legacy_timemask);
        oprot.WriteFieldEnd();
      }
      if (Legacy_extended_id != null && __isset.legacy_extended_id) {
        field.Name = "legacy_extended_id";
        field.Type = TType.String;
        field.ID = 21;
        oprot.WriteFieldBegin(field);
        oprot.WriteBinary(Legacy_extended_id);
        oprot.WriteFieldEnd();
      }
      if (__isset.user_role) {
        field.Name = "user_role";
        field.Type = TType.Byte;
        field.ID = 22;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(User_role);
        oprot.WriteFieldEnd();
      }
      if (__isset.VIP_list_flag) {
        field.Name = "VIP_list_flag";
        field.Type = TType.Bool;
        field.ID = 23;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(VIP_list_flag);
        oprot.WriteFieldEnd();
      }
      if (Additional_data != null && __isset.additional_data) {
        field.Name = "additional_data";
        field.Type = TType.String;
        field.ID = 24;
        oprot.WriteFieldBegin(field);
        oprot.WriteBinary(Additional_data);
        oprot.WriteFieldEnd();
      }
      // The stop marker is what ends the reader's loop in Read. Without it, a reader would go on
      // treating the following bytes as another field header.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }
    finally
    {
      // Balances the depth increment made at the start of Write, even if a nested Write throws.
      oprot.DecrementRecursionDepth();
    }
  }

}

[Serializable]
public partial class User_templates : TBase
{
  /// <summary>
  /// Holds one template entry of a user record. Two fields are enum-typed and travel as 32-bit
  /// integers, one is a byte number, and one is an opaque byte array.
  /// </summary>
  private Biofinger_template_type _template_type;
  private sbyte _template_number;
  private byte[] _template_data;
  private Biofinger_status _finger_status;

  public Isset __isset;
  [Serializable]  public struct Isset {
    public bool template_type;
    public bool template_number;
    public bool template_data;
    public bool finger_status;
  }

  /// <summary>
  /// The enum value is stored as given. Nothing here checks that it is one of the enum's named
  /// members.
  /// </summary>
  public Biofinger_template_type Template_type {
    get {
      return _template_type;
    }
    set {
      __isset.template_type = true;
      this._template_type = value;
    }
  }

  public sbyte Template_number {
    get {
      return _template_number;
    }
    set {
      __isset.template_number = true;
      this._template_number = value;
    }
  }

  public byte[] Template_data {
    get {
      return _template_data;
    }
    set {
      __isset.template_data = true;
      this._template_data = value;
    }
  }

  public Biofinger_status Finger_status {
    get {
      return _finger_status;
    }
    set {
      __isset.finger_status = true;
      this._finger_status = value;
    }
  }

  public User_templates() {
  }

  /// <summary>
  /// Called by User_DB_record.Read for each list element, with the stream positioned at the
  /// element's struct begin. It returns after consuming that element's struct end.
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
            if (field.Type == TType.I32) {
              // A C# cast from int to an enum does not validate, so a number outside the named
              // members is kept as is. Write then sends the same number back unchanged.
              Template_type = (Biofinger_template_type)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Byte) {
              Template_number = iprot.ReadByte();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.String) {
              Template_data = iprot.ReadBinary();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.I32) {
              Finger_status = (Biofinger_status)iprot.ReadI32();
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
  /// Emits the template's fields in ID order 1 to 4. The two enum fields are written as their
  /// underlying int, which mirrors the cast in Read.
  /// </summary>
  public void Write(TProtocol oprot) {
    oprot.IncrementRecursionDepth();
    try
    {
      TStruct struc = new TStruct("User_templates");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (__isset.template_type) {
        field.Name = "template_type";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)Template_type);
        oprot.WriteFieldEnd();
      }
      if (__isset.template_number) {
        field.Name = "template_number";
        field.Type = TType.Byte;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Template_number);
        oprot.WriteFieldEnd();
      }
      // Template_data is the only reference field in this struct, so it alone needs the null test.
      // The other three depend only on their flags.
      if (Template_data != null && __isset.template_data) {
        field.Name = "template_data";
        field.Type = TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteBinary(Template_data);
        oprot.WriteFieldEnd();
      }
      if (__isset.finger_status) {
        field.Name = "finger_status";
        field.Type = TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)Finger_status);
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
public partial class User_rule_trigger_check : TBase
{
  /// <summary>
  /// Four independent bool flags, each with its own presence flag. A flag that was never set is
  /// different on the wire from one set to false: the first is omitted, the second is written as
  /// false.
  /// </summary>
  private bool _contactless;
  private bool _external_port;
  private bool _finger_bio;
  private bool _keyboard;

  public Isset __isset;
  [Serializable]  public struct Isset {
    public bool contactless;
    public bool external_port;
    public bool finger_bio;
    public bool keyboard;
  }

  public bool Contactless {
    get {
      return _contactless;
    }
    set {
      __isset.contactless = true;
      this._contactless = value;
    }
  }

  public bool External_port {
    get {
      return _external_port;
    }
    set {
      __isset.external_port = true;
      this._external_port = value;
    }
  }

  public bool Finger_bio {
    get {
      return _finger_bio;
    }
    set {
      __isset.finger_bio = true;
      this._finger_bio = value;
    }
  }

  public bool Keyboard {
    get {
      return _keyboard;
    }
    set {
      __isset.keyboard = true;
      this._keyboard = value;
    }
  }

  public User_rule_trigger_check() {
  }

  /// <summary>
  /// Same loop as the other Read methods. All four IDs expect Bool, and anything else, including an
  /// unknown ID, is skipped.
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
            if (field.Type == TType.Bool) {
              Contactless = iprot.ReadBool();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Bool) {
              External_port = iprot.ReadBool();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.Bool) {
              Finger_bio = iprot.ReadBool();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.Bool) {
              Keyboard = iprot.ReadBool();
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
  /// Writes only the flags that were assigned, in ID order 1 to 4, then the stop marker. A new
  /// instance therefore writes an empty struct.
  /// </summary>
  public void Write(TProtocol oprot) {
    oprot.IncrementRecursionDepth();
    try
    {
      TStruct struc = new TStruct("User_rule_trigger_check");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (__isset.contactless) {
        field.Name = "contactless";
        field.Type = TType.Bool;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Contactless);
        oprot.WriteFieldEnd();
      }
      if (__isset.external_port) {
        field.Name = "external_port";
        field.Type = TType.Bool;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(External_port);
        oprot.WriteFieldEnd();
      }
      if (__isset.finger_bio) {
        field.Name = "finger_bio";
        field.Type = TType.Bool;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Finger_bio);
        oprot.WriteFieldEnd();
      }
      if (__isset.keyboard) {
        field.Name = "keyboard";
        field.Type = TType.Bool;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Keyboard);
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
public partial class User_rule_reference_check : TBase
{
  /// <summary>
  /// Two bool flags with the same presence tracking as the other check classes. Field 1 is
  /// Smart_card and field 2 is Terminal on the wire.
  /// </summary>
  private bool _smart_card;
  private bool _terminal;

  public Isset __isset;
  [Serializable]  public struct Isset {
    public bool smart_card;
    public bool terminal;
  }

  public bool Smart_card {
    get {
      return _smart_card;
    }
    set {
      __isset.smart_card = true;
      this._smart_card = value;
    }
  }

  public bool Terminal {
    get {
      return _terminal;
    }
    set {
      __isset.terminal = true;
      this._terminal = value;
    }
  }

  public User_rule_reference_check() {
  }

  /// <summary>
  /// Reads fields 1 and 2 as Bool. Any other ID or type is skipped, and absent fields keep their
  /// prior values and flags.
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
            if (field.Type == TType.Bool) {
              Smart_card = iprot.ReadBool();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Bool) {
              Terminal = iprot.ReadBool();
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
  /// Emits Smart_card then Terminal when flagged, followed by the stop marker.
  /// </summary>
  public void Write(TProtocol oprot) {
    oprot.IncrementRecursionDepth();
    try
    {
      TStruct struc = new TStruct("User_rule_reference_check");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (__isset.smart_card) {
        field.Name = "smart_card";
        field.Type = TType.Bool;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Smart_card);
        oprot.WriteFieldEnd();
      }
      if (__isset.terminal) {
        field.Name = "terminal";
        field.Type = TType.Bool;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Terminal);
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
public partial class User_rule_control_check : TBase
{
  /// <summary>
  /// Mixes two bool flags with one value that travels as a 32-bit integer. Since none of the three
  /// is a reference, Write tests only the presence flags.
  /// </summary>
  private bool _finger_bio_control;
  private bool _PIN_control;
  private User_access_face_auth_rule _user_face_auth_rule_control;

  public Isset __isset;
  [Serializable]  public struct Isset {
    public bool finger_bio_control;
    public bool PIN_control;
    public bool user_face_auth_rule_control;
  }

  public bool Finger_bio_control {
    get {
      return _finger_bio_control;
    }
    set {
      __isset.finger_bio_control = true;
      this._finger_bio_control = value;
    }
  }

  public bool PIN_control {
    get {
      return _PIN_control;
    }
    set {
      __isset.PIN_control = true;
      this._PIN_control = value;
    }
  }

  public User_access_face_auth_rule User_face_auth_rule_control {
    get {
      return _user_face_auth_rule_control;
    }
    set {
      __isset.user_face_auth_rule_control = true;
      this._user_face_auth_rule_control = value;
    }
  }

  public User_rule_control_check() {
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
            if (field.Type == TType.Bool) {
              Finger_bio_control = iprot.ReadBool();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Bool) {
              PIN_control = iprot.ReadBool();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.I32) {
              // The integer read from the stream is converted straight to
              // User_access_face_auth_rule. Write converts it back with an int cast, so the
              // numeric value round-trips unchanged.
              User_face_auth_rule_control = (User_access_face_auth_rule)iprot.ReadI32();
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
      TStruct struc = new TStruct("User_rule_control_check");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (__isset.finger_bio_control) {
        field.Name = "finger_bio_control";
        field.Type = TType.Bool;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Finger_bio_control);
        oprot.WriteFieldEnd();
      }
      if (__isset.PIN_control) {
        field.Name = "PIN_control";
        field.Type = TType.Bool;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(PIN_control);
        oprot.WriteFieldEnd();
      }
      if (__isset.user_face_auth_rule_control) {
        field.Name = "user_face_auth_rule_control";
        field.Type = TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)User_face_auth_rule_control);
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
public partial class Date_time : TBase
{
  /// <summary>
  /// Six independent shorts for the date parts. Nothing in this class checks ranges or that the
  /// parts form a real date, so a Month of 13 is stored and written as is.
  /// </summary>
  private short _year;
  private short _month;
  private short _day;
  private short _hour;
  private short _minute;
  private short _second;

  /// <summary>
  /// Each date part can be present or absent on its own. A Date_time with only Year set writes just
  /// field 1, and a reader gets 0 for the parts that were left out.
  /// </summary>
  public Isset __isset;
  [Serializable]  public struct Isset {
    public bool year;
    public bool month;
    public bool day;
    public bool hour;
    public bool minute;
    public bool second;
  }

  public short Year {
    get {
      return _year;
    }
    set {
      __isset.year = true;
      this._year = value;
    }
  }

  public short Month {
    get {
      return _month;
    }
    set {
      __isset.month = true;
      this._month = value;
    }
  }

  public short Day {
    get {
      return _day;
    }
    set {
      __isset.day = true;
      this._day = value;
    }
  }

  public short Hour {
    get {
      return _hour;
    }
    set {
      __isset.hour = true;
      this._hour = value;
    }
  }

  public short Minute {
    get {
      return _minute;
    }
    set {
      __isset.minute = true;
      this._minute = value;
    }
  }

  public short Second {
    get {
      return _second;
    }
    set {
      __isset.second = true;
      this._second = value;
    }
  }

  public Date_time() {
  }

  /// <summary>
  /// Called from User_DB_record.Read for field 17 on a freshly created instance. It accepts I16
  /// values for IDs 1 to 6 and skips anything else.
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
            if (field.Type == TType.I16) {
              Year = iprot.ReadI16();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I16) {
              Month = iprot.ReadI16();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.I16) {
              Day = iprot.ReadI16();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.I16) {
              Hour = iprot.ReadI16();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.I16) {
              Minute = iprot.ReadI16();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.I16) {
              Second = iprot.ReadI16();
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
  /// Writes the flagged date parts in the order year, month, day, hour, minute, second, using IDs 1
  /// to 6. The stop marker ends the nested struct so that the caller's field end follows it.
  /// </summary>
  public void Write(TProtocol oprot) {
    oprot.IncrementRecursionDepth();
    try
    {
      TStruct struc = new TStruct("Date_time");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (__isset.year) {
        field.Name = "year";
        field.Type = TType.I16;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI16(Year);
        oprot.WriteFieldEnd();
      }
      if (__isset.month) {
        field.Name = "month";
        field.Type = TType.I16;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI16(Month);
        oprot.WriteFieldEnd();
      }
      if (__isset.day) {
        field.Name = "day";
        field.Type = TType.I16;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI16(Day);
        oprot.WriteFieldEnd();
      }
      if (__isset.hour) {
        field.Name = "hour";
        field.Type = TType.I16;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI16(Hour);
        oprot.WriteFieldEnd();
      }
      if (__isset.minute) {
        field.Name = "minute";
        field.Type = TType.I16;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI16(Minute);
        oprot.WriteFieldEnd();
      }
      if (__isset.second) {
        field.Name = "second";
        field.Type = TType.I16;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI16(Second);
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
