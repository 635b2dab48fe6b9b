using EvtaRio.Library;

namespace Leaf.Data {
	/// <summary>
	/// The player's settings, read from their saved keys: music is on and the language is 0 (English) until saved
	/// otherwise.
	/// </summary>
	public class SettingDataDynamic : DynamicBase {

		public static SettingDataDynamic Instance;

		const string MUSIC_KEY = "MUSIC_KEY";
		const string LANGUAGE_KEY = "LANGUAGE_KEY";

		public bool musicState = true;
		public int languageState = 0;

		public static void Init() {
			Instance = new SettingDataDynamic();
		}

		public SettingDataDynamic() {
			this.musicState = this.GetBool(MUSIC_KEY, true);
			this.languageState = this.GetInt(LANGUAGE_KEY, 0);
		}
	}
}
