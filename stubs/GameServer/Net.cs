// Stands in for the transport of the game's login, logic and chat servers: a TCP listener on
// 127.0.0.1 that reads the project's frames ([int32 BE length = 4 + body][int32 BE msgId][body]),
// decrypts request bodies (DES CBC PKCS7 with the key and IV SocketTcp uses), unmarshals them with
// the project's Serializer and sends replies and pushes as plain Proto.Marshal bodies.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using Serializer;

namespace GameServer
{
    /// <summary>One client connection.</summary>
    public class Conn
    {
        readonly TcpClient client;
        readonly NetworkStream stream;
        readonly object sendLock = new object();
        public bool Closed;

        /// <summary>Role logged in on this game connection (logic server).</summary>
        public Role Role;
        /// <summary>Logic server: the account a token belongs to (a new account has no role yet).</summary>
        public Account Account;
        /// <summary>Chat server: the user id and the troop (guild) it listens to.</summary>
        public string UserId;
        public string Troop;

        public Conn(TcpClient client)
        {
            this.client = client;
            client.NoDelay = true;
            stream = client.GetStream();
        }

        public void Send(Enum msgId, ISerializable msg)
        {
            Send((int)(object)msgId, msg);
        }

        public void Send(int msgId, ISerializable msg)
        {
            var body = Proto.Marshal(msg);
            var frame = new byte[8 + body.Length];
            WriteInt(frame, 0, body.Length + 4);
            WriteInt(frame, 4, msgId);
            body.CopyTo(frame, 8);
            lock (sendLock)
            {
                if (Closed) return;
                try
                {
                    stream.Write(frame, 0, frame.Length);
                }
                catch (Exception)
                {
                    Close();
                }
            }
        }

        /// <summary>Error reply: CommonProtocol.ErrorCode on id 100. Level 1 fly text, 2 alert, 3 reconnect/quit, 4 alert then quit.</summary>
        public void Error(Enum rpc, string info, int level = 1, int code = 1)
        {
            Send(CommonProtocol.MsgIdCommonProtocol.MsgIdErrorInfo, new CommonProtocol.ErrorCode
            {
                RpcCode = (int)(object)rpc,
                Code = code,
                Info = info,
                Level = level,
            });
        }

        public void Close()
        {
            Closed = true;
            try { client.Close(); } catch (Exception) { }
        }

        internal byte[] ReadFrame(out int msgId)
        {
            msgId = 0;
            var head = ReadExactly(4);
            if (head == null) return null;
            int len = ReadInt(head, 0);
            var rest = ReadExactly(len);
            if (rest == null) return null;
            msgId = ReadInt(rest, 0);
            var body = new byte[len - 4];
            Array.Copy(rest, 4, body, 0, body.Length);
            return body;
        }

        byte[] ReadExactly(int n)
        {
            var buf = new byte[n];
            int off = 0;
            while (off < n)
            {
                int r;
                try { r = stream.Read(buf, off, n - off); }
                catch (Exception) { return null; }
                if (r <= 0) return null;
                off += r;
            }
            return buf;
        }

        static void WriteInt(byte[] b, int off, int v)
        {
            b[off] = (byte)(v >> 24); b[off + 1] = (byte)(v >> 16); b[off + 2] = (byte)(v >> 8); b[off + 3] = (byte)v;
        }

        static int ReadInt(byte[] b, int off)
        {
            return (b[off] << 24) | (b[off + 1] << 16) | (b[off + 2] << 8) | b[off + 3];
        }
    }

    /// <summary>A listener with a table of request handlers by msgId.</summary>
    public class TcpServer
    {
        static readonly byte[] key = Encoding.Default.GetBytes("KEY_HERE");
        static readonly byte[] iv = Encoding.Default.GetBytes("IV__HERE");

        readonly Dictionary<int, Action<Conn, byte[]>> handlers = new Dictionary<int, Action<Conn, byte[]>>();
        readonly List<Conn> conns = new List<Conn>();
        readonly string name;
        TcpListener listener;
        public Action<Conn> OnConnect;
        public Action<Conn> OnClose;
        /// <summary>Every handler runs holding this lock, so the world is changed by one request at a time.</summary>
        public object Lock;

        public TcpServer(string name, object worldLock)
        {
            this.name = name;
            Lock = worldLock;
        }

        public void On<T>(Enum msgId, Action<Conn, T> handler) where T : ISerializable, new()
        {
            handlers[(int)(object)msgId] = (conn, body) =>
            {
                T req = default;
                Proto.Unmarshal(body, ref req);
                handler(conn, req);
            };
        }

        public List<Conn> Connections()
        {
            lock (conns) return new List<Conn>(conns);
        }

        public void Start(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            var t = new Thread(AcceptLoop) { IsBackground = true, Name = name + " accept" };
            t.Start();
            Log.Info($"{name} listening on 127.0.0.1:{port}");
        }

        public void Stop()
        {
            try { listener?.Stop(); } catch (Exception) { }
            foreach (var c in Connections()) c.Close();
        }

        void AcceptLoop()
        {
            while (true)
            {
                TcpClient client;
                try { client = listener.AcceptTcpClient(); }
                catch (Exception) { return; }
                var conn = new Conn(client);
                lock (conns) conns.Add(conn);
                var t = new Thread(() => ReadLoop(conn)) { IsBackground = true, Name = name + " conn" };
                t.Start();
            }
        }

        void ReadLoop(Conn conn)
        {
            if (OnConnect != null)
            {
                lock (Lock) Run(() => OnConnect(conn));
            }
            while (!conn.Closed)
            {
                var body = conn.ReadFrame(out int msgId);
                if (body == null) break;
                if (!handlers.TryGetValue(msgId, out var handler))
                {
                    Log.Info($"{name}: no handler for msg {msgId}");
                    continue;
                }
                byte[] plain;
                try
                {
                    plain = Decrypt(body);
                }
                catch (Exception e)
                {
                    Log.Info($"{name}: cannot decrypt msg {msgId}: {e.Message}");
                    continue;
                }
                lock (Lock) Run(() => handler(conn, plain));
            }
            conn.Close();
            lock (conns) conns.Remove(conn);
            if (OnClose != null)
            {
                lock (Lock) Run(() => OnClose(conn));
            }
        }

        void Run(Action a)
        {
            try
            {
                a();
            }
            catch (Exception e)
            {
                Log.Info($"{name}: {e}");
            }
        }

        static byte[] Decrypt(byte[] data)
        {
            using (DES des = DES.Create())
            {
                des.Key = key;
                des.IV = iv;
                des.Mode = CipherMode.CBC;
                des.Padding = PaddingMode.PKCS7;
                using (ICryptoTransform decryptor = des.CreateDecryptor())
                {
                    return decryptor.TransformFinalBlock(data, 0, data.Length);
                }
            }
        }
    }

    static class Log
    {
        public static void Info(string line)
        {
            Console.Error.WriteLine("[server] " + line);
        }
    }
}
