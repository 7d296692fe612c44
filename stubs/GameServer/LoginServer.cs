// Stands in for the game's login server: register, log in with account and password (server list
// with the last used server marked), choose a server (game and chat address on 127.0.0.1 and a
// token for the game server), change password, and the bulletin pushed after connecting.
using System;
using System.Linq;
using LoginSer;

namespace GameServer
{
    public class LoginServer
    {
        readonly World world;
        readonly int gamePort;
        readonly int chatPort;
        public readonly TcpServer Net;

        public LoginServer(World world, int gamePort, int chatPort)
        {
            this.world = world;
            this.gamePort = gamePort;
            this.chatPort = chatPort;
            Net = new TcpServer("login", world.Lock);
            Net.OnConnect = conn => conn.Send(MsgId.Bulletin, new ResBulletin { Msg = world.Seed.Bulletin });
            Net.On<ReqBulletin>(MsgId.Bulletin, (conn, req) => conn.Send(MsgId.Bulletin, new ResBulletin { Msg = world.Seed.Bulletin }));
            Net.On<ReqRegisterNewUser>(MsgId.RegisterNewUser, Register);
            Net.On<ReqLoginToSer>(MsgId.LoginToSer, Login);
            Net.On<ReqChooseGameSer>(MsgId.ChooseGameSer, Choose);
            Net.On<ReqChangePwd>(MsgId.ChangePwd, ChangePwd);
        }

        static bool BadAccount(string account)
        {
            return string.IsNullOrEmpty(account) || account.Length > 20 || account.Contains(" ") || account.Contains("　");
        }

        static bool BadPwd(string pwd)
        {
            return string.IsNullOrEmpty(pwd) || pwd.Length > 30 || pwd.Contains(" ");
        }

        void Register(Conn conn, ReqRegisterNewUser req)
        {
            if (BadAccount(req.Account))
            {
                conn.Error(MsgId.RegisterNewUser, "账号不符合规范", 2);
                return;
            }
            if (BadPwd(req.Pwd))
            {
                conn.Error(MsgId.RegisterNewUser, "密码不符合规范", 2);
                return;
            }
            if (world.Accounts.ContainsKey(req.Account))
            {
                conn.Error(MsgId.RegisterNewUser, "账号已存在", 2);
                return;
            }
            world.Accounts[req.Account] = new Account { Name = req.Account, Pwd = req.Pwd };
            conn.Send(MsgId.RegisterNewUser, new ResRegisterNewUser());
        }

        Account Check(Conn conn, Enum rpc, string account, string pwd)
        {
            if (!world.Accounts.TryGetValue(account ?? "", out var acc))
            {
                conn.Error(rpc, "账号不存在", 2);
                return null;
            }
            if (acc.Pwd != pwd)
            {
                conn.Error(rpc, "密码错误", 2);
                return null;
            }
            return acc;
        }

        void Login(Conn conn, ReqLoginToSer req)
        {
            var acc = Check(conn, MsgId.LoginToSer, req.Account, req.Pwd);
            if (acc == null) return;
            conn.UserId = acc.Name;
            var servers = world.Seed.Servers;
            var last = acc.LastServer ?? servers.OrderByDescending(s => s.Index).First().Uid;
            var res = new ResLoginToSer();
            foreach (var s in servers)
            {
                res.ServerList.Add(new LoginSer.ServerInfo { Uid = s.Uid, Name = s.Name, Index = s.Index, State = s.State, Last = s.Uid == last });
            }
            conn.Send(MsgId.LoginToSer, res);
        }

        void Choose(Conn conn, ReqChooseGameSer req)
        {
            if (conn.UserId == null || !world.Accounts.TryGetValue(conn.UserId, out var acc))
            {
                conn.Error(MsgId.ChooseGameSer, "请先登录", 2);
                return;
            }
            var server = world.Seed.Servers.FirstOrDefault(s => s.Uid == req.Uid);
            if (server == null)
            {
                conn.Error(MsgId.ChooseGameSer, "服务器不存在", 2);
                return;
            }
            acc.LastServer = server.Uid;
            var token = Guid.NewGuid().ToString("N");
            world.Tokens[token] = acc;
            if (acc.Role != null) acc.Role.Info.ServerName = server.Name;
            conn.Send(MsgId.ChooseGameSer, new ResChooseGameSer
            {
                Addr = "127.0.0.1",
                Port = gamePort,
                Token = token,
                ChatAddr = "127.0.0.1",
                ChatPort = chatPort,
            });
        }

        void ChangePwd(Conn conn, ReqChangePwd req)
        {
            var acc = Check(conn, MsgId.ChangePwd, req.Account, req.OldPwd ?? "");
            if (acc == null) return;
            if (BadPwd(req.NewPwd))
            {
                conn.Error(MsgId.ChangePwd, "新密码不符合规则", 2);
                return;
            }
            acc.Pwd = req.NewPwd;
            conn.Send(MsgId.ChangePwd, new ResChangePwd());
        }
    }
}
