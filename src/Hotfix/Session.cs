using ETModel;

namespace ETHotfix
{
	[ObjectSystem]
	public class SessionAwakeSystem : AwakeSystem<Session, ETModel.Session>
	{
		public override void Awake(Session self, ETModel.Session session)
		{
			self.session = session;
		}
	}

	/// <summary>
	/// The hot-fix layer's side of a model session.
	/// </summary>
	public class Session : Entity
	{
		public ETModel.Session session;

		public void Send(IMessage message)
		{
			this.session.Send(message);
		}

		/// <summary>Completes with the response of the request's RpcId, whatever its Error.</summary>
		public ETTask<IResponse> Call(IRequest request)
		{
			return this.session.Call(request);
		}

		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			base.Dispose();
			this.session.Dispose();
		}
	}

	[ObjectSystem]
	public class SessionComponentAwakeSystem : AwakeSystem<SessionComponent>
	{
		public override void Awake(SessionComponent self)
		{
			SessionComponent.Instance = self;
		}
	}

	/// <summary>
	/// Holds the hot-fix session to the gate.
	/// </summary>
	public class SessionComponent : Component
	{
		public static SessionComponent Instance;

		public Session Session;

		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			base.Dispose();
			this.Session?.Dispose();
			Instance = null;
		}
	}
}
