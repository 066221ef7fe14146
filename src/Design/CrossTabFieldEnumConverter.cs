/*
 * Converter of a cross-tab cell's field setting (sort order, group interval, summary): its values
 * can be picked only while the cell shows a field.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using DevExpress.XtraReports.UI.CrossTab;

namespace DevExpress.XtraReports.Design {
	public class CrossTabFieldEnumConverter : EnumConverter {
		public CrossTabFieldEnumConverter(Type type) : base(type) {
		}
		static XRCrossTabCell GetCell(ITypeDescriptorContext context) {
			object instance = context?.Instance;
			if(instance is DesignerActionList list)
				instance = list.Component;
			return instance as XRCrossTabCell;
		}
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) {
			XRCrossTabCell cell = GetCell(context);
			return (cell == null || cell.GetPrimaryField() != null) && base.CanConvertFrom(context, sourceType);
		}
		public override bool GetStandardValuesSupported(ITypeDescriptorContext context) {
			XRCrossTabCell cell = GetCell(context);
			return cell == null || cell.GetPrimaryField() != null;
		}
	}
}
