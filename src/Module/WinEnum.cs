namespace ETHotfix
{
	/// <summary>
	/// The windows' indexes in the UI manager.
	/// </summary>
	public enum WinEnum
	{
		Win_TreasureLoot = 47,
		Win_BlindBox = 48,
		Win_Pay,
		Win_Email,
	}

	/// <summary>
	/// The messages sent to windows.
	/// </summary>
	public enum WinMsg
	{
		ShowPayInfo,
	}
}
