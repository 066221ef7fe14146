/*
 * Supplies popup editors for binding-map tree list cells. When a popup opens, the picker is
 * started with the available data sources and the focused row's current binding. When it closes,
 * the picker's selection is read back, and only if it differs is it stored in the row, the edit
 * flagged modified, the callback run and every other row notified. The field-name variant limits
 * the picker to one source and member pair requested through an event, and turns the chosen member
 * into a field name relative to that list.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraPrinting.Native;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraTreeList;
using DevExpress.XtraReports.Design;
using DevExpress.Data.Browsing.Design;
using DevExpress.Data.Browsing;

namespace DevExpress.XtraReports.Design.BindingMapper {
	class RepositoryItemBindingEdit : RepositoryItemPopupContainerEdit {
		protected PopupBindingPickerBase Picker { get; private set; }
		protected IServiceProvider ServiceProvider { get; private set; }
		readonly Action onValueChanged;
		public RepositoryItemBindingEdit(IServiceProvider serviceProvider, PopupBindingPickerBase picker, Action onValueChanged) {
			ServiceProvider = serviceProvider;
			Picker = picker;
			this.onValueChanged = onValueChanged;
			AllowFocused = false;
			PopupControl = new PopupContainerControl();
			QueryPopUp += OnQueryPopUp;
			Closed += OnClosed;
		}
		void OnClosed(object sender, ClosedEventArgs e) {
			PopupContainerEdit edit = (PopupContainerEdit)sender;
			TreeList treeList = edit.Parent as TreeList;
			DesignBindingMapInfo row = GetEditRow(treeList);
			// The cast means only DesignTreeListBindingPicker instances may be passed to the
			// constructor.
			DesignBinding selectedBinding = GetSelectedBinding(((DesignTreeListBindingPicker)Picker).SelectedBinding);
			// object.Equals tolerates null on either side, so closing without a change leaves the
			// row, the modified flag and the callbacks untouched.
			if (!object.Equals(row.DesignBinding, selectedBinding)) {
				row.DesignBinding = selectedBinding;
				edit.IsModified = true;
				onValueChanged();
				NotifyBindingInfoChanged(treeList.DataSource as IEnumerable<BindingMapInfo>, row);
			}
		}
		/// <summary>
		/// Every row except the changed one gets OnBindingInfoChanged, so dependent rows can react
		/// to the new binding.
		/// </summary>
		void NotifyBindingInfoChanged(IEnumerable<BindingMapInfo> dataSource, BindingMapInfo bindingInfo) {
			dataSource
				.Exclude(bindingInfo)
				.ForEach(x => x.OnBindingInfoChanged(bindingInfo));
		}
		protected virtual DesignBinding GetSelectedBinding(DesignBinding sourceBinding) { return sourceBinding; }
		protected virtual void OnQueryPopUp(object sender, CancelEventArgs e) {
			PopupContainerEdit edit = (PopupContainerEdit)sender;
			DesignBindingMapInfo row = GetEditRow(edit.Parent as TreeList);
			IDataSourceCollectionProvider provider = (IDataSourceCollectionProvider)ServiceProvider.GetService(typeof(IDataSourceCollectionProvider));
			if(provider != null) {
				Picker.Start(provider.GetDataSourceCollection(null), ServiceProvider, row.DesignBinding, edit);
			}
		}
		/// <summary>
		/// The edited row comes from the focused node, so a popup always works on whichever row
		/// holds focus; null outside a tree list or for records of another type.
		/// </summary>
		protected static DesignBindingMapInfo GetEditRow(TreeList treeList) {
			return treeList == null ? null : treeList.GetDataRecordByNode(treeList.FocusedNode) as DesignBindingMapInfo;
		}
		protected override void Dispose(bool disposing) {
			if(disposing) {
				QueryPopUp -= OnQueryPopUp;
				Closed -= OnClosed;
				// The item owns the picker and disposes it with itself.
				Picker.Dispose();
			}
			base.Dispose(disposing);
		}
	}
	class RepositoryItemFieldNameEdit : RepositoryItemBindingEdit {
		DataPair dataPair;
		public event Func<DataPair> DemandData;
		public RepositoryItemFieldNameEdit(IServiceProvider serviceProvider, PopupBindingPickerBase picker, Action onValueChanged)
			: base(serviceProvider, picker, onValueChanged) {
		}
		protected override void OnQueryPopUp(object sender, CancelEventArgs e) {
			PopupContainerEdit edit = (PopupContainerEdit)sender;
			DesignBindingMapInfo row = GetEditRow(edit.Parent as TreeList);
			// The pair is kept in a field because GetFieldName reads its Member after the popup
			// closes.
			this.dataPair = DemandData?.Invoke();
			Picker.Start(new[] { new Pair<object, string>(dataPair?.Source, dataPair?.Member) }, ServiceProvider, row.DesignBinding, edit);
		}
		protected override DesignBinding GetSelectedBinding(DesignBinding sourceBinding) {
			return new DesignBinding(sourceBinding.DataSource, GetFieldName(sourceBinding));
		}
		string GetFieldName(DesignBinding designBinding) {
			// An empty member means the source itself was picked, so it is returned without
			// resolving a list path.
			if(string.IsNullOrEmpty(designBinding.DataMember))
				return designBinding.DataMember;
			string listPath = dataPair.Member;
			// With no member in the pair, the list path is derived from a new data context for the
			// chosen source and member.
			if(string.IsNullOrEmpty(listPath)) {
				IDataContextService dataContextService = ServiceProvider.GetService(typeof(IDataContextService)) as IDataContextService;
				using(DataContext dataContext = dataContextService.CreateDataContext(new DataContextOptions(true, true)))
					listPath = dataContext.GetListPath(designBinding.DataSource, designBinding.DataMember);
			}
			return designBinding.GetFieldName(listPath);
		}
	}
}
