/*
 * Shows floating tip texts. ShowTips instantiates the FlyingTips prefab under the component's
 * GameObject, sets its Text child, and starts a coroutine that destroys that tip after ShowTime
 * seconds. Each call makes its own instance, so tips may overlap.
 */
using System.Collections;
using BDFramework.ResourceMgr;
using UnityEngine;
using UnityEngine.UI;

namespace ETHotfix
{
	[ETModel.ObjectSystem]
	public class FlyingComponentSystem : AwakeSystem<FlyingComponent>
	{
		public override void Awake(FlyingComponent self)
		{
			FlyingComponent.Instance = self;
		}
	}

	/// <summary>
	/// Floating tips: each text shows on screen for a few seconds.
	/// </summary>
	public class FlyingComponent:Component
	{
		public static FlyingComponent Instance;

		public const float ShowTime = 2f;

		public void ShowTips(string text)
		{
			GameObject tip = GameObject.Instantiate(BResources.Load<GameObject>("Prefabs/UI/FlyingTips"));
			// Passing false keeps the prefab's local layout under the new parent rather than its
			// world position.
			tip.transform.SetParent(this.GameObject.transform, false);
			tip.transform.Find("Text").GetComponent<Text>().text = text;
			IEnumeratorTool.StartCoroutine(this.Hide(tip));
		}

		private IEnumerator Hide(GameObject tip)
		{
			yield return new WaitForSeconds(ShowTime);
			GameObject.Destroy(tip);
		}
	}
}
