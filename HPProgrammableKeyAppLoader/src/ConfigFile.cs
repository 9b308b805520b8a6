using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace HPProgrammableKeyAppLoader
{
	/// <summary>
	/// The key's configuration, a JSON file: {"Actions":[{"Type":1,"Value":"..."}]}.
	/// </summary>
	internal class ConfigFile
	{
		/// <summary>
		/// The actions run when the key is pressed, in order.
		/// </summary>
		public List<KeyAction> Actions { get; set; } = new List<KeyAction>();

		/// <summary>
		/// Reads the configuration; throws where the file is missing, its JSON is bad or it holds no configuration.
		/// </summary>
		public static ConfigFile Load(string path)
		{
			return JsonConvert.DeserializeObject<ConfigFile>(File.ReadAllText(path))
				?? throw new InvalidDataException("The configuration file holds no configuration: " + path);
		}

		/// <summary>
		/// One action: Type is stored by its number, Value is the path, URL, protocol link or text.
		/// </summary>
		internal class KeyAction
		{
			public ActionType Type { get; set; }
			public string Value { get; set; }
		}
	}
}
