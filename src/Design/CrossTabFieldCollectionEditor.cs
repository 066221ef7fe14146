#if !DEBUGTEST
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.Utils.Serializing;
using DevExpress.Utils;
using DevExpress.XtraReports.UI;
using DevExpress.Utils.UI;
using DevExpress.XtraReports.Serialization;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.UI.CrossTab;
using DevExpress.Data;
namespace DevExpress.XtraReports.Design {
	public class CrossTabFieldCollectionEditor : CollectionEditor {
		public CrossTabFieldCollectionEditor(Type type)
			: base(type) {
			SelectPrimarySelection = true;
		}
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) {
			var xrCrossTab = context?.Instance as XRCrossTab;
			if(xrCrossTab == null)
				return value;
			var collectionKind = CrossTabModifier.GetCollectionKind(xrCrossTab, value);
			switch(collectionKind) {
				case CollectionKind.Data:
					return base.EditValue(context, provider, ((CrossTabFieldCollection<CrossTabDataField>)value).ToList());
				case CollectionKind.Column:
					return base.EditValue(context, provider, ((CrossTabFieldCollection<CrossTabColumnField>)value).ToList());
				case CollectionKind.Row:
					return base.EditValue(context, provider, ((CrossTabFieldCollection<CrossTabRowField>)value).ToList());
			}
			return null;
		}
		protected override object ApplyNewEditValue(object oldValue, object formEditValue) {
			var xrCrossTab = Context?.Instance as XRCrossTab;
			var tempField = new List<CrossTabFieldBase>();
			var collectionKind = CollectionKind.Column;
			if(oldValue.GetType().GetGenericArguments()[0] == typeof(CrossTabDataField)) {
				collectionKind = CollectionKind.Data;
				tempField = ((List<CrossTabDataField>)formEditValue).Select(x => (CrossTabFieldBase)(x)).ToList();
			} else if(oldValue.GetType().GetGenericArguments()[0] == typeof(CrossTabColumnField)) {
				collectionKind = CollectionKind.Column;
				tempField = ((List<CrossTabColumnField>)formEditValue).Select(x => (CrossTabFieldBase)(x)).ToList();
			} else if(oldValue.GetType().GetGenericArguments()[0] == typeof(CrossTabRowField)) {
				collectionKind = CollectionKind.Row;
				tempField = ((List<CrossTabRowField>)formEditValue).Select(x => (CrossTabFieldBase)(x)).ToList();
			}
			if(xrCrossTab != null) {
				xrCrossTab.Modifier.UpdateFields(collectionKind, tempField);
			}
			return formEditValue;
		}
	}
}
#endif
