/*
 * Runs a chat panel with system, world and guild tabs that share one content list and one scroll
 * view. Awake wires the send button and three toggles. Each toggle sets chatType before it calls a
 * Show overload, and both overloads return early unless their kind matches chatType, so only the
 * active tab can redraw the rows. System lines live in a static list capped at 100 and are redrawn
 * when the named event fires. World history comes from the chat service, and guild history is
 * fetched with a troop-change request on the first guild visit, then cached per guild name in the
 * service.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class ChatPage : MonoBehaviour
{
    /// <summary>
    /// Static, so it outlives any one page instance; AddSystemMsg trims it to the newest 100 lines.
    /// </summary>
    public static List<string> SystemMsgCollection = new List<string>();
    public enum ChatMsgType
    {
        System,
        World,
        Guild,
    }

    /// <summary>
    /// Set after the first troop-change reply on this instance; from then on the guild tab reads
    /// the service cache and sends no request.
    /// </summary>
    private bool guildEnter;

    private void Awake()
    {
        // Show(List<string>) ignores this call unless the system tab is the active one.
        EventManager.Add("系统消息", () => { Show(SystemMsgCollection); });

        InputField input = Utils.Find<InputField>(transform, "input");
        // Captured by the send lambda, so the cooldown belongs to this page instance; starting at
        // 0 lets the first send through.
        long lastSendTime = 0;
        var chat = ChatService.GetInstance();

        var sendTr = transform.Find("send");

        // check is a delegate run on each press, so the unlock state is tested at click time and
        // not once here.
        var check = UIManager.GetInstance().CheckUnlockSystem(sendTr, UIManager.SystemType.Chat);
        
        Extend.Btn(sendTr, () =>
        {
            if (!check())
            {
                return;
            }

            // The system tab is read-only; pressing send there does nothing.
            if (chatType == ChatMsgType.System)
            {
                return;
            }
            string line = input.text;
            // Removes every space and newline, inner ones too: "hi there" is sent as "hithere",
            // and input made only of spaces becomes empty and is dropped.
            line= line.Replace("\n", "");
            line= line.Replace("\r", "");
            line= line.Replace(" ", "");
            if (string.IsNullOrEmpty(line))
            {
                return;
            }

            // The limit is tested on the stripped text, so removed spaces do not count toward the
            // 40.
            if (line.Length > 40)
            {
                ExtentOfTips.Fly("最大消息长度40个字符");
                return;
            }

            // With a last world send at 1000 s, a press at 1030 gives 30 < 31 and is refused, and
            // a press at 1031 passes. Only a world send records lastSendTime below, so a recent
            // world send holds back guild sends too, but guild sends never start the wait.
            if (UtilsExtend.CurTimeOfSeconds() - lastSendTime < 31)
            {
                ExtentOfTips.Fly("发送的太快了，休息一会儿吧");
                return;
            }

            if (chatType == ChatMsgType.World)
            {
                chat.SendChatMsg((req) =>
                {
                    req.Kind = (int)Chat.ChatType.World;
                    req.Msg = line;
                    req.Level = ServerData.RoleLevel();
                });
                lastSendTime = UtilsExtend.CurTimeOfSeconds();
            }
            else if (chatType == ChatMsgType.Guild)
            {
                chat.SendChatMsg((req) =>
                {
                    req.Kind = (int)Chat.ChatType.Faction;
                    req.Msg = line;
                    req.Level = ServerData.RoleLevel();
                });
            }

            // Registered on every send; the callback jumps the list to the top over 0.5 s and
            // empties the input field.
            chat.ListenSelfChat(() =>
            {
                Extend.ScrollToY(Utils.Find<ScrollRect>(transform, "chatList"), 1f, 0.5f);
                input.text = "";
            });
        },true);

        // Row objects under content are reused across tabs; they start hidden until a Show fills
        // them.
        content = transform.Find("chatList/Viewport/Content");
        UtilsExtend.CloseAllChild(content, false);

        Utils.Find<Toggle>(transform, "chatKind/sysBtn").onValueChanged.AddListener((val) =>
        {
            if (val)
            {
                chatType = ChatMsgType.System;
                Show(SystemMsgCollection);
            }
        });
        
        Utils.Find<Toggle>(transform, "chatKind/worldBtn").onValueChanged.AddListener((val) =>
        {
            if (val)
            {
                chatType = ChatMsgType.World;
                Show(chat.hisChat_world, ChatMsgType.World);
            }
        });

        Utils.Find<Toggle>(transform, "chatKind/guildBtn").onValueChanged.AddListener((val) =>
        {
            if (val)
            {
                chatType = ChatMsgType.Guild;
                
                // chatType is switched before the membership test, so a player with no guild still
                // ends on the guild tab, and the rows are not redrawn.
                string guildName = ServerData.GetRoleData().GuildName;
                if (string.IsNullOrEmpty(guildName))
                {
                    ExtentOfTips.Fly("您还没加入势力");
                    return;
                }
                if (!guildEnter)
                {
                    chat.net.SendAndListen<Chat.ReqChangeTroop, Chat.ResChangeTroop>(Chat.MsgId.ChangeTroop,
                        (req) =>
                        {
                            req.TroopId = guildName;
                        }, (res) =>
                        {
                            guildEnter = true;
                            List<Chat.ResChat> results;
                            // Creates the cache entry on the first reply, so the else branch can
                            // find it on later visits; the reply's history is appended to any rows
                            // already there.
                            if (!ChatService.GetInstance().hisChat_guild.TryGetValue(guildName, out results))
                            {
                                results = new List<Chat.ResChat>();
                                ChatService.GetInstance().hisChat_guild[guildName] = results;
                            }
                            results.AddRange(res.HistoryChat);
                            Show(results, ChatMsgType.Guild);
                        }, false);
                }
                else
                {
                    List<Chat.ResChat> results;
                    // If no entry exists, results stays null, and Show only hides all rows.
                    ChatService.GetInstance().hisChat_guild.TryGetValue(ServerData.GetRoleData().GuildName, out results);
                    Show(results, ChatMsgType.Guild);
                }
            }
        });
        Show(chat.hisChat_world, ChatMsgType.World);
        // Used by OnEnable and by both Show overloads for auto-scrolling.
        rect = Utils.Find<ScrollRect>(transform, "chatList");
    }

    private ChatMsgType chatType;
    private ScrollRect rect;
    
    private void OnEnable()
    {
        // Stops any running scroll tween before starting a new one, so two tweens do not move the
        // position at once; 1 is the top.
        rect.DOKill();
        Extend.ScrollToY(rect, 1, 1f);
    }

    /// <summary>
    /// Adding a 101st line removes index 0, which keeps the count at 100. No redraw happens here;
    /// the list refreshes on the event or on a tab switch.
    /// </summary>
    public static void AddSystemMsg(string msg)
    {
        SystemMsgCollection.Add(msg);
        if (SystemMsgCollection.Count > 100)
        {
            SystemMsgCollection.RemoveAt(0);
        }
    }

    private Transform content;
    
    /// <summary>
    /// Fills rows in order through ReloadViewListWithOldChild, which returns the next free child
    /// index for the next line.
    /// </summary>
    public void Show(List<string> chats){
        if (chatType != ChatMsgType.System)
        {
            return;
        }

        if (chats == null || chats.Count == 0)
        {
            // An empty or null collection hides every row.
            UtilsExtend.CloseAllChild(content, false);
            return;
        }

        int index = 0;
        foreach (var chat in chats)
        {


            index =UtilsExtend.ReloadViewListWithOldChild(content, index, (child) =>
            {
                child.GetComponent<Text>().text = "[系统]: " + chat;
                // The same row objects carry a click handler on the world and guild tabs, so
                // system rows clear it here.
                Utils.ButtonUnset(child);
            });
        }
        
        // Normalized position 0 is the bottom; only a view scrolled below 0.1 is moved to the top
        // over 1 s, so a reader partway up keeps their place.
        if (rect.verticalNormalizedPosition < 0.1f)
        {
            rect.DOKill();
            Extend.ScrollToY(rect, 1, 1f);
        }
    }
    
    /// <summary>
    /// Hides all rows before refilling, so switching between world and guild leaves no rows from
    /// the other tab behind.
    /// </summary>
    public void Show(List<Chat.ResChat> chats,ChatMsgType tp)
    {
        if (tp != chatType)
        {
            return;
        }
        UtilsExtend.CloseAllChild(content, false);
        
        if (chats == null)
        {
            return;
        }
        
        int index = 0;
        foreach (var chat in chats)
        {
            index =UtilsExtend.ReloadViewListWithOldChild(content, index, (child) =>
            {
                // Row text is the time as MM-dd HH:mm, the server name in green brackets, the
                // sender with their level, then the message.
                child.GetComponent<Text>().text = UtilsExtend.ConvertStringToDateTime(chat.Time, "MM-dd HH:mm") 
                                                  + " "
                    + UtilsExtend.ColorText("(" + chat.ServerName + ")", "green")
                    + chat.SelfName+$" Lv.{chat.Level}"
                    + ": " + chat.Msg;
                // A click appends a comma and the sender's name to the input_ban field and copies
                // the name; a field holding "x" becomes "x,name".
                Extend.Btn(child,() =>
                {
                    InputField input = Utils.Find<InputField>(transform, "input_ban");
                    input.text = input.text + "," + chat.SelfName;
                    UtilsExtend.CopyToClibord(chat.SelfName);
                } ,true);
            });
        }
        // rect is only assigned at the end of Awake, so a Show from an earlier toggle callback
        // looks it up here.
        if (rect == null)
        {
            rect = Utils.Find<ScrollRect>(transform, "chatList");
        }
        if (rect.verticalNormalizedPosition < 0.1f)
        {
            rect.DOKill();
            Extend.ScrollToY(rect, 1, 1f);
        }
    }
}
