namespace Leaf {
	public class StageState {

		/// <summary>
		/// 0 means that no stage is being played.
		/// </summary>
		public static int NowStageID = 0;
	}
}
