using System.Collections.Generic;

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

		private Dictionary<int, ItemConfig> items;

		/// <summary>The item's name from the item config; an unknown item has none.</summary>
		public string GetItemName(int itemId)
		{
			this.items ??= Configs.Load<ItemConfig>("ItemConfig");
			return this.items.TryGetValue(itemId, out ItemConfig item)? item.Name : "";
		}

		/// <summary>Asks the server for the player's bag.</summary>
		public void GetBagInfos()
		{
			SessionComponent.Instance.Session.Send(new Actor_GetBagInfos());
		}
	}
}
