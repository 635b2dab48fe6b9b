/*
 * Describes one effect row; SoundLoop, Vibrate and Flash count as on only when they equal exactly
 * 1, so 0, 2 or -1 all read as off.
 */
using EvtaRio.Library;
namespace Leaf.Data {
	public class EffectListData {
	
		public int ID = 0;
		public string Music = string.Empty;
		public string Sound = string.Empty;
		public string CGName = string.Empty;
		public int SoundLoop = 0;
		public string Stop = string.Empty;
		public int Vibrate = 0;
		public int Flash = 0;

		public bool IsSoundLoop {
			get {
				return (this.SoundLoop == 1);
			}
		}

		public bool IsVibrate {
			get {
				return (this.Vibrate == 1);
			}
		}

		public bool IsFlash {
			get {
				return (this.Flash == 1);
			}
		}
	}
}
