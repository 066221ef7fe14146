/*
 * Base of the designer's command executors. It keeps the designer host, its selection and
 * component-change services and the root report's designer, and the arguments of the command
 * being run, which ExecCommand reads by position or by type.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design.Commands {
	public abstract partial class CommandExecutorBase : IDisposable {
		/// <summary>
		/// The host the executor serves. The constructor reads every service and the root designer
		/// from it once, so a later change of root component is not picked up by those fields.
		/// </summary>
		protected IDesignerHost designerHost;
		protected ISelectionService selectionServ;
		protected IComponentChangeService changeServ;
		protected ReportDesignerBase reportDesigner;
		/// <summary>
		/// This is never null, because the setter replaces null with an empty array. GetParameter
		/// and callers that index it can therefore loop without a null check.
		/// </summary>
		protected object[] parameters = new object[0];

		protected CommandExecutorBase(IDesignerHost designerHost) {
			this.designerHost = designerHost;
			selectionServ = designerHost.GetService<ISelectionService>();
			changeServ = designerHost.GetService<IComponentChangeService>();
			// This is null when the host has no root component yet, or when the root's designer is
			// not a ReportDesignerBase.
			reportDesigner = designerHost.RootComponent != null ? designerHost.GetDesigner(designerHost.RootComponent) as ReportDesignerBase : null;
		}
		protected XtraReport RootReport { get { return designerHost.RootComponent as XtraReport; } }
		internal object[] Parameters {
			get { return parameters; }
			// Assigning null leaves an empty array, so GetParameter then returns the default
			// value.
			set { parameters = value ?? new object[0]; }
		}
		protected T GetParameter<T>() {
			// When no parameter is a T, this returns default(T), for example null for a string or
			// Color.Empty for a Color.
			return GetParameter(default(T));
		}
		/// <summary>
		/// This returns the first parameter, in array order, that is a T, else defaultValue. For
		/// example, with parameters {"Arial", 12f}, GetParameter&lt;float&gt;(0f) returns 12 and
		/// GetParameter&lt;string&gt;("") returns "Arial". A null entry never matches, because "is"
		/// fails on null.
		/// </summary>
		protected T GetParameter<T>(T defaultValue) {
			foreach(object parameter in parameters)
				if(parameter is T)
					return (T)parameter;
			return defaultValue;
		}
		protected void RaiseComponentChanging(object component, string propertyName) {
			// The property is looked up by name. When the host has no change service, nothing is
			// raised.
			changeServ?.OnComponentChanging(component, Accessor.GetPropertyDescriptor(component, propertyName));
		}
		protected void RaiseComponentChanged(object component, string propertyName) {
			// The old and new values are passed as null, so listeners learn only which property
			// changed.
			changeServ?.OnComponentChanged(component, Accessor.GetPropertyDescriptor(component, propertyName), null, null);
		}
		public virtual void ExecCommand(CommandID cmdID) {
		}
		public virtual bool OnUpdateCommandCheck(IComponent component, CommandID cmdID) {
			// By default no command shows as checked.
			return false;
		}
		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		/// <summary>
		/// The base holds nothing to release; subclasses override this to free their own resources.
		/// </summary>
		protected virtual void Dispose(bool disposing) {
		}
	}
}
