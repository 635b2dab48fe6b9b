using System;
using System.Collections.Generic;

namespace EvtaRio.Library {
	/// <summary>
	/// Notify calls every listener added for the event type, in the order they were added.
	/// </summary>
	public static class EventCenter<TEventType, TArg> {

		static Dictionary<TEventType, Action<TArg>> dictListeners = new Dictionary<TEventType, Action<TArg>>();

		public static void AddListener(TEventType eventType, Action<TArg> listener) {
			dictListeners.TryGetValue(eventType, out Action<TArg> listeners);
			dictListeners[eventType] = listeners + listener;
		}

		public static void RemoveListener(TEventType eventType, Action<TArg> listener) {
			if (dictListeners.ContainsKey(eventType)) {
				dictListeners[eventType] -= listener;
			}
		}

		public static void Notify(TEventType eventType, TArg arg) {
			if (dictListeners.TryGetValue(eventType, out Action<TArg> listeners) && listeners != null) {
				listeners(arg);
			}
		}
	}
}
