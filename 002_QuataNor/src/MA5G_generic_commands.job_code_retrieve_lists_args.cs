/*
 * Holds the arguments of the job_code_retrieve_lists call: a set of 16-bit list numbers under
 * field ID 1. Read fills a THashSet from the protocol's set encoding and skips unknown or mistyped
 * fields. Write sends the set only when it is non-null and its isset flag is on.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;


public partial class MA5G_generic_commands{

  [Serializable]
  public partial class job_code_retrieve_lists_args : TBase {
    /// <summary>
    /// Backing set; assign through List_numbers so the isset flag follows.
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
        // Assigning null still marks the field set, but Write and ToString both skip a null set.
        __isset.list_numbers = true;
        this._list_numbers = value;
      }
    }

    public job_code_retrieve_lists_args() {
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
                  // A new set replaces any earlier one, so a repeated field 1 keeps only the last.
                  List_numbers = new THashSet<short>();
                  TSet _set74 = iprot.ReadSetBegin();
                  // The loop runs for the count in the set header, but a repeated value adds
                  // nothing: a header count of 3 with values 2, 2, 5 leaves two entries.
                  for( int _i75 = 0; _i75 < _set74.Count; ++_i75)
                  {
                    short _elem76 = 0;
                    _elem76 = iprot.ReadI16();
                    List_numbers.Add(_elem76);
                  }
                  iprot.ReadSetEnd();
                }
              } else { 
                // A field 1 that does not have Set type is skipped and the set stays unassigned.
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
        TStruct struc = new TStruct("job_code_retrieve_lists_args");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        if (List_numbers != null && __isset.list_numbers) {
          field.Name = "list_numbers";
          field.Type = TType.Set;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          {
            // The header count comes from the set's current size, so it always matches the number
            // of values written next.
            oprot.WriteSetBegin(new TSet(TType.I16, List_numbers.Count));
            // Values go out in the set's enumeration order, which need not be the order in which
            // they were added.
            foreach (short _iter77 in List_numbers)
            {
              oprot.WriteI16(_iter77);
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

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("job_code_retrieve_lists_args(");
      bool __first = true;
      if (List_numbers != null && __isset.list_numbers) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("List_numbers: ");
        // The set object is appended as is, so the text is whatever its own ToString produces.
        __sb.Append(List_numbers);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
