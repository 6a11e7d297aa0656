/*
 * Creates the user's plane from a prefab in Awake, parents it under this component's object and
 * keeps it hidden until Start shows it. End hides it again, and a static Instance gives other code
 * access.
 */
using BDFramework.DataListener;
using BDFramework.ResourceMgr;
using BDFramework.UFlux;
using BDFramework.UI;
using Game;
using UnityEngine;

namespace ETHotfix
{
	[ETModel.ObjectSystem]
	public class UserPlaneConponentSystem : AwakeSystem<UserPlaneConponent>
	{
		public override void Awake(UserPlaneConponent self)
		{
			self.Awake();
		}
	}

	public class UserPlaneConponent:Component
	{
		public static UserPlaneConponent Instance
		{
			get;
			private set;
		}
		public GameObject UserPlaneGo;
		public void Awake()
		{
            Instance = this;

            this.UserPlaneGo = GameObject.Instantiate(BResources.Load<GameObject>("Prefabs/Hero/UserPlane"));
			this.UserPlaneGo.transform.SetParent(this.GameObject.transform);
			// Local offset from the parent, then hidden so the plane does not appear before Start.
			this.UserPlaneGo.transform.localPosition = new Vector3(1,-2,1);
			this.UserPlaneGo.gameObject.SetActive(false);

        }

		public void Start()
		{
			this.UserPlaneGo.gameObject.SetActive(true);
        }

		/// <summary>
		/// Empty hook; nothing calls it.
		/// </summary>
		private void OnDragMoveHotFix()
		{
			
		}

		public void End()
		{
			this.UserPlaneGo.gameObject.SetActive(false);
        }
		public override void Dispose()
		{
			// Only base disposal; the plane object and Instance are left as they are.
			base.Dispose();
        }
	}
}
