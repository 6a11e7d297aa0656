namespace ETHotfix
{
	[ETModel.ObjectSystem]
	public class BagComponentSystem : AwakeSystem<BagComponent>
	{
		public override void Awake(BagComponent self)
		{
			BagComponent.Instance = self;
		}
	}

	/// <summary>
	/// The player's bag and the items' names.
	/// </summary>
	public class BagComponent:Component
	{
		public static BagComponent Instance;

		/// <summary>Asks the server for the player's bag.</summary>
		public void GetBagInfos()
		{
			SessionComponent.Instance.Session.Send(new Actor_GetBagInfos());
		}
	}
}
