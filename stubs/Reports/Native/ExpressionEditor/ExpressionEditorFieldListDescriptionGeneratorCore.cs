/*
 * Stand-in for the reporting engine's description of a field in the expression editor: its
 * display name, real name and type.
 */
using System.ComponentModel;

namespace DevExpress.XtraReports.Native.ExpressionEditor {
	public static partial class ExpressionEditorFieldListDescriptionGeneratorCore {
		public static string GenerateDescription(PropertyDescriptor property) {
			if(property == null)
				return string.Empty;
			return string.Format("{0}\r\nField: [{1}]\r\nType: {2}", property.DisplayName, property.Name, property.PropertyType.Name);
		}
	}
}
