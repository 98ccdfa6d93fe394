/*
 * Serves incoming Thrift calls. Each method named with a _Process suffix decodes one request's
 * arguments from iprot, passes them to the handler held in iface_, and writes the answer to oprot
 * under the caller's sequence id. Every method takes the same path: read the arguments, close the
 * incoming message, call the handler, copy any declared exception into the matching field of a
 * result struct, and write a Reply message. Transport failures are rethrown. Any other failure is
 * logged to standard error and answered with an InternalError application exception. Each method
 * then closes the outgoing message and flushes the transport.
 */
using System;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

public partial class MA5G_generic_commands
{
  public partial class Processor : Common_generic_commands.Processor, Thrift.TProcessor
  {
    /// <summary>
    /// Serves job_code_retrieve_lists: forwards the received list numbers to the handler and
    /// returns its value in Success, or reports a thrown Job_code_list_data_invalid or
    /// Generic_error through the result struct.
    /// </summary>
    public void job_code_retrieve_lists_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
      // Decoding happens before either try block, so a malformed request that makes Read or
      // ReadMessageEnd throw propagates to the caller instead of producing a reply from this
      // method.
      job_code_retrieve_lists_args args = new job_code_retrieve_lists_args();
      args.Read(iprot);
      // ReadMessageEnd must follow Read so that the input protocol is positioned past this message
      // before the next request is read from it.
      iprot.ReadMessageEnd();
      // This code sets at most one field of result: Success on a normal return, or the field for
      // whichever declared exception the handler threw.
      job_code_retrieve_lists_result result = new job_code_retrieve_lists_result();
      try
      {
        // The inner try turns declared service exceptions into ordinary reply content. A caught
        // exception still yields a message of type Reply, and the client tells failure from
        // success by which result field is set.
        try
        {
          // If the handler throws, this assignment never runs, so Success stays unset in the
          // written result.
          result.Success = iface_.job_code_retrieve_lists(args.List_numbers);
        }
        catch (Job_code_list_data_invalid jc_invalid_list_ex)
        {
          result.Jc_invalid_list_ex = jc_invalid_list_ex;
        }
        catch (Generic_error generic_xcept)
        {
          result.Generic_xcept = generic_xcept;
        }
        // The reply reuses the incoming seqid and the exact method name so the client can pair it
        // with its pending call.
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("job_code_retrieve_lists", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
      }
      catch (Thrift.Transport.TTransportException)
      {
        // A transport failure means the connection itself could not be used, so no reply is
        // attempted and the exception goes back to the caller unchanged.
        throw;
      }
      catch (Exception ex)
      {
        // This branch catches every other exception, including handler exceptions this call does
        // not declare and failures while writing the result, and logs its full text.
        Console.Error.WriteLine("Error occurred in processor:");
        Console.Error.WriteLine(ex.ToString());
        // The client receives only this fixed InternalError text, never the exception details
        // logged above.
        Thrift.TApplicationException x = new Thrift.TApplicationException (TApplicationException.ExceptionType.InternalError," Internal error.");
        // The Exception message type tells the client to decode a TApplicationException in place
        // of the result struct.
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("job_code_retrieve_lists", Thrift.Protocol.TMessageType.Exception, seqid));
        x.Write(oprot);
      }
      // Both the Reply branch and the Exception branch leave a message open, so WriteMessageEnd
      // runs after either one. The Flush that follows pushes the buffered bytes onto the
      // transport, and without it the reply could remain held in the transport's buffer.
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// Serves job_code_retrieve_list_indices, a call with no parameters whose handler value is
    /// returned in Success.
    /// </summary>
    public void job_code_retrieve_list_indices_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
      job_code_retrieve_list_indices_args args = new job_code_retrieve_list_indices_args();
      // The argument struct holds no fields, but reading it still consumes the encoded empty
      // struct so the stream stays aligned.
      args.Read(iprot);
      iprot.ReadMessageEnd();
      job_code_retrieve_list_indices_result result = new job_code_retrieve_list_indices_result();
      try
      {
        try
        {
          // Generic_error is the only exception declared for this call. Any other exception from
          // the handler skips the inner catch and ends up in the outer handler as an InternalError
          // reply.
          result.Success = iface_.job_code_retrieve_list_indices();
        }
        catch (Generic_error generic_xcept)
        {
          result.Generic_xcept = generic_xcept;
        }
        // The name written here has to match the one the client used, or the client cannot match
        // the reply to its call.
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("job_code_retrieve_list_indices", Thrift.Protocol.TMessageType.Reply, seqid)); 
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
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("job_code_retrieve_list_indices", Thrift.Protocol.TMessageType.Exception, seqid));
        x.Write(oprot);
      }
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// Serves job_code_check_value_against_user: passes the user id and job code value to the
    /// handler, which returns nothing. The outcome is conveyed only by which result field, if any,
    /// is set.
    /// </summary>
    public void job_code_check_value_against_user_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
      job_code_check_value_against_user_args args = new job_code_check_value_against_user_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      job_code_check_value_against_user_result result = new job_code_check_value_against_user_result();
      try
      {
        try
        {
          // On a normal return no field of result is set. Writing that empty result still informs
          // the client that the call completed without a declared exception.
          iface_.job_code_check_value_against_user(args.User_id, args.Jobcode_value);
        }
        catch (Job_code_validation_failed jc_validation_failed_ex)
        {
          result.Jc_validation_failed_ex = jc_validation_failed_ex;
        }
        catch (Generic_error generic_xcept)
        {
          result.Generic_xcept = generic_xcept;
        }
        // The reply is written whether the handler returned or threw a declared exception, so the
        // client always gets exactly one answer per request.
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("job_code_check_value_against_user", Thrift.Protocol.TMessageType.Reply, seqid)); 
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
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("job_code_check_value_against_user", Thrift.Protocol.TMessageType.Exception, seqid));
        x.Write(oprot);
      }
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// Serves job_code_empty_lists: forwards the list numbers to the handler and returns its value
    /// in Success. Only Generic_error is declared here.
    /// </summary>
    public void job_code_empty_lists_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
      job_code_empty_lists_args args = new job_code_empty_lists_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      job_code_empty_lists_result result = new job_code_empty_lists_result();
      try
      {
        try
        {
          // Unlike job_code_retrieve_lists, this call declares no list-data exception, so anything
          // other than Generic_error is reported as an internal error.
          result.Success = iface_.job_code_empty_lists(args.List_numbers);
        }
        catch (Generic_error generic_xcept)
        {
          result.Generic_xcept = generic_xcept;
        }
        // The seqid is echoed unchanged, so out-of-order or pipelined replies can still be matched
        // by the client.
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("job_code_empty_lists", Thrift.Protocol.TMessageType.Reply, seqid)); 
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
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("job_code_empty_lists", Thrift.Protocol.TMessageType.Exception, seqid));
        x.Write(oprot);
      }
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// Serves job_code_remove_all_lists, which takes no parameters and returns nothing. The written
    /// result either is empty or carries a Generic_error.
    /// </summary>
    public void job_code_remove_all_lists_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
      job_code_remove_all_lists_args args = new job_code_remove_all_lists_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      job_code_remove_all_lists_result result = new job_code_remove_all_lists_result();
      try
      {
        try
        {
          // No return value is captured, because the handler method is void and the result struct
          // has no Success field to fill.
          iface_.job_code_remove_all_lists();
        }
        catch (Generic_error generic_xcept)
        {
          result.Generic_xcept = generic_xcept;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("job_code_remove_all_lists", Thrift.Protocol.TMessageType.Reply, seqid)); 
        // The empty or error-bearing result is serialized here. If writing fails with a
        // non-transport exception, control moves to the outer catch.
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
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("job_code_remove_all_lists", Thrift.Protocol.TMessageType.Exception, seqid));
        x.Write(oprot);
      }
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// Serves transaction_log_get_status: passes the received Filter to the handler and returns its
    /// value in Success, or reports Invalid_argument_error or Generic_error.
    /// </summary>
    public void transaction_log_get_status_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
      transaction_log_get_status_args args = new transaction_log_get_status_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      transaction_log_get_status_result result = new transaction_log_get_status_result();
      try
      {
        try
        {
          // The Filter object is handed to the handler exactly as decoded by args.Read. Any
          // checking of it is left to the handler, which signals a rejected filter by throwing
          // Invalid_argument_error.
          result.Success = iface_.transaction_log_get_status(args.Filter);
        }
        catch (Invalid_argument_error invalid_arg_xcept)
        {
          // Each caught exception object is stored as is in the result field of the same role, and
          // result.Write then serializes it as part of the reply.
          result.Invalid_arg_xcept = invalid_arg_xcept;
        }
        catch (Generic_error generic_xcept)
        {
          result.Generic_xcept = generic_xcept;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("transaction_log_get_status", Thrift.Protocol.TMessageType.Reply, seqid)); 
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
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("transaction_log_get_status", Thrift.Protocol.TMessageType.Exception, seqid));
        x.Write(oprot);
      }
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// Serves transaction_log_retrieve: forwards both the Filter and the Required_fields from the
    /// request and returns the handler's value in Success.
    /// </summary>
    public void transaction_log_retrieve_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
      transaction_log_retrieve_args args = new transaction_log_retrieve_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      transaction_log_retrieve_result result = new transaction_log_retrieve_result();
      try
      {
        try
        {
          // Both arguments come from the same decoded args struct. A field the client did not send
          // keeps whatever default that struct gives it.
          result.Success = iface_.transaction_log_retrieve(args.Filter, args.Required_fields);
        }
        catch (Invalid_argument_error invalid_arg_xcept)
        {
          result.Invalid_arg_xcept = invalid_arg_xcept;
        }
        catch (Generic_error generic_xcept)
        {
          result.Generic_xcept = generic_xcept;
        }
        // The Reply is written even when Success is unset, because a filled exception field is
        // itself the answer.
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("transaction_log_retrieve", Thrift.Protocol.TMessageType.Reply, seqid)); 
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
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("transaction_log_retrieve", Thrift.Protocol.TMessageType.Exception, seqid));
        x.Write(oprot);
      }
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// Serves transaction_log_delete_all, which has no parameters and no return value. Only a
    /// Generic_error can reach the client as a typed error.
    /// </summary>
    public void transaction_log_delete_all_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
      transaction_log_delete_all_args args = new transaction_log_delete_all_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      transaction_log_delete_all_result result = new transaction_log_delete_all_result();
      try
      {
        try
        {
          // A normal return leaves result empty, and the client reads that as plain completion.
          iface_.transaction_log_delete_all();
        }
        catch (Generic_error generic_xcept)
        {
          result.Generic_xcept = generic_xcept;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("transaction_log_delete_all", Thrift.Protocol.TMessageType.Reply, seqid)); 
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
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("transaction_log_delete_all", Thrift.Protocol.TMessageType.Exception, seqid));
        x.Write(oprot);
      }
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// Serves transaction_log_get_fields: calls the parameterless handler method and returns its
    /// value in Success.
    /// </summary>
    public void transaction_log_get_fields_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
      transaction_log_get_fields_args args = new transaction_log_get_fields_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      transaction_log_get_fields_result result = new transaction_log_get_fields_result();
      try
      {
        try
        {
          // If the handler returns normally, Success holds the returned value and is written as
          // the reply payload.
          result.Success = iface_.transaction_log_get_fields();
        }
        catch (Generic_error generic_xcept)
        {
          result.Generic_xcept = generic_xcept;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("transaction_log_get_fields", Thrift.Protocol.TMessageType.Reply, seqid)); 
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
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("transaction_log_get_fields", Thrift.Protocol.TMessageType.Exception, seqid));
        x.Write(oprot);
      }
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// Serves transaction_log_delete: passes the Filter to the handler, which returns nothing. It
    /// maps Invalid_argument_error and Generic_error into the result.
    /// </summary>
    public void transaction_log_delete_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
      transaction_log_delete_args args = new transaction_log_delete_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      transaction_log_delete_result result = new transaction_log_delete_result();
      try
      {
        try
        {
          // The handler's work is the only effect. The reply carries at most an exception field
          // set in the catch clauses below.
          iface_.transaction_log_delete(args.Filter);
        }
        catch (Invalid_argument_error invalid_arg_xcept)
        {
          result.Invalid_arg_xcept = invalid_arg_xcept;
        }
        catch (Generic_error generic_xcept)
        {
          result.Generic_xcept = generic_xcept;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("transaction_log_delete", Thrift.Protocol.TMessageType.Reply, seqid)); 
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
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("transaction_log_delete", Thrift.Protocol.TMessageType.Exception, seqid));
        x.Write(oprot);
      }
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// Serves transaction_log_tag_read with a Filter argument. The handler is void here, so no data
    /// comes back, only completion or a declared exception.
    /// </summary>
    public void transaction_log_tag_read_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
      transaction_log_tag_read_args args = new transaction_log_tag_read_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      transaction_log_tag_read_result result = new transaction_log_tag_read_result();
      try
      {
        try
        {
          // Invalid_argument_error and Generic_error from this call are converted into result
          // fields. Every other exception takes the InternalError path.
          iface_.transaction_log_tag_read(args.Filter);
        }
        catch (Invalid_argument_error invalid_arg_xcept)
        {
          result.Invalid_arg_xcept = invalid_arg_xcept;
        }
        catch (Generic_error generic_xcept)
        {
          result.Generic_xcept = generic_xcept;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("transaction_log_tag_read", Thrift.Protocol.TMessageType.Reply, seqid)); 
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
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("transaction_log_tag_read", Thrift.Protocol.TMessageType.Exception, seqid));
        x.Write(oprot);
      }
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// Serves config_get_all_params_name: calls the parameterless handler method and returns its
    /// value in Success, with Generic_error as the only declared failure.
    /// </summary>
    public void config_get_all_params_name_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
      config_get_all_params_name_args args = new config_get_all_params_name_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      config_get_all_params_name_result result = new config_get_all_params_name_result();
      try
      {
        try
        {
          // The handler's return value goes straight into Success without any processing in this
          // method.
          result.Success = iface_.config_get_all_params_name();
        }
        catch (Generic_error generic_xcept)
        {
          result.Generic_xcept = generic_xcept;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("config_get_all_params_name", Thrift.Protocol.TMessageType.Reply, seqid)); 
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
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("config_get_all_params_name", Thrift.Protocol.TMessageType.Exception, seqid));
        x.Write(oprot);
      }
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// Serves config_get_params: passes Param_list_UTF8 to the handler and returns its value in
    /// Success, or stores Config_inexistent_parameter_error in Inexistant_param_xcept.
    /// </summary>
    public void config_get_params_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
      config_get_params_args args = new config_get_params_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      config_get_params_result result = new config_get_params_result();
      try
      {
        try
        {
          // If the handler throws for a requested parameter, Success is left unset and only the
          // exception field reaches the client.
          result.Success = iface_.config_get_params(args.Param_list_UTF8);
        }
        catch (Config_inexistent_parameter_error inexistant_param_xcept)
        {
          // The result field name is spelled Inexistant_param_xcept while the exception type is
          // Config_inexistent_parameter_error; both names are used exactly as they stand.
          result.Inexistant_param_xcept = inexistant_param_xcept;
        }
        catch (Generic_error generic_xcept)
        {
          result.Generic_xcept = generic_xcept;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("config_get_params", Thrift.Protocol.TMessageType.Reply, seqid)); 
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
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("config_get_params", Thrift.Protocol.TMessageType.Exception, seqid));
        x.Write(oprot);
      }
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// Serves config_set_params: passes Param_map to the void handler method and maps five catch
    /// clauses to separate result fields.
    /// </summary>
    public void config_set_params_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
      config_set_params_args args = new config_set_params_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      config_set_params_result result = new config_set_params_result();
      try
      {
        try
        {
          // Each catch clause below has a distinct result field, so the client can tell which kind
          // of rejection occurred from which field is set.
          iface_.config_set_params(args.Param_map);
        }
        catch (Config_inexistent_parameter_error inexistant_param_xcept)
        {
          result.Inexistant_param_xcept = inexistant_param_xcept;
        }
        catch (Config_invalid_value_error invalid_value_xcept)
        {
          result.Invalid_value_xcept = invalid_value_xcept;
        }
        catch (License_not_found license_not_xcept)
        {
          result.License_not_xcept = license_not_xcept;
        }
        catch (SD_card_not_found sd_card_not_found_xcept)
        {
          result.Sd_card_not_found_xcept = sd_card_not_found_xcept;
        }
        catch (Generic_error generic_xcept)
        {
          result.Generic_xcept = generic_xcept;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("config_set_params", Thrift.Protocol.TMessageType.Reply, seqid)); 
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
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("config_set_params", Thrift.Protocol.TMessageType.Exception, seqid));
        x.Write(oprot);
      }
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// Serves config_get_range: passes Param_keys to the handler and returns its value in Success.
    /// An unknown key is reported through Inexistant_param_xcept.
    /// </summary>
    public void config_get_range_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
      config_get_range_args args = new config_get_range_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      config_get_range_result result = new config_get_range_result();
      try
      {
        try
        {
          // Param_keys is forwarded exactly as decoded from the request. Any lookup or validation
          // happens in the handler.
          result.Success = iface_.config_get_range(args.Param_keys);
        }
        catch (Config_inexistent_parameter_error inexistant_param_xcept)
        {
          result.Inexistant_param_xcept = inexistant_param_xcept;
        }
        catch (Generic_error generic_xcept)
        {
          result.Generic_xcept = generic_xcept;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("config_get_range", Thrift.Protocol.TMessageType.Reply, seqid)); 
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
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("config_get_range", Thrift.Protocol.TMessageType.Exception, seqid));
        x.Write(oprot);
      }
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// Serves cls_authenticate_user: forwards Timeout_in_sec and Authent_param to the handler and
    /// returns its value in Success. Five catch clauses map the declared errors.
    /// </summary>
    public void cls_authenticate_user_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
      cls_authenticate_user_args args = new cls_authenticate_user_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      cls_authenticate_user_result result = new cls_authenticate_user_result();
      try
      {
        try
        {
          // Example: if the handler throws Timeout_error, execution jumps to the first catch.
          // result.Timeout_xcept is set, Success stays unset, and a normal Reply message carries
          // the timeout to the client.
          result.Success = iface_.cls_authenticate_user(args.Timeout_in_sec, args.Authent_param);
        }
        catch (Timeout_error timeout_xcept)
        {
          result.Timeout_xcept = timeout_xcept;
        }
        catch (Invalid_argument_error invalid_argument_xcept)
        {
          // The result field for Invalid_argument_error is named Invalid_argument_xcept here,
          // while the transaction log calls use Invalid_arg_xcept.
          result.Invalid_argument_xcept = invalid_argument_xcept;
        }
        catch (Cancelled_error cancelled_xcept)
        {
          result.Cancelled_xcept = cancelled_xcept;
        }
        catch (Misplaced_finger_error misplaced_finger_xcept)
        {
          result.Misplaced_finger_xcept = misplaced_finger_xcept;
        }
        catch (Generic_error generic_xcept)
        {
          result.Generic_xcept = generic_xcept;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("cls_authenticate_user", Thrift.Protocol.TMessageType.Reply, seqid)); 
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
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("cls_authenticate_user", Thrift.Protocol.TMessageType.Exception, seqid));
        x.Write(oprot);
      }
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// Serves biofinger_identify: forwards Database_id, Timeout_in_sec, Threshold,
    /// Enable_intermediate_replies and Optional_param to the handler and returns its value in
    /// Success. Six catch clauses map the declared errors.
    /// </summary>
    public void biofinger_identify_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
      biofinger_identify_args args = new biofinger_identify_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      biofinger_identify_result result = new biofinger_identify_result();
      try
      {
        try
        {
          // The handler runs synchronously inside this method, so this thread writes no reply
          // until the handler returns or throws.
          result.Success = iface_.biofinger_identify(args.Database_id, args.Timeout_in_sec, args.Threshold, args.Enable_intermediate_replies, args.Optional_param);
        }
        catch (DB_empty_error DB_empty_xcept)
        {
          result.DB_empty_xcept = DB_empty_xcept;
        }
        catch (Timeout_error timeout_xcept)
        {
          result.Timeout_xcept = timeout_xcept;
        }
        catch (Invalid_argument_error invalid_argument_xcept)
        {
          result.Invalid_argument_xcept = invalid_argument_xcept;
        }
        catch (Cancelled_error cancelled_xcept)
        {
          result.Cancelled_xcept = cancelled_xcept;
        }
        catch (Misplaced_finger_error misplaced_finger_xcept)
        {
          result.Misplaced_finger_xcept = misplaced_finger_xcept;
        }
        catch (Generic_error generic_xcept)
        {
          result.Generic_xcept = generic_xcept;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("biofinger_identify", Thrift.Protocol.TMessageType.Reply, seqid)); 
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
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("biofinger_identify", Thrift.Protocol.TMessageType.Exception, seqid));
        x.Write(oprot);
      }
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// Serves biofinger_authenticate_db: like biofinger_identify, but it also passes User_id_UTF8.
    /// It adds Inexistent_user_id_error to the mapped exceptions, giving seven catch clauses.
    /// </summary>
    public void biofinger_authenticate_db_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
      biofinger_authenticate_db_args args = new biofinger_authenticate_db_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      biofinger_authenticate_db_result result = new biofinger_authenticate_db_result();
      try
      {
        try
        {
          // The argument order here must match the handler's parameter order, because the values
          // are passed positionally from the decoded args struct.
          result.Success = iface_.biofinger_authenticate_db(args.Database_id, args.Timeout_in_sec, args.Threshold, args.User_id_UTF8, args.Enable_intermediate_replies, args.Optional_param);
        }
        catch (Inexistent_user_id_error inexistant_user_xcept)
        {
          // An unknown user id is stored in Inexistant_user_xcept, named as it stands, separately
          // from DB_empty_xcept.
          result.Inexistant_user_xcept = inexistant_user_xcept;
        }
        catch (DB_empty_error DB_empty_xcept)
        {
          result.DB_empty_xcept = DB_empty_xcept;
        }
        catch (Timeout_error timeout_xcept)
        {
          result.Timeout_xcept = timeout_xcept;
        }
        catch (Invalid_argument_error invalid_argument_xcept)
        {
          result.Invalid_argument_xcept = invalid_argument_xcept;
        }
        catch (Cancelled_error cancelled_xcept)
        {
          result.Cancelled_xcept = cancelled_xcept;
        }
        catch (Misplaced_finger_error misplaced_finger_xcept)
        {
          result.Misplaced_finger_xcept = misplaced_finger_xcept;
        }
        catch (Generic_error generic_xcept)
        {
          result.Generic_xcept = generic_xcept;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("biofinger_authenticate_db", Thrift.Protocol.TMessageType.Reply, seqid)); 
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
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("biofinger_authenticate_db", Thrift.Protocol.TMessageType.Exception, seqid));
        x.Write(oprot);
      }
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// Serves biofinger_authenticate_ref: passes the timeout, threshold, Ref_template_list,
    /// intermediate-reply flag and optional parameter to the handler, with seven catch clauses.
    /// </summary>
    public void biofinger_authenticate_ref_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
      biofinger_authenticate_ref_args args = new biofinger_authenticate_ref_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      biofinger_authenticate_ref_result result = new biofinger_authenticate_ref_result();
      try
      {
        try
        {
          // This call takes no database id; the handler receives its reference templates directly
          // through Ref_template_list.
          result.Success = iface_.biofinger_authenticate_ref(args.Timeout_in_sec, args.Threshold, args.Ref_template_list, args.Enable_intermediate_replies, args.Optional_param);
        }
        catch (Unsupported_format_error unsupported_format_xcept)
        {
          // Unsupported_format_error and Incompatible_ref_error come first and are each stored in
          // their own result field before the shared timeout, argument, cancel and finger cases.
          result.Unsupported_format_xcept = unsupported_format_xcept;
        }
        catch (Incompatible_ref_error incomptible_ref_xcept)
        {
          // The property is spelled Incomptible_ref_xcept and is used exactly as named.
          result.Incomptible_ref_xcept = incomptible_ref_xcept;
        }
        catch (Timeout_error timeout_xcept)
        {
          result.Timeout_xcept = timeout_xcept;
        }
        catch (Invalid_argument_error invalid_argument_xcept)
        {
          result.Invalid_argument_xcept = invalid_argument_xcept;
        }
        catch (Cancelled_error cancelled_xcept)
        {
          result.Cancelled_xcept = cancelled_xcept;
        }
        catch (Misplaced_finger_error misplaced_finger_xcept)
        {
          result.Misplaced_finger_xcept = misplaced_finger_xcept;
        }
        catch (Generic_error generic_xcept)
        {
          result.Generic_xcept = generic_xcept;
        }
        // As in every method here, the Reply carries the same seqid and method name, followed by
        // the result struct with at most one field set.
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("biofinger_authenticate_ref", Thrift.Protocol.TMessageType.Reply, seqid)); 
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
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("biofinger_authenticate_ref", Thrift.Protocol.TMessageType.Exception, seqid));
        x.Write(oprot);
      }
      // The message is closed and the transport flushed whether a Reply or an Exception message
      // was begun above.
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

  }
}
