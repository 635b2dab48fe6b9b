using System.Collections.Generic;
using Leaf.Data;

public class FormatDataService {

	/// <summary>
	/// Deletes the saved player and stage data, then reads both anew; the social-network id and auth are kept.
	/// </summary>
	public static void CleanAllData() {
		PlayerDataDynamic.Instance.Clean();
		StageDataDynamic.Instance.Clean();
		PlayerDataDynamic.Init();
		StageDataDynamic.Init();
	}

	/// <summary>
	/// Cleans the local data, then keeps the server's "f" and "a".
	/// </summary>
	public static void ReplaceLocalData(Dictionary<string, object> dict) {
		CleanAllData();
		PlayerDataDynamic.Instance.SetFacebookID(dict["f"].ToString());
		PlayerDataDynamic.Instance.SetAuth(dict["a"].ToString());
	}
}
