public partial class MA5G_generic_commands
{
  public partial class Processor : Common_generic_commands.Processor, Thrift.TProcessor 
  {
    /// <summary>
    /// Handles one authorized_IP_delete call whose message header the caller has already read. It
    /// decodes the arguments and passes the IP string to the handler iface_. It then writes a reply
    /// tagged with the same seqid so the client can pair the reply with its request. The handler
    /// returns nothing, so a reply whose result has no exception field set is how the client learns
    /// the delete went through.
    /// </summary>
    public void authorized_IP_delete_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
      authorized_IP_delete_args args = new authorized_IP_delete_args();
      // Argument decoding and ReadMessageEnd sit outside both try blocks. A malformed or truncated
      // request therefore propagates to the caller, and no reply of any kind is written for it.
      args.Read(iprot);
      iprot.ReadMessageEnd();
      authorized_IP_delete_result result = new authorized_IP_delete_result();
      // The outer try covers both the handler call and the writing of the reply. Only exceptions
      // escaping the inner try or thrown while serializing reach the two catch clauses below.
      try
      {
        // Exceptions declared for this call are not processor failures. Each one is stored in its
        // own result field and sent back inside a normal Reply. At most one field is set, because
        // the first matching catch ends the inner try.
        try
        {
          iface_.authorized_IP_delete(args.Str_ip);
        }
        catch (Invalid_argument_error invalid_argument_xcept)
        {
          result.Invalid_argument_xcept = invalid_argument_xcept;
        }
        catch (Generic_error generic_xcept)
        {
          result.Generic_xcept = generic_xcept;
        }
        // The reply header is written only after the handler has returned or one declared
        // exception has been captured, so the result is in its final state when serialized.
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("authorized_IP_delete", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
      }
      catch (Thrift.Transport.TTransportException)
      {
        // A transport failure means the connection itself is unusable. It is rethrown rather than
        // answered, since an error reply would go over the same broken link; in that case the
        // closing and flushing at the end of the method are skipped too.
        throw;
      }
      catch (System.Exception ex)
      {
        // Any other exception, including one the handler throws outside its declared set, is
        // logged to standard error. It is replaced by a TApplicationException of type
        // InternalError that carries only a fixed message, so the original exception text is not
        // written to oprot.
        System.Console.Error.WriteLine("Error occurred in processor:");
        System.Console.Error.WriteLine(ex.ToString());
        Thrift.TApplicationException appException = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError, " Internal error.");
        // The message type is Exception rather than Reply, so the client receives an application
        // exception in place of a result struct for this seqid.
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("authorized_IP_delete", Thrift.Protocol.TMessageType.Exception, seqid));
        appException.Write(oprot);
      }
      // The reply path and the internal-error path both reach these two lines. The message is
      // closed and the transport flushed before the method returns; without the flush the bytes
      // could stay buffered while the client waits.
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// Same request/reply sequence as authorized_IP_delete_Process, but this call returns a value.
    /// Ip_protocol_type is passed through unchanged, and only Generic_error is declared; anything
    /// else the handler throws takes the internal-error path.
    /// </summary>
    public void authorized_IP_get_range_list_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
      authorized_IP_get_range_list_args args = new authorized_IP_get_range_list_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      authorized_IP_get_range_list_result result = new authorized_IP_get_range_list_result();
      try
      {
        try
        {
          // If the handler throws, the assignment never runs and Success stays unset, so the
          // client finds the Generic_xcept field filled instead of a list.
          result.Success = iface_.authorized_IP_get_range_list(args.Ip_protocol_type);
        }
        catch (Generic_error generic_xcept)
        {
          result.Generic_xcept = generic_xcept;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("authorized_IP_get_range_list", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
      }
      catch (Thrift.Transport.TTransportException)
      {
        throw;
      }
      catch (System.Exception ex)
      {
        System.Console.Error.WriteLine("Error occurred in processor:");
        System.Console.Error.WriteLine(ex.ToString());
        Thrift.TApplicationException appException = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError, " Internal error.");
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("authorized_IP_get_range_list", Thrift.Protocol.TMessageType.Exception, seqid));
        appException.Write(oprot);
      }
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// Passes the start and end IP strings straight to the handler, with no check on their order or
    /// format at this level. Three declared exceptions are kept apart in separate result fields, so
    /// a client can tell a full store from a bad argument or a general failure.
    /// </summary>
    public void authorized_IP_add_range_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
      authorized_IP_add_range_args args = new authorized_IP_add_range_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      authorized_IP_add_range_result result = new authorized_IP_add_range_result();
      try
      {
        try
        {
          // The call returns nothing, so an empty result means the range was accepted.
          iface_.authorized_IP_add_range(args.Str_start_ip, args.Str_end_ip);
        }
        catch (DB_full_error DB_full_xcept)
        {
          result.DB_full_xcept = DB_full_xcept;
        }
        catch (Invalid_argument_error invalid_argument_xcept)
        {
          result.Invalid_argument_xcept = invalid_argument_xcept;
        }
        catch (Generic_error generic_xcept)
        {
          result.Generic_xcept = generic_xcept;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("authorized_IP_add_range", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
      }
      catch (Thrift.Transport.TTransportException)
      {
        throw;
      }
      catch (System.Exception ex)
      {
        System.Console.Error.WriteLine("Error occurred in processor:");
        System.Console.Error.WriteLine(ex.ToString());
        Thrift.TApplicationException appException = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError, " Internal error.");
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("authorized_IP_add_range", Thrift.Protocol.TMessageType.Exception, seqid));
        appException.Write(oprot);
      }
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// Mirrors authorized_IP_add_range_Process with the same two string arguments. The
    /// DB_full_error case is absent, so that exception, if thrown here, would go through the
    /// internal-error path rather than a result field.
    /// </summary>
    public void authorized_IP_delete_range_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
      authorized_IP_delete_range_args args = new authorized_IP_delete_range_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      authorized_IP_delete_range_result result = new authorized_IP_delete_range_result();
      try
      {
        try
        {
          iface_.authorized_IP_delete_range(args.Str_start_ip, args.Str_end_ip);
        }
        catch (Invalid_argument_error invalid_argument_xcept)
        {
          result.Invalid_argument_xcept = invalid_argument_xcept;
        }
        catch (Generic_error generic_xcept)
        {
          result.Generic_xcept = generic_xcept;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("authorized_IP_delete_range", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
      }
      catch (Thrift.Transport.TTransportException)
      {
        throw;
      }
      catch (System.Exception ex)
      {
        System.Console.Error.WriteLine("Error occurred in processor:");
        System.Console.Error.WriteLine(ex.ToString());
        Thrift.TApplicationException appException = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError, " Internal error.");
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("authorized_IP_delete_range", Thrift.Protocol.TMessageType.Exception, seqid));
        appException.Write(oprot);
      }
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// Passes Id, Password_old and Password_new to the handler and returns its value in Success.
    /// Security_default_password is reported in its own field, Default_password_xcept, separate
    /// from invalid arguments and general errors.
    /// </summary>
    public void password_set_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
      password_set_args args = new password_set_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      password_set_result result = new password_set_result();
      try
      {
        try
        {
          // Success is assigned only when the handler returns normally; any caught exception
          // leaves it unset.
          result.Success = iface_.password_set(args.Id, args.Password_old, args.Password_new);
        }
        catch (Security_default_password default_password_xcept)
        {
          result.Default_password_xcept = default_password_xcept;
        }
        catch (Invalid_argument_error invalid_argument_xcept)
        {
          result.Invalid_argument_xcept = invalid_argument_xcept;
        }
        catch (Generic_error generic_xcept)
        {
          result.Generic_xcept = generic_xcept;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("password_set", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
      }
      catch (Thrift.Transport.TTransportException)
      {
        throw;
      }
      catch (System.Exception ex)
      {
        System.Console.Error.WriteLine("Error occurred in processor:");
        System.Console.Error.WriteLine(ex.ToString());
        Thrift.TApplicationException appException = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError, " Internal error.");
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("password_set", Thrift.Protocol.TMessageType.Exception, seqid));
        appException.Write(oprot);
      }
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// Passes Id and Password and returns the handler's value in Success. The same three exception
    /// types as password_set_Process are caught, in a different order.
    /// </summary>
    public void password_verify_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
      password_verify_args args = new password_verify_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      password_verify_result result = new password_verify_result();
      try
      {
        try
        {
          result.Success = iface_.password_verify(args.Id, args.Password);
        }
        catch (Invalid_argument_error invalid_argument_xcept)
        {
          result.Invalid_argument_xcept = invalid_argument_xcept;
        }
        catch (Security_default_password default_password_xcept)
        {
          result.Default_password_xcept = default_password_xcept;
        }
        catch (Generic_error generic_xcept)
        {
          result.Generic_xcept = generic_xcept;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("password_verify", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
      }
      catch (Thrift.Transport.TTransportException)
      {
        throw;
      }
      catch (System.Exception ex)
      {
        System.Console.Error.WriteLine("Error occurred in processor:");
        System.Console.Error.WriteLine(ex.ToString());
        Thrift.TApplicationException appException = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError, " Internal error.");
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("password_verify", Thrift.Protocol.TMessageType.Exception, seqid));
        appException.Write(oprot);
      }
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// Takes only Id; the handler's return value goes to Success. Two exception types are declared,
    /// and Security_default_password is not among them here.
    /// </summary>
    public void password_reset_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
      password_reset_args args = new password_reset_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      password_reset_result result = new password_reset_result();
      try
      {
        try
        {
          // Unlike password_set_Process, no old password is passed, so the handler receives only
          // the identifier.
          result.Success = iface_.password_reset(args.Id);
        }
        catch (Invalid_argument_error invalid_argument_xcept)
        {
          result.Invalid_argument_xcept = invalid_argument_xcept;
        }
        catch (Generic_error generic_xcept)
        {
          result.Generic_xcept = generic_xcept;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("password_reset", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
      }
      catch (Thrift.Transport.TTransportException)
      {
        throw;
      }
      catch (System.Exception ex)
      {
        System.Console.Error.WriteLine("Error occurred in processor:");
        System.Console.Error.WriteLine(ex.ToString());
        Thrift.TApplicationException appException = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError, " Internal error.");
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("password_reset", Thrift.Protocol.TMessageType.Exception, seqid));
        appException.Write(oprot);
      }
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// Passes Id and Passphrase and returns the handler's value in Success. Only invalid-argument
    /// and general errors are declared; other exceptions become an InternalError reply.
    /// </summary>
    public void passphrase_set_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
      passphrase_set_args args = new passphrase_set_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      passphrase_set_result result = new passphrase_set_result();
      try
      {
        try
        {
          result.Success = iface_.passphrase_set(args.Id, args.Passphrase);
        }
        catch (Invalid_argument_error invalid_argument_xcept)
        {
          result.Invalid_argument_xcept = invalid_argument_xcept;
        }
        catch (Generic_error generic_xcept)
        {
          result.Generic_xcept = generic_xcept;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("passphrase_set", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
      }
      catch (Thrift.Transport.TTransportException)
      {
        throw;
      }
      catch (System.Exception ex)
      {
        System.Console.Error.WriteLine("Error occurred in processor:");
        System.Console.Error.WriteLine(ex.ToString());
        Thrift.TApplicationException appException = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError, " Internal error.");
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("passphrase_set", Thrift.Protocol.TMessageType.Exception, seqid));
        appException.Write(oprot);
      }
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// Takes only Id and returns the handler's value in Success, with the same two declared
    /// exceptions as passphrase_set_Process.
    /// </summary>
    public void passphrase_reset_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
      passphrase_reset_args args = new passphrase_reset_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      passphrase_reset_result result = new passphrase_reset_result();
      try
      {
        try
        {
          result.Success = iface_.passphrase_reset(args.Id);
        }
        catch (Invalid_argument_error invalid_argument_xcept)
        {
          result.Invalid_argument_xcept = invalid_argument_xcept;
        }
        catch (Generic_error generic_xcept)
        {
          result.Generic_xcept = generic_xcept;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("passphrase_reset", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
      }
      catch (Thrift.Transport.TTransportException)
      {
        throw;
      }
      catch (System.Exception ex)
      {
        System.Console.Error.WriteLine("Error occurred in processor:");
        System.Console.Error.WriteLine(ex.ToString());
        Thrift.TApplicationException appException = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError, " Internal error.");
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("passphrase_reset", Thrift.Protocol.TMessageType.Exception, seqid));
        appException.Write(oprot);
      }
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// Passes Timeout_in_sec to the handler and waits for its return. No timer is applied in this
    /// method, so the reply for this seqid is written only after the handler call finishes, however
    /// long that takes. Cancelled_error and Timeout_error land in distinct fields so the client can
    /// tell them apart.
    /// </summary>
    public void retrieve_keypad_input_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
      retrieve_keypad_input_args args = new retrieve_keypad_input_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      retrieve_keypad_input_result result = new retrieve_keypad_input_result();
      try
      {
        try
        {
          // Success holds the handler's return value only when no exception was thrown.
          result.Success = iface_.retrieve_keypad_input(args.Timeout_in_sec);
        }
        catch (Cancelled_error cancelled_xcept)
        {
          result.Cancelled_xcept = cancelled_xcept;
        }
        catch (Timeout_error timeout_xcept)
        {
          result.Timeout_xcept = timeout_xcept;
        }
        catch (Generic_error generic_xcept)
        {
          result.Generic_xcept = generic_xcept;
        }
        catch (Invalid_argument_error invalid_argument_xcept)
        {
          result.Invalid_argument_xcept = invalid_argument_xcept;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("retrieve_keypad_input", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
      }
      catch (Thrift.Transport.TTransportException)
      {
        throw;
      }
      catch (System.Exception ex)
      {
        System.Console.Error.WriteLine("Error occurred in processor:");
        System.Console.Error.WriteLine(ex.ToString());
        Thrift.TApplicationException appException = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError, " Internal error.");
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("retrieve_keypad_input", Thrift.Protocol.TMessageType.Exception, seqid));
        appException.Write(oprot);
      }
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// Passes Schedule_index and returns the handler's value in Success. Note the naming mismatch:
    /// Config_inexistent_parameter_error is stored in the field spelled Inexistant_param_xcept, and
    /// Invalid_schedule_index in Invalid_schedule_index_ex. Code that reads the result must use
    /// those field names as they stand.
    /// </summary>
    public void access_schedule_retrieve_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
      access_schedule_retrieve_args args = new access_schedule_retrieve_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      access_schedule_retrieve_result result = new access_schedule_retrieve_result();
      try
      {
        try
        {
          result.Success = iface_.access_schedule_retrieve(args.Schedule_index);
        }
        catch (Invalid_schedule_index invalid_schedule_index_ex)
        {
          result.Invalid_schedule_index_ex = invalid_schedule_index_ex;
        }
        catch (Config_inexistent_parameter_error inexistant_param_xcept)
        {
          result.Inexistant_param_xcept = inexistant_param_xcept;
        }
        catch (Generic_error generic_xcept)
        {
          result.Generic_xcept = generic_xcept;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("access_schedule_retrieve", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
      }
      catch (Thrift.Transport.TTransportException)
      {
        throw;
      }
      catch (System.Exception ex)
      {
        System.Console.Error.WriteLine("Error occurred in processor:");
        System.Console.Error.WriteLine(ex.ToString());
        Thrift.TApplicationException appException = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError, " Internal error.");
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("access_schedule_retrieve", Thrift.Protocol.TMessageType.Exception, seqid));
        appException.Write(oprot);
      }
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// Sends the whole Schedule_data object to the handler and returns nothing. It declares
    /// Config_invalid_value_error in addition to the three exceptions of
    /// access_schedule_retrieve_Process, with its own field, Invalid_value_xcept.
    /// </summary>
    public void access_schedule_store_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
      access_schedule_store_args args = new access_schedule_store_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      access_schedule_store_result result = new access_schedule_store_result();
      try
      {
        try
        {
          // No value is returned, so a reply with every exception field unset means the store
          // succeeded.
          iface_.access_schedule_store(args.Schedule_data);
        }
        catch (Invalid_schedule_index invalid_schedule_index_ex)
        {
          result.Invalid_schedule_index_ex = invalid_schedule_index_ex;
        }
        catch (Config_inexistent_parameter_error inexistant_param_xcept)
        {
          result.Inexistant_param_xcept = inexistant_param_xcept;
        }
        catch (Config_invalid_value_error invalid_value_xcept)
        {
          result.Invalid_value_xcept = invalid_value_xcept;
        }
        catch (Generic_error generic_xcept)
        {
          result.Generic_xcept = generic_xcept;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("access_schedule_store", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
      }
      catch (Thrift.Transport.TTransportException)
      {
        throw;
      }
      catch (System.Exception ex)
      {
        System.Console.Error.WriteLine("Error occurred in processor:");
        System.Console.Error.WriteLine(ex.ToString());
        Thrift.TApplicationException appException = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError, " Internal error.");
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("access_schedule_store", Thrift.Protocol.TMessageType.Exception, seqid));
        appException.Write(oprot);
      }
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// Takes only Schedule_index yet declares the same four exceptions as
    /// access_schedule_store_Process, including Config_invalid_value_error. Each one is reported
    /// through its own result field.
    /// </summary>
    public void access_schedule_delete_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
      access_schedule_delete_args args = new access_schedule_delete_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      access_schedule_delete_result result = new access_schedule_delete_result();
      try
      {
        try
        {
          iface_.access_schedule_delete(args.Schedule_index);
        }
        catch (Invalid_schedule_index invalid_schedule_index_ex)
        {
          result.Invalid_schedule_index_ex = invalid_schedule_index_ex;
        }
        catch (Config_inexistent_parameter_error inexistant_param_xcept)
        {
          result.Inexistant_param_xcept = inexistant_param_xcept;
        }
        catch (Config_invalid_value_error invalid_value_xcept)
        {
          result.Invalid_value_xcept = invalid_value_xcept;
        }
        catch (Generic_error generic_xcept)
        {
          result.Generic_xcept = generic_xcept;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("access_schedule_delete", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
      }
      catch (Thrift.Transport.TTransportException)
      {
        throw;
      }
      catch (System.Exception ex)
      {
        System.Console.Error.WriteLine("Error occurred in processor:");
        System.Console.Error.WriteLine(ex.ToString());
        Thrift.TApplicationException appException = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError, " Internal error.");
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("access_schedule_delete", Thrift.Protocol.TMessageType.Exception, seqid));
        appException.Write(oprot);
      }
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// The call has no parameters, but args.Read still runs. It consumes the empty argument struct
    /// from the stream so that ReadMessageEnd and the next request stay aligned.
    /// </summary>
    public void door_open_schedule_retrieve_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
      door_open_schedule_retrieve_args args = new door_open_schedule_retrieve_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      door_open_schedule_retrieve_result result = new door_open_schedule_retrieve_result();
      try
      {
        try
        {
          // No index is passed, unlike access_schedule_retrieve_Process, so the handler's single
          // return value is what goes to the client.
          result.Success = iface_.door_open_schedule_retrieve();
        }
        catch (Config_inexistent_parameter_error inexistant_param_xcept)
        {
          result.Inexistant_param_xcept = inexistant_param_xcept;
        }
        catch (Generic_error generic_xcept)
        {
          result.Generic_xcept = generic_xcept;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("door_open_schedule_retrieve", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
      }
      catch (Thrift.Transport.TTransportException)
      {
        throw;
      }
      catch (System.Exception ex)
      {
        System.Console.Error.WriteLine("Error occurred in processor:");
        System.Console.Error.WriteLine(ex.ToString());
        Thrift.TApplicationException appException = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError, " Internal error.");
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("door_open_schedule_retrieve", Thrift.Protocol.TMessageType.Exception, seqid));
        appException.Write(oprot);
      }
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// Passes Schedule_data and returns nothing. Unlike access_schedule_store_Process,
    /// Invalid_schedule_index is not declared here; if thrown, it would take the internal-error
    /// path.
    /// </summary>
    public void door_open_schedule_store_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
      door_open_schedule_store_args args = new door_open_schedule_store_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      door_open_schedule_store_result result = new door_open_schedule_store_result();
      try
      {
        try
        {
          iface_.door_open_schedule_store(args.Schedule_data);
        }
        catch (Config_inexistent_parameter_error inexistant_param_xcept)
        {
          result.Inexistant_param_xcept = inexistant_param_xcept;
        }
        catch (Config_invalid_value_error invalid_value_xcept)
        {
          result.Invalid_value_xcept = invalid_value_xcept;
        }
        catch (Generic_error generic_xcept)
        {
          result.Generic_xcept = generic_xcept;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("door_open_schedule_store", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
      }
      catch (Thrift.Transport.TTransportException)
      {
        throw;
      }
      catch (System.Exception ex)
      {
        System.Console.Error.WriteLine("Error occurred in processor:");
        System.Console.Error.WriteLine(ex.ToString());
        Thrift.TApplicationException appException = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError, " Internal error.");
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("door_open_schedule_store", Thrift.Protocol.TMessageType.Exception, seqid));
        appException.Write(oprot);
      }
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// Has no parameters, so the handler call carries nothing from the request.
    /// Config_inexistent_parameter_error and Config_invalid_value_error are still reported in their
    /// own fields.
    /// </summary>
    public void door_open_schedule_delete_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
      door_open_schedule_delete_args args = new door_open_schedule_delete_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      door_open_schedule_delete_result result = new door_open_schedule_delete_result();
      try
      {
        try
        {
          iface_.door_open_schedule_delete();
        }
        catch (Config_inexistent_parameter_error inexistant_param_xcept)
        {
          result.Inexistant_param_xcept = inexistant_param_xcept;
        }
        catch (Config_invalid_value_error invalid_value_xcept)
        {
          result.Invalid_value_xcept = invalid_value_xcept;
        }
        catch (Generic_error generic_xcept)
        {
          result.Generic_xcept = generic_xcept;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("door_open_schedule_delete", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
      }
      catch (Thrift.Transport.TTransportException)
      {
        throw;
      }
      catch (System.Exception ex)
      {
        System.Console.Error.WriteLine("Error occurred in processor:");
        System.Console.Error.WriteLine(ex.ToString());
        Thrift.TApplicationException appException = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError, " Internal error.");
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("door_open_schedule_delete", Thrift.Protocol.TMessageType.Exception, seqid));
        appException.Write(oprot);
      }
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// Same shape as access_schedule_retrieve_Process: Schedule_index in, the handler's value out
    /// through Success. The field names Invalid_schedule_index_ex and Inexistant_param_xcept are
    /// spelled as in that method.
    /// </summary>
    public void holiday_schedule_retrieve_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
      holiday_schedule_retrieve_args args = new holiday_schedule_retrieve_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      holiday_schedule_retrieve_result result = new holiday_schedule_retrieve_result();
      try
      {
        try
        {
          result.Success = iface_.holiday_schedule_retrieve(args.Schedule_index);
        }
        catch (Invalid_schedule_index invalid_schedule_index_ex)
        {
          result.Invalid_schedule_index_ex = invalid_schedule_index_ex;
        }
        catch (Config_inexistent_parameter_error inexistant_param_xcept)
        {
          result.Inexistant_param_xcept = inexistant_param_xcept;
        }
        catch (Generic_error generic_xcept)
        {
          result.Generic_xcept = generic_xcept;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("holiday_schedule_retrieve", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
      }
      catch (Thrift.Transport.TTransportException)
      {
        throw;
      }
      catch (System.Exception ex)
      {
        System.Console.Error.WriteLine("Error occurred in processor:");
        System.Console.Error.WriteLine(ex.ToString());
        Thrift.TApplicationException appException = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError, " Internal error.");
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("holiday_schedule_retrieve", Thrift.Protocol.TMessageType.Exception, seqid));
        appException.Write(oprot);
      }
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// Passes the whole Schedule_data object and returns nothing. Four exception types are
    /// declared, and each has its own field in the result.
    /// </summary>
    public void holiday_schedule_store_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
      holiday_schedule_store_args args = new holiday_schedule_store_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      holiday_schedule_store_result result = new holiday_schedule_store_result();
      try
      {
        try
        {
          iface_.holiday_schedule_store(args.Schedule_data);
        }
        catch (Invalid_schedule_index invalid_schedule_index_ex)
        {
          result.Invalid_schedule_index_ex = invalid_schedule_index_ex;
        }
        catch (Config_inexistent_parameter_error inexistant_param_xcept)
        {
          result.Inexistant_param_xcept = inexistant_param_xcept;
        }
        catch (Config_invalid_value_error invalid_value_xcept)
        {
          result.Invalid_value_xcept = invalid_value_xcept;
        }
        catch (Generic_error generic_xcept)
        {
          result.Generic_xcept = generic_xcept;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("holiday_schedule_store", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
      }
      catch (Thrift.Transport.TTransportException)
      {
        throw;
      }
      catch (System.Exception ex)
      {
        System.Console.Error.WriteLine("Error occurred in processor:");
        System.Console.Error.WriteLine(ex.ToString());
        Thrift.TApplicationException appException = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError, " Internal error.");
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("holiday_schedule_store", Thrift.Protocol.TMessageType.Exception, seqid));
        appException.Write(oprot);
      }
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// Takes only Schedule_index and declares the same four exceptions as
    /// holiday_schedule_store_Process. An empty result signals success.
    /// </summary>
    public void holiday_schedule_delete_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
      holiday_schedule_delete_args args = new holiday_schedule_delete_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      holiday_schedule_delete_result result = new holiday_schedule_delete_result();
      try
      {
        try
        {
          iface_.holiday_schedule_delete(args.Schedule_index);
        }
        catch (Invalid_schedule_index invalid_schedule_index_ex)
        {
          result.Invalid_schedule_index_ex = invalid_schedule_index_ex;
        }
        catch (Config_inexistent_parameter_error inexistant_param_xcept)
        {
          result.Inexistant_param_xcept = inexistant_param_xcept;
        }
        catch (Config_invalid_value_error invalid_value_xcept)
        {
          result.Invalid_value_xcept = invalid_value_xcept;
        }
        catch (Generic_error generic_xcept)
        {
          result.Generic_xcept = generic_xcept;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("holiday_schedule_delete", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
      }
      catch (Thrift.Transport.TTransportException)
      {
        throw;
      }
      catch (System.Exception ex)
      {
        System.Console.Error.WriteLine("Error occurred in processor:");
        System.Console.Error.WriteLine(ex.ToString());
        Thrift.TApplicationException appException = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError, " Internal error.");
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("holiday_schedule_delete", Thrift.Protocol.TMessageType.Exception, seqid));
        appException.Write(oprot);
      }
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// Has no parameters; the handler's return value goes to Success. WIFI_module_not_connected and
    /// License_not_found are reported in separate fields, and any other exception type except
    /// Generic_error yields an InternalError reply.
    /// </summary>
    public void scan_WIFI_networks_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
      scan_WIFI_networks_args args = new scan_WIFI_networks_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      scan_WIFI_networks_result result = new scan_WIFI_networks_result();
      try
      {
        try
        {
          // If the handler throws one of the three declared types, Success is never assigned and
          // the client reads the matching exception field instead.
          result.Success = iface_.scan_WIFI_networks();
        }
        catch (WIFI_module_not_connected WIFI_module_connect_xcept)
        {
          result.WIFI_module_connect_xcept = WIFI_module_connect_xcept;
        }
        catch (License_not_found License_not_xcept)
        {
          result.License_not_xcept = License_not_xcept;
        }
        catch (Generic_error generic_xcept)
        {
          result.Generic_xcept = generic_xcept;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("scan_WIFI_networks", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
      }
      catch (Thrift.Transport.TTransportException)
      {
        throw;
      }
      catch (System.Exception ex)
      {
        System.Console.Error.WriteLine("Error occurred in processor:");
        System.Console.Error.WriteLine(ex.ToString());
        Thrift.TApplicationException appException = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError, " Internal error.");
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("scan_WIFI_networks", Thrift.Protocol.TMessageType.Exception, seqid));
        appException.Write(oprot);
      }
      // Same closing step as in every method above: the reply or the InternalError message is
      // completed and flushed before control returns to the caller.
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

  }
}
