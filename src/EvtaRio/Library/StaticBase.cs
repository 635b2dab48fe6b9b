using UnityEngine;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace EvtaRio.Library {
	/// <summary>
	/// A read-only data table, loaded on first use from the TextAsset "Data/" + the row class's name: tab-separated,
	/// the first line names the row's fields, each further line is a row keyed by its ID field, in file order.
	/// </summary>
	public class StaticBase<TKey, TData, TManager> where TData : new() where TManager : StaticBase<TKey, TData, TManager>, new() {

		static TManager _Instance;

		protected Dictionary<TKey, TData> dictData = new Dictionary<TKey, TData>();

		public static TManager Instance {
			get {
				if (_Instance == null) {
					_Instance = new TManager();
					_Instance.Load();
				}
				return _Instance;
			}
		}

		void Load() {
			string[] lines = Resources.Load<TextAsset>("Data/" + typeof(TData).Name).text.Split('\n').Select(line => line.TrimEnd('\r')).Where(line => line.Length > 0).ToArray();
			FieldInfo[] fields = lines[0].Split('\t').Select(fieldName => typeof(TData).GetField(fieldName)).ToArray();
			FieldInfo idField = typeof(TData).GetField("ID");
			foreach (string line in lines.Skip(1)) {
				string[] values = line.Split('\t');
				TData data = new TData();
				for (int i = 0; i < fields.Length; i++) {
					fields[i].SetValue(data, Convert.ChangeType(values[i], fields[i].FieldType, CultureInfo.InvariantCulture));
				}
				this.dictData.Add((TKey)idField.GetValue(data), data);
			}
		}

		public TData Find(TKey key) {
			return this.dictData[key];
		}

		public TData[] ToArray() {
			return this.dictData.Values.ToArray();
		}
	}
}
