/*
 * Stand-in for the editors' registry of editor kinds.
 */
using System.Collections.Generic;

namespace DevExpress.XtraEditors.Registrator {
	public partial class EditorRegistrationInfo {
		public static readonly EditorRegistrationInfo Default = new EditorRegistrationInfo();
		readonly List<EditorClassInfo> editors = new List<EditorClassInfo>();
		public List<EditorClassInfo> Editors { get { return editors; } }
	}
}
