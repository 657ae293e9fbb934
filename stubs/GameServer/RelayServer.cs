// Stand-in for the game server. The real server cannot be had: this one listens on 127.0.0.1 only
// and relays, unchanged, each whole frame it receives (the 18-byte header, then the body whose
// length the header's bytes 6-9 give, big-endian) to every connected client, the sender included.
// So a request comes back to the game under its own code, and a second connection can play the
// server's side. A header without the mark 0x42 0x5A is relayed alone, as the game reads it.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace GameServer
{
    public class RelayServer
    {
        private const int HeaderSize = 18;
        private readonly TcpListener listener;
        private readonly List<NetworkStream> clients = new List<NetworkStream>();

        /// <summary>Starts listening on 127.0.0.1:port; port 0 takes a free one.</summary>
        public RelayServer(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            new Thread(AcceptLoop) { IsBackground = true }.Start();
        }

        public int Port
        {
            get { return ((IPEndPoint)listener.LocalEndpoint).Port; }
        }

        /// <summary>Closes the listener and every client connection.</summary>
        public void Stop()
        {
            listener.Stop();
            lock (clients)
            {
                foreach (NetworkStream client in clients)
                {
                    client.Close();
                }
                clients.Clear();
            }
        }

        private void AcceptLoop()
        {
            try
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    NetworkStream stream = client.GetStream();
                    lock (clients)
                    {
                        clients.Add(stream);
                    }
                    Console.WriteLine("client connected: " + client.Client.RemoteEndPoint);
                    new Thread(() => ReadLoop(stream)) { IsBackground = true }.Start();
                }
            }
            catch (Exception)
            {
                // Stop ends the listener, and with it this loop.
            }
        }

        private void ReadLoop(NetworkStream stream)
        {
            try
            {
                byte[] header = new byte[HeaderSize];
                while (ReadFully(stream, header, 0, HeaderSize))
                {
                    int bodyLen = (header[6] << 24) | (header[7] << 16) | (header[8] << 8) | header[9];
                    bool marked = header[0] == 0x42 && header[1] == 0x5A;
                    byte[] frame = new byte[HeaderSize + (marked && bodyLen > 0 ? bodyLen : 0)];
                    Array.Copy(header, frame, HeaderSize);
                    if (!ReadFully(stream, frame, HeaderSize, frame.Length - HeaderSize))
                    {
                        break;
                    }
                    Relay(frame);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("client lost: " + ex.Message);
            }
            lock (clients)
            {
                clients.Remove(stream);
            }
            stream.Close();
            Console.WriteLine("client closed");
        }

        private void Relay(byte[] frame)
        {
            lock (clients)
            {
                foreach (NetworkStream client in clients.ToArray())
                {
                    try
                    {
                        client.Write(frame, 0, frame.Length);
                    }
                    catch (Exception)
                    {
                        clients.Remove(client);
                    }
                }
            }
        }

        private static bool ReadFully(NetworkStream stream, byte[] buf, int offset, int count)
        {
            while (count > 0)
            {
                int n = stream.Read(buf, offset, count);
                if (n == 0)
                {
                    return false;
                }
                offset += n;
                count -= n;
            }
            return true;
        }
    }
}
