/*
 * The property grid tool: shows the properties of the components selected in the attached design
 * panel, re-reads them when a component changes, and is the panel's IPropertyGridService while it
 * is attached.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraReports.UserDesigner.Native;

namespace DevExpress.XtraReports.UserDesigner {
	[ToolboxItem(false)]
	public class XRDesignPropertyGrid : UserControl, IDesignControl {
		/// <summary>
		/// The grid is created through a virtual call inside the base constructor. An override
		/// therefore runs before the derived constructor body and cannot rely on state that body
		/// sets.
		/// </summary>
		readonly PropertyGridUserControl propertyGrid;
		XRDesignPanel xrDesignPanel;
		ISelectionService selectionService;
		IComponentChangeService changeService;
		IServiceContainer serviceContainer;
		PropertyGridService propertyGridService;
		public XRDesignPropertyGrid() {
			propertyGrid = CreatePropertyGridUserControl();
			propertyGrid.Dock = DockStyle.Fill;
			Controls.Add(propertyGrid);
		}
		protected virtual PropertyGridUserControl CreatePropertyGridUserControl() {
			return new XRPropertyGridUserControl();
		}
		public PropertyGridUserControl PropertyGrid { get { return propertyGrid; } }
		[DefaultValue(null)]
		public XRDesignPanel XRDesignPanel {
			get { return xrDesignPanel; }
			set {
				if(xrDesignPanel == value)
					return;
				if(xrDesignPanel != null) {
					xrDesignPanel.Activated -= OnPanelActivated;
					xrDesignPanel.Deactivated -= OnPanelDeactivated;
				}
				// Unbinding before the field changes releases the old panel's services while they
				// are still reachable through the stored fields.
				Unbind();
				xrDesignPanel = value;
				if(xrDesignPanel != null) {
					xrDesignPanel.Activated += OnPanelActivated;
					xrDesignPanel.Deactivated += OnPanelDeactivated;
				}
				// Bind starts with its own Unbind, so the second call is harmless.
				Bind();
			}
		}
		void OnPanelActivated(object sender, EventArgs e) {
			Bind();
		}
		void OnPanelDeactivated(object sender, EventArgs e) {
			// The panel raises Deactivated while closing its report. The grid is emptied then, and
			// its handlers leave services that are about to be disposed.
			Unbind();
		}
		void Bind() {
			Unbind();
			// With no open report the tool stays unbound and the grid shows nothing.
			if(xrDesignPanel == null || xrDesignPanel.Report == null)
				return;
			propertyGrid.ServiceProvider = xrDesignPanel;
			selectionService = xrDesignPanel.GetService<ISelectionService>();
			changeService = xrDesignPanel.GetService<IComponentChangeService>();
			serviceContainer = xrDesignPanel.GetService<IServiceContainer>();
			if(selectionService != null)
				selectionService.SelectionChanged += OnSelectionChanged;
			if(changeService != null)
				changeService.ComponentChanged += OnComponentChanged;
			// The tool registers its own grid service only when none is present. If another
			// exists, propertyGridService stays null and Unbind removes nothing.
			if(serviceContainer != null && serviceContainer.GetService(typeof(IPropertyGridService)) == null) {
				propertyGridService = new PropertyGridService(propertyGrid.PropertyGridControl);
				serviceContainer.AddService(typeof(IPropertyGridService), propertyGridService);
			}
			// Fills the grid from the current selection without waiting for the next
			// SelectionChanged.
			OnSelectionChanged(this, EventArgs.Empty);
		}
		void Unbind() {
			if(selectionService != null)
				selectionService.SelectionChanged -= OnSelectionChanged;
			if(changeService != null)
				changeService.ComponentChanged -= OnComponentChanged;
			// The service is removed only while the registered one is still this tool's own, so a
			// service another party put in place stays.
			if(propertyGridService != null && serviceContainer != null && serviceContainer.GetService(typeof(IPropertyGridService)) == propertyGridService)
				serviceContainer.RemoveService(typeof(IPropertyGridService));
			selectionService = null;
			changeService = null;
			serviceContainer = null;
			propertyGridService = null;
			propertyGrid.SelectedObjects = new object[0];
			propertyGrid.ServiceProvider = null;
		}
		void OnSelectionChanged(object sender, EventArgs e) {
			ICollection selection = selectionService?.GetSelectedComponents();
			propertyGrid.SelectedObjects = selection != null ? selection.Cast<object>().ToArray() : new object[0];
		}
		void OnComponentChanged(object sender, ComponentChangedEventArgs e) {
			// Fields are re-read only when the changed component is among those shown, so edits
			// elsewhere cost nothing.
			if(Array.IndexOf(propertyGrid.SelectedObjects, e.Component) >= 0)
				propertyGrid.PropertyGridControl.RetrieveFields();
		}
		protected override void Dispose(bool disposing) {
			// The setter detaches the panel events, unbinds and removes this tool's grid service
			// before disposal.
			if(disposing)
				XRDesignPanel = null;
			base.Dispose(disposing);
		}
	}
}
