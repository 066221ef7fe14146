/*
 * Base for ribbon item logic that mirrors the selected report elements and runs one design
 * command. UpdateDesignPanel attaches the logic to a design panel. On activation the logic
 * subscribes to that panel's selection and component-change services, and on deactivation it
 * unsubscribes again. On a selection or property change, it reads a value from each affected
 * component through GetValueFromComponent and shows that value only when all components agree;
 * otherwise it resets the item. Subclasses decide which events matter, supply and display values,
 * and call ExecCommand to send the user's choice to the panel.
 */
using System;
using System.Collections;
using System.ComponentModel.Design;
using System.Linq;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.UserDesigner.Native {
    public abstract class CommandBarItemLogicBase : IDisposable {
        BarItem barItem;
        XRDesignPanel designPanel;
        /// <summary>
        /// Stored on activation. They stay set after deactivation, though their handlers are then
        /// removed.
        /// </summary>
        ISelectionService selectionService;
        IComponentChangeService changeService;
        protected ISelectionService SelectionService { get { return selectionService; } }
        protected IComponentChangeService ChangeService { get { return changeService; } }
        protected BarItem BarItem { get { return barItem; } }
        protected XRDesignPanel DesignPanel { get { return designPanel; } }
        protected abstract ReportCommand Command { get; }
        protected abstract bool UseSelectionChangedLogic { get; }
        protected abstract bool UseComponentChangedLogic { get; }
        public CommandBarItemLogicBase(BarItem barItem) {
            this.barItem = barItem;
        }
        public abstract void Init();
        protected abstract void ResetBarItemValue();
        protected abstract void SetBarItemValue(object value);
        protected SuperToolTip CreateToolTip(string title) {
            return CreateToolTip(title, string.Empty);
        }
        protected SuperToolTip CreateToolTip(string title, string description) {
            SuperToolTip toolTip = new SuperToolTip();
            if (!string.IsNullOrEmpty(title)) {
                ToolTipTitleItem titleItem = new ToolTipTitleItem { Text = title };
                toolTip.Items.Add(titleItem);
            }
            if (!string.IsNullOrEmpty(description)) {
                ToolTipItem textItem = new ToolTipItem { Text = description };
                toolTip.Items.Add(textItem);
            }
            return toolTip;
        }
        /// <summary>
        /// Null means no value, which makes UpdateBarItemValueFromComponents reset the item.
        /// </summary>
        protected virtual object GetValueFromComponent(object component) {
            return null;
        }
        protected virtual bool RefreshOnComponentChanged(object component, string propertyName) {
            return false;
        }
        protected internal virtual void ClearEditor() {
        }
        /// <summary>
        /// Moves the Activated subscription from the old panel to the new one. Service
        /// subscriptions happen only later, when the new panel activates. A null panel simply
        /// leaves the logic detached.
        /// </summary>
        internal void UpdateDesignPanel(XRDesignPanel designPanel) {
            UnsubscriveDesignPanelEvents();
            this.designPanel = designPanel;
            SubscribeDesignPanelEvents();
        }
        void UnsubscriveDesignPanelEvents() {
            if (DesignPanel != null) {
                DesignPanel.Activated -= OnDesignPanelActivated;
            }
        }
        /// <summary>
        /// Deactivated is removed by its own handler, not by UnsubscriveDesignPanelEvents.
        /// </summary>
        void SubscribeDesignPanelEvents() {
            if (DesignPanel != null) {
                DesignPanel.Activated += OnDesignPanelActivated;
                DesignPanel.Deactivated += OnDesignPanelDeactivated;
            }
        }
        protected virtual void OnDesignPanelActivated(object sender, EventArgs e) {
            selectionService = DesignPanel.GetService<ISelectionService>();
            if (selectionService != null) {
                selectionService.SelectionChanged += OnSelectionChanged;
            }
            changeService = DesignPanel.GetService<IComponentChangeService>();
            if(changeService != null) {
                changeService.ComponentChanged += OnComponentChanged;
            }
        }
        protected virtual void OnDesignPanelDeactivated(object sender, EventArgs e) {
            // Uses the sender rather than DesignPanel, so the panel that actually deactivated is
            // cleaned up even after DesignPanel has moved to another one. The services are fetched
            // from it again rather than taken from the fields.
            var designPanel = (XRDesignPanel)sender;
            designPanel.Deactivated -= OnDesignPanelDeactivated;
            var selService = designPanel.GetService<ISelectionService>();
            var changeServ = designPanel.GetService<IComponentChangeService>();
            if (selService != null) {
                selService.SelectionChanged -= OnSelectionChanged;
            }
            if(changeServ != null) {
                changeServ.ComponentChanged -= OnComponentChanged;
            }
        }
        void OnComponentChanged(object sender, ComponentChangedEventArgs e) {
            if (UseComponentChangedLogic) {
                // Member is null when the whole component changed, so subclasses then get a null
                // property name.
                if (RefreshOnComponentChanged(e.Component, e.Member != null ? e.Member.Name : null))
                    UpdateBarItemValueFromComponents(new object[] { e.Component });
            }
        }
        void OnSelectionChanged(object sender, EventArgs e) {
            if (UseSelectionChangedLogic) {
                // A disabled item never shows selection values; it is reset instead.
                if (BarItem.Enabled)
                    UpdateBarItemValueFromSelectedComponents();
                else
                    ResetBarItemValue();
            }
        }
        /// <summary>
        /// Needs at least one component, because the first one is read unguarded. For example,
        /// three selected elements with values 8, 8, 8 show 8, while 8, 8, 10 reset the item. A
        /// null first value resets at once without reading the rest.
        /// </summary>
        protected void UpdateBarItemValueFromComponents(object[] components) {
            object value = GetValueFromComponent(components[0]);
            if (value == null) {
                ResetBarItemValue();
                return;
            }
            for (int i = 1; i < components.Length; i++) {
                object otherValue = GetValueFromComponent(components[i]);
                // object.Equals compares by value, so two boxed 8s count as equal.
                if (!object.Equals(value, otherValue)) {
                    ResetBarItemValue();
                    return;
                }
            }
            SetBarItemValue(value);
        }
        protected void UpdateBarItemValueFromSelectedComponents() {
            // Works only after activation, since SelectionService is set only then. An empty
            // selection resets the item.
            ICollection components = SelectionService.GetSelectedComponents();
            if (components.Count > 0) {
                object[] componentsArray = components.Cast<object>().ToArray();
                UpdateBarItemValueFromComponents(componentsArray);
            } else {
                ResetBarItemValue();
            }
        }
        protected void ExecCommand(object arg) {
            // Does nothing before a panel is attached. The argument is passed as the command's
            // single parameter.
            if (DesignPanel != null)
                DesignPanel.ExecCommand(Command, new object[] { arg });
        }
        public virtual void Dispose() {
            // Only the Activated handler is removed here; service handlers are removed on
            // deactivation.
            UnsubscriveDesignPanelEvents();
        }
    }
}
