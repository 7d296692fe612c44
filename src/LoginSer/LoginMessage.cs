/*
 * Messages of the login server (ids in LoginSer.MsgId): LoginToSer logs in with account and
 * password and returns the server list, ChooseGameSer picks a server and returns the game and chat
 * addresses with a token for the game server, RegisterNewUser creates an account, ChangePwd changes
 * its password, Bulletin carries the announcement. Serialize, Deserialize and Detect keep the
 * fields in the same order.
 */
namespace LoginSer
{
    using Serializer;
    using System.Collections.Generic;

    /// <summary>
    /// LoginService.LoginToServer sends this request. Serialize writes Account then Pwd and
    /// Deserialize reads them back in that order, because the reader takes values by position and a
    /// reorder on one side would put the password into Account.
    /// </summary>
    public class ReqLoginToSer : ISerializable
    {
        public string Account;
        public string Pwd;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteString(Account);
            writer.WriteString(Pwd);
        }

        public void Deserialize(BinaryReader reader)
        {
            Account = reader.ReadString();
            Pwd = reader.ReadString();
        }

        /// <summary>
        /// Passes one flag per field, in field order, true when that field holds the empty string;
        /// a null string compares unequal to "" and so gives false.
        /// </summary>
        public void Detect(BinaryWriter writer)
        {
            writer.Detect(Account == "");
            writer.Detect(Pwd == "");
        }
    }

    public class ResLoginToSer : ISerializable
    {
        /// <summary>
        /// Starts as an empty list so a new response can be serialized without a null check;
        /// Deserialize replaces this instance with the list the reader returns.
        /// </summary>
        public List<ServerInfo> ServerList = new List<ServerInfo>();

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteStructList(ServerList);
        }

        public void Deserialize(BinaryReader reader)
        {
            ServerList = reader.ReadStructList<ServerInfo>();
        }

        public void Detect(BinaryWriter writer)
        {
            // Only one flag covers the whole list, true when it is null or has no entries; it is
            // not one flag per ServerInfo.
            writer.Detect(ServerList == null || ServerList.Count == 0);
        }
    }

    /// <summary>
    /// One game server in the list: State picks the state icon, Last marks the one played last.
    /// </summary>
    public class ServerInfo : ISerializable
    {
        public string Uid;
        public string Name;
        public int Index;
        public int State;
        public bool Last;

        /// <summary>
        /// The write order Uid, Name, Index, State, Last must match Deserialize and Detect exactly,
        /// so a new field has to go in at the same position in all three methods.
        /// </summary>
        public void Serialize(BinaryWriter writer)
        {
            writer.WriteString(Uid);
            writer.WriteString(Name);
            writer.WriteInt32(Index);
            writer.WriteInt32(State);
            writer.WriteBool(Last);
        }

        public void Deserialize(BinaryReader reader)
        {
            Uid = reader.ReadString();
            Name = reader.ReadString();
            Index = reader.ReadInt32();
            State = reader.ReadInt32();
            Last = reader.ReadBool();
        }

        /// <summary>
        /// Each flag compares against the type's default value: "" for the strings, 0 for Index and
        /// State, and false for Last, so Last == false gives true.
        /// </summary>
        public void Detect(BinaryWriter writer)
        {
            writer.Detect(Uid == "");
            writer.Detect(Name == "");
            writer.Detect(Index == 0);
            writer.Detect(State == 0);
            writer.Detect(Last == false);
        }
    }

    public class ReqChooseGameSer : ISerializable
    {
        /// <summary>
        /// This is the only payload. LoginService.SwitchToServer fills it from its serverUid
        /// argument, and ConnectToLogin supplies the value cached under "lastSelectServerUid".
        /// </summary>
        public string Uid;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteString(Uid);
        }

        public void Deserialize(BinaryReader reader)
        {
            Uid = reader.ReadString();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(Uid == "");
        }
    }

    public class ResChooseGameSer : ISerializable
    {
        /// <summary>
        /// One reply carries two address and port pairs: Addr and Port come first, then Token, then
        /// ChatAddr and ChatPort, with both ports written as Int32.
        /// </summary>
        public string Addr;
        public int Port;
        /// <summary>
        /// LoginService.ConnectToLogin closes the login connection and then passes this value to
        /// its onNewToken callback.
        /// </summary>
        public string Token;
        public string ChatAddr;
        public int ChatPort;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteString(Addr);
            writer.WriteInt32(Port);
            writer.WriteString(Token);
            writer.WriteString(ChatAddr);
            writer.WriteInt32(ChatPort);
        }

        public void Deserialize(BinaryReader reader)
        {
            Addr = reader.ReadString();
            Port = reader.ReadInt32();
            Token = reader.ReadString();
            ChatAddr = reader.ReadString();
            ChatPort = reader.ReadInt32();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(Addr == "");
            writer.Detect(Port == 0);
            writer.Detect(Token == "");
            writer.Detect(ChatAddr == "");
            writer.Detect(ChatPort == 0);
        }
    }

    public class ReqRegisterNewUser : ISerializable
    {
        public string Account;
        public string Pwd;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteString(Account);
            writer.WriteString(Pwd);
        }

        public void Deserialize(BinaryReader reader)
        {
            Account = reader.ReadString();
            Pwd = reader.ReadString();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(Account == "");
            writer.Detect(Pwd == "");
        }
    }

    /// <summary>
    /// All three methods are empty, so the reply has no payload; LoginService.CreateAccount passes
    /// the instance to its done callback, and the reply's arrival is the only information it gives.
    /// </summary>
    public class ResRegisterNewUser : ISerializable
    {
        public void Serialize(BinaryWriter writer)
        {
        }

        public void Deserialize(BinaryReader reader)
        {
        }

        public void Detect(BinaryWriter writer)
        {
        }
    }

    /// <summary>
    /// Three strings go in the order Account, OldPwd, NewPwd, and Detect flags them in that same
    /// order.
    /// </summary>
    public class ReqChangePwd : ISerializable
    {
        public string Account;
        public string OldPwd;
        public string NewPwd;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteString(Account);
            writer.WriteString(OldPwd);
            writer.WriteString(NewPwd);
        }

        public void Deserialize(BinaryReader reader)
        {
            Account = reader.ReadString();
            OldPwd = reader.ReadString();
            NewPwd = reader.ReadString();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(Account == "");
            writer.Detect(OldPwd == "");
            writer.Detect(NewPwd == "");
        }
    }

    public class ResChangePwd : ISerializable
    {
        public void Serialize(BinaryWriter writer)
        {
        }

        public void Deserialize(BinaryReader reader)
        {
        }

        public void Detect(BinaryWriter writer)
        {
        }
    }

    /// <summary>
    /// This request is empty; LoginService.Start sends it with MsgId.Bulletin as soon as the login
    /// connection is up.
    /// </summary>
    public class ReqBulletin : ISerializable
    {
        public void Serialize(BinaryWriter writer)
        {
        }

        public void Deserialize(BinaryReader reader)
        {
        }

        public void Detect(BinaryWriter writer)
        {
        }
    }

    public class ResBulletin : ISerializable
    {
        /// <summary>
        /// LoginService copies this text into its static bulletin field and then raises
        /// EventManager.EType.BulletinChange.
        /// </summary>
        public string Msg;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteString(Msg);
        }

        public void Deserialize(BinaryReader reader)
        {
            Msg = reader.ReadString();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(Msg == "");
        }
    }
}
