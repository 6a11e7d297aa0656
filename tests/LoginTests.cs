/*
 * Drives the client login flow end to end against an in-process ReplyServer. Each test resets the
 * shared World, starts a server, then advances simulated time with World.Run or World.RunUntil
 * until a condition holds. Requests the client sent are read back from server.Received by message
 * type. Canned answers are installed in server.Replies, keyed by request type name. Results
 * published on the LoginResultData listener are collected in loginResults. Static singletons such
 * as SessionComponent, UserComponent, Application.platform and Config GameId outlive a test, so
 * tests put back what they change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using BDFramework.DataListener;
using BDFramework.ScreenView;
using ETHotfix;
using ETModel;
using GameServer;
using UnityEngine;
using Xunit;
using Session = ETHotfix.Session;
using SessionComponent = ETHotfix.SessionComponent;

namespace Tests
{
    public class LoginTests : IDisposable
    {
        /// <summary>
        /// Per-test server; Dispose shuts it down so the next test's constructor can start its own.
        /// </summary>
        private readonly ReplyServer server;
        /// <summary>
        /// Every object published under Msg.LoginResultMsg, in arrival order; the failure and
        /// timeout tests expect false entries here.
        /// </summary>
        private readonly List<object> loginResults = new List<object>();

        public LoginTests()
        {
            // Starts from World.Fresh so each test sees the same starting state whatever order the
            // tests run in.
            World.Fresh();
            this.server = World.StartServer();
            // Registered after the fresh world, so only results from this test's logins are
            // collected.
            DataListenerTools.AddListener(DataListenerServer.GetService("LoginResultData"), Msg.LoginResultMsg, o => this.loginResults.Add(o));
        }

        public void Dispose() => this.server.Dispose();

        /// <summary>
        /// Filters everything received so far by concrete type; it returns a snapshot, so wait
        /// conditions call it again on every step.
        /// </summary>
        private T[] Received<T>() => this.server.Received.OfType<T>().ToArray();

        /// <summary>
        /// Replaces rather than appends to the reply list for that request type, so the latest call
        /// wins; fields must parse to a JSON object.
        /// </summary>
        private void Reply(string request, string reply, string fields)
        {
            this.server.Replies[request] = new List<Reply> { new Reply { Type = reply, Fields = JsonNode.Parse(fields).AsObject() } };
        }

        /// <summary>
        /// Serves both as a wait condition for a finished login and as proof that a refused login
        /// never got there.
        /// </summary>
        private static bool InLobby() => ScreenViewManager.Inst.MainLayer.CheckCurrentView(global::Game.ScreenViewEnum.Lobby);

        [Fact]
        public void LoginGoesThroughRealmAndGateToTheLobbyAndKeepsTheSessionAlive()
        {
            // Coroutine starts the async login without awaiting it; nothing happens until the
            // world is advanced.
            LoginHelper.Login("pilot7", "secret").Coroutine();
            World.RunUntil(InLobby);

            // No reply is installed in this test, so realm and gate answers come from the server's
            // defaults, which supply gate key 880001 and the user's nickname and gold.
            A0002_Login_C2R realm = Assert.Single(this.Received<A0002_Login_C2R>());
            Assert.Equal((4, "pilot7"), (realm.LoginType, realm.DataStr));
            Assert.Equal(880001L, Assert.Single(this.Received<A0003_LoginGate_C2G>()).GateLoginKey);
            // The hotfix session wraps the model-layer session, and both singletons must refer to
            // the same connection.
            Session gate = SessionComponent.Instance.Session;
            Assert.Same(ETModel.SessionComponent.Instance.Session, gate.session);
            Assert.NotNull(gate.GetComponent<HeartbeatComponent>());
            Assert.Equal(("机长10001", 250000L), (UserComponent.Instance.User.NickName, UserComponent.Instance.User.Gold));

            // The first heartbeat comes on its own; advancing exactly one Interval (milliseconds,
            // hence / 1000f for seconds) must produce the second.
            World.RunUntil(() => this.Received<C2G_Heartbeat>().Length == 1);
            World.Run(HeartbeatComponent.Interval / 1000f);
            World.RunUntil(() => this.Received<C2G_Heartbeat>().Length == 2);

            // A second login in the same process swaps in a new gate session with its own heartbeat.
            LoginHelper.Login("pilot7", "secret").Coroutine();
            // Waits for both the swap and the new heartbeat, because the new session can be
            // current before its HeartbeatComponent is attached.
            World.RunUntil(() => SessionComponent.Instance.Session != gate && SessionComponent.Instance.Session.GetComponent<HeartbeatComponent>() != null);
            Assert.Same(ETModel.SessionComponent.Instance.Session, SessionComponent.Instance.Session.session);
        }

        [Fact]
        public void ARealmOrGateRefusalStopsTheLogin()
        {
            // A realm refusal is expected to surface only as one Error log line that carries the
            // error code.
            List<string> errors = new List<string>();
            Application.LogCallback onLog = (text, stack, type) => { if (type == LogType.Error) errors.Add(text); };
            Application.logMessageReceived += onLog;
            this.Reply("A0002_Login_C2R", "A0002_Login_R2C", "{\"Error\": 200101}");
            LoginHelper.Login("pilot7", "secret").Coroutine();
            World.RunUntil(() => errors.Count == 1);
            // One extra second after the first error lets any later step run, so the single-error
            // and no-gate assertions cover it.
            World.Run(1);
            Application.logMessageReceived -= onLog;
            Assert.Equal(new[] { "登录失败...>200101" }, errors);
            Assert.Empty(this.Received<A0003_LoginGate_C2G>());

            // Second half: the realm reply points the gate at this same server, so the gate
            // refusal can be scripted here.
            World.Fresh();
            this.server.Replies.Remove("A0002_Login_C2R");
            this.Reply("A0002_Login_C2R", "A0002_Login_R2C", $"{{\"GateAddress\": \"{this.server.Address}\", \"GateLoginKey\": 5}}");
            this.Reply("A0003_LoginGate_C2G", "A0003_LoginGate_G2C", "{\"Error\": 100007}");
            LoginHelper.Login("pilot7", "secret").Coroutine();
            World.RunUntil(() => this.Received<A0003_LoginGate_C2G>().Length == 1);
            // Replies come in order: once this one is in, the gate's refusal has been handled.
            ETTask<IResponse> probe = SessionComponent.Instance.Session.Call(new C2G_GetLobbyMapInfo());
            World.RunUntil(() => probe.IsCompleted);
            // A refused gate login leaves the session without a HeartbeatComponent, sends no
            // heartbeat and does not reach the lobby.
            Assert.Empty(this.Received<C2G_Heartbeat>());
            Assert.Null(SessionComponent.Instance.Session.GetComponent<HeartbeatComponent>());
            Assert.False(InLobby());
        }

        [Fact]
        public void AWeChatCommonLoginSendsTheDeviceDataAndSavesTheVoucher()
        {
            // Pretends to run on Android so the Java bridge is used; Answers scripts each Java
            // method's return value, and the platform is put back further down.
            Application.platform = RuntimePlatform.Android;
            AndroidJavaObject.Answers["getChannelID"] = "1030";
            AndroidJavaObject.Answers["GetIMEI"] = "imei9";
            AndroidJavaObject.Answers["GetOAID"] = "oaid9";
            this.Reply("A0002_Login_C2R", "A0002_Login_R2C",
                $"{{\"GateAddress\": \"{this.server.Address}\", \"GateLoginKey\": 5, \"UserId\": 42, \"IsNewer\": true, \"WeChatLoginToken\": \"wx-token\"}}");
            // Starts on the login view so the switch to the lobby can be observed.
            ScreenViewManager.Inst.MainLayer.BeginNavTo(global::Game.ScreenViewEnum.Login);
            LoginHelper.CommonLogin(5, "code123").Coroutine();
            World.RunUntil(() => UserComponent.Instance.User != null);
            Assert.True(InLobby());
            Application.platform = RuntimePlatform.WindowsEditor;

            A0002_Login_C2R realm = Assert.Single(this.Received<A0002_Login_C2R>());
            // Worked example: code123, channel 1030, IMEI imei9 and OAID oaid9 are joined with
            // '@', and this type 5 login appends the WeChat app id for channel 1030.
            Assert.Equal((5, 1, "code123@1030@imei9@oaid9@WECHAT_LOGIN_APP_ID_CHANNEL_1030"), (realm.LoginType, realm.PlatformType, realm.DataStr));
            // Both the voucher sent and the token returned by the realm are persisted in
            // PlayerPrefs.
            Assert.Equal(("code123", "wx-token"), (PlayerPrefs.GetString("LoginVoucher"), PlayerPrefs.GetString("WechatLoginToken")));
            // IsNewer true makes the Java side hear a register before the login, both with UserId
            // 42 from the reply.
            Assert.Equal(new[] { "reyunInit()", "onUserRegister(42)", "onUserLogin(42)" },
                AndroidJavaObject.CallLog.Where(c => c.StartsWith("reyun") || c.StartsWith("onUser")));
            Assert.NotNull(SessionComponent.Instance.Session.GetComponent<HeartbeatComponent>());
            Assert.False(LoginHelper.IsInLogin);
            List<string> logs = new List<string>();
            Application.LogCallback onLog = (text, stack, type) => logs.Add(text);
            Application.logMessageReceived += onLog;
            // Ten seconds reaches the common-login timeout; a finished login only logs that
            // nothing needs doing and shows no timeout tip.
            World.Run(10);
            Application.logMessageReceived -= onLog;
            Assert.Contains("登陆已成功，不需要操作", logs);
            Assert.DoesNotContain("登陆超时，请重新尝试", World.Tips());

            // A reconnection reports nothing to the Java side, gives its new session a heartbeat and stays on its view.
            ScreenViewManager.Inst.MainLayer.BeginNavTo(global::Game.ScreenViewEnum.Login);
            AndroidJavaObject.CallLog.Clear();
            // True marks a reconnection; with login type 4 its DataStr has no app id suffix, and
            // the realm reply installed above is reused.
            LoginHelper.CommonLogin(4, "acc", true).Coroutine();
            World.RunUntil(() => this.Received<A0003_LoginGate_C2G>().Length == 2);
            World.RunUntil(() => SessionComponent.Instance.Session.GetComponent<HeartbeatComponent>() != null);
            Assert.Equal("acc@1030@imei9@oaid9", this.Received<A0002_Login_C2R>()[1].DataStr);
            Assert.DoesNotContain(AndroidJavaObject.CallLog, c => c.StartsWith("onUser") || c.StartsWith("reyun"));
            Assert.False(InLobby());
        }

        [Fact]
        public void CommonLoginFailuresShowTheirTipsAndPublishTheResult()
        {
            // A realm error with a Message shows that message as a tip and publishes false as the
            // result.
            this.Reply("A0002_Login_C2R", "A0002_Login_R2C", "{\"Error\": 1, \"Message\": \"账号被封\"}");
            LoginHelper.CommonLogin(4, "acc").Coroutine();
            // A second call while the first waits for the realm returns at once.
            LoginHelper.CommonLogin(4, "acc").Coroutine();
            World.RunUntil(() => this.loginResults.Count == 1);
            Assert.Contains("账号被封", World.Tips());
            Assert.Equal(false, this.loginResults[0]);
            // Only one realm request reached the server, so the duplicate call was dropped before
            // sending.
            Assert.Single(this.Received<A0002_Login_C2R>());

            // On a type 5 login this error code makes the client call wxLogin on the Java side.
            this.Reply("A0002_Login_C2R", "A0002_Login_R2C", "{\"Error\": 200207}");
            LoginHelper.CommonLogin(5, "acc").Coroutine();
            World.RunUntil(() => AndroidJavaObject.CallLog.Contains("wxLogin()"));

            // Realm accepts, gate refuses: a second result is published and a timeout tip is
            // shown.
            this.Reply("A0002_Login_C2R", "A0002_Login_R2C", $"{{\"GateAddress\": \"{this.server.Address}\", \"GateLoginKey\": 5}}");
            this.Reply("A0003_LoginGate_C2G", "A0003_LoginGate_G2C", "{\"Error\": 100006}");
            LoginHelper.CommonLogin(4, "acc").Coroutine();
            World.RunUntil(() => this.loginResults.Count == 2);
            Assert.Contains("登录超时！", World.Tips());
        }

        [Fact]
        public void TenSecondsAfterACommonLoginTheResultIsPublishedAndTheLoginViewShowsTheTimeout()
        {
            ScreenViewManager.Inst.MainLayer.BeginNavTo(global::Game.ScreenViewEnum.Login);
            // With the realm reply removed the request is never answered, so only the ten-second
            // timer can end the login.
            this.server.Replies.Remove("A0002_Login_C2R");
            LoginHelper.CommonLogin(4, "acc").Coroutine();
            // At 9.9 s nothing is published and IsInLogin is still true; 0.2 s more crosses 10 s,
            // which publishes false, shows the tip and clears IsInLogin.
            World.Run(9.9f);
            Assert.Empty(this.loginResults);
            Assert.True(LoginHelper.IsInLogin);
            World.Run(0.2f);
            Assert.Equal(new object[] { false }, this.loginResults);
            Assert.Contains("登陆超时，请重新尝试", World.Tips());
            Assert.False(LoginHelper.IsInLogin);
        }

        [Theory]
        [InlineData("1030", 1030)]
        [InlineData("0", 1000)]
        [InlineData("", 1000)]
        [InlineData(null, 1000)]
        public void TheChannelIsReadFromJavaOnceAndFallsBackTo1000(string answer, int channel)
        {
            // GetChannelId keeps its first answer: switching the Java answer to 2000 changes
            // nothing and getChannelID is called once; "0", empty and null all fall back to 1000.
            AndroidJavaObject.Answers["getChannelID"] = answer;
            Assert.Equal(channel, LoginHelper.GetChannelId());
            AndroidJavaObject.Answers["getChannelID"] = "2000";
            Assert.Equal(channel, LoginHelper.GetChannelId());
            Assert.Single(AndroidJavaObject.CallLog, c => c.StartsWith("getChannelID"));
        }

        [Fact]
        public void PackageSettingsAreSetForGame1006Only()
        {
            // For GameId 1006, Init reads the channel, derives the per-channel WeChat and Alipay
            // ids and passes the Alipay data to Java.
            AndroidJavaObject.Answers["getChannelID"] = "1030";
            PackageConfigComponent config = new PackageConfigComponent();
            config.Init();
            Assert.Equal(("WECHAT_LOGIN_APP_ID_CHANNEL_1030", "ALIPAY_APP_ID_CHANNEL_1030"), (config.WechatLoginAppId, config.AliPayAppId));
            Assert.Contains("SetAliPayData(ALIPAY_APP_ID_CHANNEL_1030, ALIPAY_PID, ALIPAY_PRIVATE_KEY_CHANNEL_1030)", AndroidJavaObject.CallLog);

            // Any other GameId leaves fields untouched and makes no Java call; GameId is put back
            // before the asserts so a failure does not leak the change.
            BDFramework.Config.Inst.Data.GameId = "2001";
            AndroidJavaObject.CallLog.Clear();
            PackageConfigComponent other = new PackageConfigComponent { WechatLoginAppId = "unchanged" };
            other.Init();
            BDFramework.Config.Inst.Data.GameId = "1006";
            Assert.Equal("unchanged", other.WechatLoginAppId);
            Assert.Empty(AndroidJavaObject.CallLog);
        }

        [Fact]
        public void AGoldOrRedDiamondPushFromTheServerChangesTheUser()
        {
            // Pushes ride on heartbeats: the server answers each heartbeat with a gold update
            // followed by a red diamond update.
            this.server.Replies["C2G_Heartbeat"] = new List<Reply>
            {
                new Reply { Type = "Actor_UpdateUserGold", Fields = JsonNode.Parse("{\"AllGold\": 999999}").AsObject() },
                new Reply { Type = "Actor_UpdateUserRedDiamond", Fields = JsonNode.Parse("{\"AllRedDiamond\": 31}").AsObject() },
            };
            LoginHelper.Login("pilot7", "secret").Coroutine();
            // User is null until login completes, hence ?.; waiting on the later red diamond push
            // means the gold push has been applied too.
            World.RunUntil(() => UserComponent.Instance.User?.RedDiamond == 31);
            Assert.Equal(999999L, UserComponent.Instance.User.Gold);
        }
    }
}
