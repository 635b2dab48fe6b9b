/*
 * Configuration rows keyed by string ID, whose Value text is converted to int or float on request
 * through the library's extension methods.
 */
using EvtaRio.Library;
namespace Leaf.Data {
	public class ConfigData {

		public string ID = string.Empty;
		public string Value = string.Empty;

		public int GetValueToInt() {
			return this.Value.ToInt();
		}

		public float GetValueToFloat() {
			return this.Value.ToFloat();
		}
	}

	public class ConfigDataManager: StaticBase<string, ConfigData, ConfigDataManager> {
		public ConfigDataManager() {
		}
	}
}
