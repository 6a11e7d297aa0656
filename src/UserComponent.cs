/*
 * Holds the logged-in user in a static Instance and keeps its gold and red diamond totals in step
 * with server update messages, overwriting them with the totals each message carries.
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
	public class UserComponentSystem : AwakeSystem<UserComponent>
	{
		public override void Awake(UserComponent self)
		{
			self.Awake();
		}
	}

	public class UserComponent:Component
	{
		public static UserComponent Instance;
		public User User { get; set; }
		/// <summary>
		/// 是否已掉线
		/// </summary>
		public bool IsDropOnline;
		/// <summary>
		/// 是否弹窗中
		/// </summary>
		public bool IsShowPopoutWindows = false;
		public bool IsGameStart;

		public bool IsShowBoss = true;
		public void Awake()
		{
			Instance = this;
            //监听金币更新
            DataListenerTools.AddListener(DataListenerServer.Create("UpdateGold"), Msg.UpdateGold, (o) =>
			{
				var p = o as Actor_UpdateUserGold;

				// Writes into User, so User must be set before the first gold or diamond update
				// arrives.
				this.User.Gold = p.AllGold;
			});

			//监听红钻更新
			DataListenerTools.AddListener(DataListenerServer.Create("UpdateRedDiamond"), Msg.UpdateRedDiamond, (o) =>
			{
				var p = o as Actor_UpdateUserRedDiamond;

				this.User.RedDiamond = p.AllRedDiamond;
			});


			

            // Each Awake starts in the online state.
            IsDropOnline = false;
		}
	}
}
