using BDFramework.DataListener;
using ETModel;

namespace ETHotfix
{
	/// <summary>
	/// Hands each received message of its type to a data service under a name, where its readers
	/// listen.
	/// </summary>
	public abstract class DataHandler<Message> : AMHandler<Message> where Message: class
	{
		protected abstract DataListenerServer Service { get; }

		protected abstract string Name { get; }

		protected override ETTask Run(ETModel.Session session, Message message)
		{
			DataListenerTools.AddData(this.Service, this.Name);
			DataListenerTools.SetData(this.Service, this.Name, message, true);
			return ETTask.CompletedTask;
		}
	}

	[MessageHandler]
	public class Actor_UpdateUserGoldHandler : DataHandler<Actor_UpdateUserGold>
	{
		protected override DataListenerServer Service => DataListenerServer.GetService("UpdateGold");

		protected override string Name => Msg.UpdateGold;
	}

	[MessageHandler]
	public class Actor_UpdateUserRedDiamondHandler : DataHandler<Actor_UpdateUserRedDiamond>
	{
		protected override DataListenerServer Service => DataListenerServer.GetService("UpdateRedDiamond");

		protected override string Name => Msg.UpdateRedDiamond;
	}
}
