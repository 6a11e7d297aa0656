/*
 * Exercises the battle-scene components in a simulated world. Each test starts from World.Fresh,
 * drives input, listener data or component calls, and advances time with World.Run or
 * World.RunUntil before checking state. Shots are seen only through a listener on
 * Msg.RedPocketProgressClient, which records Time.time together with the bool payload. Firing
 * rates are judged by the gaps between those recorded times, and buff lengths by the total time
 * run since the buff began. The click-map test also starts a reply server and logs in, because the
 * clicked point it checks is read back from the messages the server received.
 */
using System.Collections.Generic;
using System.Linq;
using Assets.ProgressBars.Scripts;
using BDFramework.DataListener;
using ETHotfix;
using Spine.Unity;
using UnityEngine;
using Xunit;
using Scene = ETHotfix.Game;

namespace Tests
{
    public class BattleComponentTests
    {
        /// <summary>
        /// Each entry pairs Time.time at the moment the listener ran with the bool payload, read as
        /// whether the shot penetrated. xUnit builds a new instance for every test, so the list
        /// starts empty each time.
        /// </summary>
        private readonly List<(float time, bool qiShe)> shots = new List<(float, bool)>();

        public BattleComponentTests()
        {
            // Runs before every test, since xUnit creates the class anew for each [Fact].
            World.Fresh();
        }

        private LeanTouchComponent StartFiring()
        {
            // The payload is unboxed with (bool)o, so a listener message carrying anything other
            // than a bool would throw inside the callback.
            DataListenerTools.AddListener(DataListenerComponent.Instance.CustomDataListenerServer, Msg.RedPocketProgressClient, o => this.shots.Add((Time.time, (bool)o)));
            return Scene.Scene.GetComponent<LeanTouchComponent>();
        }

        /// <summary>
        /// Reads the name of the animation playing on track 0 of the SkeletonAnimation on the child
        /// named "Spine" under the player's object.
        /// </summary>
        private static string Animation() =>
            Scene.Scene.GetComponent<PlayerComponent>().PlayerObj.transform.Find("Spine").GetComponent<SkeletonAnimation>().state.GetCurrent(0).Animation;

        /// <summary>
        /// Needs at least three times, so at least two gaps. Each gap is rounded to 2 decimals
        /// before it is compared, so shots at 1.00, 1.199 and 1.40 pass for an interval of 0.2.
        /// </summary>
        private static void AssertIntervals(IEnumerable<float> times, float interval)
        {
            float[] t = times.ToArray();
            Assert.True(t.Length >= 3);
            for (int i = 1; i < t.Length; i++)
            {
                Assert.Equal(interval, t[i] - t[i - 1], 2);
            }
        }

        [Fact]
        public void AFingerOffTheUIFiresEveryFifthOfASecondUntilItIsUp()
        {
            this.StartFiring();
            // With the pointer over UI, holding the button for a whole second must record no
            // shots.
            EventSystem().PointerOverUI = true;
            Input.SetMouseButton(0, true);
            World.Run(1);
            Assert.Empty(this.shots);

            Input.SetMouseButton(0, false);
            // The button is released and 0.1 s passes before it is pressed again off the UI, so
            // the new press begins from an up state.
            World.Run(0.1f);
            EventSystem().PointerOverUI = false;
            Input.SetMouseButton(0, true);
            World.Run(2);
            // At one shot per 0.2 s, 2 s would hold about 10 shots. The bound of 7 leaves room for
            // the delay before the first one.
            Assert.True(this.shots.Count >= 7);
            AssertIntervals(this.shots.Select(s => s.time), 0.2f);
            Assert.All(this.shots, s => Assert.False(s.qiShe));

            Input.SetMouseButton(0, false);
            // The count is taken 0.3 s after release and then must not grow over the next 2 s.
            World.Run(0.3f);
            int count = this.shots.Count;
            World.Run(2);
            Assert.Equal(count, this.shots.Count);
        }

        private static UnityEngine.EventSystems.EventSystem EventSystem() => UnityEngine.EventSystems.EventSystem.current;

        [Fact]
        public void AutoAttackFiresWithNoFingerAndCanFireFalseStopsAll()
        {
            LeanTouchComponent touch = this.StartFiring();
            // Turning auto-attack on through the listener value alone must fire at the normal 0.2
            // s rate, with no button held.
            DataListenerTools.SetData(DataListenerComponent.Instance.CustomDataListenerServer, Msg.AutoAttackChange, true);
            World.Run(2);
            Assert.True(this.shots.Count >= 7);
            AssertIntervals(this.shots.Select(s => s.time), 0.2f);

            // CanFire = false must stop even auto-attack, checked the same way: count after 1.5 s,
            // then no growth over 2 s.
            touch.CanFire = false;
            World.Run(1.5f);
            int count = this.shots.Count;
            World.Run(2);
            Assert.Equal(count, this.shots.Count);

            touch.CanFire = true;
            // CanFire is back on, but with auto-attack off and no button down, nothing may fire,
            // so the count stays where the stop left it.
            DataListenerTools.SetData(DataListenerComponent.Instance.CustomDataListenerServer, Msg.AutoAttackChange, false);
            World.Run(2);
            Assert.Equal(count, this.shots.Count);
        }

        [Fact]
        public void KuangBaoFiresTwiceAsFastAndPlaysKai3UntilItEnds()
        {
            LeanTouchComponent touch = this.StartFiring();
            Assert.Equal("da3", Animation());
            DataListenerTools.SetData(DataListenerComponent.Instance.CustomDataListenerServer, Msg.AutoAttackChange, true);
            World.Run(0.5f);
            // The buff must switch the animation to kai3 at once. The 1.9 s that follow stay
            // inside the 2 s buff, and shots during it come every 0.1 s.
            touch.StartKuangBao(2);
            Assert.Equal("kai3", Animation());
            this.shots.Clear();
            World.Run(1.9f);
            AssertIntervals(this.shots.Select(s => s.time), 0.1f);

            // 0.5 s more brings the run to 2.4 s after the start, past the 2 s buff, so the
            // animation is back to da3 and the rate is back to 0.2 s.
            World.Run(0.5f);
            Assert.Equal("da3", Animation());
            Assert.False(touch.IsKuangBao);
            this.shots.Clear();
            World.Run(1);
            AssertIntervals(this.shots.Select(s => s.time), 0.2f);

            // A second pickup while the first runs: the buff lasts until the second's time is up.
            touch.StartKuangBao(2);
            World.Run(1);
            touch.StartKuangBao(2);
            World.Run(1.5f);
            // The first pickup would have ended at 2 s. 2.5 s after it the buff is still on,
            // because the second pickup at 1 s runs until 3 s. At 3.1 s it is off.
            Assert.Equal((true, "kai3"), (touch.IsKuangBao, Animation()));
            World.Run(0.6f);
            Assert.Equal((false, "da3"), (touch.IsKuangBao, Animation()));
        }

        [Fact]
        public void QiSheMakesShotsPenetrateForItsTime()
        {
            LeanTouchComponent touch = this.StartFiring();
            DataListenerTools.SetData(DataListenerComponent.Instance.CustomDataListenerServer, Msg.AutoAttackChange, true);
            World.Run(0.5f);
            touch.StartQiShe(1);
            this.shots.Clear();
            // 0.9 s falls inside the 1 s buff, so every shot penetrates. After another 0.3 s (1.2
            // s in total) the buff has ended, and the next second's shots all do not.
            World.Run(0.9f);
            Assert.NotEmpty(this.shots);
            Assert.All(this.shots, s => Assert.True(s.qiShe));
            World.Run(0.3f);
            this.shots.Clear();
            World.Run(1);
            Assert.NotEmpty(this.shots);
            Assert.All(this.shots, s => Assert.False(s.qiShe));

            touch.StartQiShe(1);
            World.Run(0.5f);
            touch.StartQiShe(1);
            World.Run(0.7f);
            // Restarted at 0.5 s, the buff runs until 1.5 s: it is still on at 1.2 s and off at
            // 1.6 s.
            Assert.True(touch.IsQiShe);
            World.Run(0.4f);
            Assert.False(touch.IsQiShe);
        }

        [Fact]
        public void DisposingTheTouchComponentStopsItsFiring()
        {
            LeanTouchComponent touch = this.StartFiring();
            DataListenerTools.SetData(DataListenerComponent.Instance.CustomDataListenerServer, Msg.AutoAttackChange, true);
            World.Run(0.5f);
            // Disposing the touch component must stop auto-attack firing. The count taken 0.3 s
            // later must not grow.
            touch.Dispose();
            World.Run(0.3f);
            int count = this.shots.Count;
            World.Run(2);
            Assert.Equal(count, this.shots.Count);
        }

        [Fact]
        public void ThePlayerSitsUnderItsComponentLoopingDa3()
        {
            PlayerComponent player = Scene.Scene.GetComponent<PlayerComponent>();
            Assert.Same(player.GameObject.transform, player.PlayerObj.transform.parent);
            // PlayerObj has to sit directly under the component's GameObject at local position (0,
            // -2.5, 0), with da3 looping on track 0.
            Assert.Equal(new Vector3(0, -2.5f, 0), player.PlayerObj.transform.localPosition);
            Spine.TrackEntry track = player.PlayerObj.transform.Find("Spine").GetComponent<SkeletonAnimation>().state.GetCurrent(0);
            Assert.Equal(("da3", true), (track.Animation, track.Loop));
        }

        [Fact]
        public void ThePlaneIsHiddenUntilStartAndHiddenAgainByEnd()
        {
            UserPlaneConponent plane = Scene.Scene.GetComponent<UserPlaneConponent>();
            // The component must also be the one in the static Instance, and its plane object must
            // stay inactive until Start, with End making it inactive again.
            Assert.Same(plane, UserPlaneConponent.Instance);
            Assert.Same(plane.GameObject.transform, plane.UserPlaneGo.transform.parent);
            Assert.Equal(new Vector3(1, -2, 1), plane.UserPlaneGo.transform.localPosition);
            Assert.False(plane.UserPlaneGo.activeSelf);
            plane.Start();
            Assert.True(plane.UserPlaneGo.activeSelf);
            plane.End();
            Assert.False(plane.UserPlaneGo.activeSelf);
        }

        [Fact]
        public void ARightClickOnTheMapSetsTheClickPointAndSendsIt()
        {
            using GameServer.ReplyServer server = World.StartServer();
            LoginHelper.Login("pilot7", "secret").Coroutine();
            // Login runs as a coroutine, so the world is advanced until the lobby view is current
            // and the client has a working connection before the click.
            World.RunUntil(() => BDFramework.ScreenView.ScreenViewManager.Inst.MainLayer.CheckCurrentView(global::Game.ScreenViewEnum.Lobby));
            OperaComponent opera = Scene.Scene.GetComponent<OperaComponent>();
            GameObject map = new GameObject("map") { layer = LayerMask.NameToLayer("Map") };
            map.transform.position = new Vector3(10, 20, 5);
            // The box is centred on (10, 20, 5) with size (4, 4, 2), so it spans x 8 to 12, y 18
            // to 22 and z 4 to 6. The expected point (11, 19, 4) is where a line from the mouse at
            // (11, 19) along z first meets it.
            map.AddComponent<BoxCollider>().size = new Vector3(4, 4, 2);
            GameObject other = new GameObject("other");
            other.transform.position = new Vector3(50, 50, 0);
            // This object has a collider at (50, 50, 0) but stays on the default layer, so a click
            // on it must not count as a map hit.
            other.AddComponent<BoxCollider>();

            Input.mousePosition = new Vector3(11, 19, 0);
            Click(0);
            // A left click (button 0) must leave ClickPoint at its zero default. Only button 1
            // sets it.
            Assert.Equal(Vector3.zero, opera.ClickPoint);
            Click(1);
            Assert.Equal(new Vector3(11, 19, 4), opera.ClickPoint);
            // The send is asynchronous, so the world is run until the server has received the
            // message. Single() then also proves it was sent only once.
            World.RunUntil(() => server.Received.OfType<ETModel.Frame_ClickMap>().Any());
            ETModel.Frame_ClickMap sent = server.Received.OfType<ETModel.Frame_ClickMap>().Single();
            Assert.Equal((11f, 19f, 4f), (sent.X, sent.Y, sent.Z));

            // Off the map, or on a collider of another layer: the old point stays.
            Input.mousePosition = new Vector3(50, 50, 0);
            Click(1);
            Assert.Equal(new Vector3(11, 19, 4), opera.ClickPoint);
            // Still exactly one Frame_ClickMap, so a miss sends nothing.
            Assert.Single(server.Received.OfType<ETModel.Frame_ClickMap>());
        }

        private static void Click(int button)
        {
            // Holds the button down for 0.05 s of world time and then leaves it up for 0.05 s, so
            // every call ends with the button released.
            Input.SetMouseButton(button, true);
            World.Run(0.05f);
            Input.SetMouseButton(button, false);
            World.Run(0.05f);
        }

        [Fact]
        public void AProgressBarShowsTheMonstersHpAndEmptiesOnDispose()
        {
            GameObject barObject = new GameObject("bar");
            barObject.AddComponent<GuiProgressBar>();
            GameObject info = new GameObject("info");
            info.transform.SetParent(barObject.transform);
            // The text component sits on a child named "info" under the object that holds
            // GuiProgressBar, which is the layout the assertions below read from.
            info.AddComponent<TMPro.TMP_Text>();

            // A monster with HP 500 must show "500 / 500" and a full bar (Value 1). After Dispose
            // the bar must read 0.
            ProgressBar bar = ComponentFactory.Create<ProgressBar, GameObject, Monster>(barObject, new Monster { HP = 500 }, true);
            Assert.Equal("500 / 500", info.GetComponent<TMPro.TMP_Text>().text);
            Assert.Equal(1f, barObject.GetComponent<GuiProgressBar>().Value);
            bar.Position = new Vector3(3, 4, 0);
            Assert.Equal(new Vector3(3, 4, 0), bar.GameObject.transform.position);
            bar.Dispose();
            Assert.Equal(0f, barObject.GetComponent<GuiProgressBar>().Value);

            ProgressBarComponent component = Scene.Scene.GetComponent<ProgressBarComponent>();
            Assert.Same(component, ProgressBarComponent.Instance);
            component.Dispose();
            // Disposing the scene's ProgressBarComponent must clear its static Instance.
            Assert.Null(ProgressBarComponent.Instance);
        }

        [Fact]
        public void TheWorldBossLosesHpAndEndBossClearsOnlyTheRoundTimer()
        {
            WorldBossComponent boss = Scene.Scene.GetComponent<WorldBossComponent>();
            boss.BossId = 3;
            boss.MaxHp = boss.CurrentHp = 1000;
            boss.RoundCountDownTime = 30;
            boss.TotalCountDownTime = 600;
            boss.CurrentRedDiamondReward = 50;
            boss.IsInBoss = true;
            // ChangeHp takes the amount off CurrentHp: 1000 − 150 = 850.
            boss.ChangeHp(150);
            Assert.Equal(850, boss.CurrentHp);
            boss.EndBoss();
            // EndBoss zeroes only RoundCountDownTime and leaves the other six values as they were.
            // Reset then zeroes all of them and sets IsInBoss to false.
            Assert.Equal((3, 0, 600, 1000, 850, 50, true),
                (boss.BossId, boss.RoundCountDownTime, boss.TotalCountDownTime, boss.MaxHp, boss.CurrentHp, boss.CurrentRedDiamondReward, boss.IsInBoss));
            boss.Reset();
            Assert.Equal((0, 0, 0, 0, 0, 0, false),
                (boss.BossId, boss.RoundCountDownTime, boss.TotalCountDownTime, boss.MaxHp, boss.CurrentHp, boss.CurrentRedDiamondReward, boss.IsInBoss));
        }

        [Fact]
        public void GoldAndRedDiamondUpdatesChangeTheUser()
        {
            UserComponent users = UserComponent.Instance;
            users.User = new User { Gold = 1, RedDiamond = 2 };
            DataListenerTools.SetData(DataListenerServer.GetService("UpdateGold"), Msg.UpdateGold, new Actor_UpdateUserGold { AllGold = 5000 });
            DataListenerTools.SetData(DataListenerServer.GetService("UpdateRedDiamond"), Msg.UpdateRedDiamond, new Actor_UpdateUserRedDiamond { AllRedDiamond = 77 });
            // The updates replace the values with the totals they carry, 5000 and 77, rather than
            // adding to the old 1 and 2.
            Assert.Equal((5000L, 77L), (users.User.Gold, users.User.RedDiamond));
        }
    }
}
