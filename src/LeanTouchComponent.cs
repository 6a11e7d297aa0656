using System.Collections;
using System.Collections.Generic;
using BDFramework.DataListener;
using BDFramework.ResourceMgr;
using BDFramework.UFlux;
using BDFramework.UI;
using Game;
using Lean.Touch;
using UnityEngine;

namespace ETHotfix
{
	[ETModel.ObjectSystem]
	public class LeanTouchComponentSystem : AwakeSystem<LeanTouchComponent>
	{
		public override void Awake(LeanTouchComponent self)
		{
			self.Awake();
		}
	}

	public class LeanTouchComponent:Component
	{
		/// <summary>
		/// 手指点击屏幕标识
		/// </summary>
		public bool IsFinger;
        /// <summary>
        /// 自动打标识
        /// </summary>
        public bool IsAutoFire;
        public float AttackTime
		{
			get
			{
                // Rage halves the fire interval from 0.2s to 0.1s.
                if (IsKuangBao)
                {
					return 0.1f;
                }
				return 0.2f;
            }
		}

		public bool CanFire = true;
        /// <summary>
        /// 是否firebuf
        /// </summary>
        public bool IsKuangBao;
        /// <summary>
        /// 是否穿透炮
        /// </summary>
        public bool IsQiShe;
        /// <summary>
        /// 未结束的buf计时数
        /// </summary>
        private int kuangBaoTimers;
        private int qiSheTimers;
        public void Awake()
		{
            var leanTouchGameObject = GameObject.Instantiate(BResources.Load<GameObject>("Prefabs/LeanTouch/LeanTouch"));
			leanTouchGameObject.transform.SetParent(this.GameObject.transform);
			// Static Lean Touch events hold this instance; nothing unsubscribes them.
			LeanTouch.OnFingerDown += this.OnTouchDown;
            LeanTouch.OnFingerUp += this.OnTouchUp;
            
            
            //射击协程
            IEnumeratorTool.StartCoroutine(this.OnAutoFire());
            // The payload must be a boxed bool; any other type throws on the cast.
            DataListenerTools.AddListener(DataListenerComponent.Instance.CustomDataListenerServer, Msg.AutoAttackChange, (p) =>
            {
                IsAutoFire = (bool)p;

            });

        }

        /// <summary>
        /// Each call starts its own timer; overlapping buffs end when the last timer expires.
        /// </summary>
        public void StartKuangBao(int time)
		{
			this.IsKuangBao = true;
            this.kuangBaoTimers++;
            //关闭buf
            IEnumeratorTool.StartCoroutine(this.OnCloseKuangBao(time));
            Game.Scene.GetComponent<PlayerComponent>().StartKuangBao();
        }

        IEnumerator OnCloseKuangBao(int time)
        {
            yield return new WaitForSeconds(time);
            if (--this.kuangBaoTimers > 0)
            {
                yield break;
            }

            this.IsKuangBao = false;
            Game.Scene.GetComponent<PlayerComponent>().EndKuangBao();
        }


        public void StartQiShe(int time)
        {
            this.IsQiShe = true;
            this.qiSheTimers++;
            //关闭buf
            IEnumeratorTool.StartCoroutine(this.OnCloseQiShe(time));
        }

        IEnumerator OnCloseQiShe(int time)
        {
            yield return new WaitForSeconds(time);
            if (--this.qiSheTimers > 0)
            {
                yield break;
            }

            this.IsQiShe = false;
        }

		/// <summary>
		/// 以一定频率射击
		/// </summary>
		IEnumerator OnAutoFire()
		{
			// Runs until the component is disposed. Auto fire takes precedence over touch, and when
			// the player is idle or firing is blocked, the loop polls slowly so it does not spin
			// every frame.
			while (!this.IsDisposed)
            {
                if (CanFire == false)
                {
                    yield return new WaitForSeconds(1f);
                    continue;
                }

                //自动打
                if (this.IsAutoFire == true)
                {
                    Game.Scene.GetComponent<FireComponent>().Fire(this.IsQiShe);
                    yield return new WaitForSeconds(this.AttackTime);
                    continue;
                }

                //非自动打
                if (this.IsFinger == true)
                {
                    Game.Scene.GetComponent<FireComponent>().Fire(this.IsQiShe);
                    yield return new WaitForSeconds(this.AttackTime);
                    continue;
                }
                else
                {
                    yield return new WaitForSeconds(0.5f);
                }
            }
		}


		/// <summary>
		/// 抬起手指后要走的逻辑
		/// </summary>
		/// <param name="obj"></param>
		private void OnTouchUp(LeanFinger obj)
        {
            this.IsFinger = false;
        }

		/// <summary>
		/// 按下手指后要走的逻辑
		/// </summary>
		/// <param name="obj"></param>
		private void OnTouchDown(LeanFinger obj)
        {
            // Touches that land on UI do not start firing.
            if (UITool.IsClickUI())
            {
                return;
            }
            
            this.IsFinger = true;
        }
	}
}
