/*
 * Checks the lobby's blind box and treasure loot windows against scripted server replies and
 * injected data. The constructor runs a full login, so every test starts in the lobby with a live
 * session. Error log lines are captured into errors, which is how tests see requests for windows
 * such as Win_Pay and Win_Email that are not present. Windows are opened through UIManager and
 * found by clone name. They are then read and clicked through small helpers that take a child
 * path. Blind box states can be set directly on the data listener, bypassing the server, to step
 * the window through cases.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using BDFramework.DataListener;
using BDFramework.ScreenView;
using BDFramework.UI;
using ETHotfix;
using GameServer;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    public class WindowTests : IDisposable
    {
        private readonly ReplyServer server;
        /// <summary>
        /// Error-level log text in arrival order, captured from after login until Dispose.
        /// </summary>
        private readonly List<string> errors = new List<string>();

        public WindowTests()
        {
            World.Fresh();
            this.server = World.StartServer();
            LoginHelper.Login("pilot7", "secret").Coroutine();
            World.RunUntil(() => ScreenViewManager.Inst.MainLayer.CheckCurrentView(global::Game.ScreenViewEnum.Lobby));
            // Subscribed only after the lobby is reached, so errors raised while logging in are
            // not counted.
            Application.logMessageReceived += this.OnLog;
        }

        public void Dispose()
        {
            // logMessageReceived is static, so without this the handler would keep this instance
            // and collect later tests' errors.
            Application.logMessageReceived -= this.OnLog;
            this.server.Dispose();
        }

        private void OnLog(string condition, string stackTrace, LogType type)
        {
            if (type == LogType.Error)
            {
                this.errors.Add(condition);
            }
        }

        /// <summary>
        /// Counts every request of type T received so far, including those sent while the window
        /// opened.
        /// </summary>
        private int Count<T>() => this.server.Received.OfType<T>().Count();

        /// <summary>
        /// Overwrites the reply list for that request type, so later requests of that type all get
        /// this answer.
        /// </summary>
        private void Reply(string request, string reply, string fields)
        {
            this.server.Replies[request] = new List<Reply> { new Reply { Type = reply, Fields = JsonNode.Parse(fields).AsObject() } };
        }

        /// <summary>
        /// A wrong path makes Find return null and the chained call throw, so a renamed child fails
        /// the test at once.
        /// </summary>
        private static string Text(Transform root, string path) => root.Find(path).GetComponent<Text>().text;

        private static bool Active(Transform root, string path) => root.Find(path).gameObject.activeSelf;

        private static void Click(Transform root, string path) => root.Find(path).GetComponent<Button>().Click();

        /// <summary>
        /// An Image with no sprite yields null instead of throwing.
        /// </summary>
        private static string Sprite(Transform root, string path) => root.Find(path).GetComponent<Image>().sprite?.name;

        /// <summary>
        /// One string per entry in the reward popup, its Name text followed by its Count text, as
        /// in the expected "x5000" suffix.
        /// </summary>
        private static string[] ItemsGot() => ItemGetComponent.Instance.GameObject.transform.Children()
            .Select(p => Text(p, "Name") + Text(p, "Count")).ToArray();

        /// <summary>
        /// Only instantiated rows named ItemPrefab(Clone) count; templates and other children are
        /// skipped.
        /// </summary>
        private static Transform[] Rows(Transform list) => list.Children().Where(r => r.gameObject.name == "ItemPrefab(Clone)").ToArray();

        /// <summary>
        /// GameObject.Find only sees active objects, so the window is shown before it is looked up.
        /// </summary>
        private static Transform OpenWindow(WinEnum window, string name)
        {
            UIManager.Inst.ShowWindow(window);
            return GameObject.Find(name).transform;
        }

        /// <summary>
        /// The window redraws from the listener without the world being advanced, so tests read it
        /// right after setting the data.
        /// </summary>
        private static void SetBlindBoxData(string json)
        {
            DataListenerTools.SetData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.BlindBoxData,
                System.Text.Json.JsonSerializer.Deserialize<Actor_GetBlindBoxData>(json));
        }

        [Fact]
        public void TheBlindBoxShowsTheServersBoxesAndOpensOne()
        {
            Transform window = OpenWindow(WinEnum.Win_BlindBox, "Window_BlindBox(Clone)");
            // An empty count text means the server's blind box data has not arrived yet.
            World.RunUntil(() => Text(window, "TodayOpenCount") != "");
            // Server defaults: one of two used, bar at 0.02, a price of 12 on the button and a tip
            // that one box can be opened.
            Assert.Equal("今日盲盒开启次数：<color=yellow>1/2(每日开启6次)</color>", Text(window, "TodayOpenCount"));
            Assert.Equal(0.02f, window.Find("Bar").GetComponent<Image>().fillAmount);
            Assert.Equal("12元购买", Text(window, "StartBtn/Text"));
            Assert.Contains("当前可开启1次盲盒", World.Tips());
            // Box 3 is already open and shows its gold reward with sprite j2; box 5 is still
            // closed.
            Assert.Equal((false, true, "金币2万", "j2"),
                (Active(window, "List/3/UnOpen"), Active(window, "List/3/HasOpen"), Text(window, "List/3/HasOpen/Image/Text"), Sprite(window, "List/3/HasOpen/Image/ItemImage")));
            Assert.True(Active(window, "List/5/UnOpen") && !Active(window, "List/5/HasOpen"));

            // Opening box 5 sends Pos 5 and then refetches the data, which is why two data
            // requests are awaited.
            Click(window, "List/5/UnOpen/Button");
            World.RunUntil(() => this.Count<Actor_GetBlindBoxData>() == 2);
            Assert.Equal(5, this.server.Received.OfType<Actor_GetBlindBoxReward>().Single().Pos);
            Assert.Equal(new[] { "金币x5000", "狂暴卡x2" }, ItemsGot());

            // A refused open shows the server message and does not refetch, so the data request
            // count stays at 2.
            this.Reply("Actor_GetBlindBoxReward", "Actor_GetBlindBoxReward", "{\"Error\": 7, \"Message\": \"盲盒已开启\"}");
            Click(window, "List/6/UnOpen/Button");
            World.RunUntil(() => World.Tips().Contains("盲盒已开启"));
            Assert.Equal(2, this.Count<Actor_GetBlindBoxData>());

            // Charge 601 is next: the pay window is asked for, which this code does not hold.
            Click(window, "StartBtn");
            // The pay window cannot be shown here, so its request is seen only as errors naming
            // Win_Pay.
            Assert.Equal(2, this.errors.Count(e => e.Contains("Win_Pay")));
        }

        [Fact]
        public void TheBlindBoxStartButtonRefusesWhatCannotBeBought()
        {
            Transform window = OpenWindow(WinEnum.Win_BlindBox, "Window_BlindBox(Clone)");
            // Before any data arrives the start button answers with a data error tip.
            Click(window, "StartBtn");
            Assert.Contains("数据异常", World.Tips());

            // TotalCount 2 with two ChargeIds: the label and tip both report today's limit.
            SetBlindBoxData("{\"TotalCount\": 2, \"ChargeIds\": [0, 601]}");
            Assert.Equal("今日已达上限", Text(window, "StartBtn/Text"));
            Click(window, "StartBtn");
            Assert.Contains("今日购买已达上限，请明日再来", World.Tips());

            // TotalCount 1 with no HasUseCount: the first open is free, and pressing start without
            // a chosen box asks for one.
            SetBlindBoxData("{\"TotalCount\": 1, \"ChargeIds\": [0, 601, 602]}");
            Assert.Equal("首次开启免费", Text(window, "StartBtn/Text"));
            Click(window, "StartBtn");
            Assert.Contains("请先从上方盲盒中选择一个", World.Tips());

            // Charge id 999 has no charge config entry, so the tip reports a missing order and no
            // pay window is requested.
            SetBlindBoxData("{\"TotalCount\": 3, \"HasUseCount\": 1, \"ChargeIds\": [0, 999, 602, 603]}");
            Click(window, "StartBtn");
            Assert.Contains("商品订单不存在", World.Tips());
            Assert.DoesNotContain(this.errors, e => e.Contains("Win_Pay"));

            // Box1 and Box2 only show the luck thresholds 4 and 6 as tips.
            Click(window, "Box1");
            Click(window, "Box2");
            Assert.Contains("幸运值达到4时通过邮件发放海量奖励", World.Tips());
            Assert.Contains("幸运值达到6时通过邮件发放豪华大奖", World.Tips());
        }

        [Fact]
        public void TheBlindBoxFillsItsLuckBarAndNamesEachReward()
        {
            Transform window = OpenWindow(WinEnum.Win_BlindBox, "Window_BlindBox(Clone)");
            // Expected fill for HasUseCount 0 to 6; the steps are uneven (1 used gives 0.02, not
            // 1/6), so the bar is not a plain ratio.
            float[] fills = { 0f, 0.02f, 0.22f, 0.41f, 0.61f, 0.80f, 1f };
            for (int used = 0; used <= 6; used++)
            {
                SetBlindBoxData($"{{\"TotalCount\": 7, \"HasUseCount\": {used}, \"ChargeIds\": [0, 601, 602, 603, 604, 605, 601, 602]}}");
                Assert.Equal(fills[used], window.Find("Bar").GetComponent<Image>().fillAmount);
            }
            // Box 2 holds both gold 5 and red diamond 30000 and is labelled with the red diamond
            // as 3万; 10000 gold and 800 red diamond stay as written; item 101 shows its count and
            // uses its id as the sprite.
            SetBlindBoxData("{\"TotalCount\": 6, \"HasUseCount\": 3, \"ChargeIds\": [0, 601, 602, 603, 604, 605, 601], \"BlindBoxDatas\": ["
                + "{\"Pos\": 1, \"Gold\": 10000}, {\"Pos\": 2, \"Gold\": 5, \"RedDiamond\": 30000}, {\"Pos\": 4, \"RedDiamond\": 800}, {\"Pos\": 7, \"ItemId\": 101, \"ItemNum\": 3}]}");
            Assert.Equal(new[] { ("金币10000", "j2"), ("红钻3万", "z3"), ("红钻800", "z3"), ("冰冻卡3张", "101") },
                new[] { 1, 2, 4, 7 }.Select(p => (Text(window, $"List/{p}/HasOpen/Image/Text"), Sprite(window, $"List/{p}/HasOpen/Image/ItemImage"))));
            Assert.Equal("6元购买", Text(window, "StartBtn/Text"));
        }

        [Fact]
        public void ClosingAWindowInTheLobbyShowsTheNextQueuedPopup()
        {
            Transform window = OpenWindow(WinEnum.Win_BlindBox, "Window_BlindBox(Clone)");
            // FirstPopupQueue holds popups waiting to be shown; closing a window while in the
            // lobby dequeues and shows the next one.
            NoviceComponent.Instance.FirstPopupQueue.Enqueue(WinEnum.Win_TreasureLoot);
            NoviceComponent.Instance.FirstPopupQueue.Enqueue(WinEnum.Win_BlindBox);
            Click(window, "CloseBtn");
            Assert.False(window.gameObject.activeSelf);
            Transform loot = GameObject.Find("Window_TreasureLoot(Clone)").transform;
            Click(loot, "CloseBtn");
            Assert.False(loot.gameObject.activeSelf);
            // Closing the loot window dequeued Win_BlindBox and showed the same blind box instance
            // again, emptying the queue.
            Assert.True(window.gameObject.activeSelf);
            Assert.Empty(NoviceComponent.Instance.FirstPopupQueue);

            // Away from the lobby, the blind box leaves the queue alone.
            NoviceComponent.Instance.FirstPopupQueue.Enqueue(WinEnum.Win_TreasureLoot);
            // Away from the lobby, closing leaves the queued entry in place.
            ScreenViewManager.Inst.MainLayer.BeginNavTo(global::Game.ScreenViewEnum.Login);
            Click(window, "CloseBtn");
            Assert.Single(NoviceComponent.Instance.FirstPopupQueue);
        }

        [Fact]
        public void TreasureLootListsTheRoundsAndJoinsOne()
        {
            Transform window = OpenWindow(WinEnum.Win_TreasureLoot, "Window_TreasureLoot(Clone)");
            // All side panels start hidden.
            Assert.False(Active(window, "LootInfoPanel") || Active(window, "RulePanel") || Active(window, "HistoryPanel"));
            // Rows are built from the server's loot data, so wait until all three item rows exist.
            World.RunUntil(() => Rows(window.Find("ScrollView")).Length == 3);
            Transform[] rows = Rows(window.Find("ScrollView"));

            // Row 0 has been joined twice: it shows the reward amount, people count 37/100, a
            // price of 50 with icon 2 and the join count text.
            Assert.Equal(("[第1213期]奖品：123万金币", "开奖时间：\n2026-12-14 20:00", "j4", "123万", "37/100"),
                (Text(rows[0], "Title"), Text(rows[0], "Description"), Sprite(rows[0], "Icon/ItemImage"), Text(rows[0], "Icon/Image/Text"), Text(rows[0], "PeopleCount")));
            Assert.Equal((true, false, "50", "2", true, "已参与<color=yellow> 2 </color>次"),
                (Active(rows[0], "BtnGet"), Active(rows[0], "WaitOpen"), Text(rows[0], "BtnGet/Text"), Sprite(rows[0], "BtnGet/Icon"), Active(rows[0], "Tips1"), Text(rows[0], "HasJoinCount/Text")));
            // Row 1 is free and not yet joined: no people count, the free label, Tips2, and no
            // join count.
            Assert.Equal(("", "免费", true, "z2", true, false),
                (Text(rows[1], "PeopleCount"), Text(rows[1], "BtnGet/Text"), Active(rows[1], "BtnGet"), Sprite(rows[1], "Icon/ItemImage"), Active(rows[1], "Tips2"), Active(rows[1], "HasJoinCount")));
            // Row 2 cannot be joined yet and shows WaitOpen, although its button still carries its
            // price.
            Assert.Equal(("[第1215期]奖品：5狂暴卡", false, true, "20万", "103", true),
                (Text(rows[2], "Title"), Active(rows[2], "BtnGet"), Active(rows[2], "WaitOpen"), Text(rows[2], "BtnGet/Text"), Sprite(rows[2], "Icon/ItemImage"), Active(rows[2], "Tips0")));

            // Joining sends LootDayId 1214 and then refetches the list; the tip echoes the number
            // assigned by the server.
            Click(rows[1], "BtnGet");
            World.RunUntil(() => this.Count<Actor_TreasureLootData>() == 2);
            Assert.Equal(1214, this.server.Received.OfType<Actor_JoinTreasureLoot>().Single().LootDayId);
            Assert.Contains("参与成功，您的号码为100077", World.Tips());

            // Unlike the blind box, a refused join still refetches (a third data request) and
            // shows the server message.
            this.Reply("Actor_JoinTreasureLoot", "Actor_JoinTreasureLoot", "{\"Error\": 4, \"Message\": \"红钻不足\"}");
            Click(Rows(window.Find("ScrollView"))[0], "BtnGet");
            World.RunUntil(() => this.Count<Actor_TreasureLootData>() == 3);
            Assert.Contains("红钻不足", World.Tips());
        }

        [Fact]
        public void AFreeRoundAlreadyJoinedWaitsForItsDraw()
        {
            // A free round whose SelfCodes is not empty counts as joined: the join button hides,
            // WaitOpen shows, and 6000000 of item 2 is displayed as 600万 with sprite z5.
            this.Reply("Actor_TreasureLootData", "Actor_TreasureLootData",
                "{\"TreasureLootDatas\": [{\"LootDayId\": 9, \"RewardItemId\": 2, \"RewardItemNum\": 6000000, \"PeopleMax\": 5, \"DayJoinPeopleCount\": 1, \"SelfCodes\": [\"7\"]}]}");
            Transform window = OpenWindow(WinEnum.Win_TreasureLoot, "Window_TreasureLoot(Clone)");
            World.RunUntil(() => Rows(window.Find("ScrollView")).Length == 1);
            Transform row = Rows(window.Find("ScrollView"))[0];
            Assert.Equal((false, true, "z5", "600万"), (Active(row, "BtnGet"), Active(row, "WaitOpen"), Sprite(row, "Icon/ItemImage"), Text(row, "Icon/Image/Text")));
        }

        [Fact]
        public void TreasureLootPanelsShowCodesRulesAndHistory()
        {
            Transform window = OpenWindow(WinEnum.Win_TreasureLoot, "Window_TreasureLoot(Clone)");
            World.RunUntil(() => Rows(window.Find("ScrollView")).Length == 3);
            Transform[] rows = Rows(window.Find("ScrollView"));

            // Clicking row 1, which has not been joined, opens no info panel; row 0 opens it with
            // its codes joined by a space.
            rows[1].GetComponent<Button>().Click();
            Assert.False(Active(window, "LootInfoPanel"));
            rows[0].GetComponent<Button>().Click();
            Assert.Equal((true, "100012 100031", "[第1213期]奖品：123万金币", "j4"),
                (Active(window, "LootInfoPanel"), Text(window, "LootInfoPanel/Code"), Text(window, "LootInfoPanel/Head/title/txtTitle"), Sprite(window, "LootInfoPanel/Body/ItemInfo/itemIcon")));
            Click(window, "LootInfoPanel/CloseButton");
            Assert.False(Active(window, "LootInfoPanel"));

            Click(window, "RuleButton");
            Assert.True(Active(window, "RulePanel"));
            Click(window, "RulePanel/Head/btnClose");
            Assert.False(Active(window, "RulePanel"));

            // History is fetched from the server, so wait until the panel is active.
            Click(window, "HistoryButton");
            World.RunUntil(() => Active(window, "HistoryPanel"));
            Assert.Equal(("1次", "500", "1234567"), (Text(window, "HistoryPanel/Head/Info/SuccessCount"),
                Text(window, "HistoryPanel/Head/Info/TotalSuccessRedDiamond"), Text(window, "HistoryPanel/Head/Info/TotalSuccessGold")));
            Transform[] history = Rows(window.Find("HistoryPanel/ScrollView"));
            Assert.Equal(("夺宝状态：<color=red>开奖成功</color>", "幸运号码：<color=red>100031</color>", "幸运机长：<color=red>机长10001</color>", "我的号码：<color=purple>100031</color>", true, "j4"),
                (Text(history[0], "State"), Text(history[0], "Code"), Text(history[0], "Name"), Text(history[0], "MyCode"), Active(history[0], "Tips"), Sprite(history[0], "Icon/ItemImage")));
            Assert.Equal(("夺宝状态：<color=red>人数不足，已流局</color>", "幸运号码：<color=red>人数不足，已流局</color>", "我的号码：<color=purple>未参与</color>", false, "参与人次：3 / 200"),
                (Text(history[1], "State"), Text(history[1], "Code"), Text(history[1], "MyCode"), Active(history[1], "Tips"), Text(history[1], "People")));

            // The mail window is not available here; its request appears only as an error naming
            // Win_Email.
            Click(window, "MailButton");
            Assert.Contains(this.errors, e => e.Contains("Win_Email"));
        }

        [Fact]
        public void ConfigTextsComeFromTheConfigAsset()
        {
            Assert.Contains("\"Name\":\"金币\"", ConfigHelper.GetText("ItemConfig"));
            // An unknown config name throws a plain Exception whose message names it.
            Exception e = Assert.Throws<Exception>(() => ConfigHelper.GetText("NoSuchConfig"));
            Assert.Contains("NoSuchConfig", e.Message);
            // ToObject only parses the given JSON; it does not look anything up in the config
            // asset.
            Assert.Equal(12, ConfigHelper.ToObject<ChargeConfig>("{\"Id\":602,\"price\":12}").price);
        }
    }

    public static class TransformExtensions
    {
        /// <summary>
        /// Yields children lazily by index, so adding or removing children while enumerating shifts
        /// what comes next.
        /// </summary>
        public static IEnumerable<Transform> Children(this Transform transform)
        {
            for (int i = 0; i < transform.childCount; i++)
            {
                yield return transform.GetChild(i);
            }
        }
    }
}
