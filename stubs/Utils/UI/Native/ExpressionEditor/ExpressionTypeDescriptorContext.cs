/*
 * Stand-in for the UI library's context of an expression editor: the property grid's context with
 * the descriptor of what the expression is edited for.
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
		public bool OnComponentChanging() { return context == null || context.OnComponentChanging(); }
		public void OnComponentChanged() { context?.OnComponentChanged(); }
		public object GetService(Type serviceType) { return context?.GetService(serviceType); }
	}
}
