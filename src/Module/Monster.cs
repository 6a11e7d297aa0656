namespace ETHotfix
{
	/// <summary>
	/// A monster's data, as its progress bar shows it.
	/// </summary>
	public class Monster
	{
		public int HP;
	}
}
