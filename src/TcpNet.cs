/*
 * Holds one TCP connection whose reads run on a background thread. That thread splits the stream
 * into messages and, like the connect and loss events, turns each one into an action on the
 * received queue. Update drains that queue on the main thread. The received queue also serves as
 * the lock for client and stream, so a receive thread or send failure whose client is no longer
 * current is ignored. CloseAll and Reconnect replace the client, so the old connection ends
 * without a disconnected callback.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;

/// <summary>
/// SocketTcp 下面的 TCP 连接。收包线程按 [4字节大端长度 = 4 + 包体][4字节大端消息ID][包体] 拆包，
/// 收到的消息、连上和断开的回调都排队，由挂在给定节点上的这个组件在 Update 里（主线程）执行。
/// </summary>
public class TcpNet : MonoBehaviour
{
    string addr;
    int port;
    TcpClient client;
    NetworkStream stream;
    /// <summary>
    /// Serializes writes so packets sent from different threads do not interleave on the stream.
    /// </summary>
    readonly object sendLock = new object();

    Dictionary<int, Action<byte[]>> handlers = new Dictionary<int, Action<byte[]>>();
    Queue<Action> received = new Queue<Action>();
    Action disconnected;
    /// <summary>
    /// Runs before every dispatched message, whether or not a handler is registered for its id.
    /// </summary>
    Action receiveInvoke;

    public static TcpNet NewInstance(string addr, int port, Transform trans, Action connected = null)
    {
        // The component lives on trans's object, so its Update drains the queue and its OnDestroy
        // closes the connection.
        var net = trans.gameObject.AddComponent<TcpNet>();
        net.addr = addr;
        net.port = port;
        var client = new TcpClient();
        // client is set before the thread starts, so the receive loop's client != cur check only
        // fails if CloseAll or Reconnect runs while connecting.
        net.client = client;
        /* 在收包线程里连接，连上后回主线程调用 connected，连不上按断开处理 */
        net.StartReceive(client, connected, true);
        return net;
    }

    public int GetNetPort()
    {
        return port;
    }

    public string GetNetAddr()
    {
        return addr;
    }

    public string GetNetUrl()
    {
        return addr + ":" + port;
    }

    public void ChangeAddrPort(string addr, int port)
    {
        // Only the stored address changes. The open connection stays as it is until the next
        // Reconnect.
        this.addr = addr;
        this.port = port;
    }

    /* 同一个消息ID只保留最后注册的处理 */
    public void RegistFunc(int msgId, Action<byte[]> func)
    {
        handlers[msgId] = func;
    }

    public void OnDisconnected(Action call)
    {
        disconnected = call;
    }

    public void SetReceiveInvoke(Action call)
    {
        receiveInvoke = call;
    }

    public void SendDataToServer(byte[] data)
    {
        // Snapshots are taken so that Lost or CloseAll clearing the fields cannot affect this
        // send. Lost(cur) then acts only if cur is still the current client.
        var cur = client;
        var curStream = stream;
        if (curStream == null)
        {
            Debug.LogWarning("not connected " + GetNetUrl());
            return;
        }
        try
        {
            lock (sendLock)
            {
                // The data is sent as given, so the caller supplies the length and message id
                // header.
                curStream.Write(data, 0, data.Length);
            }
        }
        catch (Exception e)
        {
            Debug.LogWarning("send failed " + GetNetUrl() + " " + e.Message);
            Lost(cur);
        }
    }

    /* 关掉旧连接，同步连接当前地址；连不上直接抛出异常 */
    public void Reconnect(Action connected)
    {
        // Clearing client first makes the old receive thread's Lost call a no-op, so no
        // disconnected callback fires for the old connection.
        CloseAll();
        var cur = new TcpClient();
        try
        {
            // Connect is synchronous and blocks the calling thread until it connects or fails.
            cur.Connect(addr, port);
        }
        catch
        {
            cur.Close();
            throw;
        }
        client = cur;
        stream = cur.GetStream();
        // needConnect is false because the stream is already set for this connection.
        StartReceive(cur, connected, false);
    }

    public void CloseAll()
    {
        TcpClient cur;
        lock (received)
        {
            cur = client;
            client = null;
            stream = null;
        }
        if (cur != null)
        {
            cur.Close();
        }
    }

    void StartReceive(TcpClient cur, Action connected, bool needConnect)
    {
        var thread = new Thread(() => ReceiveLoop(cur, connected, needConnect));
        // A background thread does not keep the process alive at exit.
        thread.IsBackground = true;
        thread.Start();
    }

    void ReceiveLoop(TcpClient cur, Action connected, bool needConnect)
    {
        try
        {
            if (needConnect)
            {
                cur.Connect(addr, port);
                lock (received)
                {
                    // If the client was closed or replaced while connecting, the late connection
                    // is dropped with no callbacks.
                    if (client != cur)
                    {
                        cur.Close();
                        return;
                    }
                    stream = cur.GetStream();
                }
            }
            var netStream = cur.GetStream();
            Post(connected);

            /* data 里前 count 个字节是还没拆完的数据，半包留到下次 */
            byte[] data = new byte[8192];
            int count = 0;
            while (true)
            {
                // A full buffer doubles, so a message larger than the buffer can still be
                // collected.
                if (count == data.Length)
                {
                    Array.Resize(ref data, data.Length * 2);
                }
                int n = netStream.Read(data, count, data.Length - count);
                if (n <= 0)
                {
                    break;
                }
                count += n;
                int offset = 0;
                while (count - offset >= 4)
                {
                    // len covers the message id and the body. Example: a 10-byte body has len 14
                    // and a frame of 18 bytes, with the body starting 8 bytes in. A len below 4
                    // makes the body size negative, and the allocation throws and ends the
                    // connection.
                    int len = ReadInt32BigEnd(data, offset);
                    // The frame is incomplete, so the loop waits for more bytes.
                    if (count - offset - 4 < len)
                    {
                        break;
                    }
                    int msgId = ReadInt32BigEnd(data, offset + 4);
                    byte[] body = new byte[len - 4];
                    Buffer.BlockCopy(data, offset + 8, body, 0, body.Length);
                    offset += 4 + len;
                    // msgId and body are fresh locals on each pass, so each queued action keeps
                    // its own message.
                    Post(() => Dispatch(msgId, body));
                }
                // Unparsed bytes move to the front of the buffer, where the next Read appends to
                // them.
                count -= offset;
                Buffer.BlockCopy(data, offset, data, 0, count);
            }
        }
        catch (Exception e)
        {
            // A read that fails because CloseAll or Reconnect closed this client is not logged.
            if (client == cur)
            {
                Debug.LogWarning("net closed " + GetNetUrl() + " " + e.Message);
            }
        }
        // Reached on end of stream or on any exception. Lost decides whether it counts as a
        // disconnect.
        Lost(cur);
    }

    static int ReadInt32BigEnd(byte[] b, int i)
    {
        return (b[i] << 24) | (b[i + 1] << 16) | (b[i + 2] << 8) | b[i + 3];
    }

    /* 当前连接断了（不是 CloseAll 关掉的）才通知 */
    void Lost(TcpClient cur)
    {
        lock (received)
        {
            // A client that is null or no longer current was closed on purpose, so nothing is
            // reported.
            if (cur == null || client != cur)
            {
                return;
            }
            client = null;
            stream = null;
        }
        cur.Close();
        // disconnected is read when the action runs on the main thread, so a handler set later is
        // still used.
        Post(() => disconnected?.Invoke());
    }

    void Post(Action call)
    {
        if (call == null)
        {
            return;
        }
        lock (received)
        {
            received.Enqueue(call);
        }
    }

    void Dispatch(int msgId, byte[] body)
    {
        receiveInvoke?.Invoke();
        Action<byte[]> func;
        if (handlers.TryGetValue(msgId, out func) && func != null)
        {
            func(body);
        }
    }

    void Update()
    {
        while (true)
        {
            Action call;
            // The lock is held only to dequeue. An exception in call leaves Update, and the rest
            // of the queue runs next frame.
            lock (received)
            {
                if (received.Count == 0)
                {
                    return;
                }
                call = received.Dequeue();
            }
            call();
        }
    }

    void OnDestroy()
    {
        CloseAll();
    }
}
