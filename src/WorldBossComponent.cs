/*
 * Caches the current world boss's state in public fields reachable through a static Instance.
 * These hold the boss id, the round and event countdowns, max and current HP, the red diamond
 * reward, and whether the player is in the boss stage.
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
	public class WorldBossComponentSystem : AwakeSystem<WorldBossComponent>
	{
		public override void Awake(WorldBossComponent self)
		{
			self.Awake();
		}
	}

	/// <summary>
	/// 当前世界BOSS数据缓存器
	/// </summary>
	public class WorldBossComponent:Component
	{
		public static WorldBossComponent Instance;
		public int BossId;//Boss的ID
		public int RoundCountDownTime;//每回合倒计时
		public int TotalCountDownTime;//活动结束倒计时
		public int MaxHp;//BOSS总生命值
		public int CurrentHp;//BOSS当前生命值
		public int CurrentRedDiamondReward;//当前红钻奖励
		public bool IsInBoss; //是否在世界BOSS关卡
		public void Awake()
		{
			Instance = this;
		}

		/// <summary>
		/// 攻击BOSS 扣血
		/// </summary>
		public void ChangeHp(int hp)
		{
			//生命值降低
			this.CurrentHp -= hp;
		}

		/// <summary>
		/// 每回合BOSS结束
		/// </summary>
		public void EndBoss()
		{
			// Ends only the round by zeroing its countdown; HP, event time and the stage flag stay
			// as they are.
			this.RoundCountDownTime = 0;
		}

		/// <summary>
		/// 完全重置
		/// </summary>
		public void Reset()
		{
			// Returns every field to its default, leaving the player outside the boss stage.
			this.BossId = 0;
			this.RoundCountDownTime = 0;
			this.TotalCountDownTime = 0;
			this.MaxHp = 0;
			this.CurrentHp = 0;
			this.CurrentRedDiamondReward =0;
			this.IsInBoss = false;
		}
	}
}
