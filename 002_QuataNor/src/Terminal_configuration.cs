/*
 * Apache Thrift structs for terminal data, each serializing itself to and from a TProtocol. Each
 * Read walks field headers until the Stop marker and dispatches on field ID. It keeps a value only
 * when the wire type matches and skips the rest. Each Write emits fields in ascending ID order,
 * then Stop. Optional fields are tracked in a public __isset struct, which property setters raise
 * and Write consults. A nested struct is handled by calling the child's Read or Write inside the
 * parent's field. Both directions run inside recursion-depth calls under try/finally, so the
 * protocol's nesting count is restored if an exception escapes.
 */
using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

[Serializable]
public partial class Terminal_configuration_type : TBase
{

  /// <summary>
  /// Settings_type has no __isset flag because it is the one required field. Read insists on it,
  /// and Write always sends it.
  /// </summary>
  public Terminal_settings_type Settings_type { get; set; }

  public Terminal_configuration_type() {
  }

  /// <summary>
  /// Chains to the parameterless constructor, then assigns the only field.
  /// </summary>
  public Terminal_configuration_type(Terminal_settings_type settings_type) : this() {
    this.Settings_type = settings_type;
  }

  /// <summary>
  /// The reader must be positioned at the start of a struct. On return it sits just past that
  /// struct's end, unless the required-field check throws.
  /// </summary>
  public void Read (TProtocol iprot)
  {
    // Depth is raised before any read and lowered in the finally block. Without the finally, a
    // throw such as the missing-field exception below would leave the protocol's nesting count one
    // too high for later reads.
    iprot.IncrementRecursionDepth();
    try
    {
      // A local flag is enough here, because it only has to confirm within this call that field 1
      // arrived.
      bool isset_settings_type = false;
      TField field;
      iprot.ReadStructBegin();
      while (true)
      {
        // Each pass consumes one field header. A Stop header ends the struct.
        field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            // Both the ID and the wire type must match. For example, a field 1 that arrives as a
            // string is skipped, the flag stays false, and the required-field check below throws.
            if (field.Type == TType.I32) {
              // Casting the int to the enum does not validate it, so a number with no named member
              // is stored as it is.
              Settings_type = (Terminal_settings_type)iprot.ReadI32();
              isset_settings_type = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            // Unknown field IDs are skipped, so a message with extra fields can still be read;
            // their data is dropped.
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Called after every field, skipped ones included, to keep the protocol's read framing
        // balanced.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      // Checked only after ReadStructEnd, so the whole struct, stop marker included, is consumed
      // before the exception. The object keeps whatever Settings_type it had before.
      if (!isset_settings_type)
        throw new TProtocolException(TProtocolException.INVALID_DATA, "required field Settings_type not set");
    }
    finally
    {
      iprot.DecrementRecursionDepth();
    }
  }

  /// <summary>
  /// Writes one struct holding field 1 as an I32, then the Stop marker.
  /// </summary>
  public void Write(TProtocol oprot) {
    oprot.IncrementRecursionDepth();
    try
    {
      TStruct struc = new TStruct("Terminal_configuration_type");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "settings_type";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      // Sent unconditionally. An instance built with the parameterless constructor and never
      // assigned writes the enum's default, 0.
      oprot.WriteI32((int)Settings_type);
      oprot.WriteFieldEnd();
      // The Stop marker is what ends the reader's field loop. Without it, the reader would run on
      // past this struct.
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
public partial class Terminal_configuration : TBase
{
  private Date_time_settings _date_time_settings;

  /// <summary>
  /// The flags are public and mutable. A caller can clear a flag directly to suppress a field in
  /// Write without touching its value.
  /// </summary>
  public Isset __isset;
  [Serializable]  public struct Isset {
    public bool date_time_settings;
  }

  public Date_time_settings Date_time_settings {
    get {
      return _date_time_settings;
    }
    // Any assignment, null included, marks the field as set. Write still omits the field when the
    // value is null.
    set {
      __isset.date_time_settings = true;
      this._date_time_settings = value;
    }
  }

  public Terminal_configuration() {
  }

  /// <summary>
  /// Nothing is reset before the loop. Reading a message that lacks field 1 into a used object
  /// leaves the old value and flag in place.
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
              // The new object is assigned through the property before its Read runs. The field
              // therefore counts as set even if the nested read throws partway.
              Date_time_settings = new Date_time_settings();
              // The nested Read raises the depth again, so the depth follows the struct nesting
              // level.
              Date_time_settings.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Any other ID, or ID 1 with a non-struct type, is skipped. An empty message leaves
          // Date_time_settings null and unflagged.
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
      TStruct struc = new TStruct("Terminal_configuration");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // Needs both a value and the flag. For a fresh instance neither holds, so the output is an
      // empty struct containing only Stop.
      if (Date_time_settings != null && __isset.date_time_settings) {
        field.Name = "date_time_settings";
        field.Type = TType.Struct;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        // The child writes its whole struct, stop marker included, between this field's begin and
        // end calls.
        Date_time_settings.Write(oprot);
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
public partial class Date_time_settings : TBase
{
  private Date_time _date_time;

  /// <summary>
  /// Same pattern as above: one flag per optional field, raised by the setter.
  /// </summary>
  public Isset __isset;
  [Serializable]  public struct Isset {
    public bool date_time;
  }

  public Date_time Date_time {
    get {
      return _date_time;
    }
    set {
      __isset.date_time = true;
      this._date_time = value;
    }
  }

  public Date_time_settings() {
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
              // If field 1 appears twice in one message, the second occurrence replaces the first
              // Date_time with a fresh object, so the last one wins.
              Date_time = new Date_time();
              Date_time.Read(iprot);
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
      TStruct struc = new TStruct("Date_time_settings");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // Field 1 is written only for a non-null, flagged Date_time. Otherwise Write produces an
      // empty struct, which Read turns back into an object whose Date_time is null.
      if (Date_time != null && __isset.date_time) {
        field.Name = "date_time";
        field.Type = TType.Struct;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        Date_time.Write(oprot);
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
public partial class Product_info : TBase
{
  /// <summary>
  /// Eleven optional string fields, mapped to IDs 1 to 11 in declaration order. None is required,
  /// so any subset may be present.
  /// </summary>
  private string _terminal_packaged_part_number_UTF8;
  private string _terminal_packaged_serial_number_UTF8;
  private string _terminal_packaged_comm_name_UTF8;
  private string _sensor_packaged_part_number_UTF8;
  private string _sensor_packaged_serial_number_UTF8;
  private string _specific_part_number_UTF8;
  private string _license_identifier_UTF8;
  private string _license_name_UTF8;
  private string _mac_address_ethernet_UTF8;
  private string _mac_address_wifi_UTF8;
  private string _mac_address_3g_modem_UTF8;

  public Isset __isset;
  [Serializable]  public struct Isset {
    public bool terminal_packaged_part_number_UTF8;
    public bool terminal_packaged_serial_number_UTF8;
    public bool terminal_packaged_comm_name_UTF8;
    public bool sensor_packaged_part_number_UTF8;
    public bool sensor_packaged_serial_number_UTF8;
    public bool specific_part_number_UTF8;
    public bool license_identifier_UTF8;
    public bool license_name_UTF8;
    public bool mac_address_ethernet_UTF8;
    public bool mac_address_wifi_UTF8;
    public bool mac_address_3g_modem_UTF8;
  }

  public string Terminal_packaged_part_number_UTF8 {
    get {
      return _terminal_packaged_part_number_UTF8;
    }
    // Every setter in this class follows the same rule: assignment raises the matching flag, and
    // nothing here lowers it again.
    set {
      __isset.terminal_packaged_part_number_UTF8 = true;
      this._terminal_packaged_part_number_UTF8 = value;
    }
  }

  public string Terminal_packaged_serial_number_UTF8 {
    get {
      return _terminal_packaged_serial_number_UTF8;
    }
    set {
      __isset.terminal_packaged_serial_number_UTF8 = true;
      this._terminal_packaged_serial_number_UTF8 = value;
    }
  }

  public string Terminal_packaged_comm_name_UTF8 {
    get {
      return _terminal_packaged_comm_name_UTF8;
    }
    set {
      __isset.terminal_packaged_comm_name_UTF8 = true;
      this._terminal_packaged_comm_name_UTF8 = value;
    }
  }

  public string Sensor_packaged_part_number_UTF8 {
    get {
      return _sensor_packaged_part_number_UTF8;
    }
    set {
      __isset.sensor_packaged_part_number_UTF8 = true;
      this._sensor_packaged_part_number_UTF8 = value;
    }
  }

  public string Sensor_packaged_serial_number_UTF8 {
    get {
      return _sensor_packaged_serial_number_UTF8;
    }
    set {
      __isset.sensor_packaged_serial_number_UTF8 = true;
      this._sensor_packaged_serial_number_UTF8 = value;
    }
  }

  public string Specific_part_number_UTF8 {
    get {
      return _specific_part_number_UTF8;
    }
    set {
      __isset.specific_part_number_UTF8 = true;
      this._specific_part_number_UTF8 = value;
    }
  }

  public string License_identifier_UTF8 {
    get {
      return _license_identifier_UTF8;
    }
    set {
      __isset.license_identifier_UTF8 = true;
      this._license_identifier_UTF8 = value;
    }
  }

  public string License_name_UTF8 {
    get {
      return _license_name_UTF8;
    }
    set {
      __isset.license_name_UTF8 = true;
      this._license_name_UTF8 = value;
    }
  }

  public string Mac_address_ethernet_UTF8 {
    get {
      return _mac_address_ethernet_UTF8;
    }
    set {
      __isset.mac_address_ethernet_UTF8 = true;
      this._mac_address_ethernet_UTF8 = value;
    }
  }

  public string Mac_address_wifi_UTF8 {
    get {
      return _mac_address_wifi_UTF8;
    }
    set {
      __isset.mac_address_wifi_UTF8 = true;
      this._mac_address_wifi_UTF8 = value;
    }
  }

  public string Mac_address_3g_modem_UTF8 {
    get {
      return _mac_address_3g_modem_UTF8;
    }
    set {
      __isset.mac_address_3g_modem_UTF8 = true;
      this._mac_address_3g_modem_UTF8 = value;
    }
  }

  public Product_info() {
  }

  /// <summary>
  /// Fields missing from the message keep their earlier value and flag, because Read resets nothing
  /// before the loop.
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
        // Each ID from 1 to 11 is accepted only as TType.String. Any other wire type under those
        // IDs is skipped, and the property is left untouched.
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.String) {
              // Assigning through the property raises the flag, so each string read here is sent
              // again by a later Write.
              Terminal_packaged_part_number_UTF8 = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.String) {
              Terminal_packaged_serial_number_UTF8 = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.String) {
              Terminal_packaged_comm_name_UTF8 = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.String) {
              Sensor_packaged_part_number_UTF8 = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.String) {
              Sensor_packaged_serial_number_UTF8 = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.String) {
              Specific_part_number_UTF8 = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == TType.String) {
              License_identifier_UTF8 = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == TType.String) {
              License_name_UTF8 = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == TType.String) {
              Mac_address_ethernet_UTF8 = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.String) {
              Mac_address_wifi_UTF8 = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.String) {
              Mac_address_3g_modem_UTF8 = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            // IDs above 11, or any unexpected ID, are skipped, so this class still reads messages
            // that carry more fields.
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
  /// Writes up to eleven string fields. An object with no flags raised produces an empty struct.
  /// </summary>
  public void Write(TProtocol oprot) {
    oprot.IncrementRecursionDepth();
    try
    {
      TStruct struc = new TStruct("Product_info");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // A string field needs both a non-null value and a raised flag. For example, setting a
      // property to null after giving it a value keeps its flag raised but drops its field from
      // the output.
      if (Terminal_packaged_part_number_UTF8 != null && __isset.terminal_packaged_part_number_UTF8) {
        field.Name = "terminal_packaged_part_number_UTF8";
        field.Type = TType.String;
        // This ID must match the one in the Read switch above. Changing it here alone would make
        // the reader skip the field.
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Terminal_packaged_part_number_UTF8);
        oprot.WriteFieldEnd();
      }
      if (Terminal_packaged_serial_number_UTF8 != null && __isset.terminal_packaged_serial_number_UTF8) {
        field.Name = "terminal_packaged_serial_number_UTF8";
        field.Type = TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Terminal_packaged_serial_number_UTF8);
        oprot.WriteFieldEnd();
      }
      if (Terminal_packaged_comm_name_UTF8 != null && __isset.terminal_packaged_comm_name_UTF8) {
        field.Name = "terminal_packaged_comm_name_UTF8";
        field.Type = TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Terminal_packaged_comm_name_UTF8);
        oprot.WriteFieldEnd();
      }
      if (Sensor_packaged_part_number_UTF8 != null && __isset.sensor_packaged_part_number_UTF8) {
        field.Name = "sensor_packaged_part_number_UTF8";
        field.Type = TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Sensor_packaged_part_number_UTF8);
        oprot.WriteFieldEnd();
      }
      if (Sensor_packaged_serial_number_UTF8 != null && __isset.sensor_packaged_serial_number_UTF8) {
        field.Name = "sensor_packaged_serial_number_UTF8";
        field.Type = TType.String;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Sensor_packaged_serial_number_UTF8);
        oprot.WriteFieldEnd();
      }
      if (Specific_part_number_UTF8 != null && __isset.specific_part_number_UTF8) {
        field.Name = "specific_part_number_UTF8";
        field.Type = TType.String;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Specific_part_number_UTF8);
        oprot.WriteFieldEnd();
      }
      if (License_identifier_UTF8 != null && __isset.license_identifier_UTF8) {
        field.Name = "license_identifier_UTF8";
        field.Type = TType.String;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(License_identifier_UTF8);
        oprot.WriteFieldEnd();
      }
      if (License_name_UTF8 != null && __isset.license_name_UTF8) {
        field.Name = "license_name_UTF8";
        field.Type = TType.String;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(License_name_UTF8);
        oprot.WriteFieldEnd();
      }
      // Fields are emitted in ID order regardless of the order in which their setters ran.
      if (Mac_address_ethernet_UTF8 != null && __isset.mac_address_ethernet_UTF8) {
        field.Name = "mac_address_ethernet_UTF8";
        field.Type = TType.String;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Mac_address_ethernet_UTF8);
        oprot.WriteFieldEnd();
      }
      if (Mac_address_wifi_UTF8 != null && __isset.mac_address_wifi_UTF8) {
        field.Name = "mac_address_wifi_UTF8";
        field.Type = TType.String;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Mac_address_wifi_UTF8);
        oprot.WriteFieldEnd();
      }
      if (Mac_address_3g_modem_UTF8 != null && __isset.mac_address_3g_modem_UTF8) {
        field.Name = "mac_address_3g_modem_UTF8";
        field.Type = TType.String;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Mac_address_3g_modem_UTF8);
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
public partial class DB_status : TBase
{
  /// <summary>
  /// Two ints, which have no null state, so only the flags decide what is sent.
  /// </summary>
  private int _capacity;
  private int _size;

  public Isset __isset;
  [Serializable]  public struct Isset {
    public bool capacity;
    public bool size;
  }

  public int Capacity {
    get {
      return _capacity;
    }
    set {
      __isset.capacity = true;
      this._capacity = value;
    }
  }

  public int Size {
    get {
      return _size;
    }
    set {
      __isset.size = true;
      this._size = value;
    }
  }

  public DB_status() {
  }

  /// <summary>
  /// Each field is accepted only as TType.I32. Reading through the setters raises the flags, so the
  /// values read are written back by the next Write.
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
              Capacity = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              Size = iprot.ReadI32();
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
      TStruct struc = new TStruct("DB_status");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // Ints are tested by their flag alone. For example, Size = 0 sends field 2 with value 0,
      // while a fresh instance sends neither field. Reading that empty struct leaves both values
      // at 0 with their flags false.
      if (__isset.capacity) {
        field.Name = "capacity";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Capacity);
        oprot.WriteFieldEnd();
      }
      if (__isset.size) {
        field.Name = "size";
        field.Type = TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Size);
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
public partial class Event_config : TBase
{
  /// <summary>
  /// Two bools, handled like the ints in DB_status: no null check, only the flags.
  /// </summary>
  private bool _enable;
  private bool _send_to_controller;

  public Isset __isset;
  [Serializable]  public struct Isset {
    public bool enable;
    public bool send_to_controller;
  }

  public bool Enable {
    get {
      return _enable;
    }
    set {
      __isset.enable = true;
      this._enable = value;
    }
  }

  public bool Send_to_controller {
    get {
      return _send_to_controller;
    }
    set {
      __isset.send_to_controller = true;
      this._send_to_controller = value;
    }
  }

  public Event_config() {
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
            // The wire type must be TType.Bool. An I32 arriving under ID 1 is skipped, not
            // converted.
            if (field.Type == TType.Bool) {
              Enable = iprot.ReadBool();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Bool) {
              Send_to_controller = iprot.ReadBool();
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
      TStruct struc = new TStruct("Event_config");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // Setting Enable to false still writes field 1 with value false. Only an unraised flag omits
      // the field, so false and absent stay distinct on the wire.
      if (__isset.enable) {
        field.Name = "enable";
        field.Type = TType.Bool;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Enable);
        oprot.WriteFieldEnd();
      }
      if (__isset.send_to_controller) {
        field.Name = "send_to_controller";
        field.Type = TType.Bool;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Send_to_controller);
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
public partial class Variant : TBase
{
  /// <summary>
  /// Holds only an int32 value. Any other field in a message falls to the default branch and is
  /// skipped.
  /// </summary>
  private int _int32_value;

  public Isset __isset;
  [Serializable]  public struct Isset {
    public bool int32_value;
  }

  public int Int32_value {
    get {
      return _int32_value;
    }
    set {
      __isset.int32_value = true;
      this._int32_value = value;
    }
  }

  public Variant() {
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
              Int32_value = iprot.ReadI32();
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
      TStruct struc = new TStruct("Variant");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // Written only when the flag is raised. An unassigned Variant serializes as an empty struct.
      if (__isset.int32_value) {
        field.Name = "int32_value";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Int32_value);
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
public partial class Parameter_range : TBase
{
  /// <summary>
  /// Declares no fields. Read consumes and discards every field, and Write sends only the Stop
  /// marker, so a read-then-write round trip drops all content.
  /// </summary>
  public Parameter_range() {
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
          // The only branch is the default one. Every field, whatever its ID or type, is passed to
          // TProtocolUtil.Skip, which also steps over nested structs and containers.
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
      TStruct struc = new TStruct("Parameter_range");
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
public partial class Transaction_log_filter : TBase
{
  /// <summary>
  /// Same field-less shape as Parameter_range. Writing one always produces an empty struct.
  /// </summary>
  public Transaction_log_filter() {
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
          // Every incoming field is discarded here.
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
      TStruct struc = new TStruct("Transaction_log_filter");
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
public partial class Transaction_log_status : TBase
{
  /// <summary>
  /// Field-less as well: Read only advances the protocol past the struct.
  /// </summary>
  public Transaction_log_status() {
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
      TStruct struc = new TStruct("Transaction_log_status");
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
public partial class Transaction_log_DB_record : TBase
{
  /// <summary>
  /// Mixes a nested struct, an enum, an int and three strings. On write, the reference fields are
  /// null-checked and the value fields are not.
  /// </summary>
  private Date_time _date_time;
  private Transaction_log_action_code _action;
  private int _action_status;
  private string _userid_csn;
  private string _first_name;
  private string _name;

  public Isset __isset;
  [Serializable]  public struct Isset {
    public bool date_time;
    public bool action;
    public bool action_status;
    public bool userid_csn;
    public bool first_name;
    public bool name;
  }

  public Date_time Date_time {
    get {
      return _date_time;
    }
    set {
      __isset.date_time = true;
      this._date_time = value;
    }
  }

  public Transaction_log_action_code Action {
    get {
      return _action;
    }
    set {
      __isset.action = true;
      this._action = value;
    }
  }

  public int Action_status {
    get {
      return _action_status;
    }
    set {
      __isset.action_status = true;
      this._action_status = value;
    }
  }

  public string Userid_csn {
    get {
      return _userid_csn;
    }
    set {
      __isset.userid_csn = true;
      this._userid_csn = value;
    }
  }

  public string First_name {
    get {
      return _first_name;
    }
    set {
      __isset.first_name = true;
      this._first_name = value;
    }
  }

  public string Name {
    get {
      return _name;
    }
    set {
      __isset.name = true;
      this._name = value;
    }
  }

  public Transaction_log_DB_record() {
  }

  /// <summary>
  /// Each ID needs its own wire type: 1 a struct, 2 and 3 I32, and 4 to 6 strings. A mismatch skips
  /// the field and leaves its property unchanged.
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
              // The new Date_time is assigned, and its flag raised, before the nested Read runs.
              Date_time = new Date_time();
              Date_time.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              // Action arrives as an I32 and is cast to the enum without a range check.
              Action = (Transaction_log_action_code)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.I32) {
              Action_status = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.String) {
              Userid_csn = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.String) {
              First_name = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.String) {
              Name = iprot.ReadString();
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
      TStruct struc = new TStruct("Transaction_log_DB_record");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // The struct and string fields need a non-null value and a raised flag. Action and
      // Action_status need only their flag.
      if (Date_time != null && __isset.date_time) {
        field.Name = "date_time";
        field.Type = TType.Struct;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        Date_time.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (__isset.action) {
        field.Name = "action";
        field.Type = TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        // The enum goes out as its underlying int, mirroring the cast in Read.
        oprot.WriteI32((int)Action);
        oprot.WriteFieldEnd();
      }
      if (__isset.action_status) {
        field.Name = "action_status";
        field.Type = TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Action_status);
        oprot.WriteFieldEnd();
      }
      if (Userid_csn != null && __isset.userid_csn) {
        field.Name = "userid_csn";
        field.Type = TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Userid_csn);
        oprot.WriteFieldEnd();
      }
      if (First_name != null && __isset.first_name) {
        field.Name = "first_name";
        field.Type = TType.String;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(First_name);
        oprot.WriteFieldEnd();
      }
      if (Name != null && __isset.name) {
        field.Name = "name";
        field.Type = TType.String;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Name);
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
public partial class WIFI_network_info : TBase
{
  /// <summary>
  /// Field-less. Any incoming content is discarded on Read.
  /// </summary>
  public WIFI_network_info() {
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

  /// <summary>
  /// Always writes an empty struct, since the class has nothing to send.
  /// </summary>
  public void Write(TProtocol oprot) {
    oprot.IncrementRecursionDepth();
    try
    {
      TStruct struc = new TStruct("WIFI_network_info");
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
public partial class Jobcode_list : TBase
{
  /// <summary>
  /// Field-less. Write always produces just the Stop marker, whatever the object's state.
  /// </summary>
  public Jobcode_list() {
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
          // Every field, whatever its ID, is skipped.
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
      TStruct struc = new TStruct("Jobcode_list");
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
