/*
 * Connects the client to a chat server and keeps recent world and guild chat for the chat page.
 * InitSer stores the static address and port that StartServer reads later. StartServer loads the
 * mask list and opens the socket; once connected it sends an assign request carrying the role's
 * UUID and registers handlers for the history reply and for live messages. Incoming messages are
 * passed through maskWords, capped at 50 per list, shown on the chat page and announced through
 * the NewChat event. Awake stores the instance that GetInstance returns.
 */
using Chat;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ChatService : MonoBehaviour
{
    public SocketTcp net;

    /// <summary>
    /// Set only through InitSer; if the address is empty or the port is zero, StartServer opens no
    /// connection.
    /// </summary>
    static string addr;
    static int port;
    /* 实例 */
    static ChatService instance;

    void Awake()
    {
        instance = this;
    }

    public static ChatService GetInstance()
    {
        return instance;
    }

    /// <summary>
    /// Groups each line of the mask file by its character length, so a 3-character line goes into
    /// the list under key 3. The map is static and lines are added without checks, so each call to
    /// LoadMaskWord adds the same lines again.
    /// </summary>
    static Dictionary<int, List<string>> wordLengthMap = new Dictionary<int, List<string>>();
    void LoadMaskWord()
    {
        var lines = ResourcesLoader.Load<TextAsset>("etc_p/mask", null, true).text.Split('\n');
        for (int i = 0; i < lines.Length; i++)
        {
            var line = lines[i];
            if (wordLengthMap.TryGetValue(line.Length, out var words))
            {
                words.Add(line);
            }
            else
            {
                words = new List<string>() { line };
                wordLengthMap[line.Length] = words;
            }
        }
    }
    /// <summary>
    /// A message containing '@' is replaced by a single asterisk and flagged illegal. Any other
    /// message comes back unchanged with illegal set to false.
    /// </summary>
    public static string maskWords(string msg, out bool illegal)
    {
        illegal = false;
        if (msg.Contains("@"))
        {
            illegal = true;
            return "*";
        }
        return msg;
    }

    /// <summary>
    /// Removes each mask string in turn, so each removal works on the result of the ones before it.
    /// </summary>
    static string replaceThis(string line, params string[] mask)
    {
        foreach (var it in mask)
        {
            line = line.Replace(it, "");
        }
        return line;
    }

    /// <summary>
    /// Bubble sort in place by ascending Time, making n passes over n-1 adjacent pairs; the strict
    /// comparison keeps messages with equal times in their order.
    /// </summary>
    void sortChat(List<Chat.ResChat> list)
    {
        for (int j = 0; j < list.Count; j++)
        {
            for (int k = 0; k < list.Count - 1; k++)
            {
                if (list[k].Time > list[k + 1].Time)
                {
                    var tmp = list[k];
                    list[k] = list[k + 1];
                    list[k + 1] = tmp;
                }
            }
        }
    }

    public List<ResChat> hisChat_world = new List<ResChat>();
    public Dictionary<string, List<ResChat>> hisChat_guild = new Dictionary<string, List<ResChat>>();
    public void StartServer()
    {
        LoadMaskWord();
        if (string.IsNullOrEmpty(addr) || port == 0)
        {
            return;
        }
        net = SocketTcp.NewInstance(addr, port, transform, () =>
        {
            Log.Error("聊天服登录成功");
            net.SendDataToServer((MsgId.AssignToServer), (ReqAssignToServer req) =>
            {
                req.UserId = "" + ServerData.GetRoleData().UUID;
            });
            // The server's history replaces the world list, which is then sorted oldest first and
            // masked before the page shows it.
            net.RegistFunc((MsgId.AssignToServer), (ResAssignToServer res) =>
            {
                hisChat_world.Clear();
                hisChat_world.AddRange(res.HistoryChat);
                sortChat(hisChat_world);
                foreach (var it in hisChat_world)
                {
                    if (!string.IsNullOrEmpty(it.Msg))
                    {
                        it.Msg = maskWords(it.Msg, out var i);
                    }
                }
                UIManager.GetUI<ChatPage>(UIManager.UIType.ChatPage)?.Show(hisChat_world, ChatPage.ChatMsgType.World);
            });

            net.RegistFunc((MsgId.Chat), (ResChat res) =>
            {
                // A callback set through ListenSelfChat fires once, on the next chat message of
                // any kind, and is then cleared.
                if (chatcall != null)
                {
                    chatcall.Invoke();
                    chatcall = null;
                }
                // Kind 2 goes into a per-guild list keyed by Way; every other kind goes into the
                // world list.
                if (res.Kind == 2)
                {
                    if (!hisChat_guild.TryGetValue(res.Way, out var lis))
                    {
                        lis = new List<ResChat>();
                        hisChat_guild.Add(res.Way, lis);
                    }
                    lis.Add(res);
                    if (!string.IsNullOrEmpty(res.Msg))
                    {
                        res.Msg = maskWords(res.Msg, out var ill);
                    }
                    // Trims from the front so only the newest 50 remain; with 53 entries, the
                    // first 3 are dropped. The message is added before masking, so the stored
                    // object itself gets the masked text.
                    if (lis.Count > 50)
                    {
                        lis.RemoveRange(0, lis.Count - 50);
                    }
                    UIManager.GetUI<ChatPage>(UIManager.UIType.ChatPage)?.Show(lis, ChatPage.ChatMsgType.Guild);
                    EventManager.Invoke(EventManager.EType.NewChat);
                }
                else
                {
                    hisChat_world.Add(res);
                    if (!string.IsNullOrEmpty(res.Msg))
                    {
                        res.Msg = maskWords(res.Msg, out var ill);
                    }
                    if (hisChat_world.Count > 50)
                    {
                        hisChat_world.RemoveRange(0, hisChat_world.Count - 50);
                    }
                    UIManager.GetUI<ChatPage>(UIManager.UIType.ChatPage)?.Show(hisChat_world, ChatPage.ChatMsgType.World);
                    EventManager.Invoke(EventManager.EType.NewChat);
                }
            });
        });
        // On a connection error, the assign request with the role's UUID is sent again.
        Extend.RegisterErrorMsg(net, () =>
        {
            net.SendDataToServer((MsgId.AssignToServer), (ReqAssignToServer req) =>
            {
                req.UserId = "" + ServerData.GetRoleData().UUID;
            });
        });
    }
    Action chatcall;
    public void ListenSelfChat(Action call)
    {
        chatcall = call;
    }
    public static void InitSer(string addr, int port)
    {
        ChatService.addr = addr;
        ChatService.port = port;
    }

    /// <summary>
    /// If StartServer returned early or was never called, net is null, so a tip is shown and
    /// nothing is sent.
    /// </summary>
    public void SendChatMsg(Action<ReqChat> req)
    {
        if (net == null)
        {
            ExtentOfTips.Fly("聊天离线");
            return;
        }
        net.SendDataToServer((MsgId.Chat), req);
    }
}
