/*
 * The designer host's dictionary of values that one part hands to another by key, such as the
 * dropped fields and their target control that the field drop menu reads.
 */
using System.Collections;
using System.ComponentModel.Design;

namespace DevExpress.XtraReports.Design {
	public class DictionaryService : IDictionaryService {
		readonly Hashtable values = new Hashtable();
		public object GetKey(object value) {
			foreach(DictionaryEntry entry in values)
				if(Equals(entry.Value, value))
					return entry.Key;
			return null;
		}
		public object GetValue(object key) {
			return values[key];
		}
		public void SetValue(object key, object value) {
			if(value == null)
				values.Remove(key);
			else
				values[key] = value;
		}
	}
}
