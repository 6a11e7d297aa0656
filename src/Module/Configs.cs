using System.Collections.Generic;

namespace ETHotfix
{
	/// <summary>
	/// One line of a config text: a JSON object with its Id.
	/// </summary>
	public class AConfig
	{
		public int Id;
	}

	public class ItemConfig : AConfig
	{
		public string Name;
	}

	public class ChargeConfig : AConfig
	{
		public int price;
	}

	public static class Configs
	{
		/// <summary>Reads the config text of that key, one JSON object a line, by Id.</summary>
		public static Dictionary<int, T> Load<T>(string key) where T : AConfig
		{
			Dictionary<int, T> configs = new Dictionary<int, T>();
			foreach (string line in ConfigHelper.GetText(key).Split('\n'))
			{
				if (line.Trim().Length > 0)
				{
					T config = ConfigHelper.ToObject<T>(line);
					configs.Add(config.Id, config);
				}
			}
			return configs;
		}
	}
}
