using UnityEngine;

namespace ETHotfix
{
	public static class HardwareInfos
	{
		/// <summary>
		/// The platform the login reports: 1 Android, 2 iOS, 0 anything else.
		/// </summary>
		public static int GetPlatformType()
		{
			switch (Application.platform)
			{
				case RuntimePlatform.Android:
					return 1;
				case RuntimePlatform.IPhonePlayer:
					return 2;
				default:
					return 0;
			}
		}
	}
}
