/*
 * A remote-procedure service of nineteen calls is carried over Thrift protocols, covering terminal
 * configuration, reboot, pictures, product data, user database records, fingerprint enrolment and
 * session state. Iface lists the calls. Client implements each call X as send_X, which writes a
 * Call message holding an X_args struct and flushes, followed by recv_X, which decodes the reply
 * into an X_result and either returns its value or throws the exception it carries. Processor is
 * the server side: it maps each method name to an X_Process handler that reads X_args, invokes the
 * Iface object it was built with, and writes back an X_result or an internal-error exception. The
 * args and result structs flag assigned fields in __isset and write only those.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

public partial class Common_generic_commands {
  /// <summary>
  /// Client implements this interface by forwarding over the wire, and Processor calls an
  /// implementation of it on the server. Both ends therefore share one signature per call.
  /// </summary>
  public interface Iface {
    string external_db_get_id();
    void terminal_reboot();
    /// <summary>
    /// The configuration type is passed as a struct argument, not an enum; see
    /// terminal_get_configuration_args.
    /// </summary>
    Terminal_configuration terminal_get_configuration(Terminal_configuration_type config_type);
    void terminal_set_configuration(Terminal_configuration config);
    /// <summary>
    /// The reply maps each capability to a list of Variant values.
    /// </summary>
    Dictionary<Capability, List<Variant>> get_terminal_capabilities(THashSet<Capability> capabilities);
    byte[] picture_capture(Picture_interface interface_type, Picture_format format);
    Product_info product_get_info(THashSet<Product_info_type> info_types);
    Terminal_protocol terminal_switch_protocol(Terminal_protocol protocol);
    List<Terminal_peripherals> terminal_retrieve_peripherals();
    string terminal_get_version(Generic_firmware_type firmware_type);
    void user_DB_delete_all_records();
    /// <summary>
    /// The reply holds one bool per user ID, keyed by that ID.
    /// </summary>
    Dictionary<string, bool> user_DB_delete_records(THashSet<string> user_IDs);
    THashSet<User_DB_fields> user_DB_get_fields();
    DB_status user_DB_get_status(User_type type);
    THashSet<string> user_DB_get_user_IDs(User_type type);
    Dictionary<string, User_DB_record> user_DB_get_users(THashSet<string> user_IDs, THashSet<User_DB_fields> required_fields);
    /// <summary>
    /// The boolean is sent as field 2 of user_DB_set_users_args. This call has six declared
    /// exception types instead of one.
    /// </summary>
    void user_DB_set_users(Dictionary<string, User_DB_record> users, bool enable_similar_finger_check);
    /// <summary>
    /// The eight parameters travel as fields 1 to 8 of biofinger_enroll_args, in this order.
    /// </summary>
    Biofinger_enroll_operation_reply biofinger_enroll(sbyte database_id, int timeout_in_sec, Enrollment_type enroll_type, sbyte nb_fingers, string user_id_UTF8, User_DB_record record, bool enable_intermediate_replies, Biofinger_enroll_optional_param optional_param);
    void distant_session_set_state(Distant_session_state state);
  }

  /// <summary>
  /// Each call is a send followed by a blocking read of the reply on iprot_. Replies are matched
  /// only by arrival order, so calls on one Client must not overlap.
  /// </summary>
  public class Client : Iface {
    public Client(TProtocol iprot, TProtocol oprot)
    {
      // iprot and oprot may be the same protocol object when one transport carries both
      // directions.
      iprot_ = iprot;
      oprot_ = oprot;
    }

    protected TProtocol iprot_;
    protected TProtocol oprot_;
    /// <summary>
    /// seqid_ is written into each Call header. No code in Client assigns it, so it keeps 0 unless
    /// a subclass sets it, and recv never compares the reply's SeqID with it.
    /// </summary>
    protected int seqid_;

    public string external_db_get_id()
    {
      // The reply is read right after the request is flushed, on the same thread, so this call
      // blocks until the server answers or the transport fails.
      send_external_db_get_id();
      return recv_external_db_get_id();
    }

    public void send_external_db_get_id()
    {
      // The header carries the method name that Processor looks up in processMap_. It must match
      // the registered string exactly, including case.
      oprot_.WriteMessageBegin(new TMessage("external_db_get_id", TMessageType.Call, seqid_));
      // The args struct for this call has no fields, so only a Stop marker follows the message
      // header.
      external_db_get_id_args args = new external_db_get_id_args();
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      // Flush pushes a buffered or framed transport's bytes out. Without it the request could sit
      // in the buffer while recv waits for a reply.
      oprot_.Transport.Flush();
    }

    public string recv_external_db_get_id()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      // An Exception-type message carries a TApplicationException, such as UnknownMethod or
      // InternalError from the server's Processor, instead of a result struct. It is decoded, the
      // message is closed so the stream stays aligned, and then it is thrown.
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      // A fresh result object per call means no flag from an earlier reply can leak into this one.
      external_db_get_id_result result = new external_db_get_id_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      // Success is checked first. A result carrying both fields returns the value and ignores the
      // exception.
      if (result.__isset.success) {
        return result.Success;
      }
      // A Generic_error sent by the server as a declared result is rethrown unchanged to the
      // caller.
      if (result.__isset.generic_xcept) {
        throw result.Generic_xcept;
      }
      // A reply with neither field, for example just the Stop marker, ends as MissingResult. On
      // the server that happens when the implementation returned null, because result.Write drops
      // null values.
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "external_db_get_id failed: unknown result");
    }

    public void terminal_reboot()
    {
      send_terminal_reboot();
      // There is no return value: the reply only tells whether a declared exception occurred.
      recv_terminal_reboot();
    }

    public void send_terminal_reboot()
    {
      oprot_.WriteMessageBegin(new TMessage("terminal_reboot", TMessageType.Call, seqid_));
      // terminal_reboot_args has no fields, so the request body is an empty struct.
      terminal_reboot_args args = new terminal_reboot_args();
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public void recv_terminal_reboot()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      terminal_reboot_result result = new terminal_reboot_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      // A void result has no success field, so an empty result means the call completed.
      if (result.__isset.generic_xcept) {
        throw result.Generic_xcept;
      }
      return;
    }

    public Terminal_configuration terminal_get_configuration(Terminal_configuration_type config_type)
    {
      send_terminal_get_configuration(config_type);
      return recv_terminal_get_configuration();
    }

    public void send_terminal_get_configuration(Terminal_configuration_type config_type)
    {
      oprot_.WriteMessageBegin(new TMessage("terminal_get_configuration", TMessageType.Call, seqid_));
      terminal_get_configuration_args args = new terminal_get_configuration_args();
      // Assigning through the property marks config_type present, so args.Write includes it unless
      // the value is null.
      args.Config_type = config_type;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public Terminal_configuration recv_terminal_get_configuration()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      terminal_get_configuration_result result = new terminal_get_configuration_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      // The configuration is returned as the object decoded from field 0. The caller receives that
      // instance directly.
      if (result.__isset.success) {
        return result.Success;
      }
      if (result.__isset.generic_xcept) {
        throw result.Generic_xcept;
      }
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "terminal_get_configuration failed: unknown result");
    }

    public void terminal_set_configuration(Terminal_configuration config)
    {
      send_terminal_set_configuration(config);
      recv_terminal_set_configuration();
    }

    public void send_terminal_set_configuration(Terminal_configuration config)
    {
      oprot_.WriteMessageBegin(new TMessage("terminal_set_configuration", TMessageType.Call, seqid_));
      terminal_set_configuration_args args = new terminal_set_configuration_args();
      // A null config still raises the flag but is skipped by args.Write. The server then reads an
      // args struct whose Config stays null.
      args.Config = config;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public void recv_terminal_set_configuration()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      terminal_set_configuration_result result = new terminal_set_configuration_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      // The only failure this void call can report as a declared exception is Generic_error.
      if (result.__isset.generic_xcept) {
        throw result.Generic_xcept;
      }
      return;
    }

    public Dictionary<Capability, List<Variant>> get_terminal_capabilities(THashSet<Capability> capabilities)
    {
      send_get_terminal_capabilities(capabilities);
      return recv_get_terminal_capabilities();
    }

    public void send_get_terminal_capabilities(THashSet<Capability> capabilities)
    {
      oprot_.WriteMessageBegin(new TMessage("get_terminal_capabilities", TMessageType.Call, seqid_));
      get_terminal_capabilities_args args = new get_terminal_capabilities_args();
      // The set goes out as i32 enum values. A THashSet cannot hold duplicates, so each capability
      // is asked for at most once.
      args.Capabilities = capabilities;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public Dictionary<Capability, List<Variant>> recv_get_terminal_capabilities()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      get_terminal_capabilities_result result = new get_terminal_capabilities_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      // The dictionary is returned as decoded, holding only the keys the server sent back.
      if (result.__isset.success) {
        return result.Success;
      }
      if (result.__isset.generic_xcept) {
        throw result.Generic_xcept;
      }
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "get_terminal_capabilities failed: unknown result");
    }

    public byte[] picture_capture(Picture_interface interface_type, Picture_format format)
    {
      send_picture_capture(interface_type, format);
      return recv_picture_capture();
    }

    public void send_picture_capture(Picture_interface interface_type, Picture_format format)
    {
      oprot_.WriteMessageBegin(new TMessage("picture_capture", TMessageType.Call, seqid_));
      picture_capture_args args = new picture_capture_args();
      // Both parameters are enums. Once assigned they are always written, whatever their value,
      // because the flags decide.
      args.Interface_type = interface_type;
      args.Format = format;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public byte[] recv_picture_capture()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      picture_capture_result result = new picture_capture_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      // The picture arrives as the raw bytes of a binary field, with no text decoding.
      if (result.__isset.success) {
        return result.Success;
      }
      if (result.__isset.generic_xcept) {
        throw result.Generic_xcept;
      }
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "picture_capture failed: unknown result");
    }

    public Product_info product_get_info(THashSet<Product_info_type> info_types)
    {
      send_product_get_info(info_types);
      return recv_product_get_info();
    }

    public void send_product_get_info(THashSet<Product_info_type> info_types)
    {
      oprot_.WriteMessageBegin(new TMessage("product_get_info", TMessageType.Call, seqid_));
      product_get_info_args args = new product_get_info_args();
      // Info_types is written as a set of i32 values, or omitted entirely when null.
      args.Info_types = info_types;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public Product_info recv_product_get_info()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      product_get_info_result result = new product_get_info_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      // Product_info is a nested struct decoded from field 0 of the result.
      if (result.__isset.success) {
        return result.Success;
      }
      if (result.__isset.generic_xcept) {
        throw result.Generic_xcept;
      }
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "product_get_info failed: unknown result");
    }

    public Terminal_protocol terminal_switch_protocol(Terminal_protocol protocol)
    {
      send_terminal_switch_protocol(protocol);
      return recv_terminal_switch_protocol();
    }

    public void send_terminal_switch_protocol(Terminal_protocol protocol)
    {
      oprot_.WriteMessageBegin(new TMessage("terminal_switch_protocol", TMessageType.Call, seqid_));
      terminal_switch_protocol_args args = new terminal_switch_protocol_args();
      // The target protocol is a single enum field, always written once assigned.
      args.Protocol = protocol;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public Terminal_protocol recv_terminal_switch_protocol()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      terminal_switch_protocol_result result = new terminal_switch_protocol_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      // The returned protocol value is whatever the server reports. This Client keeps using the
      // same iprot_ and oprot_ objects afterwards.
      if (result.__isset.success) {
        return result.Success;
      }
      if (result.__isset.generic_xcept) {
        throw result.Generic_xcept;
      }
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "terminal_switch_protocol failed: unknown result");
    }

    public List<Terminal_peripherals> terminal_retrieve_peripherals()
    {
      send_terminal_retrieve_peripherals();
      return recv_terminal_retrieve_peripherals();
    }

    public void send_terminal_retrieve_peripherals()
    {
      oprot_.WriteMessageBegin(new TMessage("terminal_retrieve_peripherals", TMessageType.Call, seqid_));
      // No arguments: the request body is an empty struct.
      terminal_retrieve_peripherals_args args = new terminal_retrieve_peripherals_args();
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public List<Terminal_peripherals> recv_terminal_retrieve_peripherals()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      terminal_retrieve_peripherals_result result = new terminal_retrieve_peripherals_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      // The peripherals come back as a list, so order and duplicates are preserved as the server
      // sent them.
      if (result.__isset.success) {
        return result.Success;
      }
      if (result.__isset.generic_xcept) {
        throw result.Generic_xcept;
      }
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "terminal_retrieve_peripherals failed: unknown result");
    }

    public string terminal_get_version(Generic_firmware_type firmware_type)
    {
      send_terminal_get_version(firmware_type);
      return recv_terminal_get_version();
    }

    public void send_terminal_get_version(Generic_firmware_type firmware_type)
    {
      oprot_.WriteMessageBegin(new TMessage("terminal_get_version", TMessageType.Call, seqid_));
      terminal_get_version_args args = new terminal_get_version_args();
      // The firmware type is an enum sent as an i32 in field 1.
      args.Firmware_type = firmware_type;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public string recv_terminal_get_version()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      terminal_get_version_result result = new terminal_get_version_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      // The version arrives as a string field decoded by ReadString.
      if (result.__isset.success) {
        return result.Success;
      }
      if (result.__isset.generic_xcept) {
        throw result.Generic_xcept;
      }
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "terminal_get_version failed: unknown result");
    }

    public void user_DB_delete_all_records()
    {
      send_user_DB_delete_all_records();
      recv_user_DB_delete_all_records();
    }

    public void send_user_DB_delete_all_records()
    {
      oprot_.WriteMessageBegin(new TMessage("user_DB_delete_all_records", TMessageType.Call, seqid_));
      // This request also has no arguments, and its only possible declared failure is
      // Generic_error.
      user_DB_delete_all_records_args args = new user_DB_delete_all_records_args();
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public void recv_user_DB_delete_all_records()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      user_DB_delete_all_records_result result = new user_DB_delete_all_records_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      // An empty result struct means the records were deleted without a declared error.
      if (result.__isset.generic_xcept) {
        throw result.Generic_xcept;
      }
      return;
    }

    public Dictionary<string, bool> user_DB_delete_records(THashSet<string> user_IDs)
    {
      send_user_DB_delete_records(user_IDs);
      return recv_user_DB_delete_records();
    }

    public void send_user_DB_delete_records(THashSet<string> user_IDs)
    {
      oprot_.WriteMessageBegin(new TMessage("user_DB_delete_records", TMessageType.Call, seqid_));
      user_DB_delete_records_args args = new user_DB_delete_records_args();
      // The IDs go out as a Thrift set of strings. A null set is omitted, and the server then sees
      // User_IDs as null.
      args.User_IDs = user_IDs;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public Dictionary<string, bool> recv_user_DB_delete_records()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      user_DB_delete_records_result result = new user_DB_delete_records_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      // The map returned pairs each requested ID with a bool from the server.
      if (result.__isset.success) {
        return result.Success;
      }
      if (result.__isset.generic_xcept) {
        throw result.Generic_xcept;
      }
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "user_DB_delete_records failed: unknown result");
    }

    public THashSet<User_DB_fields> user_DB_get_fields()
    {
      send_user_DB_get_fields();
      return recv_user_DB_get_fields();
    }

    public void send_user_DB_get_fields()
    {
      oprot_.WriteMessageBegin(new TMessage("user_DB_get_fields", TMessageType.Call, seqid_));
      // No arguments: the server answers with the set of fields it knows.
      user_DB_get_fields_args args = new user_DB_get_fields_args();
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public THashSet<User_DB_fields> recv_user_DB_get_fields()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      user_DB_get_fields_result result = new user_DB_get_fields_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      // The reply is a set of User_DB_fields enum values.
      if (result.__isset.success) {
        return result.Success;
      }
      if (result.__isset.generic_xcept) {
        throw result.Generic_xcept;
      }
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "user_DB_get_fields failed: unknown result");
    }

    public DB_status user_DB_get_status(User_type type)
    {
      send_user_DB_get_status(type);
      return recv_user_DB_get_status();
    }

    public void send_user_DB_get_status(User_type type)
    {
      oprot_.WriteMessageBegin(new TMessage("user_DB_get_status", TMessageType.Call, seqid_));
      user_DB_get_status_args args = new user_DB_get_status_args();
      // The user type is an enum argument in field 1.
      args.Type = type;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public DB_status recv_user_DB_get_status()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      user_DB_get_status_result result = new user_DB_get_status_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      // DB_status is a nested struct decoded from result field 0.
      if (result.__isset.success) {
        return result.Success;
      }
      if (result.__isset.generic_xcept) {
        throw result.Generic_xcept;
      }
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "user_DB_get_status failed: unknown result");
    }

    public THashSet<string> user_DB_get_user_IDs(User_type type)
    {
      send_user_DB_get_user_IDs(type);
      return recv_user_DB_get_user_IDs();
    }

    public void send_user_DB_get_user_IDs(User_type type)
    {
      oprot_.WriteMessageBegin(new TMessage("user_DB_get_user_IDs", TMessageType.Call, seqid_));
      user_DB_get_user_IDs_args args = new user_DB_get_user_IDs_args();
      // The same user-type argument as in get_status, sent to a different method name.
      args.Type = type;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public THashSet<string> recv_user_DB_get_user_IDs()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      user_DB_get_user_IDs_result result = new user_DB_get_user_IDs_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      // The IDs come back as a set of strings, so no ID appears twice.
      if (result.__isset.success) {
        return result.Success;
      }
      if (result.__isset.generic_xcept) {
        throw result.Generic_xcept;
      }
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "user_DB_get_user_IDs failed: unknown result");
    }

    public Dictionary<string, User_DB_record> user_DB_get_users(THashSet<string> user_IDs, THashSet<User_DB_fields> required_fields)
    {
      send_user_DB_get_users(user_IDs, required_fields);
      return recv_user_DB_get_users();
    }

    public void send_user_DB_get_users(THashSet<string> user_IDs, THashSet<User_DB_fields> required_fields)
    {
      oprot_.WriteMessageBegin(new TMessage("user_DB_get_users", TMessageType.Call, seqid_));
      user_DB_get_users_args args = new user_DB_get_users_args();
      // The two sets become fields 1 and 2. Either one may be left null and is then not sent.
      args.User_IDs = user_IDs;
      // The required fields are sent as i32 enum values in a set.
      args.Required_fields = required_fields;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public Dictionary<string, User_DB_record> recv_user_DB_get_users()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      user_DB_get_users_result result = new user_DB_get_users_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      // The result maps each ID to its decoded User_DB_record.
      if (result.__isset.success) {
        return result.Success;
      }
      if (result.__isset.generic_xcept) {
        throw result.Generic_xcept;
      }
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "user_DB_get_users failed: unknown result");
    }

    public void user_DB_set_users(Dictionary<string, User_DB_record> users, bool enable_similar_finger_check)
    {
      send_user_DB_set_users(users, enable_similar_finger_check);
      recv_user_DB_set_users();
    }

    public void send_user_DB_set_users(Dictionary<string, User_DB_record> users, bool enable_similar_finger_check)
    {
      oprot_.WriteMessageBegin(new TMessage("user_DB_set_users", TMessageType.Call, seqid_));
      user_DB_set_users_args args = new user_DB_set_users_args();
      // The users map is keyed by ID. Each record is written as a nested struct after its key.
      args.Users = users;
      // The bool is always written once assigned, so false is sent explicitly.
      args.Enable_similar_finger_check = enable_similar_finger_check;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public void recv_user_DB_set_users()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      user_DB_set_users_result result = new user_DB_set_users_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      // The declared exceptions are tested in field order 1 to 6, and only the first one flagged
      // is thrown. A reply that somehow flags two reports only the earlier.
      if (result.__isset.DB_full_xcept) {
        throw result.DB_full_xcept;
      }
      if (result.__isset.unavailable_field_xcept) {
        throw result.Unavailable_field_xcept;
      }
      if (result.__isset.invalid_argument_xcept) {
        throw result.Invalid_argument_xcept;
      }
      if (result.__isset.duplicated_finger_xcept) {
        throw result.Duplicated_finger_xcept;
      }
      if (result.__isset.duplicate_record_xcept) {
        throw result.Duplicate_record_xcept;
      }
      // Generic_error is the last of the six tested.
      if (result.__isset.generic_xcept) {
        throw result.Generic_xcept;
      }
      // Reaching here means no exception field was set, so the users were stored.
      return;
    }

    public Biofinger_enroll_operation_reply biofinger_enroll(sbyte database_id, int timeout_in_sec, Enrollment_type enroll_type, sbyte nb_fingers, string user_id_UTF8, User_DB_record record, bool enable_intermediate_replies, Biofinger_enroll_optional_param optional_param)
    {
      // All eight parameters are forwarded to the send step unchanged.
      send_biofinger_enroll(database_id, timeout_in_sec, enroll_type, nb_fingers, user_id_UTF8, record, enable_intermediate_replies, optional_param);
      return recv_biofinger_enroll();
    }

    public void send_biofinger_enroll(sbyte database_id, int timeout_in_sec, Enrollment_type enroll_type, sbyte nb_fingers, string user_id_UTF8, User_DB_record record, bool enable_intermediate_replies, Biofinger_enroll_optional_param optional_param)
    {
      oprot_.WriteMessageBegin(new TMessage("biofinger_enroll", TMessageType.Call, seqid_));
      // Every argument is assigned through its property, so all eight flags are raised. The null
      // ones (user_id_UTF8, record, optional_param) are still dropped by args.Write.
      biofinger_enroll_args args = new biofinger_enroll_args();
      args.Database_id = database_id;
      args.Timeout_in_sec = timeout_in_sec;
      args.Enroll_type = enroll_type;
      args.Nb_fingers = nb_fingers;
      args.User_id_UTF8 = user_id_UTF8;
      args.Record = record;
      args.Enable_intermediate_replies = enable_intermediate_replies;
      args.Optional_param = optional_param;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public Biofinger_enroll_operation_reply recv_biofinger_enroll()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      biofinger_enroll_result result = new biofinger_enroll_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      // The enrolment reply is returned as the nested struct decoded from field 0.
      if (result.__isset.success) {
        return result.Success;
      }
      if (result.__isset.generic_xcept) {
        throw result.Generic_xcept;
      }
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "biofinger_enroll failed: unknown result");
    }

    public void distant_session_set_state(Distant_session_state state)
    {
      send_distant_session_set_state(state);
      recv_distant_session_set_state();
    }

    public void send_distant_session_set_state(Distant_session_state state)
    {
      oprot_.WriteMessageBegin(new TMessage("distant_session_set_state", TMessageType.Call, seqid_));
      distant_session_set_state_args args = new distant_session_set_state_args();
      // The session state is an enum argument in field 1.
      args.State = state;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public void recv_distant_session_set_state()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      distant_session_set_state_result result = new distant_session_set_state_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      // The only declared failure is Generic_error; an empty result means the state was applied.
      if (result.__isset.generic_xcept) {
        throw result.Generic_xcept;
      }
      return;
    }
  }

  /// <summary>
  /// Processor dispatches incoming Call messages by name to handlers that decode the arguments,
  /// call iface_, and write the reply on the output protocol.
  /// </summary>
  public class Processor : TProcessor {
    public Processor(Iface iface)
    {
      // iface_ is the implementation that every handler calls. It is fixed for the life of the
      // Processor.
      iface_ = iface;
      // Each key must equal the name Client writes in its TMessage header. A mismatch lands in the
      // unknown-method branch of Process.
      processMap_["external_db_get_id"] = external_db_get_id_Process;
      processMap_["terminal_reboot"] = terminal_reboot_Process;
      processMap_["terminal_get_configuration"] = terminal_get_configuration_Process;
      processMap_["terminal_set_configuration"] = terminal_set_configuration_Process;
      processMap_["get_terminal_capabilities"] = get_terminal_capabilities_Process;
      processMap_["picture_capture"] = picture_capture_Process;
      processMap_["product_get_info"] = product_get_info_Process;
      processMap_["terminal_switch_protocol"] = terminal_switch_protocol_Process;
      processMap_["terminal_retrieve_peripherals"] = terminal_retrieve_peripherals_Process;
      processMap_["terminal_get_version"] = terminal_get_version_Process;
      processMap_["user_DB_delete_all_records"] = user_DB_delete_all_records_Process;
      processMap_["user_DB_delete_records"] = user_DB_delete_records_Process;
      processMap_["user_DB_get_fields"] = user_DB_get_fields_Process;
      processMap_["user_DB_get_status"] = user_DB_get_status_Process;
      processMap_["user_DB_get_user_IDs"] = user_DB_get_user_IDs_Process;
      processMap_["user_DB_get_users"] = user_DB_get_users_Process;
      processMap_["user_DB_set_users"] = user_DB_set_users_Process;
      processMap_["biofinger_enroll"] = biofinger_enroll_Process;
      processMap_["distant_session_set_state"] = distant_session_set_state_Process;
    }

    /// <summary>
    /// Each handler receives the caller's sequence id so that its reply header echoes it.
    /// </summary>
    protected delegate void ProcessFunction(int seqid, TProtocol iprot, TProtocol oprot);
    private Iface iface_;
    /// <summary>
    /// processMap_ is protected, so a subclass can add or replace entries. Here it is filled once,
    /// in the constructor.
    /// </summary>
    protected Dictionary<string, ProcessFunction> processMap_ = new Dictionary<string, ProcessFunction>();

    /// <summary>
    /// Handles exactly one incoming message per call. It returns false only when an IOException
    /// interrupts it, and true after a handled call or an unknown-method reply.
    /// </summary>
    public bool Process(TProtocol iprot, TProtocol oprot)
    {
      try
      {
        TMessage msg = iprot.ReadMessageBegin();
        ProcessFunction fn;
        // TryGetValue leaves fn null for an unknown name, which selects the branch below.
        processMap_.TryGetValue(msg.Name, out fn);
        if (fn == null) {
          // The unread argument struct is skipped as a whole so the input stream is aligned for
          // the next message.
          TProtocolUtil.Skip(iprot, TType.Struct);
          iprot.ReadMessageEnd();
          // The name is echoed in the error text: a call named "foo" gets "Invalid method name:
          // 'foo'".
          TApplicationException x = new TApplicationException (TApplicationException.ExceptionType.UnknownMethod, "Invalid method name: '" + msg.Name + "'");
          // The error reply reuses the incoming name and SeqID, so the waiting client's recv reads
          // it as an Exception message and throws it.
          oprot.WriteMessageBegin(new TMessage(msg.Name, TMessageType.Exception, msg.SeqID));
          x.Write(oprot);
          oprot.WriteMessageEnd();
          oprot.Transport.Flush();
          // Returning true tells the caller that the connection is still usable after an unknown
          // method.
          return true;
        }
        // Exceptions other than IOException raised by the handler propagate out of Process. That
        // includes failures in args.Read, which runs outside the handler's try.
        fn(msg.SeqID, iprot, oprot);
      }
      catch (IOException)
      {
        // An IOException here ends this message's processing without a reply being written.
        return false;
      }
      return true;
    }

    public void external_db_get_id_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
      // The arguments are read and the message closed before the try. A decoding failure therefore
      // escapes to Process instead of becoming an InternalError reply.
      external_db_get_id_args args = new external_db_get_id_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      // A new result per call starts with both flags false.
      external_db_get_id_result result = new external_db_get_id_result();
      try
      {
        try
        {
          // Assigning Success through the property raises its flag, so result.Write sends field 0.
          // A null string is dropped there and the client gets MissingResult.
          result.Success = iface_.external_db_get_id();
        }
        catch (Generic_error generic_xcept)
        {
          // Generic_error is a declared result. It is stored in field 1 and sent as a normal
          // Reply, which the client's recv rethrows.
          result.Generic_xcept = generic_xcept;
        }
        // The reply header reuses the incoming seqid.
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("external_db_get_id", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
      }
      catch (Thrift.Transport.TTransportException)
      {
        // Transport failures are rethrown unchanged, and no error reply is attempted on that
        // transport.
        throw;
      }
      catch (Exception ex)
      {
        // Any other exception is logged to standard error and replaced by a generic InternalError.
        // Its message and stack trace stay on the server side.
        Console.Error.WriteLine("Error occurred in processor:");
        Console.Error.WriteLine(ex.ToString());
        Thrift.TApplicationException x = new Thrift.TApplicationException (TApplicationException.ExceptionType.InternalError," Internal error.");
        // The Exception message carries the same method name and seqid as a normal reply would.
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("external_db_get_id", Thrift.Protocol.TMessageType.Exception, seqid));
        x.Write(oprot);
      }
      // WriteMessageEnd and Flush run after either branch, closing whichever message was begun and
      // sending it.
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    public void terminal_reboot_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
      terminal_reboot_args args = new terminal_reboot_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      terminal_reboot_result result = new terminal_reboot_result();
      try
      {
        try
        {
          // On success the result stays empty and the reply holds only the Stop marker.
          iface_.terminal_reboot();
        }
        catch (Generic_error generic_xcept)
        {
          // A Generic_error raised by the reboot implementation reaches the client as a thrown
          // exception.
          result.Generic_xcept = generic_xcept;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("terminal_reboot", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
      }
      catch (Thrift.Transport.TTransportException)
      {
        // As in every handler, transport errors are not answered, only rethrown.
        throw;
      }
      catch (Exception ex)
      {
        Console.Error.WriteLine("Error occurred in processor:");
        Console.Error.WriteLine(ex.ToString());
        // The client sees only " Internal error." and not the server-side exception text.
        Thrift.TApplicationException x = new Thrift.TApplicationException (TApplicationException.ExceptionType.InternalError," Internal error.");
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("terminal_reboot", Thrift.Protocol.TMessageType.Exception, seqid));
        x.Write(oprot);
      }
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    public void terminal_get_configuration_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
      terminal_get_configuration_args args = new terminal_get_configuration_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      terminal_get_configuration_result result = new terminal_get_configuration_result();
      try
      {
        try
        {
          // args.Config_type is passed on even if the request omitted field 1. It is then whatever
          // the args constructor left, which for a struct type is null.
          result.Success = iface_.terminal_get_configuration(args.Config_type);
        }
        catch (Generic_error generic_xcept)
        {
          result.Generic_xcept = generic_xcept;
        }
        // The reply is written whether Success or Generic_xcept was filled.
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("terminal_get_configuration", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
      }
      catch (Thrift.Transport.TTransportException)
      {
        throw;
      }
      catch (Exception ex)
      {
        Console.Error.WriteLine("Error occurred in processor:");
        Console.Error.WriteLine(ex.ToString());
        Thrift.TApplicationException x = new Thrift.TApplicationException (TApplicationException.ExceptionType.InternalError," Internal error.");
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("terminal_get_configuration", Thrift.Protocol.TMessageType.Exception, seqid));
        x.Write(oprot);
      }
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    public void terminal_set_configuration_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
      terminal_set_configuration_args args = new terminal_set_configuration_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      terminal_set_configuration_result result = new terminal_set_configuration_result();
      try
      {
        try
        {
          // args.Config is null when the request omitted or skipped field 1, and the
          // implementation receives that null.
          iface_.terminal_set_configuration(args.Config);
        }
        catch (Generic_error generic_xcept)
        {
          // Only Generic_error is turned into a declared reply here. Any other exception type
          // becomes InternalError below.
          result.Generic_xcept = generic_xcept;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("terminal_set_configuration", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
      }
      catch (Thrift.Transport.TTransportException)
      {
        throw;
      }
      catch (Exception ex)
      {
        Console.Error.WriteLine("Error occurred in processor:");
        Console.Error.WriteLine(ex.ToString());
        Thrift.TApplicationException x = new Thrift.TApplicationException (TApplicationException.ExceptionType.InternalError," Internal error.");
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("terminal_set_configuration", Thrift.Protocol.TMessageType.Exception, seqid));
        x.Write(oprot);
      }
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    public void get_terminal_capabilities_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
      get_terminal_capabilities_args args = new get_terminal_capabilities_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      get_terminal_capabilities_result result = new get_terminal_capabilities_result();
      try
      {
        try
        {
          // A null dictionary returned by the implementation still raises the flag, but
          // result.Write skips it. The client then sees neither field and throws MissingResult.
          result.Success = iface_.get_terminal_capabilities(args.Capabilities);
        }
        catch (Generic_error generic_xcept)
        {
          result.Generic_xcept = generic_xcept;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("get_terminal_capabilities", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
      }
      catch (Thrift.Transport.TTransportException)
      {
        throw;
      }
      catch (Exception ex)
      {
        Console.Error.WriteLine("Error occurred in processor:");
        Console.Error.WriteLine(ex.ToString());
        Thrift.TApplicationException x = new Thrift.TApplicationException (TApplicationException.ExceptionType.InternalError," Internal error.");
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("get_terminal_capabilities", Thrift.Protocol.TMessageType.Exception, seqid));
        x.Write(oprot);
      }
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    public void picture_capture_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
      picture_capture_args args = new picture_capture_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      picture_capture_result result = new picture_capture_result();
      try
      {
        try
        {
          // Both enum arguments default to 0 when the request left them out, because args fields
          // start at their defaults.
          result.Success = iface_.picture_capture(args.Interface_type, args.Format);
        }
        catch (Generic_error generic_xcept)
        {
          // A capture failure reported as Generic_error returns to the client as a normal Reply
          // carrying field 1.
          result.Generic_xcept = generic_xcept;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("picture_capture", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
      }
      catch (Thrift.Transport.TTransportException)
      {
        throw;
      }
      catch (Exception ex)
      {
        Console.Error.WriteLine("Error occurred in processor:");
        Console.Error.WriteLine(ex.ToString());
        Thrift.TApplicationException x = new Thrift.TApplicationException (TApplicationException.ExceptionType.InternalError," Internal error.");
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("picture_capture", Thrift.Protocol.TMessageType.Exception, seqid));
        x.Write(oprot);
      }
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    public void product_get_info_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
      product_get_info_args args = new product_get_info_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      product_get_info_result result = new product_get_info_result();
      try
      {
        try
        {
          // A null Info_types reaches the implementation when the client passed null.
          result.Success = iface_.product_get_info(args.Info_types);
        }
        catch (Generic_error generic_xcept)
        {
          result.Generic_xcept = generic_xcept;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("product_get_info", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
      }
      catch (Thrift.Transport.TTransportException)
      {
        throw;
      }
      catch (Exception ex)
      {
        Console.Error.WriteLine("Error occurred in processor:");
        Console.Error.WriteLine(ex.ToString());
        Thrift.TApplicationException x = new Thrift.TApplicationException (TApplicationException.ExceptionType.InternalError," Internal error.");
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("product_get_info", Thrift.Protocol.TMessageType.Exception, seqid));
        x.Write(oprot);
      }
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    public void terminal_switch_protocol_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
      terminal_switch_protocol_args args = new terminal_switch_protocol_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      terminal_switch_protocol_result result = new terminal_switch_protocol_result();
      try
      {
        try
        {
          // The enum result is written whenever flagged, with no null check. After a normal return
          // this call therefore always carries field 0.
          result.Success = iface_.terminal_switch_protocol(args.Protocol);
        }
        catch (Generic_error generic_xcept)
        {
          result.Generic_xcept = generic_xcept;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("terminal_switch_protocol", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
      }
      catch (Thrift.Transport.TTransportException)
      {
        throw;
      }
      catch (Exception ex)
      {
        Console.Error.WriteLine("Error occurred in processor:");
        Console.Error.WriteLine(ex.ToString());
        Thrift.TApplicationException x = new Thrift.TApplicationException (TApplicationException.ExceptionType.InternalError," Internal error.");
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("terminal_switch_protocol", Thrift.Protocol.TMessageType.Exception, seqid));
        x.Write(oprot);
      }
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    public void terminal_retrieve_peripherals_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
      terminal_retrieve_peripherals_args args = new terminal_retrieve_peripherals_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      terminal_retrieve_peripherals_result result = new terminal_retrieve_peripherals_result();
      try
      {
        try
        {
          // A null list from the implementation is dropped by result.Write, which leads to
          // MissingResult on the client.
          result.Success = iface_.terminal_retrieve_peripherals();
        }
        catch (Generic_error generic_xcept)
        {
          result.Generic_xcept = generic_xcept;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("terminal_retrieve_peripherals", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
      }
      catch (Thrift.Transport.TTransportException)
      {
        throw;
      }
      catch (Exception ex)
      {
        Console.Error.WriteLine("Error occurred in processor:");
        Console.Error.WriteLine(ex.ToString());
        Thrift.TApplicationException x = new Thrift.TApplicationException (TApplicationException.ExceptionType.InternalError," Internal error.");
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("terminal_retrieve_peripherals", Thrift.Protocol.TMessageType.Exception, seqid));
        x.Write(oprot);
      }
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    public void terminal_get_version_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
      terminal_get_version_args args = new terminal_get_version_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      terminal_get_version_result result = new terminal_get_version_result();
      try
      {
        try
        {
          // A null version string is dropped by result.Write, so the client reports MissingResult.
          result.Success = iface_.terminal_get_version(args.Firmware_type);
        }
        catch (Generic_error generic_xcept)
        {
          result.Generic_xcept = generic_xcept;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("terminal_get_version", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
      }
      catch (Thrift.Transport.TTransportException)
      {
        throw;
      }
      catch (Exception ex)
      {
        Console.Error.WriteLine("Error occurred in processor:");
        Console.Error.WriteLine(ex.ToString());
        Thrift.TApplicationException x = new Thrift.TApplicationException (TApplicationException.ExceptionType.InternalError," Internal error.");
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("terminal_get_version", Thrift.Protocol.TMessageType.Exception, seqid));
        x.Write(oprot);
      }
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    public void user_DB_delete_all_records_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
      user_DB_delete_all_records_args args = new user_DB_delete_all_records_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      user_DB_delete_all_records_result result = new user_DB_delete_all_records_result();
      try
      {
        try
        {
          // The void call produces an empty result on success.
          iface_.user_DB_delete_all_records();
        }
        catch (Generic_error generic_xcept)
        {
          result.Generic_xcept = generic_xcept;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("user_DB_delete_all_records", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
      }
      catch (Thrift.Transport.TTransportException)
      {
        throw;
      }
      catch (Exception ex)
      {
        Console.Error.WriteLine("Error occurred in processor:");
        Console.Error.WriteLine(ex.ToString());
        Thrift.TApplicationException x = new Thrift.TApplicationException (TApplicationException.ExceptionType.InternalError," Internal error.");
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("user_DB_delete_all_records", Thrift.Protocol.TMessageType.Exception, seqid));
        x.Write(oprot);
      }
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    public void user_DB_delete_records_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
      user_DB_delete_records_args args = new user_DB_delete_records_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      user_DB_delete_records_result result = new user_DB_delete_records_result();
      try
      {
        try
        {
          // The returned per-ID dictionary is written as a string-to-bool map.
          result.Success = iface_.user_DB_delete_records(args.User_IDs);
        }
        catch (Generic_error generic_xcept)
        {
          result.Generic_xcept = generic_xcept;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("user_DB_delete_records", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
      }
      catch (Thrift.Transport.TTransportException)
      {
        throw;
      }
      catch (Exception ex)
      {
        Console.Error.WriteLine("Error occurred in processor:");
        Console.Error.WriteLine(ex.ToString());
        Thrift.TApplicationException x = new Thrift.TApplicationException (TApplicationException.ExceptionType.InternalError," Internal error.");
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("user_DB_delete_records", Thrift.Protocol.TMessageType.Exception, seqid));
        x.Write(oprot);
      }
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    public void user_DB_get_fields_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
      user_DB_get_fields_args args = new user_DB_get_fields_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      user_DB_get_fields_result result = new user_DB_get_fields_result();
      try
      {
        try
        {
          // The returned set is written as i32 values.
          result.Success = iface_.user_DB_get_fields();
        }
        catch (Generic_error generic_xcept)
        {
          result.Generic_xcept = generic_xcept;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("user_DB_get_fields", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
      }
      catch (Thrift.Transport.TTransportException)
      {
        throw;
      }
      catch (Exception ex)
      {
        Console.Error.WriteLine("Error occurred in processor:");
        Console.Error.WriteLine(ex.ToString());
        Thrift.TApplicationException x = new Thrift.TApplicationException (TApplicationException.ExceptionType.InternalError," Internal error.");
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("user_DB_get_fields", Thrift.Protocol.TMessageType.Exception, seqid));
        x.Write(oprot);
      }
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    public void user_DB_get_status_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
      user_DB_get_status_args args = new user_DB_get_status_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      user_DB_get_status_result result = new user_DB_get_status_result();
      try
      {
        try
        {
          // The DB_status returned is written as a nested struct in field 0.
          result.Success = iface_.user_DB_get_status(args.Type);
        }
        catch (Generic_error generic_xcept)
        {
          result.Generic_xcept = generic_xcept;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("user_DB_get_status", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
      }
      catch (Thrift.Transport.TTransportException)
      {
        throw;
      }
      catch (Exception ex)
      {
        Console.Error.WriteLine("Error occurred in processor:");
        Console.Error.WriteLine(ex.ToString());
        Thrift.TApplicationException x = new Thrift.TApplicationException (TApplicationException.ExceptionType.InternalError," Internal error.");
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("user_DB_get_status", Thrift.Protocol.TMessageType.Exception, seqid));
        x.Write(oprot);
      }
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    public void user_DB_get_user_IDs_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
      user_DB_get_user_IDs_args args = new user_DB_get_user_IDs_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      user_DB_get_user_IDs_result result = new user_DB_get_user_IDs_result();
      try
      {
        try
        {
          // args.Type defaults to 0 when the request omitted it.
          result.Success = iface_.user_DB_get_user_IDs(args.Type);
        }
        catch (Generic_error generic_xcept)
        {
          result.Generic_xcept = generic_xcept;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("user_DB_get_user_IDs", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
      }
      catch (Thrift.Transport.TTransportException)
      {
        throw;
      }
      catch (Exception ex)
      {
        Console.Error.WriteLine("Error occurred in processor:");
        Console.Error.WriteLine(ex.ToString());
        Thrift.TApplicationException x = new Thrift.TApplicationException (TApplicationException.ExceptionType.InternalError," Internal error.");
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("user_DB_get_user_IDs", Thrift.Protocol.TMessageType.Exception, seqid));
        x.Write(oprot);
      }
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    public void user_DB_get_users_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
      user_DB_get_users_args args = new user_DB_get_users_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      user_DB_get_users_result result = new user_DB_get_users_result();
      try
      {
        try
        {
          // Both sets may arrive null when the client left them unassigned or null.
          result.Success = iface_.user_DB_get_users(args.User_IDs, args.Required_fields);
        }
        catch (Generic_error generic_xcept)
        {
          result.Generic_xcept = generic_xcept;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("user_DB_get_users", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
      }
      catch (Thrift.Transport.TTransportException)
      {
        throw;
      }
      catch (Exception ex)
      {
        Console.Error.WriteLine("Error occurred in processor:");
        Console.Error.WriteLine(ex.ToString());
        Thrift.TApplicationException x = new Thrift.TApplicationException (TApplicationException.ExceptionType.InternalError," Internal error.");
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("user_DB_get_users", Thrift.Protocol.TMessageType.Exception, seqid));
        x.Write(oprot);
      }
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    public void user_DB_set_users_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
      user_DB_set_users_args args = new user_DB_set_users_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      user_DB_set_users_result result = new user_DB_set_users_result();
      try
      {
        try
        {
          // Six declared exception types map to result fields 1 to 6. Only the first matching
          // catch runs, so the reply carries exactly one of them.
          iface_.user_DB_set_users(args.Users, args.Enable_similar_finger_check);
        }
        catch (DB_full_error DB_full_xcept)
        {
          // A full database is reported in field 1, the first that the client's recv tests.
          result.DB_full_xcept = DB_full_xcept;
        }
        catch (User_DB_unavailable_field unavailable_field_xcept)
        {
          // An unavailable field goes in field 2.
          result.Unavailable_field_xcept = unavailable_field_xcept;
        }
        catch (Invalid_argument_error invalid_argument_xcept)
        {
          // An invalid argument goes in field 3.
          result.Invalid_argument_xcept = invalid_argument_xcept;
        }
        catch (Duplicated_finger_error duplicated_finger_xcept)
        {
          // A duplicated finger goes in field 4.
          result.Duplicated_finger_xcept = duplicated_finger_xcept;
        }
        catch (DB_duplicate_record_error duplicate_record_xcept)
        {
          // A duplicate record goes in field 5.
          result.Duplicate_record_xcept = duplicate_record_xcept;
        }
        catch (Generic_error generic_xcept)
        {
          // Generic_error comes last, in field 6. Any exception type not caught above becomes
          // InternalError.
          result.Generic_xcept = generic_xcept;
        }
        // The reply is written whether or not one of the six catches ran. An empty result tells
        // the client that the call completed.
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("user_DB_set_users", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
      }
      catch (Thrift.Transport.TTransportException)
      {
        throw;
      }
      catch (Exception ex)
      {
        Console.Error.WriteLine("Error occurred in processor:");
        Console.Error.WriteLine(ex.ToString());
        Thrift.TApplicationException x = new Thrift.TApplicationException (TApplicationException.ExceptionType.InternalError," Internal error.");
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("user_DB_set_users", Thrift.Protocol.TMessageType.Exception, seqid));
        x.Write(oprot);
      }
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    public void biofinger_enroll_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
      biofinger_enroll_args args = new biofinger_enroll_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      biofinger_enroll_result result = new biofinger_enroll_result();
      try
      {
        try
        {
          // All eight argument fields are passed on. Those absent from the request arrive as 0,
          // false or null.
          result.Success = iface_.biofinger_enroll(args.Database_id, args.Timeout_in_sec, args.Enroll_type, args.Nb_fingers, args.User_id_UTF8, args.Record, args.Enable_intermediate_replies, args.Optional_param);
        }
        catch (Generic_error generic_xcept)
        {
          // An enrolment failure declared as Generic_error is sent in field 1. Any other exception
          // becomes InternalError.
          result.Generic_xcept = generic_xcept;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("biofinger_enroll", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
      }
      catch (Thrift.Transport.TTransportException)
      {
        throw;
      }
      catch (Exception ex)
      {
        Console.Error.WriteLine("Error occurred in processor:");
        Console.Error.WriteLine(ex.ToString());
        Thrift.TApplicationException x = new Thrift.TApplicationException (TApplicationException.ExceptionType.InternalError," Internal error.");
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("biofinger_enroll", Thrift.Protocol.TMessageType.Exception, seqid));
        x.Write(oprot);
      }
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    public void distant_session_set_state_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
      distant_session_set_state_args args = new distant_session_set_state_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      distant_session_set_state_result result = new distant_session_set_state_result();
      try
      {
        try
        {
          // args.State defaults to 0 when the request omitted field 1.
          iface_.distant_session_set_state(args.State);
        }
        catch (Generic_error generic_xcept)
        {
          result.Generic_xcept = generic_xcept;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("distant_session_set_state", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
      }
      catch (Thrift.Transport.TTransportException)
      {
        throw;
      }
      catch (Exception ex)
      {
        Console.Error.WriteLine("Error occurred in processor:");
        Console.Error.WriteLine(ex.ToString());
        Thrift.TApplicationException x = new Thrift.TApplicationException (TApplicationException.ExceptionType.InternalError," Internal error.");
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("distant_session_set_state", Thrift.Protocol.TMessageType.Exception, seqid));
        x.Write(oprot);
      }
      oprot.WriteMessageEnd();
      // Flush is the last step of every handler, so each reply leaves the transport before the
      // next message is read.
      oprot.Transport.Flush();
    }
  }

  [Serializable]
  public partial class external_db_get_id_args : TBase {
    public external_db_get_id_args() {
    }

    /// <summary>
    /// With no declared fields, every incoming field goes to the default branch and is skipped.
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
        // Written as an empty struct: the name is passed to WriteStructBegin, then only the Stop
        // marker follows.
        TStruct struc = new TStruct("external_db_get_id_args");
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
  public partial class external_db_get_id_result : TBase {
    /// <summary>
    /// Field 0 holds the return value and field 1 the declared exception.
    /// </summary>
    private string _success;
    private Generic_error _generic_xcept;

    /// <summary>
    /// The flags let recv tell a returned value from a thrown one, because only the matching setter
    /// raises each flag.
    /// </summary>
    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool success;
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

    public Generic_error Generic_xcept {
      get {
        return _generic_xcept;
      }
      set {
        __isset.generic_xcept = true;
        this._generic_xcept = value;
      }
    }

    public external_db_get_id_result() {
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
              // The string is taken only with wire type String, and ReadString decodes it as
              // UTF-8.
              if (field.Type == TType.String) {
                Success = iprot.ReadString();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 1:
              if (field.Type == TType.Struct) {
                // The exception object is built and then filled from the nested struct, with the
                // flag raised first.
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
        TStruct struc = new TStruct("external_db_get_id_result");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // The else-if writes at most one field. When success is flagged the exception is never
        // sent, even if it is also set.
        if (this.__isset.success) {
          // A flagged but null Success writes nothing, leaving an empty result that the client
          // reports as MissingResult.
          if (Success != null) {
            field.Name = "Success";
            field.Type = TType.String;
            field.ID = 0;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(Success);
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
        // The Stop marker is written even when neither field was.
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
  public partial class terminal_reboot_args : TBase {
    public terminal_reboot_args() {
    }

    /// <summary>
    /// Like every no-argument struct here, Read skips any field it receives.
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
        TStruct struc = new TStruct("terminal_reboot_args");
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
  public partial class terminal_reboot_result : TBase {
    /// <summary>
    /// A void call's result declares only the exception, in field 1.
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

    public terminal_reboot_result() {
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
              // Field 1 is accepted only as a struct. Any other type is skipped and leaves the
              // flag false.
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
        TStruct struc = new TStruct("terminal_reboot_result");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // The flag and a non-null value are both required before the exception is written.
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
  public partial class terminal_get_configuration_args : TBase {
    /// <summary>
    /// The configuration type here is a struct, read and written as a nested struct rather than an
    /// i32.
    /// </summary>
    private Terminal_configuration_type _config_type;

    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool config_type;
    }

    public Terminal_configuration_type Config_type {
      get {
        return _config_type;
      }
      set {
        __isset.config_type = true;
        this._config_type = value;
      }
    }

    public terminal_get_configuration_args() {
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
                // A new Terminal_configuration_type is assigned, which raises the flag, and then
                // filled by its own Read.
                Config_type = new Terminal_configuration_type();
                Config_type.Read(iprot);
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
        TStruct struc = new TStruct("terminal_get_configuration_args");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // Skipped when null, so the server sees the field as absent.
        if (Config_type != null && __isset.config_type) {
          field.Name = "config_type";
          field.Type = TType.Struct;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          Config_type.Write(oprot);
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
  public partial class terminal_get_configuration_result : TBase {
    private Terminal_configuration _success;
    private Generic_error _generic_xcept;

    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool success;
      public bool generic_xcept;
    }

    public Terminal_configuration Success {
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

    public terminal_get_configuration_result() {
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
              // The configuration result is a nested struct decoded recursively.
              if (field.Type == TType.Struct) {
                Success = new Terminal_configuration();
                Success.Read(iprot);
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
        TStruct struc = new TStruct("terminal_get_configuration_result");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // When success is flagged the exception branch is not considered at all.
        if (this.__isset.success) {
          if (Success != null) {
            field.Name = "Success";
            field.Type = TType.Struct;
            field.ID = 0;
            oprot.WriteFieldBegin(field);
            Success.Write(oprot);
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
  public partial class terminal_set_configuration_args : TBase {
    private Terminal_configuration _config;

    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool config;
    }

    public Terminal_configuration Config {
      get {
        return _config;
      }
      set {
        __isset.config = true;
        this._config = value;
      }
    }

    public terminal_set_configuration_args() {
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
                // Config is created and then filled, as with every nested struct field.
                Config = new Terminal_configuration();
                Config.Read(iprot);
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
        TStruct struc = new TStruct("terminal_set_configuration_args");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // A null Config is not written even though its flag is set.
        if (Config != null && __isset.config) {
          field.Name = "config";
          field.Type = TType.Struct;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          Config.Write(oprot);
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
  public partial class terminal_set_configuration_result : TBase {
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

    public terminal_set_configuration_result() {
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
        TStruct struc = new TStruct("terminal_set_configuration_result");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // There is only one possible field, so no else-if chain is needed.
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
  public partial class get_terminal_capabilities_args : TBase {
    private THashSet<Capability> _capabilities;

    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool capabilities;
    }

    public THashSet<Capability> Capabilities {
      get {
        return _capabilities;
      }
      set {
        __isset.capabilities = true;
        this._capabilities = value;
      }
    }

    public get_terminal_capabilities_args() {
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
              // The capabilities arrive as a Thrift set, and the element count is read from the
              // set header.
              if (field.Type == TType.Set) {
                {
                  Capabilities = new THashSet<Capability>();
                  TSet _set1 = iprot.ReadSetBegin();
                  for( int _i2 = 0; _i2 < _set1.Count; ++_i2)
                  {
                    Capability _elem3;
                    // Each element is an i32 cast to Capability. THashSet.Add ignores a repeat, so
                    // a header count of 3 with one duplicate leaves 2 entries.
                    _elem3 = (Capability)iprot.ReadI32();
                    Capabilities.Add(_elem3);
                  }
                  // ReadSetEnd closes the set after exactly Count elements have been consumed.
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
        TStruct struc = new TStruct("get_terminal_capabilities_args");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        if (Capabilities != null && __isset.capabilities) {
          field.Name = "capabilities";
          field.Type = TType.Set;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          {
            // The header count is Capabilities.Count, matching the number of elements the loop
            // then writes.
            oprot.WriteSetBegin(new TSet(TType.I32, Capabilities.Count));
            foreach (Capability _iter4 in Capabilities)
            {
              oprot.WriteI32((int)_iter4);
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
  public partial class get_terminal_capabilities_result : TBase {
    /// <summary>
    /// The success value maps capability enums to lists of Variant structs.
    /// </summary>
    private Dictionary<Capability, List<Variant>> _success;
    private Generic_error _generic_xcept;

    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool success;
      public bool generic_xcept;
    }

    public Dictionary<Capability, List<Variant>> Success {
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

    public get_terminal_capabilities_result() {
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
                  // A new dictionary replaces any earlier one, so a repeated field 0 keeps only
                  // the last map.
                  Success = new Dictionary<Capability, List<Variant>>();
                  TMap _map5 = iprot.ReadMapBegin();
                  // The header supplies the entry count. Each entry is an i32 key followed by a
                  // whole list.
                  for( int _i6 = 0; _i6 < _map5.Count; ++_i6)
                  {
                    Capability _key7;
                    List<Variant> _val8;
                    _key7 = (Capability)iprot.ReadI32();
                    {
                      // Each key gets its own new list, filled from a nested list header.
                      _val8 = new List<Variant>();
                      TList _list9 = iprot.ReadListBegin();
                      for( int _i10 = 0; _i10 < _list9.Count; ++_i10)
                      {
                        Variant _elem11;
                        _elem11 = new Variant();
                        // Each Variant is a struct read recursively.
                        _elem11.Read(iprot);
                        _val8.Add(_elem11);
                      }
                      iprot.ReadListEnd();
                    }
                    // Indexer assignment means that a key repeated in the map replaces its earlier
                    // list instead of throwing, as Add would.
                    Success[_key7] = _val8;
                  }
                  iprot.ReadMapEnd();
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
        TStruct struc = new TStruct("get_terminal_capabilities_result");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        if (this.__isset.success) {
          if (Success != null) {
            field.Name = "Success";
            field.Type = TType.Map;
            field.ID = 0;
            oprot.WriteFieldBegin(field);
            {
              // The map header carries key type I32, value type List and the entry count.
              oprot.WriteMapBegin(new TMap(TType.I32, TType.List, Success.Count));
              foreach (Capability _iter12 in Success.Keys)
              {
                oprot.WriteI32((int)_iter12);
                {
                  // Each value list gets its own header with element type Struct and its count. A
                  // null list value would throw on Count.
                  oprot.WriteListBegin(new TList(TType.Struct, Success[_iter12].Count));
                  foreach (Variant _iter13 in Success[_iter12])
                  {
                    // Each Variant writes itself as a nested struct.
                    _iter13.Write(oprot);
                  }
                  oprot.WriteListEnd();
                }
              }
              oprot.WriteMapEnd();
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
  public partial class picture_capture_args : TBase {
    /// <summary>
    /// Both arguments are enums, sent as i32 fields 1 and 2.
    /// </summary>
    private Picture_interface _interface_type;
    private Picture_format _format;

    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool interface_type;
      public bool format;
    }

    public Picture_interface Interface_type {
      get {
        return _interface_type;
      }
      set {
        __isset.interface_type = true;
        this._interface_type = value;
      }
    }

    public Picture_format Format {
      get {
        return _format;
      }
      set {
        __isset.format = true;
        this._format = value;
      }
    }

    public picture_capture_args() {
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
                // The interface enum is cast from the i32 without a range check.
                Interface_type = (Picture_interface)iprot.ReadI32();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == TType.I32) {
                Format = (Picture_format)iprot.ReadI32();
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
        TStruct struc = new TStruct("picture_capture_args");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // Enum arguments are written whenever flagged, even at value 0.
        if (__isset.interface_type) {
          field.Name = "interface_type";
          field.Type = TType.I32;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32((int)Interface_type);
          oprot.WriteFieldEnd();
        }
        if (__isset.format) {
          field.Name = "format";
          field.Type = TType.I32;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32((int)Format);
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
  public partial class picture_capture_result : TBase {
    /// <summary>
    /// The captured picture is held as raw bytes.
    /// </summary>
    private byte[] _success;
    private Generic_error _generic_xcept;

    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool success;
      public bool generic_xcept;
    }

    public byte[] Success {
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

    public picture_capture_result() {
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
              // Binary data travels with wire type String, and ReadBinary keeps the raw bytes
              // instead of decoding text.
              if (field.Type == TType.String) {
                Success = iprot.ReadBinary();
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
        TStruct struc = new TStruct("picture_capture_result");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        if (this.__isset.success) {
          if (Success != null) {
            field.Name = "Success";
            field.Type = TType.String;
            field.ID = 0;
            oprot.WriteFieldBegin(field);
            // WriteBinary sends the bytes as they are, under the String wire type that Read
            // expects.
            oprot.WriteBinary(Success);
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
  public partial class product_get_info_args : TBase {
    private THashSet<Product_info_type> _info_types;

    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool info_types;
    }

    public THashSet<Product_info_type> Info_types {
      get {
        return _info_types;
      }
      set {
        __isset.info_types = true;
        this._info_types = value;
      }
    }

    public product_get_info_args() {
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
                  // The info-type set is decoded into a new THashSet.
                  Info_types = new THashSet<Product_info_type>();
                  TSet _set14 = iprot.ReadSetBegin();
                  for( int _i15 = 0; _i15 < _set14.Count; ++_i15)
                  {
                    Product_info_type _elem16;
                    // Each element is an i32 cast to Product_info_type, and duplicates collapse in
                    // the set.
                    _elem16 = (Product_info_type)iprot.ReadI32();
                    Info_types.Add(_elem16);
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
        TStruct struc = new TStruct("product_get_info_args");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        if (Info_types != null && __isset.info_types) {
          field.Name = "info_types";
          field.Type = TType.Set;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          {
            // The set header gives element type I32 and the count.
            oprot.WriteSetBegin(new TSet(TType.I32, Info_types.Count));
            foreach (Product_info_type _iter17 in Info_types)
            {
              oprot.WriteI32((int)_iter17);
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
  public partial class product_get_info_result : TBase {
    private Product_info _success;
    private Generic_error _generic_xcept;

    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool success;
      public bool generic_xcept;
    }

    public Product_info Success {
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

    public product_get_info_result() {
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
              if (field.Type == TType.Struct) {
                // Product_info is decoded as a nested struct.
                Success = new Product_info();
                Success.Read(iprot);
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
        TStruct struc = new TStruct("product_get_info_result");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // A null Product_info is not written, which leaves the client with MissingResult.
        if (this.__isset.success) {
          if (Success != null) {
            field.Name = "Success";
            field.Type = TType.Struct;
            field.ID = 0;
            oprot.WriteFieldBegin(field);
            Success.Write(oprot);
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
  public partial class terminal_switch_protocol_args : TBase {
    private Terminal_protocol _protocol;

    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool protocol;
    }

    public Terminal_protocol Protocol {
      get {
        return _protocol;
      }
      set {
        __isset.protocol = true;
        this._protocol = value;
      }
    }

    public terminal_switch_protocol_args() {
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
                // The protocol enum is read from an i32 field.
                Protocol = (Terminal_protocol)iprot.ReadI32();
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
        TStruct struc = new TStruct("terminal_switch_protocol_args");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // Written whenever flagged, since an enum cannot be null.
        if (__isset.protocol) {
          field.Name = "protocol";
          field.Type = TType.I32;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32((int)Protocol);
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
  public partial class terminal_switch_protocol_result : TBase {
    private Terminal_protocol _success;
    private Generic_error _generic_xcept;

    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool success;
      public bool generic_xcept;
    }

    public Terminal_protocol Success {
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

    public terminal_switch_protocol_result() {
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
              if (field.Type == TType.I32) {
                // The result is an enum, so it is cast from the i32 like the argument.
                Success = (Terminal_protocol)iprot.ReadI32();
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
        TStruct struc = new TStruct("terminal_switch_protocol_result");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // There is no null check: a flagged success is always written, because an enum is a value
        // type.
        if (this.__isset.success) {
          field.Name = "Success";
          field.Type = TType.I32;
          field.ID = 0;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32((int)Success);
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
  public partial class terminal_retrieve_peripherals_args : TBase {
    public terminal_retrieve_peripherals_args() {
    }

    /// <summary>
    /// No declared fields, so any incoming field is skipped.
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
        TStruct struc = new TStruct("terminal_retrieve_peripherals_args");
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
  public partial class terminal_retrieve_peripherals_result : TBase {
    /// <summary>
    /// The peripherals list keeps order and duplicates, unlike the sets used elsewhere.
    /// </summary>
    private List<Terminal_peripherals> _success;
    private Generic_error _generic_xcept;

    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool success;
      public bool generic_xcept;
    }

    public List<Terminal_peripherals> Success {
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

    public terminal_retrieve_peripherals_result() {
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
                  // A new list replaces any earlier value for field 0.
                  Success = new List<Terminal_peripherals>();
                  TList _list18 = iprot.ReadListBegin();
                  for( int _i19 = 0; _i19 < _list18.Count; ++_i19)
                  {
                    Terminal_peripherals _elem20;
                    // Each element is an i32 cast to Terminal_peripherals without validation.
                    _elem20 = (Terminal_peripherals)iprot.ReadI32();
                    Success.Add(_elem20);
                  }
                  iprot.ReadListEnd();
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
        TStruct struc = new TStruct("terminal_retrieve_peripherals_result");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        if (this.__isset.success) {
          if (Success != null) {
            field.Name = "Success";
            field.Type = TType.List;
            field.ID = 0;
            oprot.WriteFieldBegin(field);
            {
              // The list header holds element type I32 and the count.
              oprot.WriteListBegin(new TList(TType.I32, Success.Count));
              foreach (Terminal_peripherals _iter21 in Success)
              {
                oprot.WriteI32((int)_iter21);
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
  public partial class terminal_get_version_args : TBase {
    private Generic_firmware_type _firmware_type;

    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool firmware_type;
    }

    public Generic_firmware_type Firmware_type {
      get {
        return _firmware_type;
      }
      set {
        __isset.firmware_type = true;
        this._firmware_type = value;
      }
    }

    public terminal_get_version_args() {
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
                // The firmware type is cast from the i32 to its enum.
                Firmware_type = (Generic_firmware_type)iprot.ReadI32();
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
        TStruct struc = new TStruct("terminal_get_version_args");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // Written whenever assigned.
        if (__isset.firmware_type) {
          field.Name = "firmware_type";
          field.Type = TType.I32;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32((int)Firmware_type);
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
  public partial class terminal_get_version_result : TBase {
    private string _success;
    private Generic_error _generic_xcept;

    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool success;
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

    public Generic_error Generic_xcept {
      get {
        return _generic_xcept;
      }
      set {
        __isset.generic_xcept = true;
        this._generic_xcept = value;
      }
    }

    public terminal_get_version_result() {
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
              if (field.Type == TType.String) {
                // The version string is UTF-8 decoded by ReadString.
                Success = iprot.ReadString();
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
        TStruct struc = new TStruct("terminal_get_version_result");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        if (this.__isset.success) {
          // A null version is not written, so the client throws MissingResult.
          if (Success != null) {
            field.Name = "Success";
            field.Type = TType.String;
            field.ID = 0;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(Success);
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
  public partial class user_DB_delete_all_records_args : TBase {
    public user_DB_delete_all_records_args() {
    }

    /// <summary>
    /// No declared fields, so anything received is skipped.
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
        TStruct struc = new TStruct("user_DB_delete_all_records_args");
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
  public partial class user_DB_delete_all_records_result : TBase {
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

    public user_DB_delete_all_records_result() {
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
        TStruct struc = new TStruct("user_DB_delete_all_records_result");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // Written only when a non-null exception was stored.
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
  public partial class user_DB_delete_records_args : TBase {
    private THashSet<string> _user_IDs;

    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool user_IDs;
    }

    public THashSet<string> User_IDs {
      get {
        return _user_IDs;
      }
      set {
        __isset.user_IDs = true;
        this._user_IDs = value;
      }
    }

    public user_DB_delete_records_args() {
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
                  // A new set per read, so a repeated field 1 keeps only the last set of IDs.
                  User_IDs = new THashSet<string>();
                  TSet _set22 = iprot.ReadSetBegin();
                  for( int _i23 = 0; _i23 < _set22.Count; ++_i23)
                  {
                    string _elem24;
                    // The IDs are decoded as UTF-8 strings, and duplicate IDs collapse in the
                    // THashSet.
                    _elem24 = iprot.ReadString();
                    User_IDs.Add(_elem24);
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
        TStruct struc = new TStruct("user_DB_delete_records_args");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        if (User_IDs != null && __isset.user_IDs) {
          field.Name = "user_IDs";
          field.Type = TType.Set;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          {
            // The set header gives element type String and the count.
            oprot.WriteSetBegin(new TSet(TType.String, User_IDs.Count));
            foreach (string _iter25 in User_IDs)
            {
              oprot.WriteString(_iter25);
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
  public partial class user_DB_delete_records_result : TBase {
    /// <summary>
    /// The result maps each user ID to a bool.
    /// </summary>
    private Dictionary<string, bool> _success;
    private Generic_error _generic_xcept;

    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool success;
      public bool generic_xcept;
    }

    public Dictionary<string, bool> Success {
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

    public user_DB_delete_records_result() {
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
                  // The reply map is decoded into a new Dictionary.
                  Success = new Dictionary<string, bool>();
                  TMap _map26 = iprot.ReadMapBegin();
                  for( int _i27 = 0; _i27 < _map26.Count; ++_i27)
                  {
                    string _key28;
                    bool _val29;
                    // Each entry is a string key followed directly by its bool value.
                    _key28 = iprot.ReadString();
                    _val29 = iprot.ReadBool();
                    // Indexer assignment lets a repeated key overwrite its earlier value instead
                    // of throwing.
                    Success[_key28] = _val29;
                  }
                  iprot.ReadMapEnd();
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
        TStruct struc = new TStruct("user_DB_delete_records_result");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        if (this.__isset.success) {
          if (Success != null) {
            field.Name = "Success";
            field.Type = TType.Map;
            field.ID = 0;
            oprot.WriteFieldBegin(field);
            {
              // The header gives key type String, value type Bool and the entry count.
              oprot.WriteMapBegin(new TMap(TType.String, TType.Bool, Success.Count));
              // Iterating Keys and then indexing performs two lookups per entry. The map must not
              // change while it is written.
              foreach (string _iter30 in Success.Keys)
              {
                oprot.WriteString(_iter30);
                oprot.WriteBool(Success[_iter30]);
              }
              oprot.WriteMapEnd();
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
  public partial class user_DB_get_fields_args : TBase {
    public user_DB_get_fields_args() {
    }

    /// <summary>
    /// No declared fields, so anything received is skipped.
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
        TStruct struc = new TStruct("user_DB_get_fields_args");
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
  public partial class user_DB_get_fields_result : TBase {
    private THashSet<User_DB_fields> _success;
    private Generic_error _generic_xcept;

    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool success;
      public bool generic_xcept;
    }

    public THashSet<User_DB_fields> Success {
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

    public user_DB_get_fields_result() {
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
                  // The supported fields arrive as a set of i32 enum values.
                  Success = new THashSet<User_DB_fields>();
                  TSet _set31 = iprot.ReadSetBegin();
                  for( int _i32 = 0; _i32 < _set31.Count; ++_i32)
                  {
                    User_DB_fields _elem33;
                    // Each value is cast without a range check, so an unknown field code is kept
                    // as an unnamed enum value.
                    _elem33 = (User_DB_fields)iprot.ReadI32();
                    Success.Add(_elem33);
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
        TStruct struc = new TStruct("user_DB_get_fields_result");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        if (this.__isset.success) {
          if (Success != null) {
            field.Name = "Success";
            field.Type = TType.Set;
            field.ID = 0;
            oprot.WriteFieldBegin(field);
            {
              // The set header gives element type I32 and the count.
              oprot.WriteSetBegin(new TSet(TType.I32, Success.Count));
              foreach (User_DB_fields _iter34 in Success)
              {
                oprot.WriteI32((int)_iter34);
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
  public partial class user_DB_get_status_args : TBase {
    private User_type _type;

    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool type;
    }

    public User_type Type {
      get {
        return _type;
      }
      set {
        __isset.type = true;
        this._type = value;
      }
    }

    public user_DB_get_status_args() {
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
                // The user type is cast from the i32.
                Type = (User_type)iprot.ReadI32();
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
        TStruct struc = new TStruct("user_DB_get_status_args");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // Written whenever assigned.
        if (__isset.type) {
          field.Name = "type";
          field.Type = TType.I32;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32((int)Type);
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
  public partial class user_DB_get_status_result : TBase {
    private DB_status _success;
    private Generic_error _generic_xcept;

    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool success;
      public bool generic_xcept;
    }

    public DB_status Success {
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

    public user_DB_get_status_result() {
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
              if (field.Type == TType.Struct) {
                // DB_status is decoded as a nested struct.
                Success = new DB_status();
                Success.Read(iprot);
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
        TStruct struc = new TStruct("user_DB_get_status_result");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // Only one of success or exception is written, success taking precedence.
        if (this.__isset.success) {
          if (Success != null) {
            field.Name = "Success";
            field.Type = TType.Struct;
            field.ID = 0;
            oprot.WriteFieldBegin(field);
            Success.Write(oprot);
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
  public partial class user_DB_get_user_IDs_args : TBase {
    private User_type _type;

    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool type;
    }

    public User_type Type {
      get {
        return _type;
      }
      set {
        __isset.type = true;
        this._type = value;
      }
    }

    public user_DB_get_user_IDs_args() {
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
                // The same enum argument as in user_DB_get_status_args.
                Type = (User_type)iprot.ReadI32();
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
        TStruct struc = new TStruct("user_DB_get_user_IDs_args");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        if (__isset.type) {
          field.Name = "type";
          field.Type = TType.I32;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32((int)Type);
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
  public partial class user_DB_get_user_IDs_result : TBase {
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

    public user_DB_get_user_IDs_result() {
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
                  // The user IDs arrive as a set of strings.
                  Success = new THashSet<string>();
                  TSet _set35 = iprot.ReadSetBegin();
                  for( int _i36 = 0; _i36 < _set35.Count; ++_i36)
                  {
                    string _elem37;
                    _elem37 = iprot.ReadString();
                    Success.Add(_elem37);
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
        TStruct struc = new TStruct("user_DB_get_user_IDs_result");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        if (this.__isset.success) {
          if (Success != null) {
            field.Name = "Success";
            field.Type = TType.Set;
            field.ID = 0;
            oprot.WriteFieldBegin(field);
            {
              // The set header gives element type String and the count.
              oprot.WriteSetBegin(new TSet(TType.String, Success.Count));
              foreach (string _iter38 in Success)
              {
                oprot.WriteString(_iter38);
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
  public partial class user_DB_get_users_args : TBase {
    private THashSet<string> _user_IDs;
    private THashSet<User_DB_fields> _required_fields;

    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool user_IDs;
      public bool required_fields;
    }

    public THashSet<string> User_IDs {
      get {
        return _user_IDs;
      }
      set {
        __isset.user_IDs = true;
        this._user_IDs = value;
      }
    }

    public THashSet<User_DB_fields> Required_fields {
      get {
        return _required_fields;
      }
      set {
        __isset.required_fields = true;
        this._required_fields = value;
      }
    }

    public user_DB_get_users_args() {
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
                  // Field 1, the user IDs, is decoded into a new set.
                  User_IDs = new THashSet<string>();
                  TSet _set39 = iprot.ReadSetBegin();
                  for( int _i40 = 0; _i40 < _set39.Count; ++_i40)
                  {
                    string _elem41;
                    _elem41 = iprot.ReadString();
                    User_IDs.Add(_elem41);
                  }
                  iprot.ReadSetEnd();
                }
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == TType.Set) {
                {
                  // Field 2, the requested record fields, arrives as i32 enum values.
                  Required_fields = new THashSet<User_DB_fields>();
                  TSet _set42 = iprot.ReadSetBegin();
                  for( int _i43 = 0; _i43 < _set42.Count; ++_i43)
                  {
                    User_DB_fields _elem44;
                    _elem44 = (User_DB_fields)iprot.ReadI32();
                    Required_fields.Add(_elem44);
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
        TStruct struc = new TStruct("user_DB_get_users_args");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // Each set is written only when assigned and non-null, so a request can carry IDs without
        // a field list, or the reverse.
        if (User_IDs != null && __isset.user_IDs) {
          field.Name = "user_IDs";
          field.Type = TType.Set;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          {
            oprot.WriteSetBegin(new TSet(TType.String, User_IDs.Count));
            foreach (string _iter45 in User_IDs)
            {
              oprot.WriteString(_iter45);
            }
            oprot.WriteSetEnd();
          }
          oprot.WriteFieldEnd();
        }
        // Field 2 follows field 1 in the output, though Read accepts them in any order.
        if (Required_fields != null && __isset.required_fields) {
          field.Name = "required_fields";
          field.Type = TType.Set;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          {
            oprot.WriteSetBegin(new TSet(TType.I32, Required_fields.Count));
            foreach (User_DB_fields _iter46 in Required_fields)
            {
              oprot.WriteI32((int)_iter46);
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
  public partial class user_DB_get_users_result : TBase {
    /// <summary>
    /// The result maps each user ID to its full record.
    /// </summary>
    private Dictionary<string, User_DB_record> _success;
    private Generic_error _generic_xcept;

    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool success;
      public bool generic_xcept;
    }

    public Dictionary<string, User_DB_record> Success {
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

    public user_DB_get_users_result() {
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
                  // A new dictionary holds the decoded records.
                  Success = new Dictionary<string, User_DB_record>();
                  TMap _map47 = iprot.ReadMapBegin();
                  for( int _i48 = 0; _i48 < _map47.Count; ++_i48)
                  {
                    string _key49;
                    User_DB_record _val50;
                    // Each entry is a string key followed by a nested User_DB_record.
                    _key49 = iprot.ReadString();
                    _val50 = new User_DB_record();
                    _val50.Read(iprot);
                    // A repeated key replaces the earlier record.
                    Success[_key49] = _val50;
                  }
                  iprot.ReadMapEnd();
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
        TStruct struc = new TStruct("user_DB_get_users_result");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        if (this.__isset.success) {
          if (Success != null) {
            field.Name = "Success";
            field.Type = TType.Map;
            field.ID = 0;
            oprot.WriteFieldBegin(field);
            {
              // The map header gives key type String, value type Struct and the entry count.
              oprot.WriteMapBegin(new TMap(TType.String, TType.Struct, Success.Count));
              foreach (string _iter51 in Success.Keys)
              {
                oprot.WriteString(_iter51);
                // A null record stored under a key would throw here, on Write.
                Success[_iter51].Write(oprot);
              }
              oprot.WriteMapEnd();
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
  public partial class user_DB_set_users_args : TBase {
    /// <summary>
    /// The users map is field 1 and the similar-finger check flag is field 2.
    /// </summary>
    private Dictionary<string, User_DB_record> _users;
    private bool _enable_similar_finger_check;

    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool users;
      public bool enable_similar_finger_check;
    }

    public Dictionary<string, User_DB_record> Users {
      get {
        return _users;
      }
      set {
        __isset.users = true;
        this._users = value;
      }
    }

    public bool Enable_similar_finger_check {
      get {
        return _enable_similar_finger_check;
      }
      set {
        __isset.enable_similar_finger_check = true;
        this._enable_similar_finger_check = value;
      }
    }

    public user_DB_set_users_args() {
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
                  // A new dictionary per read, so a repeated field 1 keeps only its last map.
                  Users = new Dictionary<string, User_DB_record>();
                  TMap _map52 = iprot.ReadMapBegin();
                  for( int _i53 = 0; _i53 < _map52.Count; ++_i53)
                  {
                    string _key54;
                    User_DB_record _val55;
                    _key54 = iprot.ReadString();
                    _val55 = new User_DB_record();
                    _val55.Read(iprot);
                    // Indexer assignment means that a repeated user ID keeps the record read last.
                    Users[_key54] = _val55;
                  }
                  iprot.ReadMapEnd();
                }
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == TType.Bool) {
                // The flag is taken only as a bool. Any other wire type leaves it false and
                // unflagged.
                Enable_similar_finger_check = iprot.ReadBool();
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
        TStruct struc = new TStruct("user_DB_set_users_args");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // A null map is left out even when assigned.
        if (Users != null && __isset.users) {
          field.Name = "users";
          field.Type = TType.Map;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          {
            oprot.WriteMapBegin(new TMap(TType.String, TType.Struct, Users.Count));
            foreach (string _iter56 in Users.Keys)
            {
              oprot.WriteString(_iter56);
              Users[_iter56].Write(oprot);
            }
            oprot.WriteMapEnd();
          }
          oprot.WriteFieldEnd();
        }
        // A bool is always written once assigned, including false.
        if (__isset.enable_similar_finger_check) {
          field.Name = "enable_similar_finger_check";
          field.Type = TType.Bool;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          oprot.WriteBool(Enable_similar_finger_check);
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
  public partial class user_DB_set_users_result : TBase {
    /// <summary>
    /// Six exception fields, 1 to 6, in the order that the client's recv tests them.
    /// </summary>
    private DB_full_error _DB_full_xcept;
    private User_DB_unavailable_field _unavailable_field_xcept;
    private Invalid_argument_error _invalid_argument_xcept;
    private Duplicated_finger_error _duplicated_finger_xcept;
    private DB_duplicate_record_error _duplicate_record_xcept;
    private Generic_error _generic_xcept;

    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool DB_full_xcept;
      public bool unavailable_field_xcept;
      public bool invalid_argument_xcept;
      public bool duplicated_finger_xcept;
      public bool duplicate_record_xcept;
      public bool generic_xcept;
    }

    public DB_full_error DB_full_xcept {
      get {
        return _DB_full_xcept;
      }
      set {
        __isset.DB_full_xcept = true;
        this._DB_full_xcept = value;
      }
    }

    public User_DB_unavailable_field Unavailable_field_xcept {
      get {
        return _unavailable_field_xcept;
      }
      set {
        __isset.unavailable_field_xcept = true;
        this._unavailable_field_xcept = value;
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

    public Duplicated_finger_error Duplicated_finger_xcept {
      get {
        return _duplicated_finger_xcept;
      }
      set {
        __isset.duplicated_finger_xcept = true;
        this._duplicated_finger_xcept = value;
      }
    }

    public DB_duplicate_record_error Duplicate_record_xcept {
      get {
        return _duplicate_record_xcept;
      }
      set {
        __isset.duplicate_record_xcept = true;
        this._duplicate_record_xcept = value;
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

    public user_DB_set_users_result() {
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
              // Each exception field is accepted only as a struct, so other wire types are
              // skipped.
              if (field.Type == TType.Struct) {
                DB_full_xcept = new DB_full_error();
                DB_full_xcept.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == TType.Struct) {
                Unavailable_field_xcept = new User_DB_unavailable_field();
                Unavailable_field_xcept.Read(iprot);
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
                Duplicated_finger_xcept = new Duplicated_finger_error();
                Duplicated_finger_xcept.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 5:
              if (field.Type == TType.Struct) {
                Duplicate_record_xcept = new DB_duplicate_record_error();
                Duplicate_record_xcept.Read(iprot);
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
        TStruct struc = new TStruct("user_DB_set_users_result");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // The else-if chain writes only the first flagged exception, in field order 1 to 6. A
        // flagged but null one writes nothing, and the later ones are not tried.
        if (this.__isset.DB_full_xcept) {
          if (DB_full_xcept != null) {
            field.Name = "DB_full_xcept";
            field.Type = TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            DB_full_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.unavailable_field_xcept) {
          if (Unavailable_field_xcept != null) {
            field.Name = "Unavailable_field_xcept";
            field.Type = TType.Struct;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            Unavailable_field_xcept.Write(oprot);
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
        } else if (this.__isset.duplicated_finger_xcept) {
          if (Duplicated_finger_xcept != null) {
            field.Name = "Duplicated_finger_xcept";
            field.Type = TType.Struct;
            field.ID = 4;
            oprot.WriteFieldBegin(field);
            Duplicated_finger_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.duplicate_record_xcept) {
          if (Duplicate_record_xcept != null) {
            field.Name = "Duplicate_record_xcept";
            field.Type = TType.Struct;
            field.ID = 5;
            oprot.WriteFieldBegin(field);
            Duplicate_record_xcept.Write(oprot);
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
        // With no exception stored, only Stop is written, which the client reads as success.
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
  public partial class biofinger_enroll_args : TBase {
    /// <summary>
    /// database_id and nb_fingers are single signed bytes. 127 is the largest value they can carry,
    /// and 128 wraps to -128 when cast to sbyte.
    /// </summary>
    private sbyte _database_id;
    private int _timeout_in_sec;
    private Enrollment_type _enroll_type;
    private sbyte _nb_fingers;
    private string _user_id_UTF8;
    private User_DB_record _record;
    private bool _enable_intermediate_replies;
    private Biofinger_enroll_optional_param _optional_param;

    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool database_id;
      public bool timeout_in_sec;
      public bool enroll_type;
      public bool nb_fingers;
      public bool user_id_UTF8;
      public bool record;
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

    public Enrollment_type Enroll_type {
      get {
        return _enroll_type;
      }
      set {
        __isset.enroll_type = true;
        this._enroll_type = value;
      }
    }

    public sbyte Nb_fingers {
      get {
        return _nb_fingers;
      }
      set {
        __isset.nb_fingers = true;
        this._nb_fingers = value;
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

    public User_DB_record Record {
      get {
        return _record;
      }
      set {
        __isset.record = true;
        this._record = value;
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

    public Biofinger_enroll_optional_param Optional_param {
      get {
        return _optional_param;
      }
      set {
        __isset.optional_param = true;
        this._optional_param = value;
      }
    }

    public biofinger_enroll_args() {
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
                // Field 1 is read as a single byte and taken as signed.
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
                Enroll_type = (Enrollment_type)iprot.ReadI32();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 4:
              if (field.Type == TType.Byte) {
                // The finger count uses the same one-byte encoding as database_id.
                Nb_fingers = iprot.ReadByte();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 5:
              if (field.Type == TType.String) {
                // The user ID is decoded from UTF-8 by ReadString.
                User_id_UTF8 = iprot.ReadString();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 6:
              if (field.Type == TType.Struct) {
                // The record is decoded as a nested struct.
                Record = new User_DB_record();
                Record.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 7:
              if (field.Type == TType.Bool) {
                Enable_intermediate_replies = iprot.ReadBool();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 8:
              if (field.Type == TType.Struct) {
                // The optional parameters are their own struct, and any of their members may be
                // absent.
                Optional_param = new Biofinger_enroll_optional_param();
                Optional_param.Read(iprot);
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
        TStruct struc = new TStruct("biofinger_enroll_args");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // Value-type arguments are written whenever flagged. The three reference arguments below
        // also need to be non-null.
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
        if (__isset.enroll_type) {
          field.Name = "enroll_type";
          field.Type = TType.I32;
          field.ID = 3;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32((int)Enroll_type);
          oprot.WriteFieldEnd();
        }
        if (__isset.nb_fingers) {
          field.Name = "nb_fingers";
          field.Type = TType.Byte;
          field.ID = 4;
          oprot.WriteFieldBegin(field);
          oprot.WriteByte(Nb_fingers);
          oprot.WriteFieldEnd();
        }
        // A null user ID is not written, and the server then reads User_id_UTF8 as null.
        if (User_id_UTF8 != null && __isset.user_id_UTF8) {
          field.Name = "user_id_UTF8";
          field.Type = TType.String;
          field.ID = 5;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(User_id_UTF8);
          oprot.WriteFieldEnd();
        }
        if (Record != null && __isset.record) {
          field.Name = "record";
          field.Type = TType.Struct;
          field.ID = 6;
          oprot.WriteFieldBegin(field);
          Record.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (__isset.enable_intermediate_replies) {
          field.Name = "enable_intermediate_replies";
          field.Type = TType.Bool;
          field.ID = 7;
          oprot.WriteFieldBegin(field);
          oprot.WriteBool(Enable_intermediate_replies);
          oprot.WriteFieldEnd();
        }
        // Optional_param is left out entirely when null.
        if (Optional_param != null && __isset.optional_param) {
          field.Name = "optional_param";
          field.Type = TType.Struct;
          field.ID = 8;
          oprot.WriteFieldBegin(field);
          Optional_param.Write(oprot);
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
  public partial class biofinger_enroll_result : TBase {
    private Biofinger_enroll_operation_reply _success;
    private Generic_error _generic_xcept;

    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool success;
      public bool generic_xcept;
    }

    public Biofinger_enroll_operation_reply Success {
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

    public biofinger_enroll_result() {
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
              if (field.Type == TType.Struct) {
                // The enrolment reply is decoded recursively, including its nested final result.
                Success = new Biofinger_enroll_operation_reply();
                Success.Read(iprot);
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
        TStruct struc = new TStruct("biofinger_enroll_result");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // Success takes precedence over the exception when both are flagged.
        if (this.__isset.success) {
          if (Success != null) {
            field.Name = "Success";
            field.Type = TType.Struct;
            field.ID = 0;
            oprot.WriteFieldBegin(field);
            Success.Write(oprot);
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
  public partial class distant_session_set_state_args : TBase {
    private Distant_session_state _state;

    public Isset __isset;
    [Serializable]  public struct Isset {
      public bool state;
    }

    public Distant_session_state State {
      get {
        return _state;
      }
      set {
        __isset.state = true;
        this._state = value;
      }
    }

    public distant_session_set_state_args() {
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
                // The session state is cast from the i32.
                State = (Distant_session_state)iprot.ReadI32();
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
        TStruct struc = new TStruct("distant_session_set_state_args");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // Written whenever assigned.
        if (__isset.state) {
          field.Name = "state";
          field.Type = TType.I32;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32((int)State);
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
  public partial class distant_session_set_state_result : TBase {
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

    public distant_session_set_state_result() {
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
        TStruct struc = new TStruct("distant_session_set_state_result");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // Written only when a non-null exception was stored. Otherwise the result is just Stop,
        // which the client treats as success.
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

}
