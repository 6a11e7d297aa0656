using BDFramework.DataListener;

namespace ETHotfix
{
	/// <summary>
	/// Fires the player's cannon.
	/// </summary>
	public class FireComponent:Component
	{
		/// <summary>
		/// One shot; isQiShe makes it penetrate. Each shot is published as the client's red packet
		/// progress event, with the penetration flag as its value.
		/// </summary>
		public void Fire(bool isQiShe)
		{
			DataListenerTools.SetData(DataListenerComponent.Instance.CustomDataListenerServer, Msg.RedPocketProgressClient, isQiShe, true);
		}
	}
}
