/*
 * Holds the data structures exchanged with a reader terminal over Apache Thrift. WIFI_settings and
 * XY_coordinates encode and decode themselves field by field through a TProtocol: Read loops over
 * tagged fields until the stop marker, and Write emits them in ID order ending with that marker,
 * so the output of one Write is what the matching Read expects. WIFI_settings treats every field
 * as optional and records presence in its __isset flags, which its setters raise and which Write
 * and ToString consult. XY_coordinates treats both of its fields as required. The remaining
 * classes carry status, deletion, enrollment, product and user-record values as properties that
 * store whatever is assigned.
 */
using Thrift.Protocol;
using Thrift.Transport;
using System;
using System.Linq;
using System.Text;

/// <summary>
///  Wi-Fi network SSID settings 
/// </summary>
[Serializable]
public class WIFI_settings : TBase
{
    /// <summary>
    /// Backing fields for the three optional Thrift fields. Code in this class that assigned them
    /// directly would bypass the setters, so the matching __isset flag would stay false and Write
    /// would leave the value out.
    /// </summary>
    private WIFI_network_info _wifi_info;
    private string _password;
    private sbyte _wep_key_index;

    /// <summary>
    /// The Network SSID\n  It also holds the Auth_mode and Encrypt_mode parameters of the network\n
    /// </summary>
    public WIFI_network_info Wifi_info
    {
        get
        {
            return _wifi_info;
        }
        set
        {
            // The flag is raised before the value is stored and whatever the value is, so
            // assigning null still marks the field as set. Write and ToString then rely on their
            // own null check to leave it out.
            __isset.wifi_info = true;
            this._wifi_info = value;
        }
    }

    /// <summary>
    /// Used only if the Wi-Fi network is protected by a password\n
    /// </summary>
    public string Password
    {
        get
        {
            return _password;
        }
        set
        {
            // Same rule as Wifi_info: assigning null marks the password as set, but Write skips it
            // because of the null check, so a null password is never sent as an empty string.
            __isset.password = true;
            this._password = value;
        }
    }

    /// <summary>
    /// Only for Wep_64 or Wep_128 encryption mode. [1-4] index of key
    /// </summary>
    public sbyte Wep_key_index
    {
        get
        {
            return _wep_key_index;
        }
        set
        {
            // Because an sbyte cannot be null, this flag alone decides whether field 3 is written,
            // and assigning 0 still sends a byte of 0. No range check is made here, so a value
            // outside 1 to 4 is stored and written as given.
            __isset.wep_key_index = true;
            this._wep_key_index = value;
        }
    }


    /// <summary>
    /// Presence flags for the optional fields; all are false after construction, so a fresh
    /// instance writes only the stop marker. Because this is a public mutable struct field, a flag
    /// can be cleared directly to drop a field from Write and ToString without clearing its value.
    /// For example, __isset.password = false keeps Password but omits it from the output.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset
    {
        public bool wifi_info;
        public bool password;
        public bool wep_key_index;
    }

    /// <summary>
    /// Leaves every field at its default and every presence flag false.
    /// </summary>
    public WIFI_settings()
    {
    }

    /// <summary>
    /// Decodes one WIFI_settings struct from the protocol by reading field headers until a Stop
    /// type appears. Known IDs with the expected wire type go through the property setters, which
    /// raises their presence flags. Unknown IDs and mismatched types are skipped so the stream
    /// stays aligned on the next field. No field is required and nothing is reset first, so fields
    /// absent from the input keep whatever value and flag this instance already had.
    /// </summary>
    public void Read(TProtocol iprot)
    {
        // Raises the protocol's nesting depth so a depth limit on the protocol can stop runaway
        // nested structs. The finally block lowers it again even when reading throws, which keeps
        // the counter balanced for the caller.
        iprot.IncrementRecursionDepth();
        try
        {
            TField field;
            iprot.ReadStructBegin();
            while (true)
            {
                field = iprot.ReadFieldBegin();
                // A Stop type ends the struct and carries no meaningful ID, so it is tested before
                // the switch on field.ID.
                if (field.Type == TType.Stop)
                {
                    break;
                }
                switch (field.ID)
                {
                    case 1:
                        // The wire type is checked as well as the ID, so a field 1 that arrives as
                        // anything other than a struct is skipped rather than misread.
                        if (field.Type == TType.Struct)
                        {
                            // The new nested object is assigned before it is filled. The presence
                            // flag is therefore already set, and the old object already replaced,
                            // even if the nested Read throws midway.
                            Wifi_info = new WIFI_network_info();
                            Wifi_info.Read(iprot);
                        }
                        else
                        {
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 2:
                        if (field.Type == TType.String)
                        {
                            // An empty string read here is kept and flagged as set, unlike null,
                            // so Write will send it back as an empty field 2.
                            Password = iprot.ReadString();
                        }
                        else
                        {
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 3:
                        if (field.Type == TType.Byte)
                        {
                            // ReadByte returns a signed byte, matching the sbyte property, so
                            // values from -128 to 127 pass through unchanged.
                            Wep_key_index = iprot.ReadByte();
                        }
                        else
                        {
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    default:
                        // Unknown IDs are skipped whole, nested content included, so input
                        // carrying extra fields still reads.
                        TProtocolUtil.Skip(iprot, field.Type);
                        break;
                }
                // Called after every field, skipped ones included, so each ReadFieldBegin is
                // paired with a ReadFieldEnd.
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
    /// Encodes only the fields flagged as set, and for reference types also non-null, in ID order
    /// 1, 2, 3. For example, if only Wep_key_index = 2 was assigned, the output holds field 3 as a
    /// byte 2 followed by the stop marker. Reading that output back raises only the wep_key_index
    /// flag.
    /// </summary>
    public void Write(TProtocol oprot)
    {
        oprot.IncrementRecursionDepth();
        try
        {
            TStruct struc = new TStruct("WIFI_settings");
            oprot.WriteStructBegin(struc);
            // One TField is reused; each block overwrites Name, Type and ID before
            // WriteFieldBegin, so no value carries over from an earlier field.
            TField field = new TField();
            if (Wifi_info != null && __isset.wifi_info)
            {
                field.Name = "wifi_info";
                field.Type = TType.Struct;
                field.ID = 1;
                oprot.WriteFieldBegin(field);
                // The nested struct writes its own begin, fields and stop marker inside this
                // field's framing.
                Wifi_info.Write(oprot);
                oprot.WriteFieldEnd();
            }
            if (Password != null && __isset.password)
            {
                field.Name = "password";
                field.Type = TType.String;
                field.ID = 2;
                oprot.WriteFieldBegin(field);
                oprot.WriteString(Password);
                oprot.WriteFieldEnd();
            }
            // Unlike the two fields above there is no null check, because the value is a byte;
            // only the flag gates it.
            if (__isset.wep_key_index)
            {
                field.Name = "wep_key_index";
                field.Type = TType.Byte;
                field.ID = 3;
                oprot.WriteFieldBegin(field);
                oprot.WriteByte(Wep_key_index);
                oprot.WriteFieldEnd();
            }
            // The stop marker is what ends the while loop in Read. Without it, a reader would go
            // on consuming the following bytes as field headers.
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }
        finally
        {
            oprot.DecrementRecursionDepth();
        }
    }

    /// <summary>
    /// Builds a text form listing only the fields Write would send, using the same set-and-non-null
    /// tests. The __first flag puts a comma before every entry except the first. For example, with
    /// Password "abc" and Wep_key_index 2 set, the result is WIFI_settings(Password: abc,
    /// Wep_key_index: 2).
    /// </summary>
    public override string ToString()
    {
        StringBuilder __sb = new StringBuilder("WIFI_settings(");
        bool __first = true;
        if (Wifi_info != null && __isset.wifi_info)
        {
            if (!__first) { __sb.Append(", "); }
            __first = false;
            __sb.Append("Wifi_info: ");
            __sb.Append(Wifi_info== null ? "<null>" : Wifi_info.ToString());
        }
        if (Password != null && __isset.password)
        {
            if (!__first) { __sb.Append(", "); }
            __first = false;
            __sb.Append("Password: ");
            __sb.Append(Password);
        }
        if (__isset.wep_key_index)
        {
            if (!__first) { __sb.Append(", "); }
            __first = false;
            __sb.Append("Wep_key_index: ");
            __sb.Append(Wep_key_index);
        }
        __sb.Append(")");
        return __sb.ToString();
    }
}

/// <summary>
/// XY coordinates in a 320x240 screen
/// </summary>
[Serializable]
public class XY_coordinates : TBase
{

    /// <summary>
    /// [0,320] 
    /// </summary>
    public short X
    {
        // Plain auto-properties with no presence flags, since Read demands both fields and Write
        // always sends both.
        get;
        set;
    }

    /// <summary>
    /// [0,240]
    /// </summary>
    public short Y
    {
        get;
        set;
    }

    public XY_coordinates()
    {
    }

    /// <summary>
    /// Chains to the parameterless constructor, then sets both coordinates. No range check is made,
    /// so values outside the documented screen bounds are kept.
    /// </summary>
    public XY_coordinates(short x, short y) : this()
    {
        this.X = x;
        this.Y = y;
    }

    /// <summary>
    /// Decodes an XY_coordinates struct, tracking in locals whether field 1 (X) and field 2 (Y)
    /// each arrived with the I16 type. A field with the right ID but another type is skipped and
    /// does not count, so it ends in the same error as a missing field.
    /// </summary>
    public void Read(TProtocol iprot)
    {
        iprot.IncrementRecursionDepth();
        try
        {
            bool isset_x = false;
            bool isset_y = false;
            TField field;
            iprot.ReadStructBegin();
            while (true)
            {
                field = iprot.ReadFieldBegin();
                if (field.Type == TType.Stop)
                {
                    break;
                }
                switch (field.ID)
                {
                    case 1:
                        if (field.Type == TType.I16)
                        {
                            X = iprot.ReadI16();
                            isset_x = true;
                        }
                        else
                        {
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 2:
                        if (field.Type == TType.I16)
                        {
                            Y = iprot.ReadI16();
                            isset_y = true;
                        }
                        else
                        {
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
            // The checks run only after ReadStructEnd, so the whole struct is consumed before
            // failing. X may already hold a new value when the exception for a missing Y is
            // thrown. The throw sits inside the try, so the finally still lowers the recursion
            // depth.
            if (!isset_x)
                throw new TProtocolException(TProtocolException.INVALID_DATA, "required field X not set");
            if (!isset_y)
                throw new TProtocolException(TProtocolException.INVALID_DATA, "required field Y not set");
        }
        finally
        {
            iprot.DecrementRecursionDepth();
        }
    }

    /// <summary>
    /// Always writes X as ID 1 and Y as ID 2, both as I16 values, followed by the stop marker. Any
    /// instance, including a default one with 0 and 0, therefore passes the required-field checks
    /// in Read.
    /// </summary>
    public void Write(TProtocol oprot)
    {
        oprot.IncrementRecursionDepth();
        try
        {
            TStruct struc = new TStruct("XY_coordinates");
            oprot.WriteStructBegin(struc);
            TField field = new TField();
            field.Name = "x";
            field.Type = TType.I16;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteI16(X);
            oprot.WriteFieldEnd();
            field.Name = "y";
            field.Type = TType.I16;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteI16(Y);
            oprot.WriteFieldEnd();
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }
        finally
        {
            oprot.DecrementRecursionDepth();
        }
    }

    /// <summary>
    /// Always includes both coordinates, since neither field is optional.
    /// </summary>
    public override string ToString()
    {
        StringBuilder __sb = new StringBuilder("XY_coordinates(");
        __sb.Append(", X: ");
        __sb.Append(X);
        __sb.Append(", Y: ");
        __sb.Append(Y);
        __sb.Append(")");
        return __sb.ToString();
    }
}

/// <summary>
/// Database status structure
/// </summary>
[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
public class Reader_DB_DB_Status : TBase
{
    /// <summary>
    /// Plain holder whose setters store any int, so nothing here keeps Size at or below Capacity or
    /// keeps either of them non-negative.
    /// </summary>
    private int _capacity;
    private int _size;

    public void Read(TProtocol iprot)
    {
    }

    public void Write(TProtocol oprot)
    {
        
    }

    /// <summary>
    /// The available number of records
    /// </summary>
    public int Capacity
    {
        get
        {
            return _capacity;
        }
        set
        {
            this._capacity = value;
        }
    }

    /// <summary>
    /// The current number of fingerprint record stored in the database 
    /// </summary>
    public int Size
    {
        get
        {
            return _size;
        }
        set
        {
            this._size = value;
        }
    }
}

/// <summary>
/// Record updated, used to wipe out informations when record doesn't exist anymore
/// </summary>
[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
public class Reader_DB_DeletedRecords : TBase
{
    /// <summary>
    /// RecordID is null and Deleted is false until assigned; the setters store values as given.
    /// </summary>
    private string _recordID;
    private bool _deleted;

    public void Read(TProtocol iprot)
    {
    }

    public void Write(TProtocol oprot)
    {
    }

    public string RecordID
    {
        get
        {
            return _recordID;
        }
        set
        {
            this._recordID = value;
        }
    }

    public bool Deleted
    {
        get
        {
            return _deleted;
        }
        set
        {
            this._deleted = value;
        }
    }
}

/// <summary>
/// Fingerprints' capture result structure
/// </summary>
[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
public class Reader_DB_EnrollReply : TBase
{
    /// <summary>
    /// Backing fields for the enrollment reply. The arrays are stored and returned by reference, so
    /// a caller that changes an element of a returned array changes the reply itself.
    /// </summary>
    private int _cb_capture_quality;
    private int _cb_live_quality;
    private Biofinger_failure_cause _cause;
    /// <summary>
    /// No check ties the lengths of the template, quality and compatibility arrays to one another,
    /// and any of them may be null.
    /// </summary>
    private User_templates[] _fp_templates;
    private User_templates[] _fv_templates;
    private sbyte[] _finger_qualities;
    private short[] _security_compatibilities;

    public void Read(TProtocol iprot)
    {
    }

    public void Write(TProtocol oprot)
    {
    }

    /// <summary>
    /// Result of the capture (result and cause are superceded by the boolean result)
    /// </summary>
    public bool Success
    {
        // Auto-property with no backing field in the list above; it is false until assigned.
        get;
        set;
    }

    /// <summary>
    /// The value returned by the get_bio_image_quality for the last fingerprint image
    /// </summary>
    public int Cb_capture_quality
    {
        get
        {
            return _cb_capture_quality;
        }
        set
        {
            this._cb_capture_quality = value;
        }
    }

    /// <summary>
    /// The value returned by the get_live_image_quality for the last fingerprint image
    /// </summary>
    public int Cb_live_quality
    {
        get
        {
            return _cb_live_quality;
        }
        set
        {
            this._cb_live_quality = value;
        }
    }

    /// <summary>
    /// Cause of the error from the terminal side
    /// </summary>
    public Biofinger_failure_cause Cause
    {
        get
        {
            return _cause;
        }
        set
        {
            this._cause = value;
        }
    }

    /// <summary>
    /// The fingerprint templates
    /// </summary>
    public User_templates[] Fp_templates
    {
        get
        {
            return _fp_templates;
        }
        set
        {
            this._fp_templates = value;
        }
    }

    /// <summary>
    /// Only for security levels greater or equal 2 (Algo_type_antiglove)
    /// </summary>
    public User_templates[] Fv_templates
    {
        get
        {
            return _fv_templates;
        }
        set
        {
            this._fv_templates = value;
        }
    }

    /// <summary>
    /// The measured quality by the terminal for each fingerprint
    /// </summary>
    public sbyte[] Finger_qualities
    {
        get
        {
            return _finger_qualities;
        }
        set
        {
            this._finger_qualities = value;
        }
    }

    /// <summary>
    /// Security compatibilities between the different fingerprints of the user
    /// </summary>
    public short[] Security_compatibilities
    {
        get
        {
            return _security_compatibilities;
        }
        set
        {
            this._security_compatibilities = value;
        }
    }
}

/// <summary>
/// Terminal's informations structure
/// </summary>
[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
public class Reader_DB_ProductInfo : TBase
{
    /// <summary>
    /// Every string is stored exactly as assigned, is null by default, and gets no check of format
    /// or encoding.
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


    public void Read(TProtocol iprot)
    {
    }

    public void Write(TProtocol oprot)
    {
    }

    public string Terminal_packaged_part_number_UTF8
    {
        get
        {
            return _terminal_packaged_part_number_UTF8;
        }
        set
        {
            this._terminal_packaged_part_number_UTF8 = value;
        }
    }

    public string Terminal_packaged_serial_number_UTF8
    {
        get
        {
            return _terminal_packaged_serial_number_UTF8;
        }
        set
        {
            this._terminal_packaged_serial_number_UTF8 = value;
        }
    }

    public string Terminal_packaged_comm_name_UTF8
    {
        get
        {
            return _terminal_packaged_comm_name_UTF8;
        }
        set
        {
            this._terminal_packaged_comm_name_UTF8 = value;
        }
    }

    public string Sensor_packaged_part_number_UTF8
    {
        get
        {
            return _sensor_packaged_part_number_UTF8;
        }
        set
        {
            this._sensor_packaged_part_number_UTF8 = value;
        }
    }

    public string Sensor_packaged_serial_number_UTF8
    {
        get
        {
            return _sensor_packaged_serial_number_UTF8;
        }
        set
        {
            this._sensor_packaged_serial_number_UTF8 = value;
        }
    }

    public string Specific_part_number_UTF8
    {
        get
        {
            return _specific_part_number_UTF8;
        }
        set
        {
            this._specific_part_number_UTF8 = value;
        }
    }

    public string License_identifier_UTF8
    {
        get
        {
            return _license_identifier_UTF8;
        }
        set
        {
            this._license_identifier_UTF8 = value;
        }
    }

    public string License_name_UTF8
    {
        get
        {
            return _license_name_UTF8;
        }
        set
        {
            this._license_name_UTF8 = value;
        }
    }

    public string Mac_address_ethernet_UTF8
    {
        get
        {
            return _mac_address_ethernet_UTF8;
        }
        set
        {
            this._mac_address_ethernet_UTF8 = value;
        }
    }

    public string Mac_address_wifi_UTF8
    {
        get
        {
            return _mac_address_wifi_UTF8;
        }
        set
        {
            this._mac_address_wifi_UTF8 = value;
        }
    }

    public string Mac_address_3g_modem_UTF8
    {
        get
        {
            return _mac_address_3g_modem_UTF8;
        }
        set
        {
            this._mac_address_3g_modem_UTF8 = value;
        }
    }
}

/// <summary>
/// User record structure
/// </summary>
[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
public class Reader_DB_record : TBase
{
    /// <summary>
    /// Backing fields for one user record. Value-type fields start at 0 or false and array and
    /// string fields at null until assigned, and no setter in this class validates or copies its
    /// value.
    /// </summary>
    private string _recordID;
    private string _name_UTF8;
    private string _first_name_UTF8;
    private User_templates[] _templates;
    private short _first_finger_qual;
    private short _second_finger_qual;
    private short _third_finger_qual;
    private sbyte _first_finger_nb;
    private sbyte _second_finger_nb;
    private sbyte _third_finger_nb;
    private sbyte _duress_finger_index;
    private sbyte _schedule_nb;
    private string _PIN_code_UTF8;
    /// <summary>
    /// The card serial is kept as a raw byte array reference, and the property returns the same
    /// array it was given.
    /// </summary>
    private byte[] _user_card_sn;
    private short _job_code_list;
    private bool _apply_holiday_schedule;
    private short _specific_relay_duration_in_sec;
    private Date_time _expiry_date;
    private User_access_rule _access_rule;
    private bool _white_list_flag;
    private byte[] _legacy_timemask;
    private byte[] _legacy_extended_id;
    private sbyte _user_role;
    private bool _VIP_list_flag;
    private byte[] _additional_data;

    public void Read(TProtocol iprot)
    {
    }

    public void Write(TProtocol oprot)
    {
    }

    /// <summary>
    /// Unique record identifier
    /// </summary>
    public string RecordID
    {
        get
        {
            return _recordID;
        }
        set
        {
            this._recordID = value;
        }
    }

    public string Name_UTF8
    {
        get
        {
            return _name_UTF8;
        }
        set
        {
            this._name_UTF8 = value;
        }
    }

    public string First_name_UTF8
    {
        get
        {
            return _first_name_UTF8;
        }
        set
        {
            this._first_name_UTF8 = value;
        }
    }

    public User_templates[] Templates
    {
        get
        {
            return _templates;
        }
        set
        {
            this._templates = value;
        }
    }

    /// <summary>
    /// Set during fingerprint capture
    /// </summary>
    public short First_finger_qual
    {
        get
        {
            return _first_finger_qual;
        }
        set
        {
            this._first_finger_qual = value;
        }
    }

    /// <summary>
    /// Set during fingerprint capture, if it was the case
    /// </summary>
    public short Second_finger_qual
    {
        get
        {
            return _second_finger_qual;
        }
        set
        {
            this._second_finger_qual = value;
        }
    }

    /// <summary>
    /// Set during fingerprint capture, if it was the case
    /// </summary>
    public short Third_finger_qual
    {
        get
        {
            return _third_finger_qual;
        }
        set
        {
            this._third_finger_qual = value;
        }
    }

    /// <summary>
    /// Set during fingerprint capture
    /// </summary>
    public sbyte First_finger_nb
    {
        get
        {
            return _first_finger_nb;
        }
        set
        {
            this._first_finger_nb = value;
        }
    }

    /// <summary>
    /// Set during fingerprint capture, if it was the case
    /// </summary>
    public sbyte Second_finger_nb
    {
        get
        {
            return _second_finger_nb;
        }
        set
        {
            this._second_finger_nb = value;
        }
    }

    /// <summary>
    /// Set during fingerprint capture, if it was the case
    /// </summary>
    public sbyte Third_finger_nb
    {
        get
        {
            return _third_finger_nb;
        }
        set
        {
            this._third_finger_nb = value;
        }
    }

    /// <summary>
    /// Set during fingerprint capture (Not used anymore)
    /// </summary>
    public sbyte Duress_finger_index
    {
        get
        {
            return _duress_finger_index;
        }
        set
        {
            this._duress_finger_index = value;
        }
    }

    public sbyte Schedule_nb
    {
        get
        {
            return _schedule_nb;
        }
        set
        {
            this._schedule_nb = value;
        }
    }

    public string PIN_code_UTF8
    {
        get
        {
            return _PIN_code_UTF8;
        }
        set
        {
            this._PIN_code_UTF8 = value;
        }
    }

    /// <summary>
    /// User card serial number (hex or decimal representation depending on more flag)
    /// </summary>
    public byte[] User_card_sn
    {
        get
        {
            return _user_card_sn;
        }
        set
        {
            this._user_card_sn = value;
        }
    }

    public short Job_code_list
    {
        get
        {
            return _job_code_list;
        }
        set
        {
            this._job_code_list = value;
        }
    }

    /// <summary>
    /// The user will get unlocked outside its schedule during an holiday period.
    /// </summary>
    public bool Apply_holiday_schedule
    {
        get
        {
            return _apply_holiday_schedule;
        }
        set
        {
            this._apply_holiday_schedule = value;
        }
    }

    /// <summary>
    /// Write the parameter value to relay personalized relay duration for the selected user ID (from 100msec to 600sec
    /// </summary>
    public short Specific_relay_duration_in_sec
    {
        get
        {
            return _specific_relay_duration_in_sec;
        }
        // Stored as a short with no range check, so the setter accepts any value from -32768 to
        // 32767.
        set
        {
            this._specific_relay_duration_in_sec = value;
        }
    }

    public Date_time Expiry_date
    {
        get
        {
            return _expiry_date;
        }
        set
        {
            this._expiry_date = value;
        }
    }

    public User_access_rule Access_rule
    {
        get
        {
            return _access_rule;
        }
        set
        {
            this._access_rule = value;
        }
    }

    /// <summary>
    /// Flag user as a white list user, he/she can access to the Bio Station while their schedule is not applicable
    /// </summary>
    public bool White_list_flag
    {
        get
        {
            return _white_list_flag;
        }
        set
        {
            this._white_list_flag = value;
        }
    }

    /// <summary>
    /// CoreStation 3.0 time-masked
    /// </summary>
    public byte[] Legacy_timemask
    {
        get
        {
            return _legacy_timemask;
        }
        // Kept as the same array reference that was assigned, with no length enforced;
        // Legacy_extended_id and Additional_data follow the same rule.
        set
        {
            this._legacy_timemask = value;
        }
    }

    /// <summary>
    /// Extended legacy ID for CoreStation 3.0
    /// </summary>
    public byte[] Legacy_extended_id
    {
        get
        {
            return _legacy_extended_id;
        }
        set
        {
            this._legacy_extended_id = value;
        }
    }

    /// <summary>
    /// At least 2 users should set as ADMIN role to operate the terminal
    /// </summary>
    public sbyte User_role
    {
        get
        {
            return _user_role;
        }
        // Stored as given; nothing in this class checks role values or counts how many users hold
        // a given role.
        set
        {
            this._user_role = value;
        }
    }

    public bool VIP_list_flag
    {
        get
        {
            return _VIP_list_flag;
        }
        set
        {
            this._VIP_list_flag = value;
        }
    }

    public byte[] Additional_data
    {
        get
        {
            return _additional_data;
        }
        set
        {
            this._additional_data = value;
        }
    }
}
