/*
 * Item rows plus a lookup that returns an item's row only when that item has a non-zero MixID.
 */
using UnityEngine;
using System.Collections.Generic;
using EvtaRio.Library;
namespace Leaf.Data {
	public class ItemListData {

		public int ID = 0;
		public int MixID = 0;

		public int NameID = 0;
		public string Sound = string.Empty;
		public int MixTalkID = 0;

	}

	public class ItemListDataManager: StaticBase<int, ItemListData, ItemListDataManager> {
		Dictionary<int, ItemListData> dictAllCanMixItems;

		public ItemListDataManager() {
		}

		public ItemListData CheckMix(int itemID) {
            // The filtered dictionary is built from the rows present at the first call and kept
            // for every later call.
            if (this.dictAllCanMixItems == null)
            {
                this.dictAllCanMixItems = new Dictionary<int, ItemListData>();
                foreach (ItemListData data in this.ToArray())
                {
                    if (data.MixID == 0) continue;
                    this.dictAllCanMixItems.Add(data.ID, data);
                }
            }
            // Returns null both for unknown IDs and for items whose MixID is 0.
            if (this.dictAllCanMixItems.ContainsKey(itemID))
            {
                return this.dictAllCanMixItems[itemID];
            }
            else
            {
                return null;
            }
		}

	}
}
