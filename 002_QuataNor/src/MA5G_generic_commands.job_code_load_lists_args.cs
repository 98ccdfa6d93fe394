/*
 * Holds the arguments of the job_code_load_lists call: one list of Jobcode_list structs under
 * field ID 1. Read rebuilds the list from the protocol, skipping unknown IDs and fields of the
 * wrong type. Write emits the field only when the list is non-null and marked set. The __isset
 * flags track which properties were assigned through their setters, and both Read and ToString
 * depend on them.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;


public partial class MA5G_generic_commands{

  [Serializable]
  public partial class job_code_load_lists_args : TBase {
    /// <summary>
    /// Backing store for List_values; assign through the property so the isset flag is updated.
    /// </summary>
    private List<Jobcode_list> _list_values;

    /// <summary>
    /// A struct, so every flag starts false on construction and is copied along with the object's
    /// value.
    /// </summary>
    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool list_values;
    }

    public List<Jobcode_list> List_values {
      get {
        return _list_values;
      }
      set {
        // The flag is set even when the value is null, and Write then still omits the field
        // because it also checks for null.
        __isset.list_values = true;
        this._list_values = value;
      }
    }

    public job_code_load_lists_args() {
    }

    /// <summary>
    /// Increment and decrement of the recursion depth are paired in try/finally, so the counter
    /// stays balanced even when a nested read throws.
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
              if (field.Type == TType.List) {
                {
                  // A new list replaces any previous value, so a second field 1 in the stream
                  // discards the first list.
                  List_values = new List<Jobcode_list>();
                  TList _list41 = iprot.ReadListBegin();
                  for( int _i42 = 0; _i42 < _list41.Count; ++_i42)
                  {
                    Jobcode_list _elem43 = new Jobcode_list();
                    _elem43.Read(iprot);
                    List_values.Add(_elem43);
                  }
                  iprot.ReadListEnd();
                }
              } else { 
                // Field 1 with a type other than List is skipped, not treated as an error, and
                // List_values stays unassigned.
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
        TStruct struc = new TStruct("job_code_load_lists_args");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // An empty list is still written, as a list header with count 0, which keeps it distinct
        // from an unset field.
        if (List_values != null && __isset.list_values) {
          field.Name = "list_values";
          field.Type = TType.List;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          {
            // The header records element type Struct and the count; for 3 entries the header says
            // 3 and three struct bodies follow.
            oprot.WriteListBegin(new TList(TType.Struct, List_values.Count));
            foreach (Jobcode_list _iter44 in List_values)
            {
              _iter44.Write(oprot);
            }
            oprot.WriteListEnd();
          }
          oprot.WriteFieldEnd();
        }
        // The stop marker ends the struct even when no field was written.
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
      finally
      {
        oprot.DecrementRecursionDepth();
      }
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("job_code_load_lists_args(");
      bool __first = true;
      if (List_values != null && __isset.list_values) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("List_values: ");
        __sb.Append(List_values);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
