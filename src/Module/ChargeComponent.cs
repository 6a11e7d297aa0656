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

		/// <summary>Asks the server for the player's charge details.</summary>
		public void GetUserChargeDetails()
		{
			SessionComponent.Instance.Session.Send(new Actor_GetUserChargeDetails());
		}
	}
}
