/*
 * Exposes a remote command set over Thrift through three parts: an interface listing the
 * operations a server implements, a blocking client that turns each call into a request message
 * and waits for its reply, and a processor that maps incoming method names to handler delegates.
 * Each client operation calls its send half, which writes a Call message named after the
 * operation, serializes an args struct and flushes, then its recv half, which reads the reply and
 * either returns the success value or throws. Both halves share the oprot_, iprot_ and seqid_
 * members inherited from the base client, so a send must be followed by its own recv before
 * another call starts.
 */
using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

public partial class MA5G_generic_commands {
  /// <summary>
  /// Server implementations must provide these operations as well as those inherited from the
  /// common interface; the Processor below dispatches incoming requests to whichever object
  /// implements it. Set-typed parameters such as THashSet carry no duplicates, so repeated list
  /// numbers or field codes collapse to one entry before they are sent.
  /// </summary>
  public interface Iface : Common_generic_commands.Iface {
    List<Jobcode_list> job_code_retrieve_lists(THashSet<short> list_numbers);
    List<short> job_code_retrieve_list_indices();
    void job_code_check_value_against_user(string user_id, int jobcode_value);
    bool job_code_empty_lists(THashSet<short> list_numbers);
    void job_code_remove_all_lists();
    Transaction_log_status transaction_log_get_status(Transaction_log_filter filter);
    /// <summary>
    /// The required_fields set is sent alongside the filter, and the client passes both through
    /// unchanged.
    /// </summary>
    List<Transaction_log_DB_record> transaction_log_retrieve(Transaction_log_filter filter, THashSet<Transaction_log_DB_fields> required_fields);
    void transaction_log_delete_all();
    THashSet<Transaction_log_DB_fields> transaction_log_get_fields();
    void transaction_log_delete(Transaction_log_filter filter);
    void transaction_log_tag_read(Transaction_log_filter filter);
    THashSet<string> config_get_all_params_name();
    List<Variant> config_get_params(List<string> param_list_UTF8);
    void config_set_params(Dictionary<string, Variant> param_map);
    Dictionary<string, Parameter_range> config_get_range(List<string> param_keys);
    /// <summary>
    /// Parameters typed byte[] are opaque to this layer: the client and processor only carry them
    /// and never inspect their contents.
    /// </summary>
    bool cls_authenticate_user(int timeout_in_sec, byte[] authent_param);
    string biofinger_identify(sbyte database_id, int timeout_in_sec, int threshold, bool enable_intermediate_replies, byte[] optional_param);
    bool biofinger_authenticate_db(sbyte database_id, int timeout_in_sec, int threshold, string user_id_UTF8, bool enable_intermediate_replies, byte[] optional_param);
    bool biofinger_authenticate_ref(int timeout_in_sec, int threshold, List<User_templates> ref_template_list, bool enable_intermediate_replies, byte[] optional_param);
    void events_set_config(Dictionary<Transaction_log_action_code, Event_config> events);
    Dictionary<Transaction_log_action_code, Event_config> events_get_config(THashSet<Transaction_log_action_code> event_IDs);
    void licenses_add(byte[] license);
    List<string> licenses_get();
    Dictionary<string, Variant> config_get_video_phone_params();
    void config_set_video_phone_params(Dictionary<string, Variant> params_video_phone);
    void send_to_host(string host_config, byte[] data);
    List<string> retrieve_language_file_list();
    void start_firmware_upgrade(Generic_firmware_type type);
    void MMI_play(byte[] mmi_config);
    void force_enroll();
    void authorized_IP_delete(string str_ip);
    List<string> authorized_IP_get_range_list(int ip_protocol_type);
    void authorized_IP_add_range(string str_start_ip, string str_end_ip);
    void authorized_IP_delete_range(string str_start_ip, string str_end_ip);
    bool password_set(string id, string password_old, string password_new);
    bool password_verify(string id, string password);
    bool password_reset(string id);
    bool passphrase_set(string id, string passphrase);
    bool passphrase_reset(string id);
    string retrieve_keypad_input(int timeout_in_sec);
    byte[] access_schedule_retrieve(int schedule_index);
    void access_schedule_store(byte[] schedule_data);
    void access_schedule_delete(int schedule_index);
    byte[] door_open_schedule_retrieve();
    void door_open_schedule_store(byte[] schedule_data);
    void door_open_schedule_delete();
    byte[] holiday_schedule_retrieve(int schedule_index);
    void holiday_schedule_store(byte[] schedule_data);
    void holiday_schedule_delete(int schedule_index);
    List<WIFI_network_info> scan_WIFI_networks();
  }

  /// <summary>
  /// The client is synchronous: every public operation blocks in its recv half until the matching
  /// reply has been read, so calls on one instance cannot overlap.
  /// </summary>
  public class Client : Common_generic_commands.Client {
    /// <summary>
    /// The same protocol object serves as both input and output, so requests and replies travel
    /// over one transport.
    /// </summary>
    public Client(TProtocol prot) : base(prot, prot)
    {
    }

    /// <summary>
    /// If the send half throws, the receive half is never reached, so a transport failure surfaces
    /// before any read is attempted.
    /// </summary>
    public THashSet<string> config_get_all_params_name()
    {
      send_config_get_all_params_name();
      return recv_config_get_all_params_name();
    }

    /// <summary>
    /// The args struct for this call has no fields, so the request body is an empty struct.
    /// Flushing is required because a buffered transport may otherwise hold the request while the
    /// receive half blocks waiting for a reply that cannot arrive.
    /// </summary>
    public void send_config_get_all_params_name()
    {
      oprot_.WriteMessageBegin(new TMessage("config_get_all_params_name", TMessageType.Call, seqid_));
      config_get_all_params_name_args args = new config_get_all_params_name_args();
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    /// <summary>
    /// Outcomes are checked in a fixed order: a protocol-level exception message first, then a
    /// success value, then the declared exception, and finally a MissingResult error when the reply
    /// set nothing.
    /// </summary>
    public THashSet<string> recv_config_get_all_params_name()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      // An Exception-typed reply stands for a failure outside the declared exceptions. The message
      // is ended before throwing so the input protocol is left at a message boundary for the next
      // call.
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      config_get_all_params_name_result result = new config_get_all_params_name_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      // The success flag is tested before any exception flag, so a reply that set a value is
      // returned even if another field was also set.
      if (result.__isset.success) {
        return result.Success;
      }
      if (result.__isset.generic_xcept) {
        throw result.Generic_xcept;
      }
      // Reached only when the reply carried neither a value nor the declared exception, for
      // example an empty result struct.
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "config_get_all_params_name failed: unknown result");
    }

    /// <summary>
    /// Sends the requested parameter names and returns the list of values the server replies with.
    /// </summary>
    public List<Variant> config_get_params(List<string> param_list_UTF8)
    {
      send_config_get_params(param_list_UTF8);
      return recv_config_get_params();
    }

    public void send_config_get_params(List<string> param_list_UTF8)
    {
      oprot_.WriteMessageBegin(new TMessage("config_get_params", TMessageType.Call, seqid_));
      config_get_params_args args = new config_get_params_args();
      // The caller's list is assigned to the args struct as is and is serialized by the following
      // Write.
      args.Param_list_UTF8 = param_list_UTF8;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    /// <summary>
    /// Two declared exceptions are possible here; the one for unknown parameters is checked first,
    /// so it wins when both flags are set.
    /// </summary>
    public List<Variant> recv_config_get_params()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      config_get_params_result result = new config_get_params_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      if (result.__isset.success) {
        return result.Success;
      }
      if (result.__isset.inexistant_param_xcept) {
        throw result.Inexistant_param_xcept;
      }
      if (result.__isset.generic_xcept) {
        throw result.Generic_xcept;
      }
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "config_get_params failed: unknown result");
    }

    /// <summary>
    /// Requests range information for the given keys and returns it keyed by parameter name.
    /// </summary>
    public Dictionary<string, Parameter_range> config_get_range(List<string> param_keys)
    {
      send_config_get_range(param_keys);
      return recv_config_get_range();
    }

    public void send_config_get_range(List<string> param_keys)
    {
      oprot_.WriteMessageBegin(new TMessage("config_get_range", TMessageType.Call, seqid_));
      config_get_range_args args = new config_get_range_args();
      args.Param_keys = param_keys;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    /// <summary>
    /// Follows the same order as the other receive halves: protocol exception, success,
    /// unknown-parameter exception, generic exception, then MissingResult.
    /// </summary>
    public Dictionary<string, Parameter_range> recv_config_get_range()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      config_get_range_result result = new config_get_range_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      if (result.__isset.success) {
        return result.Success;
      }
      if (result.__isset.inexistant_param_xcept) {
        throw result.Inexistant_param_xcept;
      }
      if (result.__isset.generic_xcept) {
        throw result.Generic_xcept;
      }
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "config_get_range failed: unknown result");
    }

    /// <summary>
    /// Nothing is returned; success is signalled only by the absence of any thrown exception.
    /// </summary>
    public void config_set_params(Dictionary<string, Variant> param_map)
    {
      send_config_set_params(param_map);
      recv_config_set_params();
    }

    public void send_config_set_params(Dictionary<string, Variant> param_map)
    {
      oprot_.WriteMessageBegin(new TMessage("config_set_params", TMessageType.Call, seqid_));
      config_set_params_args args = new config_set_params_args();
      args.Param_map = param_map;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    /// <summary>
    /// A void call has no success field, so the reply is inspected only for exceptions, and a reply
    /// with none of them set counts as success.
    /// </summary>
    public void recv_config_set_params()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      config_set_params_result result = new config_set_params_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      // Five exceptions are checked in this order: unknown parameter, invalid value, license, SD
      // card, generic. If a reply set several, only the first in this order is thrown.
      if (result.__isset.inexistant_param_xcept) {
        throw result.Inexistant_param_xcept;
      }
      if (result.__isset.invalid_value_xcept) {
        throw result.Invalid_value_xcept;
      }
      if (result.__isset.license_not_xcept) {
        throw result.License_not_xcept;
      }
      if (result.__isset.sd_card_not_found_xcept) {
        throw result.Sd_card_not_found_xcept;
      }
      if (result.__isset.generic_xcept) {
        throw result.Generic_xcept;
      }
      // Returning here without a value is the only success path for this call.
      return;
    }

    /// <summary>
    /// Sends the requested event identifiers as a set and returns the configuration map the server
    /// replies with.
    /// </summary>
    public Dictionary<Transaction_log_action_code, Event_config> events_get_config(THashSet<Transaction_log_action_code> event_IDs)
    {
      send_events_get_config(event_IDs);
      return recv_events_get_config();
    }

    public void send_events_get_config(THashSet<Transaction_log_action_code> event_IDs)
    {
      oprot_.WriteMessageBegin(new TMessage("events_get_config", TMessageType.Call, seqid_));
      events_get_config_args args = new events_get_config_args();
      // The identifier set is sent as given; an empty set is serialized like any other.
      args.Event_IDs = event_IDs;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public Dictionary<Transaction_log_action_code, Event_config> recv_events_get_config()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      events_get_config_result result = new events_get_config_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      // As with the other value-returning calls, a present success value takes priority over the
      // invalid-argument and generic exception checks below.
      if (result.__isset.success) {
        return result.Success;
      }
      if (result.__isset.invalid_argument_xcept) {
        throw result.Invalid_argument_xcept;
      }
      if (result.__isset.generic_xcept) {
        throw result.Generic_xcept;
      }
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "events_get_config failed: unknown result");
    }

    /// <summary>
    /// Writes the whole event configuration map in one request and waits for an empty or exception
    /// reply.
    /// </summary>
    public void events_set_config(Dictionary<Transaction_log_action_code, Event_config> events)
    {
      send_events_set_config(events);
      recv_events_set_config();
    }

    public void send_events_set_config(Dictionary<Transaction_log_action_code, Event_config> events)
    {
      oprot_.WriteMessageBegin(new TMessage("events_set_config", TMessageType.Call, seqid_));
      events_set_config_args args = new events_set_config_args();
      args.Events = events;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    /// <summary>
    /// Like the configuration setter, success is the normal return when neither the
    /// invalid-argument nor the generic exception flag is set.
    /// </summary>
    public void recv_events_set_config()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      events_set_config_result result = new events_set_config_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      if (result.__isset.invalid_argument_xcept) {
        throw result.Invalid_argument_xcept;
      }
      if (result.__isset.generic_xcept) {
        throw result.Generic_xcept;
      }
      return;
    }

    /// <summary>
    /// Sends a filter and returns the status object the server computes for it; the client does not
    /// inspect the filter.
    /// </summary>
    public Transaction_log_status transaction_log_get_status(Transaction_log_filter filter)
    {
      send_transaction_log_get_status(filter);
      return recv_transaction_log_get_status();
    }

    public void send_transaction_log_get_status(Transaction_log_filter filter)
    {
      oprot_.WriteMessageBegin(new TMessage("transaction_log_get_status", TMessageType.Call, seqid_));
      transaction_log_get_status_args args = new transaction_log_get_status_args();
      args.Filter = filter;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    /// <summary>
    /// Checks the invalid-argument exception before the generic one, so a filter rejected by the
    /// server surfaces with the more specific exception.
    /// </summary>
    public Transaction_log_status recv_transaction_log_get_status()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      transaction_log_get_status_result result = new transaction_log_get_status_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      if (result.__isset.success) {
        return result.Success;
      }
      if (result.__isset.invalid_arg_xcept) {
        throw result.Invalid_arg_xcept;
      }
      if (result.__isset.generic_xcept) {
        throw result.Generic_xcept;
      }
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "transaction_log_get_status failed: unknown result");
    }

    /// <summary>
    /// Both the filter and the required-field set go into a single request, and the returned
    /// records come back as one list.
    /// </summary>
    public List<Transaction_log_DB_record> transaction_log_retrieve(Transaction_log_filter filter, THashSet<Transaction_log_DB_fields> required_fields)
    {
      send_transaction_log_retrieve(filter, required_fields);
      return recv_transaction_log_retrieve();
    }

    public void send_transaction_log_retrieve(Transaction_log_filter filter, THashSet<Transaction_log_DB_fields> required_fields)
    {
      oprot_.WriteMessageBegin(new TMessage("transaction_log_retrieve", TMessageType.Call, seqid_));
      transaction_log_retrieve_args args = new transaction_log_retrieve_args();
      // Both argument fields must be assigned before Write, because Write serializes the args
      // struct as it stands at that moment.
      args.Filter = filter;
      args.Required_fields = required_fields;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    /// <summary>
    /// A list is returned only when the success flag is set; an empty list sent by the server still
    /// counts as success.
    /// </summary>
    public List<Transaction_log_DB_record> recv_transaction_log_retrieve()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      transaction_log_retrieve_result result = new transaction_log_retrieve_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      if (result.__isset.success) {
        return result.Success;
      }
      if (result.__isset.invalid_arg_xcept) {
        throw result.Invalid_arg_xcept;
      }
      if (result.__isset.generic_xcept) {
        throw result.Generic_xcept;
      }
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "transaction_log_retrieve failed: unknown result");
    }

    /// <summary>
    /// Takes no arguments and returns nothing; completion is known only once the receive half has
    /// read the reply.
    /// </summary>
    public void transaction_log_delete_all()
    {
      send_transaction_log_delete_all();
      recv_transaction_log_delete_all();
    }

    /// <summary>
    /// As with the other parameterless calls, the args struct is empty, and the flush still has to
    /// happen before the receive half blocks.
    /// </summary>
    public void send_transaction_log_delete_all()
    {
      oprot_.WriteMessageBegin(new TMessage("transaction_log_delete_all", TMessageType.Call, seqid_));
      transaction_log_delete_all_args args = new transaction_log_delete_all_args();
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public void recv_transaction_log_delete_all()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      transaction_log_delete_all_result result = new transaction_log_delete_all_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      // The generic exception is the only declared failure for this call, so any other populated
      // reply is treated as success.
      if (result.__isset.generic_xcept) {
        throw result.Generic_xcept;
      }
      return;
    }
  }

  public partial class Processor {
    /// <summary>
    /// The base constructor receives the same implementation; this constructor then stores it and
    /// adds one entry per operation of this interface to the inherited processMap_.
    /// </summary>
    public Processor(Iface iface) : base(iface)
    {
      // The typed reference is kept so that the handlers in this partial class can call the
      // operations declared on this interface without casting.
      iface_ = iface;
      // Each key must match exactly the name a client writes into its Call message, as with
      // "config_get_params" in the client above, or incoming requests for that operation will not
      // find their handler.
      processMap_["job_code_retrieve_lists"] = job_code_retrieve_lists_Process;
      processMap_["job_code_retrieve_list_indices"] = job_code_retrieve_list_indices_Process;
      processMap_["job_code_check_value_against_user"] = job_code_check_value_against_user_Process;
      processMap_["job_code_empty_lists"] = job_code_empty_lists_Process;
      processMap_["job_code_remove_all_lists"] = job_code_remove_all_lists_Process;
      processMap_["transaction_log_get_status"] = transaction_log_get_status_Process;
      processMap_["transaction_log_retrieve"] = transaction_log_retrieve_Process;
      processMap_["transaction_log_delete_all"] = transaction_log_delete_all_Process;
      processMap_["transaction_log_get_fields"] = transaction_log_get_fields_Process;
      processMap_["transaction_log_delete"] = transaction_log_delete_Process;
      processMap_["transaction_log_tag_read"] = transaction_log_tag_read_Process;
      processMap_["config_get_all_params_name"] = config_get_all_params_name_Process;
      processMap_["config_get_params"] = config_get_params_Process;
      processMap_["config_set_params"] = config_set_params_Process;
      processMap_["config_get_range"] = config_get_range_Process;
      processMap_["cls_authenticate_user"] = cls_authenticate_user_Process;
      processMap_["biofinger_identify"] = biofinger_identify_Process;
      processMap_["biofinger_authenticate_db"] = biofinger_authenticate_db_Process;
      processMap_["biofinger_authenticate_ref"] = biofinger_authenticate_ref_Process;
      processMap_["events_set_config"] = events_set_config_Process;
      processMap_["events_get_config"] = events_get_config_Process;
      processMap_["licenses_add"] = licenses_add_Process;
      processMap_["licenses_get"] = licenses_get_Process;
      processMap_["config_get_video_phone_params"] = config_get_video_phone_params_Process;
      processMap_["config_set_video_phone_params"] = config_set_video_phone_params_Process;
      processMap_["send_to_host"] = send_to_host_Process;
      processMap_["retrieve_language_file_list"] = retrieve_language_file_list_Process;
      processMap_["start_firmware_upgrade"] = start_firmware_upgrade_Process;
      processMap_["MMI_play"] = MMI_play_Process;
      processMap_["force_enroll"] = force_enroll_Process;
      processMap_["authorized_IP_delete"] = authorized_IP_delete_Process;
      processMap_["authorized_IP_get_range_list"] = authorized_IP_get_range_list_Process;
      processMap_["authorized_IP_add_range"] = authorized_IP_add_range_Process;
      processMap_["authorized_IP_delete_range"] = authorized_IP_delete_range_Process;
      processMap_["password_set"] = password_set_Process;
      processMap_["password_verify"] = password_verify_Process;
      processMap_["password_reset"] = password_reset_Process;
      processMap_["passphrase_set"] = passphrase_set_Process;
      processMap_["passphrase_reset"] = passphrase_reset_Process;
      processMap_["retrieve_keypad_input"] = retrieve_keypad_input_Process;
      processMap_["access_schedule_retrieve"] = access_schedule_retrieve_Process;
      processMap_["access_schedule_store"] = access_schedule_store_Process;
      processMap_["access_schedule_delete"] = access_schedule_delete_Process;
      processMap_["door_open_schedule_retrieve"] = door_open_schedule_retrieve_Process;
      processMap_["door_open_schedule_store"] = door_open_schedule_store_Process;
      processMap_["door_open_schedule_delete"] = door_open_schedule_delete_Process;
      processMap_["holiday_schedule_retrieve"] = holiday_schedule_retrieve_Process;
      processMap_["holiday_schedule_store"] = holiday_schedule_store_Process;
      processMap_["holiday_schedule_delete"] = holiday_schedule_delete_Process;
      processMap_["scan_WIFI_networks"] = scan_WIFI_networks_Process;
    }

    /// <summary>
    /// Holds the server implementation passed to the constructor; it is assigned once and read by
    /// the handler delegates registered above.
    /// </summary>
    private Iface iface_;
  }
}
