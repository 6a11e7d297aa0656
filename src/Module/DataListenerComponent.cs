using BDFramework.DataListener;

namespace ETHotfix
{
	[ETModel.ObjectSystem]
	public class DataListenerComponentSystem : AwakeSystem<DataListenerComponent>
	{
		public override void Awake(DataListenerComponent self)
		{
			self.Awake();
		}
	}

	/// <summary>
	/// The two data services: one for the client's own events, one for messages from the server.
	/// </summary>
	public class DataListenerComponent:Component
	{
		public static DataListenerComponent Instance;

		public DataListenerServer CustomDataListenerServer;

		public DataListenerServer ProtoDataListenerServer;

		public void Awake()
		{
			Instance = this;
			this.CustomDataListenerServer = DataListenerServer.Create("CustomData");
			this.ProtoDataListenerServer = DataListenerServer.Create("ProtoData");
		}
	}
}
