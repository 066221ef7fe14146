/*
 * Copies (or cuts: copies, then deletes) the selected report controls and pastes copies of them
 * into the selected control, or its nearest parent that can hold controls: a copy keeps the type,
 * the browsable property values, the bounds and the child controls of each control as they were
 * when copied. Pasted controls join the designer's container under new names, in one undoable
 * change, and become the selection. Copy and cut are enabled only while a control other than the
 * report or a band is selected.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Linq;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design.Commands {
	public class ClipboardCommandExecutor : CommandExecutorBase {
		class ControlCopy {
			public Type Type;
			public RectangleF Bounds;
			public readonly Dictionary<string, object> Values = new Dictionary<string, object>();
			public readonly List<ControlCopy> Children = new List<ControlCopy>();
		}
		List<ControlCopy> copies = new List<ControlCopy>();
		public ClipboardCommandExecutor(IDesignerHost designerHost) : base(designerHost) {
		}
		IEnumerable<XRControl> CopyableControls {
			get { return selectionServ.GetSelectedComponents().OfType<XRControl>().Where(control => !(control is Band) && control != designerHost.RootComponent); }
		}
		public void OnStatus(object sender, EventArgs e) {
			MenuCommand command = (MenuCommand)sender;
			command.Supported = true;
			command.Enabled = command.CommandID.Equals(StandardCommands.Paste) || CopyableControls.Any();
		}
		public override void ExecCommand(CommandID cmdID) {
			if(cmdID.Equals(StandardCommands.Copy) || cmdID.Equals(StandardCommands.Cut)) {
				copies = CopyableControls.Select(Copy).ToList();
				if(cmdID.Equals(StandardCommands.Cut) && copies.Count > 0)
					((IMenuCommandService)designerHost.GetService(typeof(IMenuCommandService))).GlobalInvoke(StandardCommands.Delete);
				return;
			}
			XRControl parent = selectionServ.PrimarySelection as XRControl;
			while(parent != null && !(designerHost.GetDesigner(parent) is XRControlDesignerBase designer && designer.CanHaveChildren))
				parent = parent.Parent;
			if(parent == null || copies.Count == 0)
				return;
			List<XRControl> pasted = new List<XRControl>();
			new TransactionHelper(designerHost).PerformInTransaction("Paste", () => {
				foreach(ControlCopy copy in copies)
					pasted.Add(Paste(copy, parent));
			});
			selectionServ.SetSelectedComponents(pasted.ToArray(), SelectionTypes.Replace);
		}
		static ControlCopy Copy(XRControl control) {
			ControlCopy copy = new ControlCopy() { Type = control.GetType(), Bounds = control.BoundsF };
			foreach(PropertyDescriptor property in TypeDescriptor.GetProperties(control, new Attribute[] { BrowsableAttribute.Yes }))
				if(!property.IsReadOnly && property.Name != "Name")
					copy.Values[property.Name] = property.GetValue(control);
			foreach(XRControl child in control.Controls)
				copy.Children.Add(Copy(child));
			return copy;
		}
		XRControl Paste(ControlCopy copy, XRControl parent) {
			XRControl control = (XRControl)designerHost.CreateComponent(copy.Type);
			PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(control);
			foreach(KeyValuePair<string, object> value in copy.Values)
				properties[value.Key].SetValue(control, value.Value);
			control.BoundsF = copy.Bounds;
			XRControlDesignerBase.RaiseCollectionChanging(parent, changeServ);
			parent.Controls.Add(control);
			XRControlDesignerBase.RaiseCollectionChanged(parent, changeServ);
			foreach(ControlCopy child in copy.Children)
				Paste(child, control);
			return control;
		}
	}
}
