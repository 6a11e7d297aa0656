/*
 * Relays the component's awake lifecycle call to its own Awake method.
 */
using ETModel;

namespace ETHotfix
{
	[ObjectSystem]
	public class PackageConfigComponentSystem : AwakeSystem<PackageConfigComponent>
	{
		public override void Awake(PackageConfigComponent self)
		{
			self.Awake();
		}
	}
}
