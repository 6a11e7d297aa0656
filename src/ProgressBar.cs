/*
 * Wraps a health-bar object for a monster: Awake finds its text and bar and shows full health, and
 * Dispose empties the bar.
 */
using Assets.ProgressBars.Scripts;
using BDFramework.DataListener;
using BDFramework.ResourceMgr;
using BDFramework.UFlux;
using BDFramework.UI;
using Game;
using UnityEngine;

namespace ETHotfix
{
	[ETModel.ObjectSystem]
	public class ProgressBarAwakeSystem : AwakeSystem<ProgressBar,GameObject,Monster>
	{
		public override void Awake(ProgressBar self, GameObject gameObject, Monster monsterBuf)
		{
			self.Awake(gameObject, monsterBuf);
		}
	}

	public class ProgressBar:Entity
	{
		public GameObject ProgressObj;
		private GuiProgressBar guiProgressBar;
		private TMPro.TMP_Text textMeshInfo; //怪物信息
		public void Awake(GameObject progressObj,Monster monsterBuf)
		{
			this.ProgressObj = progressObj;

			textMeshInfo = progressObj.transform.Find("info").GetComponent<TMPro.TMP_Text>();
			// Both sides use the monster's HP at creation, so the text starts full, e.g. 500 /
			// 500.
			this.textMeshInfo.text = $"{monsterBuf.HP} / {monsterBuf.HP}";

			guiProgressBar = progressObj.GetComponent<GuiProgressBar>();
			guiProgressBar.Value = 1;
		}
		public Vector3 Position
		{
			get
			{
				// Reads and writes the entity's own GameObject transform, not ProgressObj's.
				return this.GameObject.transform.position;
			}
			set
			{
				this.GameObject.transform.position = value;

			}
		}
		public override void Dispose()
		{
			if (IsDisposed)
			{
				return;
			}

			base.Dispose();
			
			// Runs after base disposal and only on the first Dispose, resetting the bar to empty.
			this.guiProgressBar.Value = 0;
        }
	}
}
