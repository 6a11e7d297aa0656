namespace ETHotfix
{
	public static class UITool
	{
		/// <summary>
		/// Whether the pointer is over a UI object.
		/// </summary>
		public static bool IsClickUI()
		{
			var eventSystem = UnityEngine.EventSystems.EventSystem.current;
			return eventSystem != null && eventSystem.IsPointerOverGameObject();
		}
	}
}
