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
    /// On success, Success holds the lists that were returned. An error is reported through either
    /// the invalid-list-data field or the generic field instead.
    /// </summary>
    private List<Jobcode_list> _success;
    private Job_code_list_data_invalid _jc_invalid_list_ex;
    private Generic_error _generic_xcept;
    /// <summary>
    /// Setting any property flips its Isset flag even when the value is null, so a flag alone does
    /// not prove that a value is present.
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
  }
}
