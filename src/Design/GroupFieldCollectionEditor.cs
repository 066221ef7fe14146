/*
 * Collection editors for group fields. The first lists report group fields and labels each item
 * with its field name. The second edits a plain list of field name strings by wrapping each string
 * in a stub that has a field name editor. Each stub borrows its data source and data member from
 * the edited data container. When the form's value is applied, the strings are rebuilt from the
 * stubs.
 */
using System.Collections.Generic;
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Data.Design;
using DevExpress.Utils.Design;
using DevExpress.Utils.UI;
using DevExpress.XtraReports;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting.Native;
using System.Collections.ObjectModel;

namespace DevExpress.XtraReports.Design {
	public class GroupFieldCollectionEditor : CollectionEditor {
		public GroupFieldCollectionEditor(Type type) : base(type) { }
		protected override CollectionEditorFormBase CreateCollectionForm(IServiceProvider serviceProvider) {
			return new GroupFieldCollectionEditorForm(serviceProvider, this);
		}
		protected override string GetItemName(object item, int index) {
			string itemName = base.GetItemName(item, index);
			GroupField groupField = item as GroupField;
			// A base label L with field CategoryID becomes "L - CategoryID"; without a field name
			// only the base label is shown.
			return groupField != null && !string.IsNullOrEmpty(groupField.FieldName) ? string.Format("{0} - {1}", itemName, groupField.FieldName) : itemName;
		}
	}
	public class SummaryFieldGroupFieldCollectionEditor : CollectionEditor {
		/// <summary>
		/// Stub for one field name string. It implements the data container interface only so the
		/// field name editor can reach a data source and data member; every other member of that
		/// interface throws NotSupportedException.
		/// </summary>
		[TypeConverter(typeof(LocalizableExpandableObjectTypeConverter))]
		[DXDisplayName(typeof(ResFinder), "DevExpress.XtraReports.UI.GroupField")]
		class SummaryGroupField : IDataContainer {
			IDataContainer dataContainer;
			[DXDisplayName(typeof(ResFinder), "DevExpress.XtraReports.UI.GroupField.FieldName")]
			[Editor(typeof(DataContainerFieldNameEditor), typeof(UITypeEditor))]
			[TypeConverter(typeof(FieldNameConverter))]
			public string FieldName { get; set; }
			/// <summary>
			/// Must be called before the delegating members are used, since they read this
			/// container.
			/// </summary>
			public void SetDataContainer(IDataContainer dataContainer) {
				this.dataContainer = dataContainer;
			}
			object IDataContainerBase2.GetEffectiveDataSource() {
				return dataContainer.GetEffectiveDataSource();
			}
			string IDataContainerBase2.GetEffectiveDataMember() {
				throw new NotSupportedException();
			}
			string IDataContainerBase.DataMember {
				get { return dataContainer.DataMember; }
				set { throw new NotSupportedException(); }
			}
			object IDataContainer.DataAdapter { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
			object IDataContainer.GetSerializableDataSource() { throw new NotSupportedException(); }
			object IDataContainerBase.DataSource { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		}
		/// <summary>
		/// Attaches the editor's data container to every stub as it is inserted, whether added here
		/// or later through the collection.
		/// </summary>
		class GroupFieldCollection : Collection<SummaryGroupField> {
			IDataContainer dataContainer;
			public GroupFieldCollection(IDataContainer dataContainer) {
				this.dataContainer = dataContainer;
			}
			protected override void InsertItem(int index, SummaryGroupField item) {
				item.SetDataContainer(dataContainer);
				base.InsertItem(index, item);
			}
		}
		/// <summary>
		/// The caller's list, kept between EditValue and ApplyNewEditValue so it can be refilled in
		/// place.
		/// </summary>
		IList<string> groupFields;
		public SummaryFieldGroupFieldCollectionEditor(Type type) : base(type) { }
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) {
			IDataContainer dataContainer = (IDataContainer)context.Instance;
			groupFields = (IList<string>)value;
			// The base editor works on the stub collection and its result is ignored. The original
			// list object is returned, so the property keeps the same list, now refilled.
			base.EditValue(context, provider, ConvertToStubs(groupFields, dataContainer));
			return groupFields;
		}
		protected override object ApplyNewEditValue(object oldValue, object formEditValue) {
			UpdateGroupFields(groupFields, (ICollection<SummaryGroupField>)formEditValue);
			return formEditValue;
		}
		ICollection<SummaryGroupField> ConvertToStubs(IList<string> groupFields, IDataContainer dataContainer) {
			ICollection<SummaryGroupField> stubs = new GroupFieldCollection(dataContainer);
			foreach(string groupField in groupFields) {
				stubs.Add(new SummaryGroupField { FieldName = groupField });
			}
			return stubs;
		}
		void UpdateGroupFields(IList<string> groupFields, ICollection<SummaryGroupField> stubs) {
			// The list is cleared, then refilled in stub order. Stubs whose field name is null or
			// empty are dropped, so A, empty, B becomes A, B.
			groupFields.Clear();
			foreach(SummaryGroupField stub in stubs) {
				if(!string.IsNullOrEmpty(stub.FieldName)) {
					groupFields.Add(stub.FieldName);
				}
			}
		}
		protected override CollectionEditorFormBase CreateCollectionForm(IServiceProvider serviceProvider) {
			return new GroupFieldCollectionEditorForm(serviceProvider, this);
		}
		protected override string GetItemName(object item, int index) {
			string itemName = base.GetItemName(item, index);
			SummaryGroupField groupField = item as SummaryGroupField;
			return groupField != null && !string.IsNullOrEmpty(groupField.FieldName) ? string.Format("{0} - {1}", itemName, groupField.FieldName) : itemName;
		}
		/// <summary>
		/// New items created in the form are stubs rather than strings.
		/// </summary>
		protected override Type CreateCollectionItemType() {
			return typeof(SummaryGroupField);
		}
	}
}
