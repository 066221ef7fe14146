using System;
using System.ComponentModel.Design;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.Design.ParameterEditor;
using DevExpress.XtraReports.Parameters;
using Xunit;

namespace Tests {
	// The designer's UI service for a test: a dialog shown through it is shown modeless, filled in by
	// the test as a user would, then closed with the button the test names (OK is clicked).
	sealed class DialogDriver : IUIService, IDisposable {
		readonly IServiceContainer container;
		readonly Func<Form, DialogResult> fill;
		public int Shown;
		public DialogDriver(IDesignerHost host, Func<Form, DialogResult> fill) {
			container = (IServiceContainer)host;
			this.fill = fill;
			container.RemoveService(typeof(IUIService));
			container.AddService(typeof(IUIService), this);
		}
		public DialogResult ShowDialog(Form form) {
			Shown++;
			form.Show();
			DialogResult button = fill(form);
			if(button == DialogResult.OK)
				((Button)form.AcceptButton).PerformClick();
			else
				form.DialogResult = button;
			form.Close();
			DialogResult result = form.Visible ? DialogResult.None : form.DialogResult;
			if(form.Visible) {
				form.DialogResult = DialogResult.Cancel;
				form.Close();
			}
			return result;
		}
		public void Dispose() {
			container.RemoveService(typeof(IUIService));
		}
		public static T Find<T>(Control parent) where T : Control {
			foreach(Control control in parent.Controls) {
				if(control is T found)
					return found;
				T inner = Find<T>(control);
				if(inner != null)
					return inner;
			}
			return null;
		}
		public System.Collections.IDictionary Styles { get; } = new System.Collections.Hashtable();
		public bool CanShowComponentEditor(object component) { return false; }
		public IWin32Window GetDialogOwnerWindow() { return null; }
		public void SetUIDirty() { }
		public bool ShowComponentEditor(object component, IWin32Window parent) { return false; }
		public void ShowError(string message) { throw new InvalidOperationException(message); }
		public void ShowError(Exception ex) { throw ex; }
		public void ShowError(Exception ex, string message) { throw new InvalidOperationException(message, ex); }
		public void ShowMessage(string message) { }
		public void ShowMessage(string message, string caption) { }
		public DialogResult ShowMessage(string message, string caption, MessageBoxButtons buttons) { return DialogResult.OK; }
		public bool ShowToolWindow(Guid toolWindow) { return false; }
	}

	public class ParameterAndExpressionTests {
		static IParameterEditorView View(Form form) {
			return DialogDriver.Find<ParameterEditorContentControl>(form);
		}

		[Fact]
		public void ParameterEditorWritesWhatTheUserSetsAndTheReportKeepsIt() {
			using(var designer = new OpenDesigner())
			using(new DialogDriver(designer.Host, form => {
				IParameterEditorView view = View(form);
				view.Description = "Start date";
				view.Type = typeof(DateTime);
				view.DefaultValue = new DateTime(2024, 5, 1);
				view.ShowInParametersPanel = false;
				view.AllowNullValue = true;
				view.ValueSource = ValueSourceSettingsType.StaticList;
				view.StaticListSettings.FilterString = "[Year] > 2000";
				return DialogResult.OK;
			})) {
				var parameter = new Parameter { Name = "startDate", Type = typeof(int) };
				Assert.Equal(DialogResult.OK, new ParameterEditorFormRunner(designer.Host).Run(parameter, true));
				new ParameterEditorHelper(designer.Host).AddToContainer(parameter.AllParameters(), designer.Report, "Parameters", () => designer.Report.Parameters.Add(parameter));

				Parameter saved = designer.Report.Parameters["startDate"];
				Assert.Same(parameter, saved);
				Assert.Equal("Start date", saved.Description);
				Assert.Equal(typeof(DateTime), saved.Type);
				Assert.Equal(new DateTime(2024, 5, 1), saved.Value);
				Assert.False(saved.Visible);
				Assert.True(saved.AllowNull);
				Assert.Equal("[Year] > 2000", Assert.IsType<StaticListLookUpSettings>(saved.ValueSourceSettings).FilterString);
				Assert.Same(saved, designer.Host.Container.Components["startDate"]);
			}
		}
	}
}
