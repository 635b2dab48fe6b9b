/*
 * Parses strings as numbers in the invariant culture, so "1.5" reads as one and a half on any
 * device locale.
 */
using System.Globalization;

namespace EvtaRio.Library {
	public static class Extensions {

		public static int ToInt(this string value) {
			return int.Parse(value, CultureInfo.InvariantCulture);
		}

		public static float ToFloat(this string value) {
			return float.Parse(value, CultureInfo.InvariantCulture);
		}
	}
}
