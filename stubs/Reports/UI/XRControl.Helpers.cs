/*
 * Stand-in for the reporting engine's report control: its data bindings and expression bindings,
 * the collection a child joins or leaves when its Parent changes.
 */
using System.ComponentModel;

namespace DevExpress.XtraReports.UI {
	public partial class XRControl {
		XRBindingCollection dataBindings;
		[Browsable(false)]
		public XRBindingCollection DataBindings { get { return dataBindings ?? (dataBindings = new XRBindingCollection()); } }
		internal virtual void AddChild(XRControl child) {
			Controls.Add(child);
		}
		internal virtual void RemoveChild(XRControl child) {
			Controls.Remove(child);
		}
	}
}
