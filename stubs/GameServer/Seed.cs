// Stands in for the data store of the game's login/logic/chat servers: the small data file
// seed.json (next to this file, copied beside the program) that seeds the in-memory world.
// Item entries are written "itemId#count" (equipment: "itemId#star"), as the config tables do.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace GameServer
{
    public class Seed
    {
        public class ServerEntry { public string Uid; public string Name; public int Index; public int State; }
        public class MailEntry { public string Title; public string Msg; public List<string> Items = new List<string>(); }
        public class AccountEntry { public string Account; public string Pwd; public string RoleName; public int Level; public int OfflineHours; public List<string> ExtraItems = new List<string>(); }
        public class Condition { public int Tp; public int Need; public string Val = ""; }
        public class MainTask { public int CnfId; public List<Condition> Conditions = new List<Condition>(); public List<string> Reward = new List<string>(); }
        public class MarketEntry { public string Seller; public int ItemId; public int Star; public int Count; public int Price; }
        public class ChatEntry { public string Name; public string Msg; public int Level; }
        public class HongBaoEntry { public string SendRoleName; public string Msg; public int Diamonds; }
        public class CaptchaEntry { public string Question; public List<string> Img = new List<string>(); public string Answer; }

        public string Bulletin;
        public List<ServerEntry> Servers = new List<ServerEntry>();
        public int StartMap;
        public List<string> StarterItems = new List<string>();
        public List<string> StarterEquip = new List<string>();
        public List<string> StarterWear = new List<string>();
        public List<int> StarterSkills = new List<int>();
        public MailEntry WelcomeMail;
        public List<AccountEntry> Accounts = new List<AccountEntry>();
        public List<MainTask> MainTasks = new List<MainTask>();
        public Dictionary<string, List<string>> UseItems = new Dictionary<string, List<string>>();
        public Dictionary<string, List<string>> CdKeys = new Dictionary<string, List<string>>();
        public List<MarketEntry> Market = new List<MarketEntry>();
        public List<ChatEntry> ChatHistory = new List<ChatEntry>();
        public HongBaoEntry HongBao;
        public CaptchaEntry Captcha;
        public List<string> OfflineRewardPerHour = new List<string>();
        public string GuildName;
        public string LineNotice;

        public static Seed Load()
        {
            var path = Path.Combine(System.AppContext.BaseDirectory, "seed.json");
            var options = new JsonSerializerOptions { IncludeFields = true, ReadCommentHandling = JsonCommentHandling.Skip, AllowTrailingCommas = true };
            return JsonSerializer.Deserialize<Seed>(File.ReadAllText(path), options);
        }
    }
}
