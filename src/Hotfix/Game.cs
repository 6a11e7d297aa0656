namespace Game
{
	/// <summary>
	/// The main screens the screen-view manager navigates between.
	/// </summary>
	public enum ScreenViewEnum
	{
		Login,
		Lobby,
	}
}
