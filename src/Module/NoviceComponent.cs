using System.Collections.Generic;

namespace ETHotfix
{
	[ETModel.ObjectSystem]
	public class NoviceComponentSystem : AwakeSystem<NoviceComponent>
	{
		public override void Awake(NoviceComponent self)
		{
			NoviceComponent.Instance = self;
		}
	}

	/// <summary>
	/// The novice guide: the windows that pop up one after another for a new player.
	/// </summary>
	public class NoviceComponent:Component
	{
		public static NoviceComponent Instance;

		public Queue<WinEnum> FirstPopupQueue = new Queue<WinEnum>();
	}
}
