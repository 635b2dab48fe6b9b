/*
 * Scene object rows plus an unlock check. Rows are grouped by UnlockObjectID in a map that is
 * built on the first call. An object counts as unlocked when it is not named in any row's
 * UnlockObjectID, or when at least one row that names it has been passed.
 */
using UnityEngine;
using System.Collections.Generic;
using EvtaRio.Library;
namespace Leaf.Data {
	public class SceneObjectListData {

		public int ID = 0;

		public int TalkID = 0;

		public int GetID = 0;

		public int TipID = 0;

		public int NothingID = 0;

		public int UnlockObjectID = 0;

		public int ShowObject = 0;

	}

	public class SceneObjectListDataManager: StaticBase<int, SceneObjectListData, SceneObjectListDataManager> {

		/// <summary>
		/// nowStage is never read.
		/// </summary>
		int nowStage = 0;

		/// <summary>
		/// Maps each UnlockObjectID to the IDs of the rows that carry it; rows left at 0 are
		/// grouped under key 0.
		/// </summary>
		Dictionary<int, List<int>> dictUnlockData;


		public bool GetIDIsUnlock(int sceneObjectID) {
            if (this.dictUnlockData == null)
            {
                this.dictUnlockData = new Dictionary<int, List<int>>();
                foreach (SceneObjectListData data in this.ToArray())
                {
                    if (!dictUnlockData.ContainsKey(data.UnlockObjectID))
                    {
                        dictUnlockData.Add(data.UnlockObjectID, new List<int>());
                    }
                    
                    dictUnlockData[data.UnlockObjectID].Add(data.ID);
                }
            }

            // Example: rows 10 and 11 both have UnlockObjectID 5, so GetIDIsUnlock(5) turns true
            // once either 10 or 11 is passed, and GetIDIsUnlock(6) is true when no row names 6.
            bool isUnlock = false;
            if (dictUnlockData.ContainsKey(sceneObjectID))
            {
                foreach (var sceneObjID in dictUnlockData[sceneObjectID])
                {
                    if (StageDataDynamic.Instance.GetSceneObejctPass(sceneObjID))
                    {
                        isUnlock = true;
                    }
                }
            }
            else
            {
                isUnlock = true;
            }

			return isUnlock;
		}
			
	}

}
