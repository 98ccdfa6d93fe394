/*
 * Defines paired argument and result structs for the calls of MA5G_generic_commands, and encodes
 * them with the Thrift protocol API. Each *_args class holds one call's parameters under field IDs
 * starting at 1. Each *_result class holds a return value under ID 0, or one of the declared error
 * structs under IDs 1 and up. Read walks the incoming fields until a Stop marker, dispatching on
 * ID and wire type and skipping anything unexpected. Write emits the fields whose isset flag is
 * raised, then a Stop marker. Read assigns through the property setters, so on a fresh instance
 * the flags show which fields were decoded.
 */
using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

public partial class MA5G_generic_commands {
  [Serializable]
  public partial class job_code_retrieve_list_indices_args : TBase {
    /// <summary>
    /// Declares no fields. An instance therefore encodes as an empty struct: a struct begin, a Stop
    /// marker and a struct end. The parameterless constructor leaves nothing to initialise.
    /// </summary>
    public job_code_retrieve_list_indices_args() {
    }

    public void Read (TProtocol iprot)
    {
      // Raises the protocol's nesting counter before any field is decoded. The matching decrement
      // sits in the finally block, so the counter returns to its earlier value even when a read
      // throws midway. Later reads on the same protocol then start from a correct depth.
      iprot.IncrementRecursionDepth();
      try
      {
        TField field;
        iprot.ReadStructBegin();
        // Reads field headers until a Stop marker arrives. Each header carries an ID and a wire
        // type, and those two values drive every decision in the switch below.
        while (true)
        {
          field = iprot.ReadFieldBegin();
          if (field.Type == TType.Stop) { 
            break;
          }
          // With no declared fields, the default branch consumes every field a peer sends. Extra
          // parameters from a peer are therefore read past and discarded rather than causing an
          // error.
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
        TStruct struc = new TStruct("job_code_retrieve_list_indices_args");
        oprot.WriteStructBegin(struc);
        // Writes no field before the Stop marker. The struct name passed to WriteStructBegin
        // identifies the struct to the protocol, but it is the field IDs that a reader matches
        // against.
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
  public partial class job_code_retrieve_list_indices_result : TBase {
    /// <summary>
    /// Field 0 carries the call's return value, a list of 16-bit integers, and field 1 carries a
    /// Generic_error. Write sends at most one of them. Read stores whichever arrive, both if a peer
    /// sends both.
    /// </summary>
    private List<short> _success;
    private Generic_error _generic_xcept;

    /// <summary>
    /// Flags which fields hold a value. Each property setter raises its flag and nothing in the
    /// class lowers one. Write tests these flags first and nullity second. The struct is public, so
    /// code holding the object can clear a flag directly to keep a field out of Write.
    /// </summary>
    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool success;
      public bool generic_xcept;
    }

    public List<short> Success {
      get {
        return _success;
      }
      // Assigning raises the flag even when the value is null. Write then finds the flag set but
      // the list null, and emits no field for ID 0.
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

    public job_code_retrieve_list_indices_result() {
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
              // Only a list-typed field 0 is decoded. Field 0 under any other wire type is
              // skipped, and Success and its flag keep whatever they held before.
              if (field.Type == TType.List) {
                {
                  // A fresh list replaces any earlier value, so a repeated field 0 leaves only its
                  // last occurrence. Elements are appended in wire order. Example: a header count
                  // of 3 runs the loop for _i2 = 0, 1 and 2, reading three I16 values.
                  Success = new List<short>();
                  TList _list1 = iprot.ReadListBegin();
                  for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                  {
                    short _elem3;
                    _elem3 = iprot.ReadI16();
                    Success.Add(_elem3);
                  }
                  iprot.ReadListEnd();
                }
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 1:
              if (field.Type == TType.Struct) {
                // Creates a new error struct and has it decode itself from the same protocol,
                // inside this struct's recursion bracket. It replaces any error read earlier in
                // the same stream.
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
        TStruct struc = new TStruct("job_code_retrieve_list_indices_result");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // The else-if chain writes at most one field, with Success taking priority over the error.
        // If the success flag is set but Success is null, the first branch is still taken and
        // writes nothing. The reply then holds only the Stop marker, even when Generic_xcept is
        // also assigned.
        if (this.__isset.success) {
          if (Success != null) {
            field.Name = "Success";
            field.Type = TType.List;
            field.ID = 0;
            oprot.WriteFieldBegin(field);
            {
              // The list header takes its count from Success.Count before iterating, and the loop
              // then writes exactly that many I16 values. The list must not change while it is
              // written, because modifying a List<short> during foreach throws
              // InvalidOperationException.
              oprot.WriteListBegin(new TList(TType.I16, Success.Count));
              foreach (short _iter4 in Success)
              {
                oprot.WriteI16(_iter4);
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
        // Terminates the field sequence. Without this marker a reader's while(true) loop would
        // keep consuming bytes from the next message.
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
  public partial class job_code_check_value_against_user_args : TBase {
    /// <summary>
    /// Field 1 is a string and field 2 is a 32-bit integer. The peer matches them by these IDs, so
    /// renaming or reordering the members here does not change the encoding.
    /// </summary>
    private string _user_id;
    private int _jobcode_value;

    /// <summary>
    /// Tracks user_id and jobcode_value separately, so either can be sent without the other.
    /// </summary>
    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool user_id;
      public bool jobcode_value;
    }

    public string User_id {
      get {
        return _user_id;
      }
      set {
        __isset.user_id = true;
        this._user_id = value;
      }
    }

    public int Jobcode_value {
      get {
        return _jobcode_value;
      }
      // Because int has no null state, only this flag decides whether field 2 is written. A value
      // left at its default of 0 without calling the setter is not written, while an explicit
      // assignment of 0 is.
      set {
        __isset.jobcode_value = true;
        this._jobcode_value = value;
      }
    }

    public job_code_check_value_against_user_args() {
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
              // Field 1 is accepted only as a String wire type. Any other type under ID 1 is
              // skipped and leaves User_id unset.
              if (field.Type == TType.String) {
                User_id = iprot.ReadString();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              // ReadI32 is called only when the header says I32. A mismatched type is skipped so
              // that the stream stays aligned on the next field header.
              if (field.Type == TType.I32) {
                Jobcode_value = iprot.ReadI32();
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
        TStruct struc = new TStruct("job_code_check_value_against_user_args");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // Reference-typed fields need both a non-null value and a raised flag. Example: assigning
        // User_id = null raises the flag, yet this test fails and no field 1 is written.
        if (User_id != null && __isset.user_id) {
          field.Name = "user_id";
          field.Type = TType.String;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(User_id);
          oprot.WriteFieldEnd();
        }
        // The two fields are written independently. An args object with neither set encodes as an
        // empty struct, which Read on the other side accepts without error.
        if (__isset.jobcode_value) {
          field.Name = "jobcode_value";
          field.Type = TType.I32;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(Jobcode_value);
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
  public partial class job_code_check_value_against_user_result : TBase {
    /// <summary>
    /// Holds no return-value field. A reply therefore carries nothing, or one of two error structs:
    /// the validation failure at ID 1 or the generic error at ID 2.
    /// </summary>
    private Job_code_validation_failed _jc_validation_failed_ex;
    private Generic_error _generic_xcept;

    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool jc_validation_failed_ex;
      public bool generic_xcept;
    }

    public Job_code_validation_failed Jc_validation_failed_ex {
      get {
        return _jc_validation_failed_ex;
      }
      set {
        __isset.jc_validation_failed_ex = true;
        this._jc_validation_failed_ex = value;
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

    public job_code_check_value_against_user_result() {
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
            // Field 1 decodes into a new Job_code_validation_failed instance, which then reads its
            // own contents. Field 2 further down follows the same pattern for Generic_error.
            case 1:
              if (field.Type == TType.Struct) {
                Jc_validation_failed_ex = new Job_code_validation_failed();
                Jc_validation_failed_ex.Read(iprot);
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
        TStruct struc = new TStruct("job_code_check_value_against_user_result");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // The write priority is ID 1, then ID 2. If both flags are set, only the validation error
        // is sent. If flag 1 is set but its value is null, nothing is sent at all, even with ID 2
        // populated.
        if (this.__isset.jc_validation_failed_ex) {
          if (Jc_validation_failed_ex != null) {
            field.Name = "Jc_validation_failed_ex";
            field.Type = TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Jc_validation_failed_ex.Write(oprot);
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
  public partial class job_code_empty_lists_args : TBase {
    /// <summary>
    /// A set of 16-bit numbers, carried under field 1 with the Thrift set wire type rather than the
    /// list type.
    /// </summary>
    private THashSet<short> _list_numbers;

    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool list_numbers;
    }

    public THashSet<short> List_numbers {
      get {
        return _list_numbers;
      }
      set {
        // Assigning through the setter raises the flag. Read uses this setter to install the set
        // it builds.
        __isset.list_numbers = true;
        this._list_numbers = value;
      }
    }

    public job_code_empty_lists_args() {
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
              if (field.Type == TType.Set) {
                {
                  // Elements go into a set, so a value repeated on the wire is kept only once.
                  // Example: a header count of 4 with values 1, 2, 2 and 3 produces a
                  // three-element set, while the loop still reads all four values to stay aligned.
                  List_numbers = new THashSet<short>();
                  TSet _set5 = iprot.ReadSetBegin();
                  for( int _i6 = 0; _i6 < _set5.Count; ++_i6)
                  {
                    short _elem7;
                    _elem7 = iprot.ReadI16();
                    List_numbers.Add(_elem7);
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
        TStruct struc = new TStruct("job_code_empty_lists_args");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // Writes nothing for field 1 when the set is null, even if its flag is raised. An empty
        // but non-null set is written as a set header with count 0.
        if (List_numbers != null && __isset.list_numbers) {
          field.Name = "list_numbers";
          field.Type = TType.Set;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          {
            // The set header takes its count from List_numbers.Count, which equals the number of
            // elements the foreach then writes. Each element is written as I16, matching the
            // element type Read expects.
            oprot.WriteSetBegin(new TSet(TType.I16, List_numbers.Count));
            foreach (short _iter8 in List_numbers)
            {
              oprot.WriteI16(_iter8);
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
  public partial class job_code_empty_lists_result : TBase {
    /// <summary>
    /// Field 0 is a bool return value and field 1 a Generic_error. Since bool cannot be null, only
    /// the flag tells whether Success was actually received or assigned.
    /// </summary>
    private bool _success;
    private Generic_error _generic_xcept;

    /// <summary>
    /// Two flags for two fields. A freshly constructed instance has both false, so Write emits only
    /// the Stop marker until a property is assigned.
    /// </summary>
    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool success;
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

    public Generic_error Generic_xcept {
      get {
        return _generic_xcept;
      }
      set {
        __isset.generic_xcept = true;
        this._generic_xcept = value;
      }
    }

    public job_code_empty_lists_result() {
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
              // ReadBool fills field 0 only when the wire type matches. A mismatched field 0 is
              // skipped and Success stays false with its flag unset.
              if (field.Type == TType.Bool) {
                Success = iprot.ReadBool();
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
        TStruct struc = new TStruct("job_code_empty_lists_result");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // A raised success flag wins unconditionally. Example: with Success = false and
        // Generic_xcept also assigned, only field 0 with the value false is written. The bool
        // branch has no null test that could fall through to the error.
        if (this.__isset.success) {
          field.Name = "Success";
          field.Type = TType.Bool;
          field.ID = 0;
          oprot.WriteFieldBegin(field);
          oprot.WriteBool(Success);
          oprot.WriteFieldEnd();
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
  public partial class job_code_remove_all_lists_args : TBase {
    /// <summary>
    /// Declares no parameters, so both Read and Write deal only with the struct frame and the Stop
    /// marker.
    /// </summary>
    public job_code_remove_all_lists_args() {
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
          // Every incoming field falls to the default branch and is skipped by its wire type. The
          // loop still ends cleanly at the Stop marker.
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
        TStruct struc = new TStruct("job_code_remove_all_lists_args");
        oprot.WriteStructBegin(struc);
        // The empty field list is still closed by a Stop marker, which the reader's loop needs in
        // order to finish.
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
  public partial class job_code_remove_all_lists_result : TBase {
    /// <summary>
    /// Can carry only a Generic_error under field 1. A reply without that field decodes to an
    /// instance whose flag stays false.
    /// </summary>
    private Generic_error _generic_xcept;

    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool generic_xcept;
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

    /// <summary>
    /// Starts with the error unset. Read or the setter is needed to populate it.
    /// </summary>
    public job_code_remove_all_lists_result() {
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
        TStruct struc = new TStruct("job_code_remove_all_lists_result");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // The one field is written only when its flag is raised and its value is non-null.
        // Otherwise the struct carries just the Stop marker.
        if (this.__isset.generic_xcept) {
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
  public partial class transaction_log_get_status_args : TBase {
    /// <summary>
    /// Carries a single Transaction_log_filter struct under field 1.
    /// </summary>
    private Transaction_log_filter _filter;

    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool filter;
    }

    public Transaction_log_filter Filter {
      get {
        return _filter;
      }
      set {
        __isset.filter = true;
        this._filter = value;
      }
    }

    public transaction_log_get_status_args() {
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
                // A new filter instance replaces any earlier one and is filled by its own Read. A
                // mismatched wire type under ID 1 is skipped and leaves Filter unset.
                Filter = new Transaction_log_filter();
                Filter.Read(iprot);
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
        TStruct struc = new TStruct("transaction_log_get_status_args");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // Writes the filter only when it is non-null and flagged. The nested Write encodes the
        // filter's own fields between this field's begin and end markers.
        if (Filter != null && __isset.filter) {
          field.Name = "filter";
          field.Type = TType.Struct;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          Filter.Write(oprot);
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
  public partial class transaction_log_get_status_result : TBase {
    /// <summary>
    /// Field 0 carries a Transaction_log_status, field 1 an Invalid_argument_error and field 2 a
    /// Generic_error. Read accepts any combination of them, while Write sends at most one.
    /// </summary>
    private Transaction_log_status _success;
    private Invalid_argument_error _invalid_arg_xcept;
    private Generic_error _generic_xcept;

    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool success;
      public bool invalid_arg_xcept;
      public bool generic_xcept;
    }

    public Transaction_log_status Success {
      get {
        return _success;
      }
      set {
        __isset.success = true;
        this._success = value;
      }
    }

    public Invalid_argument_error Invalid_arg_xcept {
      get {
        return _invalid_arg_xcept;
      }
      set {
        __isset.invalid_arg_xcept = true;
        this._invalid_arg_xcept = value;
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

    public transaction_log_get_status_result() {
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
            // Each of the three fields is a struct, so every case checks for the Struct wire type
            // before allocating and reading. Any other type under a known ID is skipped.
            case 0:
              if (field.Type == TType.Struct) {
                Success = new Transaction_log_status();
                Success.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 1:
              if (field.Type == TType.Struct) {
                Invalid_arg_xcept = new Invalid_argument_error();
                Invalid_arg_xcept.Read(iprot);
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
        TStruct struc = new TStruct("transaction_log_get_status_result");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // The write priority is Success, then the invalid-argument error, then the generic error.
        // The first raised flag decides the branch even when its value is null, in which case no
        // field is written at all.
        if (this.__isset.success) {
          if (Success != null) {
            field.Name = "Success";
            field.Type = TType.Struct;
            field.ID = 0;
            oprot.WriteFieldBegin(field);
            Success.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.invalid_arg_xcept) {
          if (Invalid_arg_xcept != null) {
            field.Name = "Invalid_arg_xcept";
            field.Type = TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Invalid_arg_xcept.Write(oprot);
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
  public partial class transaction_log_retrieve_args : TBase {
    /// <summary>
    /// Field 1 is a filter struct and field 2 a set of Transaction_log_DB_fields values. The set is
    /// carried as I32 values on the wire.
    /// </summary>
    private Transaction_log_filter _filter;
    /// <summary>
    /// Holds enum members in a set, so each member appears once no matter how many times the peer
    /// sends it.
    /// </summary>
    private THashSet<Transaction_log_DB_fields> _required_fields;

    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool filter;
      public bool required_fields;
    }

    public Transaction_log_filter Filter {
      get {
        return _filter;
      }
      set {
        __isset.filter = true;
        this._filter = value;
      }
    }

    public THashSet<Transaction_log_DB_fields> Required_fields {
      get {
        return _required_fields;
      }
      set {
        __isset.required_fields = true;
        this._required_fields = value;
      }
    }

    public transaction_log_retrieve_args() {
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
                Filter = new Transaction_log_filter();
                Filter.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == TType.Set) {
                {
                  // A new set replaces any earlier one before elements are read. The assignment
                  // happens before the loop, so if an element read throws, the object keeps a
                  // partially filled set with its flag raised.
                  Required_fields = new THashSet<Transaction_log_DB_fields>();
                  TSet _set9 = iprot.ReadSetBegin();
                  for( int _i10 = 0; _i10 < _set9.Count; ++_i10)
                  {
                    Transaction_log_DB_fields _elem11;
                    // Each I32 is cast straight to the enum. A C# enum cast does no range check,
                    // so an integer that matches no named member is still stored without error.
                    _elem11 = (Transaction_log_DB_fields)iprot.ReadI32();
                    Required_fields.Add(_elem11);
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
        TStruct struc = new TStruct("transaction_log_retrieve_args");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        if (Filter != null && __isset.filter) {
          field.Name = "filter";
          field.Type = TType.Struct;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          Filter.Write(oprot);
          oprot.WriteFieldEnd();
        }
        // The set is written only when it is non-null and flagged. An empty set is still sent, as
        // a header with count 0.
        if (Required_fields != null && __isset.required_fields) {
          field.Name = "required_fields";
          field.Type = TType.Set;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          {
            oprot.WriteSetBegin(new TSet(TType.I32, Required_fields.Count));
            foreach (Transaction_log_DB_fields _iter12 in Required_fields)
            {
              // The (int) cast writes each member's underlying integer, which Read's cast on the
              // other side turns back into the same enum value.
              oprot.WriteI32((int)_iter12);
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
  public partial class transaction_log_retrieve_result : TBase {
    /// <summary>
    /// Field 0 is a list of Transaction_log_DB_record structs, and fields 1 and 2 are the two error
    /// structs.
    /// </summary>
    private List<Transaction_log_DB_record> _success;
    private Invalid_argument_error _invalid_arg_xcept;
    private Generic_error _generic_xcept;

    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool success;
      public bool invalid_arg_xcept;
      public bool generic_xcept;
    }

    public List<Transaction_log_DB_record> Success {
      get {
        return _success;
      }
      set {
        __isset.success = true;
        this._success = value;
      }
    }

    public Invalid_argument_error Invalid_arg_xcept {
      get {
        return _invalid_arg_xcept;
      }
      set {
        __isset.invalid_arg_xcept = true;
        this._invalid_arg_xcept = value;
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

    public transaction_log_retrieve_result() {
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
                  // A fresh list replaces any earlier one and is assigned before its elements are
                  // read. If an element read fails, Success already holds the records decoded so
                  // far.
                  Success = new List<Transaction_log_DB_record>();
                  TList _list13 = iprot.ReadListBegin();
                  for( int _i14 = 0; _i14 < _list13.Count; ++_i14)
                  {
                    Transaction_log_DB_record _elem15;
                    // Each element is a new record filled by its own Read. The loop reads exactly
                    // the header count of records, so the stream position after ReadListEnd is
                    // just past the last record.
                    _elem15 = new Transaction_log_DB_record();
                    _elem15.Read(iprot);
                    Success.Add(_elem15);
                  }
                  iprot.ReadListEnd();
                }
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 1:
              if (field.Type == TType.Struct) {
                Invalid_arg_xcept = new Invalid_argument_error();
                Invalid_arg_xcept.Read(iprot);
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
        TStruct struc = new TStruct("transaction_log_retrieve_result");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // The branches are mutually exclusive. A raised success flag suppresses both error fields,
        // even when the list is null and nothing is written.
        if (this.__isset.success) {
          if (Success != null) {
            field.Name = "Success";
            field.Type = TType.List;
            field.ID = 0;
            oprot.WriteFieldBegin(field);
            {
              // The header declares Struct elements with the list's current Count. Each element
              // calls its own Write, so every element must be non-null or the loop throws a
              // NullReferenceException.
              oprot.WriteListBegin(new TList(TType.Struct, Success.Count));
              foreach (Transaction_log_DB_record _iter16 in Success)
              {
                _iter16.Write(oprot);
              }
              oprot.WriteListEnd();
            }
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.invalid_arg_xcept) {
          if (Invalid_arg_xcept != null) {
            field.Name = "Invalid_arg_xcept";
            field.Type = TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Invalid_arg_xcept.Write(oprot);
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
  public partial class transaction_log_delete_all_args : TBase {
    /// <summary>
    /// Declares no parameters. Read skips any field a peer sends, and Write emits an empty struct.
    /// </summary>
    public transaction_log_delete_all_args() {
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
        TStruct struc = new TStruct("transaction_log_delete_all_args");
        oprot.WriteStructBegin(struc);
        // Emits no field before the Stop marker, because there is nothing to carry.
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
  public partial class transaction_log_delete_all_result : TBase {
    /// <summary>
    /// Can carry only a Generic_error, under field 1. There is no return value field.
    /// </summary>
    private Generic_error _generic_xcept;

    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool generic_xcept;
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

    public transaction_log_delete_all_result() {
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
        TStruct struc = new TStruct("transaction_log_delete_all_result");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // Writes the error only when it is both flagged and non-null. Otherwise the reply carries
        // no fields.
        if (this.__isset.generic_xcept) {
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
  public partial class transaction_log_get_fields_args : TBase {
    /// <summary>
    /// Declares no parameters, so an instance is an empty struct both when read and when written.
    /// </summary>
    public transaction_log_get_fields_args() {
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
        TStruct struc = new TStruct("transaction_log_get_fields_args");
        oprot.WriteStructBegin(struc);
        // The Stop marker follows the struct begin directly.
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
  public partial class transaction_log_get_fields_result : TBase {
    /// <summary>
    /// Field 0 is a set of Transaction_log_DB_fields enum values and field 1 a Generic_error.
    /// </summary>
    private THashSet<Transaction_log_DB_fields> _success;
    private Generic_error _generic_xcept;

    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool success;
      public bool generic_xcept;
    }

    public THashSet<Transaction_log_DB_fields> Success {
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

    public transaction_log_get_fields_result() {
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
              if (field.Type == TType.Set) {
                {
                  // A fresh set replaces any earlier value. Duplicate integers on the wire
                  // collapse into one member, since each is added to a set.
                  Success = new THashSet<Transaction_log_DB_fields>();
                  TSet _set17 = iprot.ReadSetBegin();
                  for( int _i18 = 0; _i18 < _set17.Count; ++_i18)
                  {
                    Transaction_log_DB_fields _elem19;
                    // The integer is cast to the enum without validation, as in the retrieve args.
                    // Unnamed numeric values pass through unchanged.
                    _elem19 = (Transaction_log_DB_fields)iprot.ReadI32();
                    Success.Add(_elem19);
                  }
                  iprot.ReadSetEnd();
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
        TStruct struc = new TStruct("transaction_log_get_fields_result");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // Success takes priority over the error, and a null set with a raised flag writes nothing.
        // The set header uses I32 elements so that the cast-back in Read lines up.
        if (this.__isset.success) {
          if (Success != null) {
            field.Name = "Success";
            field.Type = TType.Set;
            field.ID = 0;
            oprot.WriteFieldBegin(field);
            {
              // The header count comes from Success.Count, and each member is then written as its
              // underlying int.
              oprot.WriteSetBegin(new TSet(TType.I32, Success.Count));
              foreach (Transaction_log_DB_fields _iter20 in Success)
              {
                oprot.WriteI32((int)_iter20);
              }
              oprot.WriteSetEnd();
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
  public partial class transaction_log_delete_args : TBase {
    /// <summary>
    /// Carries one Transaction_log_filter under field 1, laid out exactly as in the get-status
    /// args.
    /// </summary>
    private Transaction_log_filter _filter;

    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool filter;
    }

    public Transaction_log_filter Filter {
      get {
        return _filter;
      }
      set {
        __isset.filter = true;
        this._filter = value;
      }
    }

    public transaction_log_delete_args() {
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
                Filter = new Transaction_log_filter();
                Filter.Read(iprot);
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
        TStruct struc = new TStruct("transaction_log_delete_args");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // Writes field 1 only when the filter is non-null and flagged. An unset filter leaves an
        // empty struct on the wire.
        if (Filter != null && __isset.filter) {
          field.Name = "filter";
          field.Type = TType.Struct;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          Filter.Write(oprot);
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
  public partial class transaction_log_delete_result : TBase {
    /// <summary>
    /// Holds no return value. A reply carries either nothing, an Invalid_argument_error at ID 1 or
    /// a Generic_error at ID 2.
    /// </summary>
    private Invalid_argument_error _invalid_arg_xcept;
    private Generic_error _generic_xcept;

    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool invalid_arg_xcept;
      public bool generic_xcept;
    }

    public Invalid_argument_error Invalid_arg_xcept {
      get {
        return _invalid_arg_xcept;
      }
      set {
        __isset.invalid_arg_xcept = true;
        this._invalid_arg_xcept = value;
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

    public transaction_log_delete_result() {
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
                Invalid_arg_xcept = new Invalid_argument_error();
                Invalid_arg_xcept.Read(iprot);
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
        TStruct struc = new TStruct("transaction_log_delete_result");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // The invalid-argument error takes priority. A raised flag 1 with a null value stops the
        // chain, and no field is written.
        if (this.__isset.invalid_arg_xcept) {
          if (Invalid_arg_xcept != null) {
            field.Name = "Invalid_arg_xcept";
            field.Type = TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Invalid_arg_xcept.Write(oprot);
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
  public partial class transaction_log_tag_read_args : TBase {
    /// <summary>
    /// Carries one Transaction_log_filter under field 1.
    /// </summary>
    private Transaction_log_filter _filter;

    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool filter;
    }

    public Transaction_log_filter Filter {
      get {
        return _filter;
      }
      set {
        __isset.filter = true;
        this._filter = value;
      }
    }

    public transaction_log_tag_read_args() {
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
                Filter = new Transaction_log_filter();
                Filter.Read(iprot);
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
        TStruct struc = new TStruct("transaction_log_tag_read_args");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // Requires both a non-null filter and a raised flag before writing field 1.
        if (Filter != null && __isset.filter) {
          field.Name = "filter";
          field.Type = TType.Struct;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          Filter.Write(oprot);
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
  public partial class transaction_log_tag_read_result : TBase {
    /// <summary>
    /// Carries no return value. Its two error fields are laid out exactly as in
    /// transaction_log_delete_result, at IDs 1 and 2.
    /// </summary>
    private Invalid_argument_error _invalid_arg_xcept;
    private Generic_error _generic_xcept;

    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool invalid_arg_xcept;
      public bool generic_xcept;
    }

    public Invalid_argument_error Invalid_arg_xcept {
      get {
        return _invalid_arg_xcept;
      }
      set {
        __isset.invalid_arg_xcept = true;
        this._invalid_arg_xcept = value;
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

    public transaction_log_tag_read_result() {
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
                Invalid_arg_xcept = new Invalid_argument_error();
                Invalid_arg_xcept.Read(iprot);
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
        TStruct struc = new TStruct("transaction_log_tag_read_result");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // Writes at most one error, checking ID 1 before ID 2.
        if (this.__isset.invalid_arg_xcept) {
          if (Invalid_arg_xcept != null) {
            field.Name = "Invalid_arg_xcept";
            field.Type = TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Invalid_arg_xcept.Write(oprot);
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
  public partial class config_get_all_params_name_args : TBase {
    /// <summary>
    /// Declares no parameters. Every incoming field is skipped.
    /// </summary>
    public config_get_all_params_name_args() {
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
        TStruct struc = new TStruct("config_get_all_params_name_args");
        oprot.WriteStructBegin(struc);
        // The struct is empty on the wire apart from its Stop marker.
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
  public partial class config_get_all_params_name_result : TBase {
    /// <summary>
    /// Field 0 is a set of strings and field 1 a Generic_error.
    /// </summary>
    private THashSet<string> _success;
    private Generic_error _generic_xcept;

    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool success;
      public bool generic_xcept;
    }

    public THashSet<string> Success {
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

    public config_get_all_params_name_result() {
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
              if (field.Type == TType.Set) {
                {
                  // Strings are collected into a set, so a name repeated on the wire is kept once.
                  // The loop still reads every element to keep the stream aligned.
                  Success = new THashSet<string>();
                  TSet _set21 = iprot.ReadSetBegin();
                  for( int _i22 = 0; _i22 < _set21.Count; ++_i22)
                  {
                    string _elem23;
                    _elem23 = iprot.ReadString();
                    Success.Add(_elem23);
                  }
                  iprot.ReadSetEnd();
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
        TStruct struc = new TStruct("config_get_all_params_name_result");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        if (this.__isset.success) {
          if (Success != null) {
            field.Name = "Success";
            field.Type = TType.Set;
            field.ID = 0;
            oprot.WriteFieldBegin(field);
            {
              // The set header declares String elements and the current count. The foreach then
              // writes each string once.
              oprot.WriteSetBegin(new TSet(TType.String, Success.Count));
              foreach (string _iter24 in Success)
              {
                oprot.WriteString(_iter24);
              }
              oprot.WriteSetEnd();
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
  public partial class config_get_params_args : TBase {
    /// <summary>
    /// Carries a list of strings under field 1. Being a list, it keeps wire order and keeps
    /// duplicates.
    /// </summary>
    private List<string> _param_list_UTF8;

    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool param_list_UTF8;
    }

    public List<string> Param_list_UTF8 {
      get {
        return _param_list_UTF8;
      }
      set {
        __isset.param_list_UTF8 = true;
        this._param_list_UTF8 = value;
      }
    }

    public config_get_params_args() {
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
              if (field.Type == TType.List) {
                {
                  // A fresh list replaces any earlier one. Elements are appended in the order they
                  // arrive, so a peer sending "a", "b", "a" gets a three-element list.
                  Param_list_UTF8 = new List<string>();
                  TList _list25 = iprot.ReadListBegin();
                  for( int _i26 = 0; _i26 < _list25.Count; ++_i26)
                  {
                    string _elem27;
                    _elem27 = iprot.ReadString();
                    Param_list_UTF8.Add(_elem27);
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
        TStruct struc = new TStruct("config_get_params_args");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // The list is written only when it is non-null and flagged. An empty list is sent as a
        // header with count 0.
        if (Param_list_UTF8 != null && __isset.param_list_UTF8) {
          field.Name = "param_list_UTF8";
          field.Type = TType.List;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          {
            oprot.WriteListBegin(new TList(TType.String, Param_list_UTF8.Count));
            foreach (string _iter28 in Param_list_UTF8)
            {
              oprot.WriteString(_iter28);
            }
            oprot.WriteListEnd();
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
  public partial class config_get_params_result : TBase {
    /// <summary>
    /// Field 0 is a list of Variant structs, field 1 a Config_inexistent_parameter_error and field
    /// 2 a Generic_error.
    /// </summary>
    private List<Variant> _success;
    private Config_inexistent_parameter_error _inexistant_param_xcept;
    private Generic_error _generic_xcept;

    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool success;
      public bool inexistant_param_xcept;
      public bool generic_xcept;
    }

    public List<Variant> Success {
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

    public config_get_params_result() {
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
                  // Each list element is a new Variant filled by its own Read. The list is
                  // assigned before reading, so a failure midway leaves the decoded prefix in
                  // Success.
                  Success = new List<Variant>();
                  TList _list29 = iprot.ReadListBegin();
                  for( int _i30 = 0; _i30 < _list29.Count; ++_i30)
                  {
                    Variant _elem31;
                    _elem31 = new Variant();
                    _elem31.Read(iprot);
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
        TStruct struc = new TStruct("config_get_params_result");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // The priority is Success, then the inexistent-parameter error, then the generic error. A
        // raised flag with a null value writes nothing and does not fall through.
        if (this.__isset.success) {
          if (Success != null) {
            field.Name = "Success";
            field.Type = TType.List;
            field.ID = 0;
            oprot.WriteFieldBegin(field);
            {
              // The header declares Struct elements and Success.Count. Every Variant must be
              // non-null because each writes itself.
              oprot.WriteListBegin(new TList(TType.Struct, Success.Count));
              foreach (Variant _iter32 in Success)
              {
                _iter32.Write(oprot);
              }
              oprot.WriteListEnd();
            }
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
  public partial class config_set_params_args : TBase {
    /// <summary>
    /// Carries a map from string keys to Variant values under field 1.
    /// </summary>
    private Dictionary<string, Variant> _param_map;

    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool param_map;
    }

    public Dictionary<string, Variant> Param_map {
      get {
        return _param_map;
      }
      set {
        __isset.param_map = true;
        this._param_map = value;
      }
    }

    public config_set_params_args() {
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
                  // A fresh dictionary replaces any earlier map before its entries are read.
                  Param_map = new Dictionary<string, Variant>();
                  TMap _map33 = iprot.ReadMapBegin();
                  for( int _i34 = 0; _i34 < _map33.Count; ++_i34)
                  {
                    string _key35;
                    Variant _val36;
                    _key35 = iprot.ReadString();
                    _val36 = new Variant();
                    _val36.Read(iprot);
                    // The indexer assignment means a key repeated on the wire overwrites its
                    // earlier value instead of throwing. Example: entries a, b, a produce two
                    // keys, with a holding the third value.
                    Param_map[_key35] = _val36;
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
        TStruct struc = new TStruct("config_set_params_args");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        if (Param_map != null && __isset.param_map) {
          field.Name = "param_map";
          field.Type = TType.Map;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          {
            // The map header declares String keys, Struct values and the dictionary's Count, which
            // equals the number of pairs the loop writes.
            oprot.WriteMapBegin(new TMap(TType.String, TType.Struct, Param_map.Count));
            // Iterates the keys and looks each value up again by key. Pairs go out in the
            // dictionary's enumeration order, and each value must be non-null because it writes
            // itself.
            foreach (string _iter37 in Param_map.Keys)
            {
              oprot.WriteString(_iter37);
              // Writes the value struct immediately after its key, which is the pairing Read
              // relies on when it reads a string and then a Variant.
              Param_map[_iter37].Write(oprot);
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
  public partial class config_set_params_result : TBase {
    /// <summary>
    /// Holds no return value, only five possible error structs at IDs 1 to 5.
    /// </summary>
    private Config_inexistent_parameter_error _inexistant_param_xcept;
    private Config_invalid_value_error _invalid_value_xcept;
    private License_not_found _license_not_xcept;
    private SD_card_not_found _sd_card_not_found_xcept;
    private Generic_error _generic_xcept;

    /// <summary>
    /// One flag per error, so several errors can be recorded on read even though Write sends only
    /// one.
    /// </summary>
    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool inexistant_param_xcept;
      public bool invalid_value_xcept;
      public bool license_not_xcept;
      public bool sd_card_not_found_xcept;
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

    public License_not_found License_not_xcept {
      get {
        return _license_not_xcept;
      }
      set {
        __isset.license_not_xcept = true;
        this._license_not_xcept = value;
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

    public config_set_params_result() {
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
            // Each of the five cases allocates its own error type. A field under a known ID with a
            // non-struct wire type is skipped.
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
                License_not_xcept = new License_not_found();
                License_not_xcept.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 4:
              if (field.Type == TType.Struct) {
                Sd_card_not_found_xcept = new SD_card_not_found();
                Sd_card_not_found_xcept.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 5:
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
        TStruct struc = new TStruct("config_set_params_result");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // Checks the flags in ID order, 1 through 5. The first raised flag ends the chain, so if
        // both ID 2 and ID 4 are set, only ID 2 is written.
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
        } else if (this.__isset.license_not_xcept) {
          if (License_not_xcept != null) {
            field.Name = "License_not_xcept";
            field.Type = TType.Struct;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            License_not_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.sd_card_not_found_xcept) {
          if (Sd_card_not_found_xcept != null) {
            field.Name = "Sd_card_not_found_xcept";
            field.Type = TType.Struct;
            field.ID = 4;
            oprot.WriteFieldBegin(field);
            Sd_card_not_found_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.generic_xcept) {
          if (Generic_xcept != null) {
            field.Name = "Generic_xcept";
            field.Type = TType.Struct;
            field.ID = 5;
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
  public partial class config_get_range_args : TBase {
    /// <summary>
    /// Carries a list of strings under field 1, keeping wire order and duplicates.
    /// </summary>
    private List<string> _param_keys;

    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool param_keys;
    }

    public List<string> Param_keys {
      get {
        return _param_keys;
      }
      set {
        __isset.param_keys = true;
        this._param_keys = value;
      }
    }

    public config_get_range_args() {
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
              if (field.Type == TType.List) {
                {
                  // A fresh list replaces any earlier value. Each element is read as a string in
                  // the order sent.
                  Param_keys = new List<string>();
                  TList _list38 = iprot.ReadListBegin();
                  for( int _i39 = 0; _i39 < _list38.Count; ++_i39)
                  {
                    string _elem40;
                    _elem40 = iprot.ReadString();
                    Param_keys.Add(_elem40);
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
        TStruct struc = new TStruct("config_get_range_args");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // The list is written only when it is non-null and flagged, with a String-typed header.
        if (Param_keys != null && __isset.param_keys) {
          field.Name = "param_keys";
          field.Type = TType.List;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          {
            oprot.WriteListBegin(new TList(TType.String, Param_keys.Count));
            foreach (string _iter41 in Param_keys)
            {
              oprot.WriteString(_iter41);
            }
            oprot.WriteListEnd();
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
  public partial class config_get_range_result : TBase {
    /// <summary>
    /// Field 0 maps string keys to Parameter_range structs. Fields 1 and 2 are the
    /// inexistent-parameter and generic errors.
    /// </summary>
    private Dictionary<string, Parameter_range> _success;
    private Config_inexistent_parameter_error _inexistant_param_xcept;
    private Generic_error _generic_xcept;

    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool success;
      public bool inexistant_param_xcept;
      public bool generic_xcept;
    }

    public Dictionary<string, Parameter_range> Success {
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

    public config_get_range_result() {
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
                  // A fresh dictionary replaces any earlier one before its entries are read.
                  Success = new Dictionary<string, Parameter_range>();
                  TMap _map42 = iprot.ReadMapBegin();
                  for( int _i43 = 0; _i43 < _map42.Count; ++_i43)
                  {
                    string _key44;
                    Parameter_range _val45;
                    _key44 = iprot.ReadString();
                    _val45 = new Parameter_range();
                    _val45.Read(iprot);
                    // Uses the indexer, so a duplicate key keeps the value read last. The map's
                    // entry count can then be smaller than the header count.
                    Success[_key44] = _val45;
                  }
                  iprot.ReadMapEnd();
                }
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
        TStruct struc = new TStruct("config_get_range_result");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // Success takes priority over both errors. A raised flag with a null map writes no field.
        if (this.__isset.success) {
          if (Success != null) {
            field.Name = "Success";
            field.Type = TType.Map;
            field.ID = 0;
            oprot.WriteFieldBegin(field);
            {
              oprot.WriteMapBegin(new TMap(TType.String, TType.Struct, Success.Count));
              // Writes each key, then looks up and writes its value. Every value must be non-null
              // because its own Write is called.
              foreach (string _iter46 in Success.Keys)
              {
                oprot.WriteString(_iter46);
                Success[_iter46].Write(oprot);
              }
              oprot.WriteMapEnd();
            }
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
  public partial class cls_authenticate_user_args : TBase {
    /// <summary>
    /// Field 1 is a 32-bit timeout and field 2 a byte array.
    /// </summary>
    private int _timeout_in_sec;
    private byte[] _authent_param;

    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool timeout_in_sec;
      public bool authent_param;
    }

    /// <summary>
    /// An int property, so Write sends it whenever the flag is raised, including the value 0.
    /// </summary>
    public int Timeout_in_sec {
      get {
        return _timeout_in_sec;
      }
      set {
        __isset.timeout_in_sec = true;
        this._timeout_in_sec = value;
      }
    }

    public byte[] Authent_param {
      get {
        return _authent_param;
      }
      set {
        __isset.authent_param = true;
        this._authent_param = value;
      }
    }

    public cls_authenticate_user_args() {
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
                Timeout_in_sec = iprot.ReadI32();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              // Thrift binary shares the String wire type. ReadBinary therefore runs when the
              // header says String, and stores the raw bytes without text decoding.
              if (field.Type == TType.String) {
                Authent_param = iprot.ReadBinary();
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
        TStruct struc = new TStruct("cls_authenticate_user_args");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // Value-typed fields rely on the flag alone. The byte array below also needs to be
        // non-null.
        if (__isset.timeout_in_sec) {
          field.Name = "timeout_in_sec";
          field.Type = TType.I32;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(Timeout_in_sec);
          oprot.WriteFieldEnd();
        }
        // Sends the array under the String wire type through WriteBinary. An empty non-null array
        // is sent as a zero-length value.
        if (Authent_param != null && __isset.authent_param) {
          field.Name = "authent_param";
          field.Type = TType.String;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          oprot.WriteBinary(Authent_param);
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
  public partial class cls_authenticate_user_result : TBase {
    /// <summary>
    /// Field 0 is a bool result and fields 1 to 5 are error structs. The bool has no null state, so
    /// only its flag marks it present.
    /// </summary>
    private bool _success;
    private Timeout_error _timeout_xcept;
    private Invalid_argument_error _invalid_argument_xcept;
    private Cancelled_error _cancelled_xcept;
    private Misplaced_finger_error _misplaced_finger_xcept;
    private Generic_error _generic_xcept;

    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool success;
      public bool timeout_xcept;
      public bool invalid_argument_xcept;
      public bool cancelled_xcept;
      public bool misplaced_finger_xcept;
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

    public Timeout_error Timeout_xcept {
      get {
        return _timeout_xcept;
      }
      set {
        __isset.timeout_xcept = true;
        this._timeout_xcept = value;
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

    public Cancelled_error Cancelled_xcept {
      get {
        return _cancelled_xcept;
      }
      set {
        __isset.cancelled_xcept = true;
        this._cancelled_xcept = value;
      }
    }

    public Misplaced_finger_error Misplaced_finger_xcept {
      get {
        return _misplaced_finger_xcept;
      }
      set {
        __isset.misplaced_finger_xcept = true;
        this._misplaced_finger_xcept = value;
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

    public cls_authenticate_user_result() {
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
            // Field 0 is accepted only as Bool. A mismatched type is skipped, and Success stays
            // false with its flag unset.
            case 0:
              if (field.Type == TType.Bool) {
                Success = iprot.ReadBool();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 1:
              if (field.Type == TType.Struct) {
                Timeout_xcept = new Timeout_error();
                Timeout_xcept.Read(iprot);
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
                Cancelled_xcept = new Cancelled_error();
                Cancelled_xcept.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 4:
              if (field.Type == TType.Struct) {
                Misplaced_finger_xcept = new Misplaced_finger_error();
                Misplaced_finger_xcept.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 5:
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
        TStruct struc = new TStruct("cls_authenticate_user_result");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // A raised success flag writes field 0 and suppresses every error, even when Success is
        // false. The errors are checked in ID order 1 to 5 only when the success flag is down.
        if (this.__isset.success) {
          field.Name = "Success";
          field.Type = TType.Bool;
          field.ID = 0;
          oprot.WriteFieldBegin(field);
          oprot.WriteBool(Success);
          oprot.WriteFieldEnd();
        } else if (this.__isset.timeout_xcept) {
          if (Timeout_xcept != null) {
            field.Name = "Timeout_xcept";
            field.Type = TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Timeout_xcept.Write(oprot);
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
        } else if (this.__isset.cancelled_xcept) {
          if (Cancelled_xcept != null) {
            field.Name = "Cancelled_xcept";
            field.Type = TType.Struct;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            Cancelled_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.misplaced_finger_xcept) {
          if (Misplaced_finger_xcept != null) {
            field.Name = "Misplaced_finger_xcept";
            field.Type = TType.Struct;
            field.ID = 4;
            oprot.WriteFieldBegin(field);
            Misplaced_finger_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.generic_xcept) {
          if (Generic_xcept != null) {
            field.Name = "Generic_xcept";
            field.Type = TType.Struct;
            field.ID = 5;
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
  public partial class biofinger_identify_args : TBase {
    /// <summary>
    /// Field 1 is a signed byte, fields 2 and 3 are ints, field 4 is a bool and field 5 a byte
    /// array.
    /// </summary>
    private sbyte _database_id;
    private int _timeout_in_sec;
    private int _threshold;
    private bool _enable_intermediate_replies;
    private byte[] _optional_param;

    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool database_id;
      public bool timeout_in_sec;
      public bool threshold;
      public bool enable_intermediate_replies;
      public bool optional_param;
    }

    /// <summary>
    /// sbyte spans -128 to 127, which matches the signed Thrift byte type that ReadByte and
    /// WriteByte carry.
    /// </summary>
    public sbyte Database_id {
      get {
        return _database_id;
      }
      set {
        __isset.database_id = true;
        this._database_id = value;
      }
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

    public int Threshold {
      get {
        return _threshold;
      }
      set {
        __isset.threshold = true;
        this._threshold = value;
      }
    }

    public bool Enable_intermediate_replies {
      get {
        return _enable_intermediate_replies;
      }
      set {
        __isset.enable_intermediate_replies = true;
        this._enable_intermediate_replies = value;
      }
    }

    public byte[] Optional_param {
      get {
        return _optional_param;
      }
      set {
        __isset.optional_param = true;
        this._optional_param = value;
      }
    }

    public biofinger_identify_args() {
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
              // The Byte wire type is required for field 1. Any other type under ID 1 is skipped
              // and leaves Database_id unset.
              if (field.Type == TType.Byte) {
                Database_id = iprot.ReadByte();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == TType.I32) {
                Timeout_in_sec = iprot.ReadI32();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == TType.I32) {
                Threshold = iprot.ReadI32();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 4:
              if (field.Type == TType.Bool) {
                // Field 4 is decoded with ReadBool. An unset flag here means the peer did not send
                // the field, which is different from having sent false.
                Enable_intermediate_replies = iprot.ReadBool();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 5:
              if (field.Type == TType.String) {
                Optional_param = iprot.ReadBinary();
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
        TStruct struc = new TStruct("biofinger_identify_args");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // Each value-typed field is written only when its flag is raised. A field left at its
        // default without the setter is omitted from the struct.
        if (__isset.database_id) {
          field.Name = "database_id";
          field.Type = TType.Byte;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteByte(Database_id);
          oprot.WriteFieldEnd();
        }
        if (__isset.timeout_in_sec) {
          field.Name = "timeout_in_sec";
          field.Type = TType.I32;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(Timeout_in_sec);
          oprot.WriteFieldEnd();
        }
        if (__isset.threshold) {
          field.Name = "threshold";
          field.Type = TType.I32;
          field.ID = 3;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(Threshold);
          oprot.WriteFieldEnd();
        }
        if (__isset.enable_intermediate_replies) {
          field.Name = "enable_intermediate_replies";
          field.Type = TType.Bool;
          field.ID = 4;
          oprot.WriteFieldBegin(field);
          oprot.WriteBool(Enable_intermediate_replies);
          oprot.WriteFieldEnd();
        }
        // The byte array needs a non-null value and a raised flag. It is sent under the String
        // wire type through WriteBinary.
        if (Optional_param != null && __isset.optional_param) {
          field.Name = "optional_param";
          field.Type = TType.String;
          field.ID = 5;
          oprot.WriteFieldBegin(field);
          oprot.WriteBinary(Optional_param);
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
  public partial class biofinger_identify_result : TBase {
    /// <summary>
    /// Field 0 is a string result and fields 1 to 6 are error structs, one more than in the
    /// user-authentication result.
    /// </summary>
    private string _success;
    private DB_empty_error _DB_empty_xcept;
    private Timeout_error _timeout_xcept;
    private Invalid_argument_error _invalid_argument_xcept;
    private Cancelled_error _cancelled_xcept;
    private Misplaced_finger_error _misplaced_finger_xcept;
    private Generic_error _generic_xcept;

    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool success;
      public bool DB_empty_xcept;
      public bool timeout_xcept;
      public bool invalid_argument_xcept;
      public bool cancelled_xcept;
      public bool misplaced_finger_xcept;
      public bool generic_xcept;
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

    public DB_empty_error DB_empty_xcept {
      get {
        return _DB_empty_xcept;
      }
      set {
        __isset.DB_empty_xcept = true;
        this._DB_empty_xcept = value;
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

    public Invalid_argument_error Invalid_argument_xcept {
      get {
        return _invalid_argument_xcept;
      }
      set {
        __isset.invalid_argument_xcept = true;
        this._invalid_argument_xcept = value;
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

    public Misplaced_finger_error Misplaced_finger_xcept {
      get {
        return _misplaced_finger_xcept;
      }
      set {
        __isset.misplaced_finger_xcept = true;
        this._misplaced_finger_xcept = value;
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

    public biofinger_identify_result() {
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
              // Field 0 is read with ReadString, which decodes text. This differs from the
              // ReadBinary calls used for the byte-array parameters.
              if (field.Type == TType.String) {
                Success = iprot.ReadString();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 1:
              if (field.Type == TType.Struct) {
                DB_empty_xcept = new DB_empty_error();
                DB_empty_xcept.Read(iprot);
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
                Invalid_argument_xcept = new Invalid_argument_error();
                Invalid_argument_xcept.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 4:
              if (field.Type == TType.Struct) {
                Cancelled_xcept = new Cancelled_error();
                Cancelled_xcept.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 5:
              if (field.Type == TType.Struct) {
                Misplaced_finger_xcept = new Misplaced_finger_error();
                Misplaced_finger_xcept.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 6:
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
        TStruct struc = new TStruct("biofinger_identify_result");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // Unlike the bool results, this string Success has a null test. A raised flag with a null
        // string writes nothing, and the chain does not fall through to the errors.
        if (this.__isset.success) {
          if (Success != null) {
            field.Name = "Success";
            field.Type = TType.String;
            field.ID = 0;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(Success);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.DB_empty_xcept) {
          if (DB_empty_xcept != null) {
            field.Name = "DB_empty_xcept";
            field.Type = TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            DB_empty_xcept.Write(oprot);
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
        } else if (this.__isset.invalid_argument_xcept) {
          if (Invalid_argument_xcept != null) {
            field.Name = "Invalid_argument_xcept";
            field.Type = TType.Struct;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            Invalid_argument_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.cancelled_xcept) {
          if (Cancelled_xcept != null) {
            field.Name = "Cancelled_xcept";
            field.Type = TType.Struct;
            field.ID = 4;
            oprot.WriteFieldBegin(field);
            Cancelled_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.misplaced_finger_xcept) {
          if (Misplaced_finger_xcept != null) {
            field.Name = "Misplaced_finger_xcept";
            field.Type = TType.Struct;
            field.ID = 5;
            oprot.WriteFieldBegin(field);
            Misplaced_finger_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.generic_xcept) {
          if (Generic_xcept != null) {
            field.Name = "Generic_xcept";
            field.Type = TType.Struct;
            field.ID = 6;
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
  public partial class biofinger_authenticate_db_args : TBase {
    /// <summary>
    /// Laid out like the identify args, with user_id_UTF8 inserted as field 4.
    /// enable_intermediate_replies therefore moves to ID 5 and optional_param to ID 6.
    /// </summary>
    private sbyte _database_id;
    private int _timeout_in_sec;
    private int _threshold;
    private string _user_id_UTF8;
    private bool _enable_intermediate_replies;
    private byte[] _optional_param;

    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool database_id;
      public bool timeout_in_sec;
      public bool threshold;
      public bool user_id_UTF8;
      public bool enable_intermediate_replies;
      public bool optional_param;
    }

    public sbyte Database_id {
      get {
        return _database_id;
      }
      set {
        __isset.database_id = true;
        this._database_id = value;
      }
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

    public int Threshold {
      get {
        return _threshold;
      }
      set {
        __isset.threshold = true;
        this._threshold = value;
      }
    }

    public string User_id_UTF8 {
      get {
        return _user_id_UTF8;
      }
      set {
        __isset.user_id_UTF8 = true;
        this._user_id_UTF8 = value;
      }
    }

    public bool Enable_intermediate_replies {
      get {
        return _enable_intermediate_replies;
      }
      set {
        __isset.enable_intermediate_replies = true;
        this._enable_intermediate_replies = value;
      }
    }

    public byte[] Optional_param {
      get {
        return _optional_param;
      }
      set {
        __isset.optional_param = true;
        this._optional_param = value;
      }
    }

    public biofinger_authenticate_db_args() {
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
              if (field.Type == TType.Byte) {
                Database_id = iprot.ReadByte();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == TType.I32) {
                Timeout_in_sec = iprot.ReadI32();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == TType.I32) {
                Threshold = iprot.ReadI32();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            // User_id_UTF8 is read with ReadString under ID 4. Field 5 below is the bool, not the
            // byte array, because of the shifted IDs.
            case 4:
              if (field.Type == TType.String) {
                User_id_UTF8 = iprot.ReadString();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 5:
              if (field.Type == TType.Bool) {
                Enable_intermediate_replies = iprot.ReadBool();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 6:
              if (field.Type == TType.String) {
                Optional_param = iprot.ReadBinary();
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
        TStruct struc = new TStruct("biofinger_authenticate_db_args");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // Fields are written in ascending ID order, 1 to 6, each guarded by its own flag and, for
        // reference types, a null test.
        if (__isset.database_id) {
          field.Name = "database_id";
          field.Type = TType.Byte;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteByte(Database_id);
          oprot.WriteFieldEnd();
        }
        if (__isset.timeout_in_sec) {
          field.Name = "timeout_in_sec";
          field.Type = TType.I32;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(Timeout_in_sec);
          oprot.WriteFieldEnd();
        }
        if (__isset.threshold) {
          field.Name = "threshold";
          field.Type = TType.I32;
          field.ID = 3;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(Threshold);
          oprot.WriteFieldEnd();
        }
        // The string is written only when it is non-null and flagged, under ID 4.
        if (User_id_UTF8 != null && __isset.user_id_UTF8) {
          field.Name = "user_id_UTF8";
          field.Type = TType.String;
          field.ID = 4;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(User_id_UTF8);
          oprot.WriteFieldEnd();
        }
        if (__isset.enable_intermediate_replies) {
          field.Name = "enable_intermediate_replies";
          field.Type = TType.Bool;
          field.ID = 5;
          oprot.WriteFieldBegin(field);
          oprot.WriteBool(Enable_intermediate_replies);
          oprot.WriteFieldEnd();
        }
        if (Optional_param != null && __isset.optional_param) {
          field.Name = "optional_param";
          field.Type = TType.String;
          field.ID = 6;
          oprot.WriteFieldBegin(field);
          oprot.WriteBinary(Optional_param);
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
  public partial class biofinger_authenticate_db_result : TBase {
    /// <summary>
    /// Field 0 is a bool result and fields 1 to 7 are errors, including Inexistent_user_id_error at
    /// ID 1.
    /// </summary>
    private bool _success;
    private Inexistent_user_id_error _inexistant_user_xcept;
    private DB_empty_error _DB_empty_xcept;
    private Timeout_error _timeout_xcept;
    private Invalid_argument_error _invalid_argument_xcept;
    private Cancelled_error _cancelled_xcept;
    private Misplaced_finger_error _misplaced_finger_xcept;
    private Generic_error _generic_xcept;

    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool success;
      public bool inexistant_user_xcept;
      public bool DB_empty_xcept;
      public bool timeout_xcept;
      public bool invalid_argument_xcept;
      public bool cancelled_xcept;
      public bool misplaced_finger_xcept;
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

    public Inexistent_user_id_error Inexistant_user_xcept {
      get {
        return _inexistant_user_xcept;
      }
      set {
        __isset.inexistant_user_xcept = true;
        this._inexistant_user_xcept = value;
      }
    }

    public DB_empty_error DB_empty_xcept {
      get {
        return _DB_empty_xcept;
      }
      set {
        __isset.DB_empty_xcept = true;
        this._DB_empty_xcept = value;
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

    public Invalid_argument_error Invalid_argument_xcept {
      get {
        return _invalid_argument_xcept;
      }
      set {
        __isset.invalid_argument_xcept = true;
        this._invalid_argument_xcept = value;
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

    public Misplaced_finger_error Misplaced_finger_xcept {
      get {
        return _misplaced_finger_xcept;
      }
      set {
        __isset.misplaced_finger_xcept = true;
        this._misplaced_finger_xcept = value;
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

    public biofinger_authenticate_db_result() {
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
            // Field 0 must arrive as Bool. The seven error cases below each require the Struct
            // wire type.
            case 0:
              if (field.Type == TType.Bool) {
                Success = iprot.ReadBool();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 1:
              if (field.Type == TType.Struct) {
                Inexistant_user_xcept = new Inexistent_user_id_error();
                Inexistant_user_xcept.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == TType.Struct) {
                DB_empty_xcept = new DB_empty_error();
                DB_empty_xcept.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == TType.Struct) {
                Timeout_xcept = new Timeout_error();
                Timeout_xcept.Read(iprot);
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
            case 5:
              if (field.Type == TType.Struct) {
                Cancelled_xcept = new Cancelled_error();
                Cancelled_xcept.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 6:
              if (field.Type == TType.Struct) {
                Misplaced_finger_xcept = new Misplaced_finger_error();
                Misplaced_finger_xcept.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 7:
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
        TStruct struc = new TStruct("biofinger_authenticate_db_result");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // A raised success flag writes field 0 alone, regardless of the errors. Otherwise the
        // first raised error flag in ID order 1 to 7 is written, or nothing if its value is null.
        if (this.__isset.success) {
          field.Name = "Success";
          field.Type = TType.Bool;
          field.ID = 0;
          oprot.WriteFieldBegin(field);
          oprot.WriteBool(Success);
          oprot.WriteFieldEnd();
        } else if (this.__isset.inexistant_user_xcept) {
          if (Inexistant_user_xcept != null) {
            field.Name = "Inexistant_user_xcept";
            field.Type = TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Inexistant_user_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.DB_empty_xcept) {
          if (DB_empty_xcept != null) {
            field.Name = "DB_empty_xcept";
            field.Type = TType.Struct;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            DB_empty_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.timeout_xcept) {
          if (Timeout_xcept != null) {
            field.Name = "Timeout_xcept";
            field.Type = TType.Struct;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            Timeout_xcept.Write(oprot);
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
        } else if (this.__isset.cancelled_xcept) {
          if (Cancelled_xcept != null) {
            field.Name = "Cancelled_xcept";
            field.Type = TType.Struct;
            field.ID = 5;
            oprot.WriteFieldBegin(field);
            Cancelled_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.misplaced_finger_xcept) {
          if (Misplaced_finger_xcept != null) {
            field.Name = "Misplaced_finger_xcept";
            field.Type = TType.Struct;
            field.ID = 6;
            oprot.WriteFieldBegin(field);
            Misplaced_finger_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.generic_xcept) {
          if (Generic_xcept != null) {
            field.Name = "Generic_xcept";
            field.Type = TType.Struct;
            field.ID = 7;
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
  public partial class biofinger_authenticate_ref_args : TBase {
    /// <summary>
    /// Has no database field. Timeout is field 1, threshold field 2, a list of User_templates field
    /// 3, the bool field 4 and the byte array field 5.
    /// </summary>
    private int _timeout_in_sec;
    private int _threshold;
    private List<User_templates> _ref_template_list;
    private bool _enable_intermediate_replies;
    private byte[] _optional_param;

    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool timeout_in_sec;
      public bool threshold;
      public bool ref_template_list;
      public bool enable_intermediate_replies;
      public bool optional_param;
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

    public int Threshold {
      get {
        return _threshold;
      }
      set {
        __isset.threshold = true;
        this._threshold = value;
      }
    }

    /// <summary>
    /// Holds the list of User_templates structs that Read and Write carry as field 3.
    /// </summary>
    public List<User_templates> Ref_template_list {
      get {
        return _ref_template_list;
      }
      set {
        __isset.ref_template_list = true;
        this._ref_template_list = value;
      }
    }

    public bool Enable_intermediate_replies {
      get {
        return _enable_intermediate_replies;
      }
      set {
        __isset.enable_intermediate_replies = true;
        this._enable_intermediate_replies = value;
      }
    }

    public byte[] Optional_param {
      get {
        return _optional_param;
      }
      set {
        __isset.optional_param = true;
        this._optional_param = value;
      }
    }

    public biofinger_authenticate_ref_args() {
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
                Timeout_in_sec = iprot.ReadI32();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == TType.I32) {
                Threshold = iprot.ReadI32();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == TType.List) {
                {
                  // A fresh list replaces any earlier one. Each element is a new User_templates
                  // filled by its own Read, appended in wire order.
                  Ref_template_list = new List<User_templates>();
                  TList _list47 = iprot.ReadListBegin();
                  for( int _i48 = 0; _i48 < _list47.Count; ++_i48)
                  {
                    User_templates _elem49;
                    _elem49 = new User_templates();
                    _elem49.Read(iprot);
                    Ref_template_list.Add(_elem49);
                  }
                  iprot.ReadListEnd();
                }
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 4:
              if (field.Type == TType.Bool) {
                Enable_intermediate_replies = iprot.ReadBool();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 5:
              if (field.Type == TType.String) {
                Optional_param = iprot.ReadBinary();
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
        TStruct struc = new TStruct("biofinger_authenticate_ref_args");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        if (__isset.timeout_in_sec) {
          field.Name = "timeout_in_sec";
          field.Type = TType.I32;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(Timeout_in_sec);
          oprot.WriteFieldEnd();
        }
        if (__isset.threshold) {
          field.Name = "threshold";
          field.Type = TType.I32;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(Threshold);
          oprot.WriteFieldEnd();
        }
        // The template list is written only when it is non-null and flagged. An empty list is sent
        // as a header with count 0.
        if (Ref_template_list != null && __isset.ref_template_list) {
          field.Name = "ref_template_list";
          field.Type = TType.List;
          field.ID = 3;
          oprot.WriteFieldBegin(field);
          {
            // The header declares Struct elements with the list's current Count. Every element
            // must be non-null because each writes itself.
            oprot.WriteListBegin(new TList(TType.Struct, Ref_template_list.Count));
            foreach (User_templates _iter50 in Ref_template_list)
            {
              _iter50.Write(oprot);
            }
            oprot.WriteListEnd();
          }
          oprot.WriteFieldEnd();
        }
        if (__isset.enable_intermediate_replies) {
          field.Name = "enable_intermediate_replies";
          field.Type = TType.Bool;
          field.ID = 4;
          oprot.WriteFieldBegin(field);
          oprot.WriteBool(Enable_intermediate_replies);
          oprot.WriteFieldEnd();
        }
        if (Optional_param != null && __isset.optional_param) {
          field.Name = "optional_param";
          field.Type = TType.String;
          field.ID = 5;
          oprot.WriteFieldBegin(field);
          oprot.WriteBinary(Optional_param);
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
  public partial class biofinger_authenticate_ref_result : TBase {
    /// <summary>
    /// Field 0 is a bool result and fields 1 to 7 are errors. Unsupported_format_error and
    /// Incompatible_ref_error take IDs 1 and 2.
    /// </summary>
    private bool _success;
    private Unsupported_format_error _unsupported_format_xcept;
    private Incompatible_ref_error _incomptible_ref_xcept;
    private Timeout_error _timeout_xcept;
    private Invalid_argument_error _invalid_argument_xcept;
    private Cancelled_error _cancelled_xcept;
    private Misplaced_finger_error _misplaced_finger_xcept;
    private Generic_error _generic_xcept;

    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool success;
      public bool unsupported_format_xcept;
      public bool incomptible_ref_xcept;
      public bool timeout_xcept;
      public bool invalid_argument_xcept;
      public bool cancelled_xcept;
      public bool misplaced_finger_xcept;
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

    public Unsupported_format_error Unsupported_format_xcept {
      get {
        return _unsupported_format_xcept;
      }
      set {
        __isset.unsupported_format_xcept = true;
        this._unsupported_format_xcept = value;
      }
    }

    public Incompatible_ref_error Incomptible_ref_xcept {
      get {
        return _incomptible_ref_xcept;
      }
      set {
        __isset.incomptible_ref_xcept = true;
        this._incomptible_ref_xcept = value;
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

    public Invalid_argument_error Invalid_argument_xcept {
      get {
        return _invalid_argument_xcept;
      }
      set {
        __isset.invalid_argument_xcept = true;
        this._invalid_argument_xcept = value;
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

    public Misplaced_finger_error Misplaced_finger_xcept {
      get {
        return _misplaced_finger_xcept;
      }
      set {
        __isset.misplaced_finger_xcept = true;
        this._misplaced_finger_xcept = value;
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

    public biofinger_authenticate_ref_result() {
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
            // Field 0 is accepted only as Bool. Other types under ID 0 are skipped, and the flag
            // stays down.
            case 0:
              if (field.Type == TType.Bool) {
                Success = iprot.ReadBool();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 1:
              if (field.Type == TType.Struct) {
                Unsupported_format_xcept = new Unsupported_format_error();
                Unsupported_format_xcept.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == TType.Struct) {
                Incomptible_ref_xcept = new Incompatible_ref_error();
                Incomptible_ref_xcept.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == TType.Struct) {
                Timeout_xcept = new Timeout_error();
                Timeout_xcept.Read(iprot);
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
            case 5:
              if (field.Type == TType.Struct) {
                Cancelled_xcept = new Cancelled_error();
                Cancelled_xcept.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 6:
              if (field.Type == TType.Struct) {
                Misplaced_finger_xcept = new Misplaced_finger_error();
                Misplaced_finger_xcept.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 7:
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
        TStruct struc = new TStruct("biofinger_authenticate_ref_result");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // Checks the success flag first, then the error flags in ID order 1 to 7. Exactly one
        // branch at most runs, so the reply carries at most one field.
        if (this.__isset.success) {
          field.Name = "Success";
          field.Type = TType.Bool;
          field.ID = 0;
          oprot.WriteFieldBegin(field);
          oprot.WriteBool(Success);
          oprot.WriteFieldEnd();
        } else if (this.__isset.unsupported_format_xcept) {
          if (Unsupported_format_xcept != null) {
            field.Name = "Unsupported_format_xcept";
            field.Type = TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Unsupported_format_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.incomptible_ref_xcept) {
          if (Incomptible_ref_xcept != null) {
            field.Name = "Incomptible_ref_xcept";
            field.Type = TType.Struct;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            Incomptible_ref_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.timeout_xcept) {
          if (Timeout_xcept != null) {
            field.Name = "Timeout_xcept";
            field.Type = TType.Struct;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            Timeout_xcept.Write(oprot);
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
        } else if (this.__isset.cancelled_xcept) {
          if (Cancelled_xcept != null) {
            field.Name = "Cancelled_xcept";
            field.Type = TType.Struct;
            field.ID = 5;
            oprot.WriteFieldBegin(field);
            Cancelled_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.misplaced_finger_xcept) {
          if (Misplaced_finger_xcept != null) {
            field.Name = "Misplaced_finger_xcept";
            field.Type = TType.Struct;
            field.ID = 6;
            oprot.WriteFieldBegin(field);
            Misplaced_finger_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.generic_xcept) {
          if (Generic_xcept != null) {
            field.Name = "Generic_xcept";
            field.Type = TType.Struct;
            field.ID = 7;
            oprot.WriteFieldBegin(field);
            Generic_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        }
        // Ends the struct with a Stop marker whether or not a field was written, so the reader's
        // loop always terminates.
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
