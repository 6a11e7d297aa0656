/*
 * Tracks red-packet progress for the player. Listeners store the latest progress message and the
 * fire count from the server, and also count local cannon openings. The query methods read the
 * stored progress to find claimable packets and the attacks still needed. Every query method reads
 * Progress, so the RedPocketProgress message must have arrived before any of them is called. The
 * config thresholds are read in order and treated as rising, since the searches stop at the first
 * threshold not yet met.
 */
using System;
using BDFramework.DataListener;
using BDFramework.ResourceMgr;
using BDFramework.UFlux;
using BDFramework.UI;
using Game;
using UnityEngine;

namespace ETHotfix
{
	[ETModel.ObjectSystem]
	public class RedPacketComponentSystem : AwakeSystem<RedPacketComponent>
	{
		public override void Awake(RedPacketComponent self)
		{
			self.Awake();
		}
	}

	public class RedPacketComponent:Component
	{
        public static RedPacketComponent Instance;
		public Actor_GetRedPocketProgress Progress;
		/// <summary>
		/// 是否开启自动领取
		/// </summary>
		public bool IsAutoGet1;
        public bool IsAutoGet2;
        public bool IsAutoGet3;

		/// <summary>
		/// 红包开启动画打开火炮次数
		/// </summary>
		public int TotalFireCount;

		public void Awake()
		{
            Instance = this;

			//监听红包数据
            DataListenerTools.AddListener<Actor_GetRedPocketProgress>(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.RedPocketProgress, (p) =>
            {
                // Replaces the whole progress snapshot; the query methods below read only this
                // latest copy.
                this.Progress = p;

            });

            DataListenerTools.AddListener<Actor_GetRedPocketProgressEx>(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.RedPocketProgressEx, (p) =>
            {
                // The server value overwrites any locally counted openings.
                this.TotalFireCount = p.TotalFireCount;
            });

            //监听打开一次火炮增加
            DataListenerTools.AddListener(DataListenerComponent.Instance.CustomDataListenerServer, Msg.RedPocketProgressClient, (o) =>
            {
                // Local increments count only on map 2 and stop at a cap of 10000 plus 10000 per
                // VIP level, e.g. VIP 2 caps at 30000.
                if(MapHelper.CurrentMapId == 2)
                {
                    if (TotalFireCount >= 10000 + UserComponent.Instance.User.VIP* 10000)
                    {
                        return;
                    }
                    //增加红包进度
                    TotalFireCount += 1;
                }


            });




        }


        /// <summary>
        /// 获取可领取红包的下标
        /// </summary>
        /// <returns></returns>
        public long GetCanGetRedPacketIndex()
        {
            //红包配置
            Actor_GetRedPocketProgress message = this.Progress;

            // Returns the last index whose condition the user's harm meets, and the first unmet
            // threshold ends the scan. With thresholds 100, 500, 2000 and harm 600 it gives 1;
            // with an empty list or harm below 100 it stays -1.
            int index = -1;
            for (int i = 0; i < message.RedPocketConfig.Count; i++)
            {
                int x = message.RedPocketConfig[i].RedPocketCondition;
                if (message.UserHarm >= x)
                {
                    index = i;
                    continue;
                }
                break;
            }

            return index;
        }

        /// <summary>
        /// 最大红包所需攻击次数
        /// </summary>
        public long GetNeedAttackCount()
        {
            //红包配置
            Actor_GetRedPocketProgress message = this.Progress;
            int inBattleCount = MapHelper.GetInBattleCount();
            CannonMultipleInfo cannonMultipleInfo = MapHelper.GetEquippedCannonMultipleInfo();


            // Targets the first unmet threshold; if every threshold is already met the loop never
            // sets it, so entry 2 is used.
            int index = 2;
            for (int i = 0; i < message.RedPocketConfig.Count; i++)
            {
                int x = message.RedPocketConfig[i].RedPocketCondition;
                if (message.UserHarm >= x)
                {
                    continue;
                }
                index = i;
                break;
            }

            int harm = message.UserHarm;
            int redHarm = message.RedPocketConfig[index].RedPocketCondition;
            // The division rounds up on the harm still needed. For example, threshold 1000, harm
            // 400, 2 in battle and level 50: 600/100 gives 6. A zero battle count or level throws.
            long attackCount = (redHarm - harm) / (inBattleCount * cannonMultipleInfo.Level);
            if ((redHarm - harm - (attackCount * (inBattleCount * cannonMultipleInfo.Level))) > 0)
            {
                attackCount++;
            }
            // A threshold already passed gives a negative count, which is clamped to zero here.
            attackCount = attackCount < 0 ? 0 : attackCount;

            return attackCount;
        }

        /// <summary>
        /// 当前领取红包所需攻击次数
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public long GetNeedAttackCount(int index)
        {
            //红包配置
            Actor_GetRedPocketProgress message = this.Progress;
            int inBattleCount = MapHelper.GetInBattleCount();
            CannonMultipleInfo cannonMultipleInfo = MapHelper.GetEquippedCannonMultipleInfo();


            int harm = message.UserHarm;
            // Index must be a valid config position; unlike the overload above, it is not searched
            // for.
            int redHarm = message.RedPocketConfig[index].RedPocketCondition;
            // Counted as the form above: per shot, battle count times level, rounded up on the harm
            // still needed. No clamp is applied, so a reached threshold gives a negative or zero count.
            long attackCount = (redHarm - harm) / (inBattleCount * cannonMultipleInfo.Level);
            if ((redHarm - harm - (attackCount * (inBattleCount * cannonMultipleInfo.Level))) > 0)
            {
                attackCount++;
            }

            return attackCount;
        }

        /// <summary>
        /// 判断下标红包是否可领取
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public bool IsIndexRedPacketCanGet(int index)
        {
            //红包配置
            Actor_GetRedPocketProgress message = this.Progress;
            // True when harm has reached the threshold at this index, equal values included; the
            // index is not range-checked here.
            int x = message.RedPocketConfig[index].RedPocketCondition;
            if (message.UserHarm >= x)
            {
                return true;
            }

            return false;
        }
    }
}
