/*
 * Checks the lobby helpers against a local reply server. The constructor, which xUnit runs before
 * every test, resets the world, starts the server, logs in and runs until the lobby view is
 * current. Dispose stops the server after each test. Most assertions compare the names of the
 * message types the server received, in arrival order, with heartbeats left out. Replies can be
 * replaced by request name through server.Replies, which is how the refused start is produced. The
 * list-query and red-packet tests then call MapHelper and RedPacketComponent directly on values
 * they set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using BDFramework.DataListener;
using BDFramework.ScreenView;
using ETHotfix;
using GameServer;
using Google.Protobuf.Collections;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class LobbyTests : IDisposable
    {
        private readonly ReplyServer server;

        public LobbyTests()
        {
            World.Fresh();
            this.server = World.StartServer();
            LoginHelper.Login("pilot7", "secret").Coroutine();
            World.RunUntil(() => ScreenViewManager.Inst.MainLayer.CheckCurrentView(global::Game.ScreenViewEnum.Lobby));
        }

        public void Dispose() => this.server.Dispose();

        /// <summary>
        /// Gives the type names of all received messages in arrival order, including the login
        /// traffic that came before the test body.
        /// </summary>
        private string[] ReceivedNames() => this.server.Received.Select(m => m.GetType().Name).ToArray();

        [Fact]
        public void TheLobbyMapsReachTheirListener()
        {
            List<RepeatedField<LobbyMapInfo>> seen = new List<RepeatedField<LobbyMapInfo>>();
            DataListenerTools.AddListener<RepeatedField<LobbyMapInfo>>(DataListenerServer.GetService("LobbyMaps"), Msg.LobbyMaps, seen.Add);
            MapHelper.GetLobbyMapInfo().Coroutine();
            World.RunUntil(() => seen.Count == 1);
            // The listener must fire exactly once, with maps 1, 2 and 3 in that order.
            Assert.Equal(new[] { 1, 2, 3 }, seen[0].Select(m => m.MapId));
        }

        [Fact]
        public void StartMatchGetsReadyThenAsksForTheBattleDataAfterASecond()
        {
            // The returned task is discarded. Its progress comes only from the World.Run calls
            // below.
            _ = MapHelper.StartMatch(2);
            World.RunUntil(() => this.ReceivedNames().Contains("Actor_GamerReady_ClickFish"));
            Assert.Equal(2, this.server.Received.OfType<Actor_GamerReady_ClickFish>().Single().MapId);
            Assert.Equal(2, MapHelper.CurrentMapId);
            // 0.8 s after the ready message nothing further may have been sent, because the data
            // requests come only after a second.
            World.Run(0.8f);
            Assert.Equal("Actor_GamerReady_ClickFish", this.ReceivedNames().Last());

            World.RunUntil(() => this.ReceivedNames().Contains("Actor_GetUserFirstCharge"));
            string[] names = this.ReceivedNames();
            // SkipWhile drops everything received before the start request, and heartbeats are
            // filtered out so the order can be compared exactly.
            Assert.Equal(new[]
            {
                "C2G_StartMatch_Req", "Actor_GamerReady_ClickFish", "Actor_GetServerConfig", "Actor_GetBatteryInfo", "Actor_GetCannonMultipleInfo",
                "Actor_GetBagInfos", "Actor_GetRedPocketProgress", "Actor_GetUserChargeDetails", "Actor_ExchangeInfo", "Actor_OnlineRewardData",
                "Actor_GetUserTask", "Actor_GetUserMail", "Actor_GetRank", "Actor_GetUserFirstCharge",
            }, names.SkipWhile(n => n != "C2G_StartMatch_Req").Where(n => n != "C2G_Heartbeat"));
            World.RunUntil(() => MapHelper.CannonMultipleInfos.Count == 3 && MapHelper.BatteryInfos.Count == 3);
        }

        [Fact]
        public void ARefusedStartIsLoggedAndSendsNothingMore()
        {
            List<string> errors = new List<string>();
            Application.LogCallback onLog = (text, stack, type) => { if (type == LogType.Error) errors.Add(text); };
            Application.logMessageReceived += onLog;
            MapHelper.CurrentMapId = 3;
            // This replaces the reply to the start request with a G2C_StartMatch_Back that carries
            // an Error field, so this one request is refused.
            this.server.Replies["C2G_StartMatch_Req"] = new List<Reply> { new Reply { Type = "G2C_StartMatch_Back", Fields = JsonNode.Parse("{\"Error\": 50231}").AsObject() } };
            _ = MapHelper.StartMatch(1);
            World.RunUntil(() => errors.Contains("进入房间失败！请重试！"));
            World.Run(1.5f);
            // The handler is removed before the asserts, so it does not keep collecting errors
            // from later logging.
            Application.logMessageReceived -= onLog;
            // A refused start must leave CurrentMapId at the 3 it had, not switch it to the
            // requested 1.
            Assert.Equal(3, MapHelper.CurrentMapId);
            Assert.Equal(new[] { "C2G_StartMatch_Req" }, this.ReceivedNames().SkipWhile(n => n != "C2G_StartMatch_Req").Where(n => n != "C2G_Heartbeat"));
        }

        [Fact]
        public void TheCannonAndBatteryQueriesReadTheLists()
        {
            MapHelper.BatteryInfos = new RepeatedField<BatteryInfo> { new BatteryInfo { IsInBattle = true }, new BatteryInfo(), new BatteryInfo { IsInBattle = true } };
            // Two of the three entries have IsInBattle set.
            Assert.Equal(2, MapHelper.GetInBattleCount());

            CannonMultipleInfo locked = new CannonMultipleInfo { Level = 90, PrefabPath = "a" };
            CannonMultipleInfo first3 = new CannonMultipleInfo { IsUnLock = true, Level = 3, PrefabPath = "b" };
            CannonMultipleInfo second3 = new CannonMultipleInfo { IsUnLock = true, Level = 3, PrefabPath = "c" };
            MapHelper.CannonMultipleInfos = new RepeatedField<CannonMultipleInfo> { locked, first3, second3 };
            // No entry has IsEquip set yet, so no cannon counts as equipped.
            Assert.Null(MapHelper.GetEquippedCannonMultipleInfo());
            // The first entry is the start, locked or not; only a higher unlocked level replaces it.
            Assert.Same(locked, MapHelper.CannonMultipleMaxUnlockInfo());
            locked.Level = 1;
            // With the first entry lowered to level 1, first3 becomes the highest unlocked.
            // second3 has the same level but does not replace it, so the earlier entry wins a tie.
            Assert.Same(first3, MapHelper.CannonMultipleMaxUnlockInfo());
            second3.IsEquip = true;
            Assert.Same(second3, MapHelper.GetEquippedCannonMultipleInfo());
            Assert.Same(second3, MapHelper.GetCannonMultipleInfoByWeapon("c"));
            Assert.Null(MapHelper.GetCannonMultipleInfoByWeapon("d"));
            MapHelper.CannonMultipleInfos = new RepeatedField<CannonMultipleInfo>();
            // An empty list gives null rather than throwing.
            Assert.Null(MapHelper.CannonMultipleMaxUnlockInfo());
        }

        [Fact]
        public void RedPacketsFollowTheServersProgressAndCountShotsOnMap2()
        {
            RedPacketComponent redPacket = ETHotfix.Game.Scene.GetComponent<RedPacketComponent>();
            _ = MapHelper.StartMatch(2);
            // The server's data sets TotalFireCount to 120 and harm to 1500 once the match data
            // has arrived.
            World.RunUntil(() => redPacket.TotalFireCount == 120 && MapHelper.CannonMultipleInfos.Count == 3 && MapHelper.BatteryInfos.Count == 3);
            Assert.Equal(1500, redPacket.Progress.UserHarm);

            FireComponent fire = ETHotfix.Game.Scene.GetComponent<FireComponent>();
            fire.Fire(false);
            fire.Fire(true);
            // On map 2 every Fire counts one shot, with a false or a true argument: 120 + 2 = 122.
            Assert.Equal(122, redPacket.TotalFireCount);
            // VIP 1: at most 20000 shots count.
            redPacket.TotalFireCount = 19999;
            fire.Fire(false);
            fire.Fire(false);
            // Two shots from 19999 stop at the cap: 20000, not 20001.
            Assert.Equal(20000, redPacket.TotalFireCount);

            // Harm 1500 against 1000 / 2000 / 5000, two batteries in battle, cannon level 10.
            Assert.Equal(0, redPacket.GetCanGetRedPacketIndex());
            // 500 still needed at 20 a shot: exactly 25; 490 rounds up to 25 too.
            Assert.Equal(25, redPacket.GetNeedAttackCount());
            Assert.Equal(25, redPacket.GetNeedAttackCount(1));
            redPacket.Progress.UserHarm = 1510;
            Assert.Equal(25, redPacket.GetNeedAttackCount());
            Assert.Equal(25, redPacket.GetNeedAttackCount(1));
            redPacket.Progress.UserHarm = 1500;
            Assert.True(redPacket.IsIndexRedPacketCanGet(0));
            Assert.False(redPacket.IsIndexRedPacketCanGet(1));
            redPacket.Progress.UserHarm = 6000;
            Assert.Equal(2, redPacket.GetCanGetRedPacketIndex());
            // At 6000 harm all three thresholds are reached, so the highest index is 2 and no
            // further shots are needed.
            Assert.Equal(0, redPacket.GetNeedAttackCount());

            MapHelper.CurrentMapId = 1;
            redPacket.TotalFireCount = 5;
            fire.Fire(false);
            // On map 1 the same Fire call leaves the count at 5.
            Assert.Equal(5, redPacket.TotalFireCount);
        }
    }
}
