/*
 * Drops a data component (a data source dragged from the Report Explorer or made from a gallery
 * item) onto the report: a component not yet in the designer is added to it, and the report
 * takes it as its data source, in one undoable transaction.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using DevExpress.DataAccess;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	public class DataComponentDragHandler : DragHandlerBase {
		IDataComponent component;
		public DataComponentDragHandler(IDesignerHost host) : base(host) { }
		protected virtual IDataComponent GetDataComponent(IDataObject data) {
			return data.GetData("XR_ReportExplorerData") as IDataComponent;
		}
		bool CanDrop {
			get { return component != null && RootReport != null && LockService.GetInstance(Host).CanChangeComponent(RootReport); }
		}
		public override void HandleDragEnter(object sender, DragEventArgs e) {
			base.HandleDragEnter(sender, e);
			component = GetDataComponent(e.Data);
			e.Effect = CanDrop ? DragDropEffects.Copy : DragDropEffects.None;
		}
		public override void HandleDragOver(object sender, DragEventArgs e) {
			e.Effect = CanDrop ? DragDropEffects.Copy : DragDropEffects.None;
		}
		public override void HandleDragDrop(object sender, DragEventArgs e) {
			base.HandleDragDrop(sender, e);
			try {
				if(!CanDrop)
					return;
				DesignerTransaction transaction = Host.CreateTransaction("Set data source");
				try {
					if(component.Site == null)
						Host.Container.Add(component);
					PropertyDescriptor property = TypeDescriptor.GetProperties(RootReport)["DataSource"];
					property.SetValue(RootReport, component);
					transaction.Commit();
				} catch {
					transaction.Cancel();
					throw;
				}
			} finally {
				component = null;
			}
		}
		public override void HandleDragLeave(object sender, EventArgs e) {
			base.HandleDragLeave(sender, e);
			component = null;
		}
	}
}
