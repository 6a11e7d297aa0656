/*
 * Starts the hot-fix code and then drives it each frame. Start must come first: the event system
 * and opcode maps are filled from this assembly before any component is added, because
 * AddComponent runs Awake systems looked up there. Model-side services then go on ETModel's scene
 * and game components on the hot-fix scene, and navigation to Login comes last, once they exist.
 */
using System;
using System.Reflection;
using BDFramework.ScreenView;
using BDFramework.UI;
using ETModel;

namespace ETHotfix
{
	/// <summary>
	/// What Unity's side calls to start the hot-fix code, and then once a frame.
	/// </summary>
	public static class Init
	{
		public static void Start()
		{
			Assembly assembly = typeof (Init).Assembly;
			Game.EventSystem.Add(assembly);
			OpcodeTypes.Add(assembly);
			UIManager.Inst.Init();
			ScreenViewManager.Inst.Init();
			// Each type of the assembly is offered to both managers.
			foreach (Type type in assembly.GetTypes())
			{
				UIManager.Inst.CheckType(type);
				ScreenViewManager.Inst.CheckType(type);
			}

			ETModel.Game.Scene.AddComponent<TimerComponent>();
			ETModel.Game.Scene.AddComponent<NetOuterComponent>();
			ETModel.Game.Scene.AddComponent<ResourcesComponent>();

			Game.Scene.AddComponent<MessageDispatcherComponent>();
			Game.Scene.AddComponent<DataListenerComponent>();
			Game.Scene.AddComponent<UserComponent>();
			Game.Scene.AddComponent<FlyingComponent>();
			Game.Scene.AddComponent<ItemGetComponent>();
			Game.Scene.AddComponent<NoviceComponent>();
			Game.Scene.AddComponent<BagComponent>();
			Game.Scene.AddComponent<ChargeComponent>();
			Game.Scene.AddComponent<RedPacketComponent>();
			Game.Scene.AddComponent<WorldBossComponent>();
			Game.Scene.AddComponent<FireComponent>();
			Game.Scene.AddComponent<PlayerComponent>();
			Game.Scene.AddComponent<LeanTouchComponent>();
			Game.Scene.AddComponent<UserPlaneConponent>();
			Game.Scene.AddComponent<ProgressBarComponent>();
			Game.Scene.AddComponent<OperaComponent>();

			ScreenViewManager.Inst.MainLayer.BeginNavTo(global::Game.ScreenViewEnum.Login);
		}

		/// <summary>One frame of the systems.</summary>
		public static void Update()
		{
			Game.EventSystem.Update();
		}
	}
}
