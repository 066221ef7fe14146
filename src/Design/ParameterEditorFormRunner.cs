/*
 * Opens the parameter editor on a parameter: a dialog that hosts the editor's content, driven by
 * its controller. On OK, when the names are valid, the controller writes the edited settings to
 * the parameter; for a parameter already on the designer surface this is one undoable change, and
 * the boundary parameters of a range value source are added to or removed from the surface with
 * it. Names are checked through ValidateName, whose handlers reject a name by throwing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraReports.Design.ParameterEditor;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	public class ParameterEditorFormRunner {
		readonly IServiceProvider serviceProvider;
		/// <summary>
		/// Each run forwards the controller's checks here; with no handler attached, every name
		/// passes.
		/// </summary>
		public event Action<string> ValidateName;
		public ParameterEditorFormRunner(IServiceProvider serviceProvider) {
			this.serviceProvider = serviceProvider;
		}
		public DialogResult Run(Parameter parameter, bool newParameter) {
			return Run(parameter, newParameter, parameter?.Name);
		}
		public DialogResult Run(XRControlParameter parameter, string caption) {
			// A control parameter is always edited as a new one, under a caption the caller gives.
			return Run(parameter, true, caption);
		}
		DialogResult Run(Parameter parameter, bool newParameter, string caption) {
			IDesignerHost host = serviceProvider.GetService<IDesignerHost>();
			var content = new ParameterEditorContentControl { Dock = DockStyle.Fill };
			content.Initialize(host);
			var controller = new ParameterEditorController(content, host);
			// Collects the range settings the controller drops during editing. Their boundary
			// parameters are destroyed only on OK, in Submit.
			var removedRanges = new List<RangeParametersSettings>();
			controller.ValidateName += name => ValidateName?.Invoke(name);
			// Lets the editor see the report parameters declared before this one.
			controller.GetPreviousParameters += GetPreviousParameters;
			controller.OnRemoveRangeSettings += settings => removedRanges.Add(settings);
			controller.Initialize(parameter, newParameter);
			// The OK button carries no DialogResult, so invalid content keeps the dialog open. The
			// result is set only after Submit returns, and the form is disposed when the dialog
			// ends.
			using(Form form = CreateForm(content, caption)) {
				((Button)form.AcceptButton).Click += (s, e) => {
					if(!content.IsValid)
						return;
					Submit(host, controller, parameter, removedRanges);
					form.DialogResult = DialogResult.OK;
				};
				return DialogRunner.ShowDialog(form, serviceProvider);
			}
		}
		static Form CreateForm(ParameterEditorContentControl content, string caption) {
			var form = new Form { Text = caption, Width = 760, Height = 380, StartPosition = FormStartPosition.CenterParent, MinimizeBox = false, MaximizeBox = false, ShowInTaskbar = false };
			var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 34 };
			var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
			var ok = new Button { Text = "OK" };
			buttons.Controls.Add(cancel);
			buttons.Controls.Add(ok);
			form.Controls.Add(content);
			form.Controls.Add(buttons);
			form.AcceptButton = ok;
			form.CancelButton = cancel;
			return form;
		}
		static void Submit(IDesignerHost host, ParameterEditorController controller, Parameter parameter, List<RangeParametersSettings> removedRanges) {
			// With no host, or for a parameter not sited on the designer surface, the settings are
			// written directly, outside any undo transaction and with no change notifications.
			if(host == null || parameter.Site == null) {
				controller.Submit();
				return;
			}
			var changeService = host.GetService<IComponentChangeService>();
			PropertyDescriptor settingsProperty = TypeDescriptor.GetProperties(parameter)["ValueSourceSettings"];
			// Everything below is one undo unit. Disposing the transaction uncommitted, as on an
			// exception, cancels it.
			using(DesignerTransaction transaction = host.CreateTransaction("Edit " + parameter.Name)) {
				// Kept so that after Submit it is known whether the settings object was replaced.
				object oldSettings = parameter.ValueSourceSettings;
				// Changing is raised before the settings are written, so the change is recorded
				// from the old state.
				changeService?.OnComponentChanging(parameter, null);
				controller.Submit();
				// A range value source puts its start and end parameters on the surface. Ones
				// already sited are left as they are.
				if(parameter.ValueSourceSettings is RangeParametersSettings range) {
					AddToContainer(host, range.StartParameter);
					AddToContainer(host, range.EndParameter);
				}
				// Ranges dropped during editing lose their boundary parameters, unless that same
				// settings object ended up current again.
				foreach(RangeParametersSettings removed in removedRanges.Where(x => x != parameter.ValueSourceSettings)) {
					DestroyComponent(host, removed.StartParameter);
					DestroyComponent(host, removed.EndParameter);
				}
				changeService?.OnComponentChanged(parameter, null, null, null);
				// A replaced settings object is also reported as a change of the
				// ValueSourceSettings property, with old and new values.
				if(oldSettings != parameter.ValueSourceSettings)
					changeService?.OnComponentChanged(parameter, settingsProperty, oldSettings, parameter.ValueSourceSettings);
				transaction.Commit();
			}
		}
		static void AddToContainer(IDesignerHost host, RangeBoundaryParameter boundary) {
			// An unsited boundary is added under its own name.
			if(boundary != null && boundary.Site == null)
				host.Container.Add(boundary, boundary.Name);
		}
		static void DestroyComponent(IDesignerHost host, RangeBoundaryParameter boundary) {
			// Unsited boundaries were never on the surface and need no destroying.
			if(boundary != null && boundary.Site != null)
				host.DestroyComponent(boundary);
		}
		IEnumerable<IParameter> GetPreviousParameters(IParameter parameter) {
			var report = serviceProvider.GetService<IDesignerHost>()?.RootComponent as XtraReport;
			if(report == null)
				return Enumerable.Empty<IParameter>();
			// Takes the report's parameters that come before the given one in collection order,
			// each expanded with AllParameters. If the given one is not in the collection, all are
			// taken. ToList fixes the result, so later changes to the collection do not alter it.
			return report.Parameters.TakeWhile(x => x != parameter).SelectMany(x => x.AllParameters()).Cast<IParameter>().ToList();
		}
	}
}
