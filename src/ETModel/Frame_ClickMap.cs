namespace ETModel
{
	/// <summary>
	/// The map point a click hit.
	/// </summary>
	public class Frame_ClickMap
	{
		public float X;
		public float Y;
		public float Z;
	}
}
