using System.Collections.Generic;
using BDFramework;

namespace ETHotfix
{
	[ETModel.ObjectSystem]
	public class ChargeComponentSystem : AwakeSystem<ChargeComponent>
	{
		public override void Awake(ChargeComponent self)
		{
			ChargeComponent.Instance = self;
		}
	}

	/// <summary>
	/// The game's charges.
	/// </summary>
	public class ChargeComponent:Component
	{
		public static ChargeComponent Instance;

		/// <summary>Which game this is, from the settings.</summary>
		public string GameId => Config.Inst.Data.GameId;

		private Dictionary<int, ChargeConfig> charges;

		/// <summary>The charge of that good from the charge config, or null.</summary>
		public ChargeConfig GetChargeByGoodId(int goodId)
		{
			this.charges ??= Configs.Load<ChargeConfig>("ChargeConfig");
			return this.charges.TryGetValue(goodId, out ChargeConfig charge)? charge : null;
		}

		/// <summary>Asks the server for the player's charge details.</summary>
		public void GetUserChargeDetails()
		{
			SessionComponent.Instance.Session.Send(new Actor_GetUserChargeDetails());
		}
	}
}
