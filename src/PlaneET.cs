/*
 * Holds per-plane state as an entity: scene object, the Actor_NewPlane message, path string, image
 * transform, index and path points; Awake sets nothing, so callers fill these fields.
 */
using System;
using System.Collections.Generic;
using BDFramework.DataListener;
using BDFramework.Diagnosis;
using BDFramework.Event;
using BDFramework.FileSystem.FairyGui;
using BDFramework.ResourceMgr;
using BDFramework.UFlux;
using BDFramework.UI;
using Cysharp.Threading.Tasks;
using FairyGUI;
using Game;
using UnityEngine;

namespace ETHotfix
{
	[ETModel.ObjectSystem]
	public class PlaneETAwakeSystem : AwakeSystem<PlaneET>
	{
		public override void Awake(PlaneET self)
		{
			self.Awake();
		}
	}

	public class PlaneET:Entity
	{
		public GameObject Go;
		public Actor_NewPlane PlaneInfo;
		public string Path;
		public Transform Image;
		public int Index;
		public List<PathData> LinePath;
		public void Awake()
		{

		}
		public override void Dispose()
		{
			// A repeated Dispose returns here without disposing the base again.
			if (IsDisposed)
			{
				return;
			}
			base.Dispose();
		}
	}
}
