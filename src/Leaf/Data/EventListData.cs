/*
 * Event row with four choice slots, each made of a choice ID, an event and a value; Clone makes a
 * memberwise copy, and because every field is an int the copy shares nothing with the original.
 */
using EvtaRio.Library;
namespace Leaf.Data {
	public class EventListData {

		public int ID = 0;
		public int TypeID = 0;

		public int ChoiceID_1 = 0;
		public int ChoiceEvent_1 = 0;
		public int ChoiceValue_1 = 0;

		public int ChoiceID_2 = 0;
		public int ChoiceEvent_2 = 0;
		public int ChoiceValue_2 = 0;

		public int ChoiceID_3 = 0;
		public int ChoiceEvent_3 = 0;
		public int ChoiceValue_3 = 0;

		public int ChoiceID_4 = 0;
		public int ChoiceEvent_4 = 0;
		public int ChoiceValue_4 = 0;

		public EventListData Clone() {
			return (EventListData)this.MemberwiseClone();
		}
	}
}
