using BDFramework.ResourceMgr;
using UnityEngine;
using UnityEngine.UI;

namespace ETHotfix
{
	[ETModel.ObjectSystem]
	public class ItemGetComponentSystem : AwakeSystem<ItemGetComponent>
	{
		public override void Awake(ItemGetComponent self)
		{
			ItemGetComponent.Instance = self;
		}
	}

	/// <summary>
	/// The got-item popup.
	/// </summary>
	public class ItemGetComponent:Component
	{
		public static ItemGetComponent Instance;

		/// <summary>
		/// Shows the item's name and count in a popup of its own. isDouble is kept for the callers;
		/// the popup does not use it.
		/// </summary>
		public void ShowItemGet(int itemId, int count, bool isDouble)
		{
			GameObject popup = GameObject.Instantiate(BResources.Load<GameObject>("Prefabs/UI/ItemGet"));
			popup.transform.SetParent(this.GameObject.transform, false);
			popup.transform.Find("Name").GetComponent<Text>().text = BagComponent.Instance.GetItemName(itemId);
			popup.transform.Find("Count").GetComponent<Text>().text = $"x{count}";
		}
	}
}
