using ETModel;

namespace ETHotfix
{
	[ObjectSystem]
	public class HeartbeatComponentAwakeSystem : AwakeSystem<HeartbeatComponent>
	{
		public override void Awake(HeartbeatComponent self)
		{
			self.Run().Coroutine();
		}
	}

	/// <summary>
	/// Keeps its session alive: sends a heartbeat at once and then every Interval ms while the
	/// session lives.
	/// </summary>
	public class HeartbeatComponent : Component
	{
		public const long Interval = 10 * 1000;

		public async ETVoid Run()
		{
			Session session = (Session) this.Parent;
			TimerComponent timerComponent = ETModel.Game.Scene.GetComponent<TimerComponent>();
			while (!this.IsDisposed && !session.session.IsDisposed)
			{
				session.Send(new C2G_Heartbeat());
				await timerComponent.WaitAsync(Interval);
			}
		}
	}
}
