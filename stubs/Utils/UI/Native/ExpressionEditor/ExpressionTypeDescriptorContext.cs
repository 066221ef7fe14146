/*
 * Stand-in for the expression editor's context that hands a given descriptor to the editor while
 * passing everything else to the property grid's context.
 */
using System;
using System.ComponentModel;
using DevExpress.XtraReports.Expressions.Native;

namespace DevExpress.Utils.UI.Native.ExpressionEditor {
	public partial class ExpressionTypeDescriptorContext : ITypeDescriptorContext {
		readonly ITypeDescriptorContext context;
		public ExpressionTypeDescriptorContext(ITypeDescriptorContext context, IExpressionEditorDescriptor descriptor) {
			this.context = context;
			Descriptor = descriptor;
		}
		public IExpressionEditorDescriptor Descriptor { get; private set; }
		public IContainer Container { get { return context?.Container; } }
		public object Instance { get { return context?.Instance; } }
		public PropertyDescriptor PropertyDescriptor { get { return context?.PropertyDescriptor; } }
		public object GetService(Type serviceType) {
			return context?.GetService(serviceType);
		}
		public void OnComponentChanged() {
			context?.OnComponentChanged();
		}
		public bool OnComponentChanging() {
			return context == null || context.OnComponentChanging();
		}
	}
}
