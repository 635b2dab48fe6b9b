/*
 * Localized UI strings keyed by int ID, used by UIService for question-window text; Text returns
 * the column for the current languageState and falls back to English for indexes outside 0 to 3.
 */
using EvtaRio.Library;

namespace Leaf.Data {
	public class LocalizedTextData {
		public int ID = 0;
		public string English = string.Empty;
		public string TraditionalChinese = string.Empty;
		public string SimplifiedChinese = string.Empty;
		public string French = string.Empty;

		public string Text {
			get {
				switch (SettingDataDynamic.Instance.languageState) {
				case 0:
					return this.English;
				case 1:
					return this.TraditionalChinese;
				case 2:
					return this.SimplifiedChinese;
				case 3:
					return this.French;
				default:
					return this.English;
				}
			}
		}
	}

	public class LocalizedTextDataManager: StaticBase<int, LocalizedTextData, LocalizedTextDataManager> {
		
	}
}
