/*
 * Server-side dispatch handlers for a Thrift service, one per remote call, each turning an
 * incoming request into a reply on the output protocol. Every handler reads its argument struct
 * and closes the incoming message, then calls the matching method on iface_. Declared service
 * exceptions are stored in the result struct and sent back as a normal Reply. Transport failures
 * are rethrown. Any other exception is logged to stderr and answered with an Exception message
 * carrying a generic internal-error TApplicationException. The caller has already read the message
 * header, since the sequence id arrives as a parameter, and the reply echoes that id so the client
 * can pair it with its request.
 */
using System;

public partial class MA5G_generic_commands{
  public partial class Processor : Common_generic_commands.Processor, Thrift.TProcessor {

    /// <summary>
    /// Handles events_set_config; the call returns nothing, so on a normal return no field of the
    /// result is assigned and the reply carries only whatever result.Write emits for an unassigned
    /// result.
    /// </summary>
    public void events_set_config_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)  {
      MA5G_generic_commands.events_set_config_args args = new MA5G_generic_commands.events_set_config_args();
      // Reading the argument struct must come before ReadMessageEnd, because the fields are the
      // body of the message the caller began reading.
      args.Read(iprot);
      iprot.ReadMessageEnd();
      // The result is created before the call so that a caught service exception can be stored in
      // it and sent as part of the Reply.
      MA5G_generic_commands.events_set_config_result result = new MA5G_generic_commands.events_set_config_result();
      // The outer try covers both the handler call and the writing of the reply, so a failure
      // while serializing the result also lands in the generic handler below.
      try {
        // The inner try catches only the exception types this call declares; anything else escapes
        // to the outer catch and becomes an internal error instead of a Reply.
        try {
          iface_.events_set_config(args.Events);
        } catch (Invalid_argument_error ia_xcept) {
          result.Invalid_argument_xcept = ia_xcept;
        } catch (Generic_error g_xcept) {
          result.Generic_xcept = g_xcept;
        }
        // The reply reuses the call name and the incoming seqid; a mismatch in either would keep
        // the client from matching it to its pending request.
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("events_set_config", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
      } catch (Thrift.Transport.TTransportException) {
        throw;
      } catch (Exception ex) {
        Console.Error.WriteLine("Error occurred in processor:");
        Console.Error.WriteLine(ex.ToString());
        // The client receives the fixed text " Internal error." with type InternalError, not the
        // message of the exception that was caught.
        Thrift.TApplicationException x = new Thrift.TApplicationException (Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("events_set_config", Thrift.Protocol.TMessageType.Exception, seqid)); 
        x.Write(oprot);
      }
      // Both the Reply path and the Exception path end here, so the message is closed and the
      // buffered bytes are flushed once whichever path ran; a rethrown transport exception skips
      // both.
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// Handles events_get_config, which returns a value; Success is assigned only when the handler
    /// returns, so after a caught exception it stays unset and the exception field is the one
    /// marked set.
    /// </summary>
    public void events_get_config_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)  {
      MA5G_generic_commands.events_get_config_args args = new MA5G_generic_commands.events_get_config_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      MA5G_generic_commands.events_get_config_result result = new MA5G_generic_commands.events_get_config_result();
      try {
        try {
          // If events_get_config throws, the assignment never runs, so Success is never marked set
          // for that request.
          result.Success = iface_.events_get_config(args.Event_IDs);
        } catch (Invalid_argument_error ia_xcept) {
          result.Invalid_argument_xcept = ia_xcept;
        } catch (Generic_error g_xcept) {
          result.Generic_xcept = g_xcept;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("events_get_config", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
      } catch (Thrift.Transport.TTransportException) {
        throw;
      } catch (Exception ex) {
        Console.Error.WriteLine("Error occurred in processor:");
        Console.Error.WriteLine(ex.ToString());
        Thrift.TApplicationException x = new Thrift.TApplicationException (Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("events_get_config", Thrift.Protocol.TMessageType.Exception, seqid)); 
        x.Write(oprot);
      }
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// Handles licenses_add, which maps three declared exception types into their own result
    /// fields.
    /// </summary>
    public void licenses_add_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)  {
      MA5G_generic_commands.licenses_add_args args = new MA5G_generic_commands.licenses_add_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      MA5G_generic_commands.licenses_add_result result = new MA5G_generic_commands.licenses_add_result();
      try {
        try {
          iface_.licenses_add(args.License);
        } catch (Invalid_argument_error ia_xcept) {
          result.Invalid_argument_xcept = ia_xcept;
        } catch (SD_card_not_found sdc_xcept) {
          result.Sd_card_not_found_xcept = sdc_xcept;
        } catch (Generic_error g_xcept) {
          result.Generic_xcept = g_xcept;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("licenses_add", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
      } catch (Thrift.Transport.TTransportException) {
        throw;
      } catch (Exception ex) {
        Console.Error.WriteLine("Error occurred in processor:");
        Console.Error.WriteLine(ex.ToString());
        Thrift.TApplicationException x = new Thrift.TApplicationException (Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("licenses_add", Thrift.Protocol.TMessageType.Exception, seqid)); 
        x.Write(oprot);
      }
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// Handles licenses_get; the call takes no parameters, yet args.Read still has to run to
    /// consume the argument struct in the message body.
    /// </summary>
    public void licenses_get_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)  {
      MA5G_generic_commands.licenses_get_args args = new MA5G_generic_commands.licenses_get_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      MA5G_generic_commands.licenses_get_result result = new MA5G_generic_commands.licenses_get_result();
      try {
        try {
          // Only Generic_error is declared for this call, so any other exception from the handler
          // takes the internal-error path.
          result.Success = iface_.licenses_get();
        } catch (Generic_error g_xcept) {
          result.Generic_xcept = g_xcept;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("licenses_get", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
      } catch (Thrift.Transport.TTransportException) {
        throw;
      } catch (Exception ex) {
        Console.Error.WriteLine("Error occurred in processor:");
        Console.Error.WriteLine(ex.ToString());
        Thrift.TApplicationException x = new Thrift.TApplicationException (Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("licenses_get", Thrift.Protocol.TMessageType.Exception, seqid)); 
        x.Write(oprot);
      }
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// Handles config_get_video_phone_params, following the same no-argument, value-returning shape
    /// as licenses_get.
    /// </summary>
    public void config_get_video_phone_params_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)  {
      MA5G_generic_commands.config_get_video_phone_params_args args = new MA5G_generic_commands.config_get_video_phone_params_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      MA5G_generic_commands.config_get_video_phone_params_result result = new MA5G_generic_commands.config_get_video_phone_params_result();
      try {
        try {
          result.Success = iface_.config_get_video_phone_params();
        } catch (Generic_error g_xcept) {
          result.Generic_xcept = g_xcept;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("config_get_video_phone_params", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
      } catch (Thrift.Transport.TTransportException) {
        throw;
      } catch (Exception ex) {
        Console.Error.WriteLine("Error occurred in processor:");
        Console.Error.WriteLine(ex.ToString());
        Thrift.TApplicationException x = new Thrift.TApplicationException (Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("config_get_video_phone_params", Thrift.Protocol.TMessageType.Exception, seqid)); 
        x.Write(oprot);
      }
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// Handles config_set_video_phone_params; its result fields use the Xcept_ prefix instead of
    /// the _xcept suffix used by the other calls.
    /// </summary>
    public void config_set_video_phone_params_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)  {
      MA5G_generic_commands.config_set_video_phone_params_args args = new MA5G_generic_commands.config_set_video_phone_params_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      MA5G_generic_commands.config_set_video_phone_params_result result = new MA5G_generic_commands.config_set_video_phone_params_result();
      try {
        try {
          iface_.config_set_video_phone_params(args.Params_video_phone);
        } catch (Invalid_IP_error ip_xcept) {
          result.Xcept_invalid_IP = ip_xcept;
        } catch (Invalid_size_error sz_xcept) {
          result.Xcept_invalid_size = sz_xcept;
        } catch (Config_invalid_value_error val_xcept) {
          result.Xcept_invalid_value = val_xcept;
        } catch (Generic_error g_xcept) {
          result.Generic_xcept = g_xcept;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("config_set_video_phone_params", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
      } catch (Thrift.Transport.TTransportException) {
        throw;
      } catch (Exception ex) {
        Console.Error.WriteLine("Error occurred in processor:");
        Console.Error.WriteLine(ex.ToString());
        Thrift.TApplicationException x = new Thrift.TApplicationException (Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("config_set_video_phone_params", Thrift.Protocol.TMessageType.Exception, seqid)); 
        x.Write(oprot);
      }
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// Handles send_to_host, which passes two separately read arguments to the handler.
    /// </summary>
    public void send_to_host_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)  {
      MA5G_generic_commands.send_to_host_args args = new MA5G_generic_commands.send_to_host_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      MA5G_generic_commands.send_to_host_result result = new MA5G_generic_commands.send_to_host_result();
      try {
        try {
          // Both values come from the same argument struct and are passed in one call, in the
          // order the handler's signature expects.
          iface_.send_to_host(args.Host_config, args.Data);
        } catch (Invalid_argument_error ia_xcept) {
          result.Invalid_argument_xcept = ia_xcept;
        } catch (Host_not_found hnf_xcept) {
          result.Host_not_found_xcept = hnf_xcept;
        } catch (Generic_error g_xcept) {
          result.Generic_xcept = g_xcept;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("send_to_host", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
      } catch (Thrift.Transport.TTransportException) {
        throw;
      } catch (Exception ex) {
        Console.Error.WriteLine("Error occurred in processor:");
        Console.Error.WriteLine(ex.ToString());
        Thrift.TApplicationException x = new Thrift.TApplicationException (Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("send_to_host", Thrift.Protocol.TMessageType.Exception, seqid)); 
        x.Write(oprot);
      }
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// Handles retrieve_language_file_list; the call has no inputs, and its return value is placed
    /// in Success.
    /// </summary>
    public void retrieve_language_file_list_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)  {
      MA5G_generic_commands.retrieve_language_file_list_args args = new MA5G_generic_commands.retrieve_language_file_list_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      MA5G_generic_commands.retrieve_language_file_list_result result = new MA5G_generic_commands.retrieve_language_file_list_result();
      try {
        try {
          result.Success = iface_.retrieve_language_file_list();
        } catch (Generic_error g_xcept) {
          result.Generic_xcept = g_xcept;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("retrieve_language_file_list", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
      } catch (Thrift.Transport.TTransportException) {
        throw;
      } catch (Exception ex) {
        Console.Error.WriteLine("Error occurred in processor:");
        Console.Error.WriteLine(ex.ToString());
        Thrift.TApplicationException x = new Thrift.TApplicationException (Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("retrieve_language_file_list", Thrift.Protocol.TMessageType.Exception, seqid)); 
        x.Write(oprot);
      }
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// Handles start_firmware_upgrade, which has the largest set of declared exceptions among these
    /// handlers.
    /// </summary>
    public void start_firmware_upgrade_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)  {
      MA5G_generic_commands.start_firmware_upgrade_args args = new MA5G_generic_commands.start_firmware_upgrade_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      MA5G_generic_commands.start_firmware_upgrade_result result = new MA5G_generic_commands.start_firmware_upgrade_result();
      try {
        try {
          iface_.start_firmware_upgrade(args.Type);
        } catch (Biometric_sensor_incompatible_version_error isens_xcept) {
          result.Incompatible_version_xcept = isens_xcept;
        } catch (File_inexistent_error fi_xcept) {
          result.File_inexistent_xcept = fi_xcept;
        } catch (Invalid_argument_error ia_xcept) {
          result.Invalid_argument_xcept = ia_xcept;
        } catch (Generic_error g_xcept) {
          result.Generic_xcept = g_xcept;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("start_firmware_upgrade", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
      } catch (Thrift.Transport.TTransportException) {
        throw;
      } catch (Exception ex) {
        Console.Error.WriteLine("Error occurred in processor:");
        Console.Error.WriteLine(ex.ToString());
        Thrift.TApplicationException x = new Thrift.TApplicationException (Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("start_firmware_upgrade", Thrift.Protocol.TMessageType.Exception, seqid)); 
        x.Write(oprot);
      }
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// Handles MMI_play, which forwards one configuration argument and maps an invalid-argument
    /// error and a generic error.
    /// </summary>
    public void MMI_play_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)  {
      MA5G_generic_commands.MMI_play_args args = new MA5G_generic_commands.MMI_play_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      MA5G_generic_commands.MMI_play_result result = new MA5G_generic_commands.MMI_play_result();
      try {
        try {
          iface_.MMI_play(args.Mmi_config);
        } catch (Invalid_argument_error ia_xcept) {
          result.Invalid_argument_xcept = ia_xcept;
        } catch (Generic_error g_xcept) {
          result.Generic_xcept = g_xcept;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("MMI_play", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
      } catch (Thrift.Transport.TTransportException) {
        throw;
      } catch (Exception ex) {
        Console.Error.WriteLine("Error occurred in processor:");
        Console.Error.WriteLine(ex.ToString());
        Thrift.TApplicationException x = new Thrift.TApplicationException (Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("MMI_play", Thrift.Protocol.TMessageType.Exception, seqid)); 
        x.Write(oprot);
      }
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// Handles force_enroll; the call takes no parameters, yet Invalid_argument_error is still one
    /// of its declared outcomes.
    /// </summary>
    public void force_enroll_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)  {
      MA5G_generic_commands.force_enroll_args args = new MA5G_generic_commands.force_enroll_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      MA5G_generic_commands.force_enroll_result result = new MA5G_generic_commands.force_enroll_result();
      try {
        try {
          iface_.force_enroll();
        } catch (Invalid_argument_error ia_xcept) {
          result.Invalid_argument_xcept = ia_xcept;
        } catch (Generic_error g_xcept) {
          result.Generic_xcept = g_xcept;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("force_enroll", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
      } catch (Thrift.Transport.TTransportException) {
        throw;
      } catch (Exception ex) {
        Console.Error.WriteLine("Error occurred in processor:");
        Console.Error.WriteLine(ex.ToString());
        Thrift.TApplicationException x = new Thrift.TApplicationException (Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("force_enroll", Thrift.Protocol.TMessageType.Exception, seqid)); 
        x.Write(oprot);
      }
      // Closing the message before flushing matters: Flush sends whatever the protocol has
      // buffered, and the reply must be complete by then.
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }
  }
}
