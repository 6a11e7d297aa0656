/*
 * Creates the player's character from a prefab under this component's object and drives its Spine
 * animation on track 0. It loops "da3" at start, switches to "kai3" when StartKuangBao is called,
 * and goes back to "da3" after EndKuangBao.
 */
using BDFramework.DataListener;
using BDFramework.ResourceMgr;
using BDFramework.UFlux;
using BDFramework.UI;
using Game;
using Spine.Unity;
using UnityEngine;

namespace ETHotfix
{
	[ETModel.ObjectSystem]
	public class PlayerComponentSystem : AwakeSystem<PlayerComponent>
	{
		public override void Awake(PlayerComponent self)
		{
			self.Awake();
		}
	}

	public class PlayerComponent:Component
	{
		public GameObject PlayerObj;
		public void Awake()
		{
            GameObject playerRes = BResources.Load<GameObject>("Prefabs/Player/player1");
			this.PlayerObj = GameObject.Instantiate(playerRes);
			this.PlayerObj.transform.SetParent(this.GameObject.transform);
			// Places the character 2.5 units below the parent's origin in local space.
			this.PlayerObj.transform.localPosition = new Vector3(0, -2.5f, 0);
			SkeletonAnimation SkeletonAnimation = PlayerObj.transform.Find("Spine").GetComponent<SkeletonAnimation>();
			SkeletonAnimation?.state?.SetAnimation(0, "da3", true);
        }

		public void StartKuangBao()
		{
			// The Spine child is looked up on each call rather than cached, so both buff methods
			// rely on PlayerObj having been created in Awake.
			SkeletonAnimation SkeletonAnimation = PlayerObj.transform.Find("Spine").GetComponent<SkeletonAnimation>();
			SkeletonAnimation?.state?.SetAnimation(0, "kai3", true);

        }
		public void EndKuangBao()
		{
			SkeletonAnimation SkeletonAnimation = PlayerObj.transform.Find("Spine").GetComponent<SkeletonAnimation>();
			SkeletonAnimation?.state?.SetAnimation(0, "da3", true);

        }
    }
}
