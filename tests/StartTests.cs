/*
 * Runs the whole startup against the local reply server. A fresh world must open on the login
 * view, a login must reach the lobby, and then both scenes must hold their listed components.
 */
using System;
using System.Linq;
using BDFramework.ScreenView;
using ETHotfix;
using GameServer;
using Xunit;

namespace Tests
{
    public class StartTests
    {
        [Fact]
        public void TheStartSetsEverythingGoingAndALoginReachesTheLobby()
        {
            World.Fresh();
            Assert.True(ScreenViewManager.Inst.MainLayer.CheckCurrentView(global::Game.ScreenViewEnum.Login));
            using ReplyServer server = World.StartServer();
            // Coroutine starts the login unawaited; RunUntil then pumps frames until the lobby
            // shows, or throws after 5 s.
            LoginHelper.Login("pilot7", "").Coroutine();
            World.RunUntil(() => ScreenViewManager.Inst.MainLayer.CheckCurrentView(global::Game.ScreenViewEnum.Lobby));

            Type[] components =
            {
                typeof(DataListenerComponent), typeof(UserComponent), typeof(FlyingComponent), typeof(ItemGetComponent), typeof(NoviceComponent),
                typeof(BagComponent), typeof(ChargeComponent), typeof(RedPacketComponent), typeof(WorldBossComponent), typeof(FireComponent),
                typeof(PlayerComponent), typeof(LeanTouchComponent), typeof(UserPlaneConponent), typeof(ProgressBarComponent), typeof(OperaComponent),
                typeof(SessionComponent),
            };
            // GetComponent is generic, so reflection closes it over each type and calls it on the
            // hotfix scene.
            Assert.All(components, t => Assert.NotNull(typeof(ETModel.Entity).GetMethod("GetComponent").MakeGenericMethod(t).Invoke(ETHotfix.Game.Scene, null)));
            Assert.NotNull(ETModel.Game.Scene.GetComponent<ETModel.TimerComponent>());
            Assert.NotNull(ETModel.Game.Scene.GetComponent<ETModel.ResourcesComponent>());
            Assert.Same(ETModel.SessionComponent.Instance, ETModel.Game.Scene.GetComponent<ETModel.SessionComponent>());
            // The nickname differs from the login name, so it came from the server's replies.
            Assert.Equal("机长10001", UserComponent.Instance.User.NickName);
        }
    }
}
