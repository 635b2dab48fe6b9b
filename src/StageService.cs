using Leaf;
using Leaf.Data;

public class StageService {

	/// <summary>
	/// Behind the loading page, makes stageID the stage played now and puts a new game play page in place of the
	/// old one.
	/// </summary>
	public static void PlayStage(int stageID) {
		UIService.OpenLoading(() => {
			StageState.NowStageID = stageID;
			StageDataDynamic.Instance.SaveNowPlayStage(stageID);
			UIService.CloseGamePlay();
			UIService.OpenGamePlay();
		});
	}
}
