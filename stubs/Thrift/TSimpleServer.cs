// Stand-in for the Thrift runtime: a server that serves one connection at a time with the binary protocol.
using System;
using Thrift.Protocol;
using Thrift.Transport;

namespace Thrift.Server
{
  public class TSimpleServer
  {
    private readonly TProcessor processor;
    private readonly TServerSocket serverSocket;
    private volatile bool stop;
    private TSocket client;

    public TSimpleServer(TProcessor processor, TServerSocket serverSocket)
    {
      this.processor = processor;
      this.serverSocket = serverSocket;
    }

    public void Serve()
    {
      while (!stop)
      {
        try { client = serverSocket.Accept(); }
        catch (Exception) when (stop) { break; }
        try
        {
          TProtocol prot = new TBinaryProtocol(client);
          while (!stop && processor.Process(prot, prot)) { }
        }
        catch (TTransportException) { }
        catch (Exception e)
        {
          if (!stop)
            Console.Error.WriteLine(e);
        }
        finally
        {
          client.Close();
        }
      }
    }

    public void Stop()
    {
      stop = true;
      serverSocket.Close();
      // Closing the connection being served goes beyond the Thrift library's TSimpleServer.Stop,
      // which only flags the stop and closes the server transport.
      TSocket current = client;
      if (current != null)
        current.Close();
    }
  }
}
