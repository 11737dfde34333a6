// Part of the local stand-ins (SmtpStandIn, WebStandIn): the TCP listener on 127.0.0.1 that both
// servers share. It accepts connections on a background thread and hands each one's stream to the
// server on a thread-pool thread; the connection is closed when the server returns.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

/// <summary>
/// Listens on 127.0.0.1 and serves each connection with the given callback.
/// </summary>
internal sealed class LoopbackListener
{
    private readonly int requestedPort;
    private readonly string name;
    private readonly int readTimeout;
    private readonly Action<Stream> serve;
    private readonly Action<Exception> fail;
    private TcpListener listener;
    private Thread acceptThread;

    /// <summary>
    /// Creates the listener for the port (0 picks a free port on Start); serve answers one connection,
    /// fail is told of an error that ended one.
    /// </summary>
    public LoopbackListener(int port, string name, int readTimeout, Action<Stream> serve, Action<Exception> fail)
    {
        requestedPort = port;
        this.name = name;
        this.readTimeout = readTimeout;
        this.serve = serve;
        this.fail = fail;
    }

    /// <summary>
    /// The port listened on; after Start, the real one also when 0 was asked for.
    /// </summary>
    public int Port
    {
        get { return listener != null ? ((IPEndPoint)listener.LocalEndpoint).Port : requestedPort; }
    }

    /// <summary>
    /// Starts listening and answering on a background thread.
    /// </summary>
    public void Start()
    {
        listener = new TcpListener(IPAddress.Loopback, requestedPort);
        listener.Start();
        acceptThread = new Thread(AcceptLoop);
        acceptThread.IsBackground = true;
        acceptThread.Name = name;
        acceptThread.Start();
    }

    /// <summary>
    /// Stops listening; a connection being served runs to its end.
    /// </summary>
    public void Stop()
    {
        if (listener == null)
        {
            return;
        }
        listener.Stop();
        acceptThread.Join();
        listener = null;
    }

    private void AcceptLoop()
    {
        TcpListener current = listener;
        while (true)
        {
            TcpClient client;
            try
            {
                client = current.AcceptTcpClient();
            }
            catch (SocketException)
            {
                return;
            }
            catch (ObjectDisposedException)
            {
                return;
            }
            ThreadPool.QueueUserWorkItem(o => Serve(client));
        }
    }

    private void Serve(TcpClient client)
    {
        using (client)
        {
            try
            {
                NetworkStream stream = client.GetStream();
                stream.ReadTimeout = readTimeout;
                serve(stream);
            }
            catch (Exception ex)
            {
                fail(ex);
            }
        }
    }
}
