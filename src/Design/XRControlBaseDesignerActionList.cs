/*
 * Base of the smart-tag lists of a report control: the control, its designer and the services of
 * its site, whether its in-place text editor is open, a property item whose display name is a
 * localized string, whether the designer's data-binding mode allows expressions or data bindings,
 * and a property's expression (evaluated before printing), read and written with change
 * notifications; the expression item of a property where expressions are allowed, else its
 * binding item where bindings exist.
 */
using System.ComponentModel.Design;
using DevExpress.XtraReports.Localization;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	public class XRControlBaseDesignerActionList : XRComponentDesignerActionList {
		const string EventName = "BeforePrint";
		public XRControlBaseDesignerActionList(XRControlDesigner designer) : base(designer) {
		}
		protected XRControlDesigner ControlDesigner { get { return (XRControlDesigner)designer; } }
		protected bool IsInplaceEditingMode { get { return (designer as XRTextControlBaseDesigner)?.IsInplaceEditingMode ?? false; } }
		protected XRControl XRControl { get { return (XRControl)Component; } }
		protected XRControl Control { get { return XRControl; } }
		protected System.IServiceProvider ServiceProvider { get { return Component.Site; } }
		protected T GetService<T>() where T : class {
			return GetService(typeof(T)) as T;
		}
		DataBindingMode BindingMode { get { return GetService<IDataBindingService>()?.Mode ?? DataBindingMode.Expressions; } }
		protected bool CanHaveExpressions { get { return BindingMode != DataBindingMode.Bindings; } }
		protected bool CanHaveDataBindings { get { return BindingMode == DataBindingMode.Bindings; } }
		protected bool DataBindingsExist { get { return XRControl.DataBindings.Count > 0; } }
		protected string GetExpression(string propertyName) {
			return XRControl.ExpressionBindings[EventName, propertyName]?.Expression ?? string.Empty;
		}
		protected void SetExpression(string propertyName, string expression) {
			XRControlDesignerBase.RaiseComponentChanging(ChangeService, XRControl, "ExpressionBindings");
			ExpressionBinding binding = XRControl.ExpressionBindings[EventName, propertyName];
			if(string.IsNullOrEmpty(expression)) {
				if(binding != null)
					XRControl.ExpressionBindings.Remove(binding);
			} else if(binding != null)
				binding.Expression = expression;
			else
				XRControl.ExpressionBindings.Add(new ExpressionBinding(EventName, propertyName, expression));
			XRControlDesignerBase.RaiseComponentChanged(ChangeService, XRControl, "ExpressionBindings", null, null);
		}
		protected bool TryCreatePropertyItem(System.Func<DesignerActionPropertyItem> createExpressionItem, System.Func<DesignerActionPropertyItem> createBindingItem, out DesignerActionPropertyItem item) {
			item = CanHaveExpressions ? createExpressionItem() : CanHaveDataBindings && DataBindingsExist ? createBindingItem() : null;
			return item != null;
		}
		protected DesignerActionPropertyItem CreatePropertyItem(string memberName, ReportStringId displayNameId) {
			return new DesignerActionPropertyItem(memberName, displayNameId.GetString());
		}
	}
}
