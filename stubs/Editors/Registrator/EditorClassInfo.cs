/*
 * Stand-in for the editors' registration record of an editor kind: its name, editor, settings,
 * view info and painter types.
 */
using System;
using DevExpress.XtraEditors.Drawing;

namespace DevExpress.XtraEditors.Registrator {
	public partial class EditorClassInfo {
		public EditorClassInfo(string name, Type editorType, Type propertiesType, Type viewInfoType, BaseEditPainter painter, bool designTimeVisible) {
			Name = name;
			EditorType = editorType;
			PropertiesType = propertiesType;
			ViewInfoType = viewInfoType;
			Painter = painter;
			DesignTimeVisible = designTimeVisible;
		}
		public string Name { get; private set; }
		public Type EditorType { get; private set; }
		public Type PropertiesType { get; private set; }
		public Type ViewInfoType { get; private set; }
		public BaseEditPainter Painter { get; private set; }
		public bool DesignTimeVisible { get; private set; }
	}
}
