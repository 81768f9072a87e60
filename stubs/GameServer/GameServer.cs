// Stands in for the game's server (not the game's code): a small HTTP server on 127.0.0.1 that
// answers every route the game posts to (mail, CD keys, friends, the collect event, carousel
// notices) from its own in-memory state, seeded from GameServerData.json. The request is a posted
// form; every answer is {"error_code":int,"server_time":unix seconds,"data":...}.
// Run it alone with `dotnet run --project stubs/GameServer [port]` (default: the port in the
// game's setting Resources/ServerURLConfig.txt); tests start it in-process with Start()/Stop().
using System;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.Json.Nodes;
using System.Threading;
using System.Web;

public class GameServer
{
    public const int NoSuchMail = 16000;
    public const int CdKeyNotFound = 14001, CdKeyUsed = 14002, CdKeyExpired = 14003;
    public const int NoSuchUser = 18000, CannotAddSelf = 18001, FriendsFull = 18002, AlreadyFriends = 18003;

    /// <summary>The server's data: users (friends, invites received, mailbox), CD keys, event config, notices.</summary>
    public readonly JsonObject State;
    readonly HttpListener m_Listener = new HttpListener();

    public GameServer(int port)
    {
        using (Stream seed = typeof(GameServer).Assembly.GetManifestResourceStream("GameServerData.json"))
            State = JsonNode.Parse(seed).AsObject();
        m_Listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
    }

    public static void Main(string[] args)
    {
        int port = args.Length > 0 ? int.Parse(args[0])
            : new Uri(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Resources", "ServerURLConfig.txt")).Trim()).Port;
        new GameServer(port).Start();
        Console.WriteLine("Game server stand-in on http://127.0.0.1:" + port + "/");
        Thread.Sleep(Timeout.Infinite);
    }

    public void Start()
    {
        m_Listener.Start();
        new Thread(Listen) { IsBackground = true, Name = "GameServer" }.Start();
    }

    public void Stop() { m_Listener.Close(); }

    void Listen()
    {
        while (true)
        {
            HttpListenerContext context;
            try { context = m_Listener.GetContext(); }
            catch (Exception) { return; } // closed by Stop()
            using (StreamReader reader = new StreamReader(context.Request.InputStream))
            {
                NameValueCollection form = HttpUtility.ParseQueryString(reader.ReadToEnd());
                JsonObject answer;
                lock (State) answer = Answer(context.Request.Url.AbsolutePath.Trim('/'), form);
                byte[] body = Encoding.UTF8.GetBytes(answer == null ? "" : answer.ToJsonString());
                context.Response.StatusCode = answer == null ? 404 : 200;
                context.Response.ContentType = "application/json";
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }
    }

    /// <summary>The answer to a route with the posted fields; null for an unknown route.</summary>
    JsonObject Answer(string route, NameValueCollection form)
    {
        int error = 0;
        JsonNode data = null;
        string uid = form["uid"];
        switch (route)
        {
            case "message/number": // mails to claim and notices not read yet
                data = new JsonObject { ["mail_count"] = Mails(uid).Count(m => m["read"] == null) };
                break;
            case "message/list":
                data = Mails(uid).DeepClone();
                break;
            case "message/recv":
            {
                JsonArray mails = Mails(uid);
                JsonNode mail = mails.FirstOrDefault(m => (int)m["id"] == int.Parse(form["mail_id"]));
                if (mail == null) error = NoSuchMail;
                else if ((int)mail["mail_type"] == 2) mail["read"] = true;
                else
                {
                    mails.Remove(mail);
                    data = new JsonArray(new JsonObject { ["prize_id"] = (int)mail["prize_id"], ["prize_count"] = (int)mail["prize_count"] });
                }
                break;
            }
            case "common/cdkey":
            {
                JsonNode key = State["cdkeys"][form["cdkey"] ?? ""];
                if (key == null) error = CdKeyNotFound;
                else if ((bool)key["used"]) error = CdKeyUsed;
                else if ((long)key["endtime"] < Now) error = CdKeyExpired;
                else
                {
                    key["used"] = true;
                    data = new JsonObject { ["list"] = key["list"].DeepClone() };
                }
                break;
            }
            case "friend/getFriends":
            {
                JsonObject me = User(uid);
                JsonObject users = State["users"].AsObject();
                data = new JsonObject
                {
                    ["myself"] = Info(me),
                    ["friends"] = Infos(Uids(me, "friends")),
                    ["stranger"] = Infos(users.Select(u => u.Key).Where(id => id != uid && !Uids(me, "friends").Contains(id))),
                    ["byFriends"] = Infos(Uids(me, "byFriends")),
                };
                break;
            }
            case "friend/makeFriends":
                error = MakeFriends(User(uid), form["friendId"] ?? "", int.Parse(form["type"]), out data);
                break;
            case "friend/getFriendsRank":
            {
                JsonObject me = User(uid);
                JsonObject[] rank = Uids(me, "friends").Append(uid).Select(id => Info(User(id)))
                    .OrderByDescending(u => (int)u["topScore"]).ToArray();
                for (int i = 0; i < rank.Length; i++) rank[i]["rank"] = i + 1;
                data = new JsonObject { ["myself"] = rank.First(u => (string)u["uid"] == uid).DeepClone(), ["rankInfo"] = new JsonArray(rank) };
                break;
            }
            case "friend/setFriendAward":
            {
                JsonObject awards = (User(uid)["awards"] ??= new JsonObject()).AsObject();
                string awardId = form["awardId"];
                awards[awardId] = (awards[awardId] == null ? 0 : (int)awards[awardId]) + int.Parse(form["awardCount"]);
                break;
            }
            case "game/getCollectActConfig":
                data = new JsonObject { ["config"] = State["collectActConfig"].DeepClone() };
                break;
            case "common/circleNotice":
                data = new JsonObject { ["circleNotice"] = State["circleNotice"].DeepClone() };
                break;
            default:
                return null;
        }
        return new JsonObject { ["error_code"] = error, ["server_time"] = Now, ["data"] = data };
    }

    /// <summary>type 1 invite, 2 delete, 3 accept, 4 ignore, 5 search.</summary>
    int MakeFriends(JsonObject me, string friendId, int type, out JsonNode data)
    {
        data = null;
        string uid = (string)me["uid"];
        JsonObject other = (JsonObject)State["users"][friendId];
        JsonArray myFriends = me["friends"].AsArray(), myInvites = me["byFriends"].AsArray();
        int maxFriends = (int)State["maxFriends"];
        switch (type)
        {
            case 1:
                if (other == null) return NoSuchUser;
                if (friendId == uid) return CannotAddSelf;
                if (Uids(me, "friends").Contains(friendId)) return AlreadyFriends;
                if (myFriends.Count >= maxFriends) return FriendsFull;
                if (!Uids(other, "byFriends").Contains(uid)) other["byFriends"].AsArray().Add(uid);
                return 0;
            case 2:
                Remove(myFriends, friendId);
                if (other != null) Remove(other["friends"].AsArray(), uid);
                return 0;
            case 3:
                if (other == null || !Uids(me, "byFriends").Contains(friendId)) return NoSuchUser;
                if (Uids(me, "friends").Contains(friendId)) return AlreadyFriends;
                if (myFriends.Count >= maxFriends || other["friends"].AsArray().Count >= maxFriends) return FriendsFull;
                Remove(myInvites, friendId);
                myFriends.Add(friendId);
                other["friends"].AsArray().Add(uid);
                return 0;
            case 4:
                Remove(myInvites, friendId);
                return 0;
            case 5:
                if (other == null) return NoSuchUser;
                data = Info(other);
                return 0;
        }
        return NoSuchUser;
    }

    static long Now { get { return DateTimeOffset.UtcNow.ToUnixTimeSeconds(); } }

    /// <summary>The user with this uid; a uid seen for the first time becomes a new user with the seeded mails.</summary>
    JsonObject User(string uid)
    {
        JsonObject users = State["users"].AsObject();
        if (users[uid] == null)
            users[uid] = new JsonObject { ["uid"] = uid, ["nickname"] = uid, ["head"] = 0, ["topScore"] = 0, ["friends"] = new JsonArray(), ["byFriends"] = new JsonArray() };
        return users[uid].AsObject();
    }

    JsonArray Mails(string uid)
    {
        JsonObject user = User(uid);
        return (user["mails"] ??= State["mails"].DeepClone()).AsArray();
    }

    static string[] Uids(JsonObject user, string list) { return user[list].AsArray().Select(n => (string)n).ToArray(); }

    static void Remove(JsonArray list, string uid) { list.Remove(list.FirstOrDefault(n => (string)n == uid)); }

    /// <summary>A user as the game's FriendData reads it.</summary>
    static JsonObject Info(JsonObject user)
    {
        return new JsonObject { ["uid"] = (string)user["uid"], ["nickname"] = (string)user["nickname"], ["head"] = (int)user["head"], ["topScore"] = (int)user["topScore"] };
    }

    JsonArray Infos(System.Collections.Generic.IEnumerable<string> uids)
    {
        return new JsonArray(uids.Select(id => (JsonNode)Info(User(id))).ToArray());
    }
}
