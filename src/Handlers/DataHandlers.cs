/*
 * Message handlers marked [MessageHandler], one class per message type. Most derive from
 * DataHandler, which passes each message to a data listener service under a fixed name; the
 * battery and cannon handlers instead overwrite static lists in MapHelper. Each handler finishes
 * synchronously and returns a completed task.
 */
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
		/// <summary>
		/// Read on every message, so an implementation may look the service up each time, as the
		/// gold and red-diamond handlers do by string.
		/// </summary>
		protected abstract DataListenerServer Service { get; }

		protected abstract string Name { get; }

		protected override ETTask Run(ETModel.Session session, Message message)
		{
			// AddData is called with the same service and name before SetData on each message, so
			// a name is never set without first being added.
			DataListenerTools.AddData(this.Service, this.Name);
			DataListenerTools.SetData(this.Service, this.Name, message, true);
			return ETTask.CompletedTask;
		}
	}

	[MessageHandler]
	public class Actor_UpdateUserGoldHandler : DataHandler<Actor_UpdateUserGold>
	{
		/// <summary>
		/// Looked up by name on each access, unlike the handlers below, which go through the
		/// DataListenerComponent instance.
		/// </summary>
		protected override DataListenerServer Service => DataListenerServer.GetService("UpdateGold");

		protected override string Name => Msg.UpdateGold;
	}

	[MessageHandler]
	public class Actor_UpdateUserRedDiamondHandler : DataHandler<Actor_UpdateUserRedDiamond>
	{
		protected override DataListenerServer Service => DataListenerServer.GetService("UpdateRedDiamond");

		protected override string Name => Msg.UpdateRedDiamond;
	}

	[MessageHandler]
	public class Actor_GetRedPocketProgressHandler : DataHandler<Actor_GetRedPocketProgress>
	{
		/// <summary>
		/// This reads DataListenerComponent.Instance, which must be set before the first such
		/// message arrives.
		/// </summary>
		protected override DataListenerServer Service => DataListenerComponent.Instance.ProtoDataListenerServer;

		protected override string Name => Msg.RedPocketProgress;
	}

	[MessageHandler]
	public class Actor_GetRedPocketProgressExHandler : DataHandler<Actor_GetRedPocketProgressEx>
	{
		protected override DataListenerServer Service => DataListenerComponent.Instance.ProtoDataListenerServer;

		protected override string Name => Msg.RedPocketProgressEx;
	}

	[MessageHandler]
	public class Actor_GetBatteryInfoHandler : AMHandler<Actor_GetBatteryInfo>
	{
		protected override ETTask Run(ETModel.Session session, Actor_GetBatteryInfo message)
		{
			// Replaces the whole list with the one from the latest message; nothing is merged.
			MapHelper.BatteryInfos = message.BatteryInfos;
			return ETTask.CompletedTask;
		}
	}

	[MessageHandler]
	public class Actor_GetCannonMultipleInfoHandler : AMHandler<Actor_GetCannonMultipleInfo>
	{
		protected override ETTask Run(ETModel.Session session, Actor_GetCannonMultipleInfo message)
		{
			MapHelper.CannonMultipleInfos = message.CannonMultipleInfos;
			return ETTask.CompletedTask;
		}
	}

	[MessageHandler]
	public class Actor_GetBlindBoxDataHandler : DataHandler<Actor_GetBlindBoxData>
	{
		protected override DataListenerServer Service => DataListenerComponent.Instance.ProtoDataListenerServer;

		protected override string Name => Msg.BlindBoxData;
	}

	[MessageHandler]
	public class Actor_GetBlindBoxRewardHandler : DataHandler<Actor_GetBlindBoxReward>
	{
		protected override DataListenerServer Service => DataListenerComponent.Instance.ProtoDataListenerServer;

		protected override string Name => Msg.BlindBoxReward;
	}

	[MessageHandler]
	public class Actor_TreasureLootDataHandler : DataHandler<Actor_TreasureLootData>
	{
		protected override DataListenerServer Service => DataListenerComponent.Instance.ProtoDataListenerServer;

		protected override string Name => Msg.TreasureLootData;
	}

	[MessageHandler]
	public class Actor_JoinTreasureLootHandler : DataHandler<Actor_JoinTreasureLoot>
	{
		protected override DataListenerServer Service => DataListenerComponent.Instance.ProtoDataListenerServer;

		protected override string Name => Msg.JoinTreasureLoot;
	}

	[MessageHandler]
	public class Actor_TreasureLootHistoryDataHandler : DataHandler<Actor_TreasureLootHistoryData>
	{
		protected override DataListenerServer Service => DataListenerComponent.Instance.ProtoDataListenerServer;

		protected override string Name => Msg.TreasureLootHistoryData;
	}
}
