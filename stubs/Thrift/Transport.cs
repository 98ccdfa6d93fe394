// Stand-in for the Thrift runtime: transports (a buffered TCP socket and its listening side).
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;

namespace Thrift.Transport
{
  public class TTransportException : TException
  {
    public TTransportException(string message) : base(message) { }
  }

  public abstract class TTransport : IDisposable
  {
    public abstract bool IsOpen { get; }
    public abstract void Open();
    public abstract void Close();
    public abstract int Read(byte[] buf, int off, int len);
    public abstract void Write(byte[] buf, int off, int len);
    public virtual void Flush() { }

    public int ReadAll(byte[] buf, int off, int len)
    {
      for (int got = 0; got < len; )
      {
        int n = Read(buf, off + got, len - got);
        if (n <= 0)
          throw new TTransportException("Cannot read, remote side has closed");
        got += n;
      }
      return len;
    }

    public void Dispose()
    {
      Close();
    }
  }

  public class TSocket : TTransport
  {
    private readonly string host;
    private readonly int port;
    private readonly MemoryStream outBuf = new MemoryStream();
    private TcpClient client;
    private NetworkStream stream;
    private int timeout;

    public TSocket(string host, int port)
    {
      this.host = host;
      this.port = port;
    }

    public TSocket(TcpClient client)
    {
      this.client = client;
      stream = client.GetStream();
    }

    /// <summary>Connect, send and receive timeout in milliseconds; 0 waits forever.</summary>
    public int Timeout
    {
      get { return timeout; }
      set
      {
        timeout = value;
        if (client != null)
          client.ReceiveTimeout = client.SendTimeout = value;
      }
    }

    public override bool IsOpen { get { return client != null && client.Connected; } }

    public override void Open()
    {
      if (IsOpen)
        throw new TTransportException("Socket already connected");
      if (string.IsNullOrEmpty(host))
        throw new TTransportException("Cannot open null host");
      // Any port passes here, while the Thrift library's TSocket.Open also throws a
      // TTransportException for a port of zero or below.
      Close();
      client = new TcpClient();
      IAsyncResult connect = client.BeginConnect(host, port, null, null);
      if (timeout > 0 && !connect.AsyncWaitHandle.WaitOne(timeout))
      {
        Close();
        throw new TTransportException("Connect timed out");
      }
      client.EndConnect(connect);
      Timeout = timeout;
      stream = client.GetStream();
    }

    public override void Close()
    {
      if (client != null)
        client.Close();
      client = null;
      stream = null;
      outBuf.SetLength(0);
    }

    public override int Read(byte[] buf, int off, int len)
    {
      try { return Stream().Read(buf, off, len); }
      catch (IOException e) { throw new TTransportException(e.Message); }
    }

    public override void Write(byte[] buf, int off, int len)
    {
      outBuf.Write(buf, off, len);
    }

    public override void Flush()
    {
      try { Stream().Write(outBuf.GetBuffer(), 0, (int)outBuf.Length); }
      catch (IOException e) { throw new TTransportException(e.Message); }
      finally { outBuf.SetLength(0); }
    }

    private NetworkStream Stream()
    {
      if (stream == null)
        throw new TTransportException("Socket not open");
      return stream;
    }
  }

  public class TServerSocket
  {
    private readonly TcpListener listener;

    /// <summary>Starts listening at once; port 0 picks a free port, readable from Port.</summary>
    public TServerSocket(IPAddress address, int port)
    {
      listener = new TcpListener(address, port);
      listener.Start();
    }

    public int Port { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }

    public TSocket Accept()
    {
      return new TSocket(listener.AcceptTcpClient());
    }

    public void Close()
    {
      listener.Stop();
    }
  }
}
