/*
 * Drop-down editors that pick a type by name and create a new value of it. The base keeps one
 * picker and starts it with the current value's type name. It then shows the picker and creates an
 * instance only when the chosen name differs. The report source editor also disposes the value it
 * replaced.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace DevExpress.XtraReports.Design {
	using System.Windows.Forms;
	using DevExpress.XtraPrinting.Native;
    using System.Drawing.Design;
    using System.Windows.Forms.Design;

	public abstract class TypePickEditor : UITypeEditor {
		TypePickerBase typePicker;
		protected abstract TypePickerBase CreateTypePicker(IServiceProvider provider);
		public override bool IsDropDownResizable { get { return true; } }
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, Object value) {
			if(provider == null) return value;
			IWindowsFormsEditorService svc = (IWindowsFormsEditorService)((IServiceProvider)provider).GetService(typeof(IWindowsFormsEditorService));
			if(this.typePicker == null || this.typePicker.IsDisposed) {
				this.typePicker = CreateTypePicker(provider);
			}
			// A null value gives an empty name, so any non-empty pick counts as a change.
			string oldValueName = GetTypeName(value);
			try {
				this.typePicker.Start(context, svc, oldValueName);
				svc.DropDownControl(this.typePicker);
				if(oldValueName != this.typePicker.TypeName) {
					try {
						// If creation throws, the value becomes null rather than keeping the old
						// one.
						value = CreateValue(provider, this.typePicker.TypeName);
					} catch {
						value = null;
					}
				}
			} catch { } finally {
				// End runs after a failure too.
				this.typePicker.End();
			}
			return value;
		}
		protected virtual string GetTypeName(object value) {
			if(value == null) return string.Empty;
			return this.typePicker.GetTypeName(value.GetType());
		}
		protected virtual object CreateValue(IServiceProvider provider, string typeName) {
			IDesignerHost designerHost = provider.GetService<IDesignerHost>();
			Type reportSourceType = designerHost.GetType(typeName);
			// Resolves the name through the designer host; an unknown name gives null, and so does
			// a created type that is not a component.
			return reportSourceType != null ? Activator.CreateInstance(reportSourceType) as IComponent : null;
		}
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) {
			return context != null && context.Instance != null ? UITypeEditorEditStyle.DropDown : base.GetEditStyle(context);
		}
	}
	public class ReportSourceEditor : TypePickEditor {
		static void DisposeObject(IDisposable obj) {
			if(obj != null) obj.Dispose();
		}
		public override Object EditValue(ITypeDescriptorContext context, IServiceProvider provider, Object value) {
			object valueToDispose = value;
			value = base.EditValue(context, provider, value);
			// Disposes the old value only when it was replaced, including replacement by null.
			if(valueToDispose != value)
				DisposeObject(valueToDispose as IDisposable);
			return value;
		}
		protected override TypePickerBase CreateTypePicker(IServiceProvider provider) {
			var designerHost = provider != null ? provider.GetService<IDesignerHost>() : null;
			var reportDesigner = designerHost != null ? designerHost.GetDesigner(designerHost.RootComponent) as ReportDesignerBase : null;
			// Prefers the picker from the root report's designer and falls back to a default
			// picker when there is none.
			return reportDesigner != null ? reportDesigner.CreateReportSourcePicker() : (TypePickerBase)new ReportSourcePicker();
		}
	}

}
