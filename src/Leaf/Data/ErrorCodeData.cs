/*
 * Localized error messages keyed by string codes such as ERROR_CODE_9999, which the login flow
 * shows in dialog windows.
 */
using Leaf.Data;
using EvtaRio.Library;

namespace Leaf.Data {
    public class ErrorCodeData
    {
        public string ID = string.Empty;
        public string English = string.Empty;
        public string TraditionalChinese = string.Empty;
        public string SimplifiedChinese = string.Empty;
        public string French = string.Empty;

        public string Text {
			get {
				// Language index 0 is English, 1 Traditional Chinese, 2 Simplified Chinese and 3
				// French; any other value, such as 7 or -1, falls back to English.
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

    public class ErrorCodeDataManager : StaticBase<string, ErrorCodeData, ErrorCodeDataManager>
    {
        public ErrorCodeDataManager()
        {
        }
    }
}
