/*
 * Frames messages for a TCP connection and routes replies to typed handlers. Outgoing messages are
 * serialized with Proto.Marshal, encrypted with key and iv when needCode is set, and prefixed with
 * a big-endian length and message id. TcpNet passes the raw bytes of each reply to the handler
 * registered for its id. Requests sent with needWait show a loading mask, which the first reply
 * with the same id removes through waitingEvent.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using Chat;
using Serializer;

public class SocketTcp
{
    private byte[] key = Encoding.Default.GetBytes("KEY_HERE");
    private byte[] iv = Encoding.Default.GetBytes("IV__HERE");
    /// <summary>
    /// When true, each payload is encrypted after marshalling; the length and id headers are
    /// written unencrypted.
    /// </summary>
    private bool needCode = true;

    /// <summary>
    /// Byte sizes of the id and length headers, both set to 4 in the static constructor.
    /// </summary>
    static int TCPMsgIdLen;
    static int TCPDataLen;
    TcpNet netSupport;

    static SocketTcp()
    {
        TCPMsgIdLen = 4;
        TCPDataLen = 4;
    }

    public int GetNetPort()
    {
        return netSupport.GetNetPort();
    }

    public string GetNetAddr()
    {
        return netSupport.GetNetAddr();
    }

    public string GetNetUrl()
    {
        return netSupport.GetNetUrl();
    }

    Dictionary<int, List<Action<bool>>> waitingEvent = new Dictionary<int, List<Action<bool>>>();
    /// <summary>
    /// The list is removed before it is invoked, so each waiting callback runs at most once.
    /// </summary>
    public void InvokeWaitingEvent(int id, bool error)
    {
        if (waitingEvent.TryGetValue(id, out var lis))
        {
            waitingEvent.Remove(id);
            foreach (var it in lis)
            {
                it?.Invoke(error);
            }
        }
    }

    #region
    /* 向系统注册收到对象时的处理委托实例 */
    public void RegistFunc<T>(Enum msgId, Action<T> func_ = null) where T : ISerializable, new()
    {
        // The enum is cast through object, so msgId's underlying type must be int for the cast to
        // succeed.
        int msgIdInt = (int)(object)msgId;
        netSupport.RegistFunc(msgIdInt, (bytes) =>
        {
            // Each reply for this id first ends any waits. Null bytes pass default to func_, and
            // if Unmarshal leaves ins null, a new empty T is passed instead.
            InvokeWaitingEvent(msgIdInt, false);
            if (bytes == null)
            {
                func_?.Invoke(default);
                return;
            }
            T ins = default;
            Proto.Unmarshal<T>(bytes, ref ins);
            if (ins == null) ins = new T();
            func_?.Invoke(ins);
        });
    }

    public void ListenMsgIdWait(int id, Action<bool> action)
    {
        if (waitingEvent.TryGetValue(id, out var lis))
        {
            lis.Add(action);
        }
        else
        {
            waitingEvent[id] = new List<Action<bool>>() { action };
        }
    }

    /* 通过 rpcId 向服务器发消息 */
    public void SendDataToServer<T>(Enum msgId_, Action<T> val = null, bool needWait = false) where T : ISerializable, new()
    {
        int msgId = (int)(object)msgId_;
        T msg = new T();
        if (val != null) val(msg);
        byte[] msgBuffer;
        if (needCode)
        {
            msgBuffer = Proto.Marshal(msg).EncryptFromBytes(key, iv);
        }
        else
        {
            msgBuffer = Proto.Marshal(msg);
        }

        // The length field counts the id and the payload but not itself. A 10-byte payload gives a
        // length of 14 and an 18-byte frame: 4 bytes of length, 4 of id and 10 of payload.
        var msgLen = msgBuffer.Length + TCPMsgIdLen;
        byte[] lenBuffer = msgLen.IntoBytesBigEnd();
        byte[] msgIdBuffer = msgId.IntoBytesBigEnd();
        byte[] bufferSend = new byte[msgBuffer.Length + TCPMsgIdLen + TCPDataLen];

        //拷贝长度
        lenBuffer.CopyTo(bufferSend, 0);

        //拷贝消息ID
        msgIdBuffer.CopyTo(bufferSend, lenBuffer.Length);

        //拷贝数据
        msgBuffer.CopyTo(bufferSend, lenBuffer.Length + msgIdBuffer.Length);

        //组包发送
        netSupport.SendDataToServer(bufferSend);

        // The loading mask is created after the frame is sent, with a value of 10; any reply with
        // this id calls EndMask on it.
        if (needWait)
        {
            var node = TipsManager.GetInstance().Loading("connecting...".ColorText("white"), 10f);
            var tmpid = msgId;
            ListenMsgIdWait(tmpid, (b) =>
            {
                node.EndMask();
            });
        }
    }
    #endregion

    public void SendAndListen<T1, T2>(Enum msgId, Action<T1> req, Action<T2> res, bool needWait = false)
        where T1 : ISerializable, new()
        where T2 : ISerializable, new()
    {
        // The reply handler is registered before the request is sent.
        RegistFunc(msgId, res);
        SendDataToServer(msgId, req, needWait);
    }

    public void SendAndListen<T1, T2>(Enum msgId, Action<T2> res, bool needWait = false)
        where T1 : ISerializable, new()
        where T2 : ISerializable, new()
    {
        RegistFunc(msgId, res);
        // Sends an empty T1, built only by its constructor.
        SendDataToServer<T1>(msgId, null, needWait);
    }

    public void OnDisconnected(Action call)
    {
        netSupport.OnDisconnected(call);
    }
    public void Reconnect(Action connted = null)
    {
        netSupport.Reconnect(connted);
    }
    public void CloseAll()
    {
        netSupport.CloseAll();
    }

    public static SocketTcp NewInstance(string addr, int port, Transform trans, Action connected = null)
    {
        SocketTcp socket = new SocketTcp();
        socket.netSupport = TcpNet.NewInstance(addr, port, trans, connected);
        return socket;
    }

    public void ChangeAddrPort(string addr, int port)
    {
        netSupport.ChangeAddrPort(addr, port);
    }

    public void SetReceiveInvoke(System.Action call)
    {
        netSupport.SetReceiveInvoke(call);
    }
}
