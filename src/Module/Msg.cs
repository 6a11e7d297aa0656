/*
 * Holds the string keys under which values are published to and listened for on the data listener
 * services.
 */
namespace ETHotfix
{
	/// <summary>
	/// The names the data listeners publish under.
	/// </summary>
	public static class Msg
	{
		public const string UpdateGold = "UpdateGold";
		public const string UpdateRedDiamond = "UpdateRedDiamond";
		public const string AutoAttackChange = "AutoAttackChange";
		public const string RedPocketProgress = "RedPocketProgress";
		public const string RedPocketProgressEx = "RedPocketProgressEx";
		/// <summary>
		/// FireComponent publishes each shot under this key on the client's own service,
		/// CustomDataListenerServer.
		/// </summary>
		public const string RedPocketProgressClient = "RedPocketProgressClient";
		public const string LobbyMaps = "LobbyMaps";
		public const string LoginResultMsg = "LoginResultMsg";
		public const string BlindBoxData = "BlindBoxData";
		public const string BlindBoxReward = "BlindBoxReward";
		public const string TreasureLootData = "TreasureLootData";
		public const string JoinTreasureLoot = "JoinTreasureLoot";
		public const string TreasureLootHistoryData = "TreasureLootHistoryData";
	}
}
