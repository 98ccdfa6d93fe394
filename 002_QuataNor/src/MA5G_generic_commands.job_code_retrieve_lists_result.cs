/*
 * Holds the outcome of the job_code_retrieve_lists call: the returned lists as Success with field
 * ID 0, or one of two exceptions with IDs 1 and 2. Read fills whichever fields appear in the
 * stream. Write emits only the first set field, checking Success before the exceptions. Flags in
 * __isset, set by the property setters, drive that choice.
 */
using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

public partial class MA5G_generic_commands{

  [Serializable]
  public partial class job_code_retrieve_lists_result : TBase {
    /// <summary>
    /// The return value travels under field ID 0, and the exceptions use IDs 1 and 2.
    /// </summary>
    private List<Jobcode_list> _success;
    private Job_code_list_data_invalid _jc_invalid_list_ex;
    private Generic_error _generic_xcept;
    /// <summary>
    /// Flags start false and are turned on by the setters, never cleared in the code shown.
    /// </summary>
    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool success;
      public bool jc_invalid_list_ex;
      public bool generic_xcept;
    }

    public List<Jobcode_list> Success {
      get {
        return _success;
      }
      set {
        __isset.success = true;
        this._success = value;
      }
    }

    public Job_code_list_data_invalid Jc_invalid_list_ex {
      get {
        return _jc_invalid_list_ex;
      }
      set {
        __isset.jc_invalid_list_ex = true;
        this._jc_invalid_list_ex = value;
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

    public job_code_retrieve_lists_result() {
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
                  // Each Success field read starts a new list, and every element is a freshly read
                  // Jobcode_list struct.
                  Success = new List<Jobcode_list>();
                  TList _list78 = iprot.ReadListBegin();
                  for( int _i79 = 0; _i79 < _list78.Count; ++_i79)
                  {
                    Jobcode_list _elem80;
                    _elem80 = new Jobcode_list();
                    _elem80.Read(iprot);
                    Success.Add(_elem80);
                  }
                  iprot.ReadListEnd();
                }
              } else { 
                // A field 0 of the wrong type is skipped, so Success stays unset rather than
                // becoming an empty list.
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 1:
              if (field.Type == TType.Struct) {
                Jc_invalid_list_ex = new Job_code_list_data_invalid();
                Jc_invalid_list_ex.Read(iprot);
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
        TStruct struc = new TStruct("job_code_retrieve_lists_result");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // Success takes priority: if it and generic_xcept are both set, only the list is written.
        if (this.__isset.success) {
          // If Success is marked set but null, the chain stops here and no exception is written
          // either.
          if (Success != null) {
            field.Name = "Success";
            field.Type = TType.List;
            field.ID = 0;
            oprot.WriteFieldBegin(field);
            {
              // An empty result list is still sent with count 0, so the reader gets an empty
              // Success instead of an unset one.
              oprot.WriteListBegin(new TList(TType.Struct, Success.Count));
              foreach (Jobcode_list _iter81 in Success)
              {
                _iter81.Write(oprot);
              }
              oprot.WriteListEnd();
            }
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.jc_invalid_list_ex) {
          if (Jc_invalid_list_ex != null) {
            field.Name = "Jc_invalid_list_ex";
            field.Type = TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Jc_invalid_list_ex.Write(oprot);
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
        // The stop marker always closes the struct, including when no field was chosen.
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
