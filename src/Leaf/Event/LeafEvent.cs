/*
 * Event identifiers used as EventCenter keys, grouped in blocks of one hundred: settings from 1,
 * game state and windows from 101, scene and talk from 201, item use from 301, and player currency
 * and unlock changes from 401.
 */
namespace Leaf.Event {
	public class LeafEvent {

		public enum EventType {
			None = 0,

			ChangedSound = 1,
			ChangedMusic = 2,
			ChangedVibrator = 3,
			ChangedLanguage = 4,

			ChangedGameState = 101,
			OpenObjectWindow = 102,
			CloseObjectWindow = 103,
			OpenItemWindow = 104,
			CloseItemWindow = 105,

			SceneObjectShowEvent = 201,
			TalkEvent = 202,
			GetItem = 203,
			SceneObjectPass = 204,
			ChangeSceneObject = 205,
			GoToScene = 206,
			TimeOut = 207,
			UpdateTalk = 208,

			ChoiceedItem = 301,
			UseItem = 302,
			WaitUseItem = 303,
			CancelUseItem = 304,
			TipTalk = 305,
			DeleteItem = 306,

			/// <summary>
			/// The PlayerDataDynamic setters send these events with the new value as the payload.
			/// </summary>
			ChangedCoin = 401,
			ChangedKey = 402,
			ChangedTip = 403,
            ChangedEnergy = 404,
            ChangedLeaf = 405,
            ChangedSkip = 406,
            ChangedVip = 407,
        }

	}
}
