/*
 * Deletes the selected components that may be deleted, with the controls they hold, as one
 * undoable change: each leaves its parent's collection and the designer's container. The parent
 * of the first deleted control is selected afterwards, or the report. A chart's series or
 * annotation, selected as a stand-in component, leaves its chart. Cells of one field kind of a
 * cross tab take their fields out of it, and it lays out its cells again; other cross-tab cells stay.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Linq;
using DevExpress.XtraCharts;
using DevExpress.XtraCharts.Design;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UI.CrossTab;

namespace DevExpress.XtraReports.Design.Commands {
	public class DeleteCommandExecutor : CommandExecutorBase {
		public DeleteCommandExecutor(IDesignerHost designerHost) : base(designerHost) {
		}
		IEnumerable<IComponent> DeletableComponents {
			get {
				LockService lockService = LockService.GetInstance(designerHost);
				IComponent[] components = selectionServ.GetSelectedComponents().OfType<IComponent>().Where(component => component != designerHost.RootComponent && lockService.CanDeleteComponent(component)).ToArray();
				return new CrossTabCommandHelper(components.FirstOrDefault() as XRCrossTabCell).CanDeleteCells(components) ? components : components.Where(component => !(component is XRCrossTabCell));
			}
		}
		public void OnStatus(object sender, EventArgs e) {
			MenuCommand command = (MenuCommand)sender;
			command.Supported = true;
			command.Enabled = DeletableComponents.Any();
		}
		public override void ExecCommand(CommandID cmdID) {
			IComponent[] components = DeletableComponents.ToArray();
			if(components.Length == 0)
				return;
			object nextSelection = components.OfType<XRControl>().Select(control => control.Parent).FirstOrDefault(parent => parent != null && !components.Contains(parent)) ?? designerHost.RootComponent;
			CrossTabCommandHelper crossTabHelper = new CrossTabCommandHelper(components[0] as XRCrossTabCell);
			new TransactionHelper(designerHost).PerformInTransaction(string.Format("Delete {0} components", components.Length), () => {
				if(crossTabHelper.CanDeleteCells(components))
					crossTabHelper.DeleteCells(components);
				else
					foreach(IComponent component in components)
						Delete(component);
			});
			selectionServ.SetSelectedComponents(new object[] { nextSelection }, SelectionTypes.Replace);
		}
		void Delete(IComponent component) {
			XRControl control = component as XRControl;
			XRControl parent = control != null ? control.Parent : null;
			if(parent != null)
				XRControlDesignerBase.RaiseCollectionChanging(parent, changeServ);
			if(control != null)
				foreach(XRControl child in control.Controls.ToArray())
					Delete(child);
			if(component.Site != null)
				designerHost.DestroyComponent(component);
			FakeComponent chartPart = component as FakeComponent;
			if(chartPart != null && chartPart.Parent is XRChart) {
				((XRChart)chartPart.Parent).Series.Remove(chartPart.Object as Series);
				((XRChart)chartPart.Parent).Annotations.Remove(chartPart.Object as Annotation);
			}
			if(parent != null)
				XRControlDesignerBase.RaiseCollectionChanged(parent, changeServ);
		}
	}
}
