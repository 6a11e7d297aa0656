/*
 * Keeps one reachable ProgressBarComponent through a static Instance that is set in Awake and
 * cleared in Dispose. Alongside it sit a Lean object pool for bar prefabs and a dictionary of bars
 * keyed by unit id.
 */
using System.Collections.Generic;
using BDFramework.DataListener;
using BDFramework.ResourceMgr;
using BDFramework.UFlux;
using BDFramework.UI;
using Game;
using Lean.Pool;
using UnityEngine;

namespace ETHotfix
{
	[ETModel.ObjectSystem]
	public class ProgressBarComponentSystem : AwakeSystem<ProgressBarComponent>
	{
		public override void Awake(ProgressBarComponent self)
		{
			self.Awake();
		}
	}

	public class ProgressBarComponent:Component
	{
		public static ProgressBarComponent Instance
		{
			get;
			private set;
		}
		/// <summary>
		/// 预设池
		/// </summary>
		public LeanGameObjectPool progressPool;
		/// <summary>
		/// progressbar缓存 boss的UnitId 为key
		/// </summary>
		private Dictionary<long, ProgressBar> progressBars = new Dictionary<long, ProgressBar>();
		public void Awake()
		{
			Instance = this;
		}
		public override void Dispose()
		{
			base.Dispose();
			// Cleared after base disposal so later lookups see null instead of a disposed
			// component.
			Instance = null;
		}
	}
}
