/*
 * Reads, writes and deletes PlayerPrefs values for subclasses, which build their own keys. A key
 * never saved, or deleted, reads as the default passed in.
 */
using UnityEngine;

namespace EvtaRio.Library {
	/// <summary>
	/// Saved data over PlayerPrefs; a bool is kept as the int 1 or 0.
	/// </summary>
	public class DynamicBase {

		protected int GetInt(string key, int defaultValue) {
			return PlayerPrefs.GetInt(key, defaultValue);
		}

		protected void SetInt(string key, int value) {
			PlayerPrefs.SetInt(key, value);
		}

		/// <summary>
		/// Only a saved 1 is true; a key that holds 2 reads as false.
		/// </summary>
		protected bool GetBool(string key, bool defaultValue) {
			return PlayerPrefs.GetInt(key, defaultValue ? 1 : 0) == 1;
		}

		protected void SetBool(string key, bool value) {
			PlayerPrefs.SetInt(key, value ? 1 : 0);
		}

		protected string GetString(string key, string defaultValue) {
			return PlayerPrefs.GetString(key, defaultValue);
		}

		protected void SetString(string key, string value) {
			PlayerPrefs.SetString(key, value);
		}

		protected void DeleteKey(string key) {
			PlayerPrefs.DeleteKey(key);
		}
	}
}
