/*
 * Holds the outcome of the job_code_load_lists call, which returns no value: four exception slots
 * with field IDs 1 to 4. Read can set any of them from the stream. Write emits at most one, the
 * first set slot in ID order. The __isset flags decide which slot that is, and ToString lists
 * every slot that is set and non-null.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

public partial class MA5G_generic_commands{

  [Serializable]
  public partial class job_code_load_lists_result : TBase {
    /// <summary>
    /// Each exception slot is paired with a flag in Isset that its property setter turns on.
    /// </summary>
    private Job_code_list_data_invalid _jc_invalid_list_ex;
    private Job_code_list_array_full _jc_list_full_ex;
    private Invalid_job_code_array_length _jc_invalid_array_length_ex;
    private Generic_error _generic_xcept;

    public Isset __isset;
    /// <summary>
    /// All flags start false; more than one can end up true if several setters run or the stream
    /// carries several fields.
    /// </summary>
    [Serializable]  public struct Isset {
      public bool jc_invalid_list_ex;
      public bool jc_list_full_ex;
      public bool jc_invalid_array_length_ex;
      public bool generic_xcept;
    }

    public Job_code_list_data_invalid Jc_invalid_list_ex {
      get {
        return _jc_invalid_list_ex;
      }
      set {
        // Setting the property marks the slot even for a null value, which affects Write's
        // selection below.
        __isset.jc_invalid_list_ex = true;
        this._jc_invalid_list_ex = value;
      }
    }

    public Job_code_list_array_full Jc_list_full_ex {
      get {
        return _jc_list_full_ex;
      }
      set {
        __isset.jc_list_full_ex = true;
        this._jc_list_full_ex = value;
      }
    }

    public Invalid_job_code_array_length Jc_invalid_array_length_ex {
      get {
        return _jc_invalid_array_length_ex;
      }
      set {
        __isset.jc_invalid_array_length_ex = true;
        this._jc_invalid_array_length_ex = value;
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

    public job_code_load_lists_result() {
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
          // Matching is by field ID only; the name written by Write plays no part in decoding
          // here.
          switch (field.ID)
          {
            case 1:
              if (field.Type == TType.Struct) {
                // A fresh exception object is built and filled from the nested struct; a repeated
                // ID replaces the earlier object.
                Jc_invalid_list_ex = new Job_code_list_data_invalid();
                Jc_invalid_list_ex.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == TType.Struct) {
                Jc_list_full_ex = new Job_code_list_array_full();
                Jc_list_full_ex.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == TType.Struct) {
                Jc_invalid_array_length_ex = new Invalid_job_code_array_length();
                Jc_invalid_array_length_ex.Read(iprot);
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
        TStruct struc = new TStruct("job_code_load_lists_result");
        oprot.WriteStructBegin(struc);
        TField field = new TField();

        // The else-if chain writes only one exception: with both jc_list_full_ex and generic_xcept
        // set, only field 2 is sent.
        if (this.__isset.jc_invalid_list_ex) {
          // If the first set slot holds null, nothing is written at all, even when a later slot
          // has a value, because the chain has already been entered.
          if (Jc_invalid_list_ex != null) {
            field.Name = "Jc_invalid_list_ex";
            field.Type = TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Jc_invalid_list_ex.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.jc_list_full_ex) {
          if (Jc_list_full_ex != null) {
            field.Name = "Jc_list_full_ex";
            field.Type = TType.Struct;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            Jc_list_full_ex.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.jc_invalid_array_length_ex) {
          if (Jc_invalid_array_length_ex != null) {
            field.Name = "Jc_invalid_array_length_ex";
            field.Type = TType.Struct;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            Jc_invalid_array_length_ex.Write(oprot);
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
        // With no slot set, the output is just the stop marker, an empty struct.
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
      finally
      {
        oprot.DecrementRecursionDepth();
      }
    }

    /// <summary>
    /// Unlike Write, every set, non-null slot is listed here, separated by commas, e.g.
    /// "job_code_load_lists_result(Jc_list_full_ex: ..., Generic_xcept: ...)".
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("job_code_load_lists_result(");
      bool __first = true;
      if (Jc_invalid_list_ex != null && __isset.jc_invalid_list_ex) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Jc_invalid_list_ex: ");
        __sb.Append(Jc_invalid_list_ex== null ? "<null>" : Jc_invalid_list_ex.ToString());
      }
      if (Jc_list_full_ex != null && __isset.jc_list_full_ex) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Jc_list_full_ex: ");
        __sb.Append(Jc_list_full_ex== null ? "<null>" : Jc_list_full_ex.ToString());
      }
      if (Jc_invalid_array_length_ex != null && __isset.jc_invalid_array_length_ex) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Jc_invalid_array_length_ex: ");
        __sb.Append(Jc_invalid_array_length_ex== null ? "<null>" : Jc_invalid_array_length_ex.ToString());
      }
      if (Generic_xcept != null && __isset.generic_xcept) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Generic_xcept: ");
        __sb.Append(Generic_xcept== null ? "<null>" : Generic_xcept.ToString());
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
