/*
 * Carries packets over one TCP link and moves reads onto the main thread. The reader thread and
 * the callers of Send share m_Stream and m_Pending under m_Lock. Dispose clears the callbacks and
 * closes the client, which ends the read loop without reporting an error.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace ETModel
{
    /// <summary>
    /// One TCP connection of a Session. A thread of its own connects (for an outgoing channel) and
    /// reads packets; each packet and the end of the connection are handed to the main thread
    /// (OnRead, OnError). Send writes at once, or keeps the bytes until the connection is made.
    /// </summary>
    public sealed class Channel : IDisposable
    {
        private readonly TcpClient m_Client;

        private readonly object m_Lock = new object();

        /// <summary>
        /// This list is non-null only on an outgoing channel before Connect; Connect writes it out
        /// and then sets it to null.
        /// </summary>
        private List<byte[]> m_Pending = new List<byte[]>();

        private NetworkStream m_Stream;

        /// <summary>
        /// Volatile because the reader thread reads this flag while Dispose sets it on another
        /// thread.
        /// </summary>
        private volatile bool m_IsDisposed;

        public IPEndPoint RemoteAddress { get; }

        public Action<Packet> OnRead;

        public Action<string> OnError;

        /// <summary>
        /// An accepted connection.
        /// </summary>
        public Channel(TcpClient client)
        {
            m_Client = client;
            m_Client.NoDelay = true;
            RemoteAddress = (IPEndPoint)client.Client.RemoteEndPoint;
            m_Stream = client.GetStream();
            // An accepted link is already connected, so Send writes straight to the stream.
            m_Pending = null;
        }

        /// <summary>
        /// A connection to make to the address.
        /// </summary>
        public Channel(IPEndPoint remoteAddress)
        {
            m_Client = new TcpClient { NoDelay = true };
            RemoteAddress = remoteAddress;
        }

        public void Start()
        {
            new Thread(Run) { IsBackground = true, Name = $"Channel {RemoteAddress}" }.Start();
        }

        private void Run()
        {
            string reason = "closed by the remote";
            try
            {
                // Only an outgoing channel lacks a stream here, and it connects on this thread, so
                // Start never blocks its caller.
                if (m_Stream == null)
                    Connect();
                while (!m_IsDisposed)
                {
                    Packet packet = Packet.Read(m_Stream);
                    if (packet == null)
                        break;
                    // OnRead is read on the main thread when the post runs, so a Dispose in
                    // between drops the packet.
                    OneThreadSynchronizationContext.Instance.Post(() => OnRead?.Invoke(packet));
                }
            }
            catch (Exception e) when (e is IOException || e is SocketException || e is ObjectDisposedException || e is InvalidDataException)
            {
                reason = e.Message;
            }
            // After a Dispose nothing is reported, because the close was asked for locally.
            if (!m_IsDisposed)
                OneThreadSynchronizationContext.Instance.Post(() => OnError?.Invoke(reason));
        }

        private void Connect()
        {
            // The connect runs outside the lock, so a Send made meanwhile only appends to
            // m_Pending.
            m_Client.Connect(RemoteAddress);
            lock (m_Lock)
            {
                m_Stream = m_Client.GetStream();
                // Writing the pending bytes before clearing m_Pending, inside the lock, keeps them
                // ahead of any later Send.
                foreach (byte[] bytes in m_Pending)
                    m_Stream.Write(bytes, 0, bytes.Length);
                m_Pending = null;
            }
        }

        public void Send(byte[] bytes)
        {
            try
            {
                lock (m_Lock)
                {
                    if (m_Pending != null)
                        m_Pending.Add(bytes);
                    else
                        m_Stream.Write(bytes, 0, bytes.Length);
                }
            }
            catch (Exception e) when (e is IOException || e is ObjectDisposedException)
            {
                // Write errors reach the main thread the same way read errors do, and the caller
                // of Send sees no exception of these kinds.
                OneThreadSynchronizationContext.Instance.Post(() => OnError?.Invoke(e.Message));
            }
        }

        public void Dispose()
        {
            if (m_IsDisposed)
                return;
            m_IsDisposed = true;
            OnRead = null;
            OnError = null;
            // Closing breaks the reader's blocking read; because m_IsDisposed is already set, the
            // caught exception is not reported.
            m_Client.Close();
        }
    }
}
