/*
 * The tabs of a report's design panel: the designer view, the preview, the HTML view and the
 * report's scripts; the tab commands select their page. SelectScript gives an event of a
 * component its script handler: a new one is named after the component and the event and added to
 * the scripts, otherwise the current one is kept; the scripts page then shows the handler. Text
 * typed on the scripts page is the report's scripts. Each page leaves enabled only the commands it
 * takes.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	[ToolboxItem(false)]
	public class ReportTabControl : TabControl {
		readonly IDesignerHost host;
		readonly TextBox scriptsText;
		/// <summary>
		/// True while ShowScripts fills the text box, so the TextChanged handler doesn't write that
		/// text back to the report.
		/// </summary>
		bool updating;
		public ReportTabControl(IDesignerHost host, Control designView) {
			this.host = host;
			Alignment = TabAlignment.Bottom;
			// A multiline monospace editor without wrapping, which keeps Enter and Tab as typed
			// text instead of moving focus.
			scriptsText = new TextBox() { Multiline = true, AcceptsReturn = true, AcceptsTab = true, WordWrap = false, ScrollBars = ScrollBars.Both, Font = new Font(FontFamily.GenericMonospace, 9f) };
			scriptsText.TextChanged += (s, e) => { if(!updating) SetScripts(scriptsText.Text); };
			TabPages.Add(CreatePage("Designer", designView));
			TabPages.Add(new TabPage("Preview"));
			TabPages.Add(new TabPage("HTML View"));
			TabPages.Add(CreatePage("Scripts", scriptsText));
			IMenuCommandService menuService = host.GetService(typeof(IMenuCommandService)) as IMenuCommandService;
			CommandID[] tabCommands = Commands.ReportTabControlCommands.AllCommands;
			for(int i = 0; i < tabCommands.Length && menuService != null; i++) {
				// Copied on each pass because the lambda would otherwise capture the shared loop
				// variable, and every command would select the same page. Command i selects tab
				// page i, and no commands are added without a menu service.
				int index = i;
				menuService.AddCommand(new MenuCommand((sender, e) => SelectedIndex = index, tabCommands[i]));
			}
			// The Designer page gets no handler; each other page adjusts command states through
			// the focused control service while it is the selected tab.
			Commands.CommandAdjuster adjuster = new Commands.CommandAdjuster();
			RegisterPage(TabPages[TabIndices.Preview], adjuster.AdjustPreviewCommands);
			RegisterPage(TabPages[TabIndices.Html], adjuster.AdjustWebBrowserCommands);
			RegisterPage(TabPages[TabIndices.Scripts], adjuster.AdjustScriptsCommands);
		}
		/// <summary>
		/// Looked up on each use, so it may be null and every caller checks.
		/// </summary>
		IFocusedControlService FocusedControlService { get { return host.GetService(typeof(IFocusedControlService)) as IFocusedControlService; } }
		void RegisterPage(TabPage page, Action<IServiceProvider> adjust) {
			FocusedControlService?.RegisterHandler(() => SelectedTab == page, adjust, page);
		}
		XtraReport Report { get { return host.RootComponent as XtraReport; } }
		static TabPage CreatePage(string text, Control content) {
			TabPage page = new TabPage(text);
			content.Dock = DockStyle.Fill;
			page.Controls.Add(content);
			return page;
		}
		protected override void OnSelectedIndexChanged(EventArgs e) {
			// Command states are adjusted for the newly selected page before the event is raised,
			// and the scripts page reloads the report's current source.
			FocusedControlService?.HandleFocusedControl(host);
			if(SelectedIndex == TabIndices.Scripts)
				ShowScripts();
			base.OnSelectedIndexChanged(e);
		}
		public string SelectScript(ITypeDescriptorContext context, string eventName, bool isNew) {
			string name = isNew ? AddHandler(context.Instance, eventName) : context.PropertyDescriptor.GetValue(context.Instance) as string;
			SelectedIndex = TabIndices.Scripts;
			ShowScripts();
			// Finds the first occurrence of the name followed by an opening parenthesis, such as
			// "xrLabel1_BeforePrint(", and selects just the name. With no name or no match,
			// nothing is selected.
			int index = string.IsNullOrEmpty(name) ? -1 : scriptsText.Text.IndexOf(name + "(", StringComparison.Ordinal);
			if(index >= 0)
				scriptsText.Select(index, name.Length);
			return name;
		}
		string AddHandler(object instance, string eventName) {
			IComponent component = instance as IComponent ?? (instance is XRControlScripts ? ((XRControlScripts)instance).Control : null);
			// For example, "OnBeforePrint" becomes "BeforePrint"; a component that isn't sited
			// gives the base name "handler_BeforePrint".
			string eventShortName = eventName.StartsWith("On", StringComparison.Ordinal) ? eventName.Substring(2) : eventName;
			string baseName = (component != null && component.Site != null ? component.Site.Name : "handler") + "_" + eventShortName;
			string source = Report.ScriptsSource ?? string.Empty;
			string[] methods = MethodPicker.GetScriptMethods(source).ToArray();
			string name = baseName;
			// If "xrLabel1_BeforePrint" is already a script method, this tries
			// "xrLabel1_BeforePrint1", then "xrLabel1_BeforePrint2", and so on until the name is
			// free.
			for(int i = 1; methods.Contains(name); i++)
				name = baseName + i;
			// Starts the new method on its own line when the source doesn't already end with a
			// line feed.
			if(source.Length > 0 && !source.EndsWith("\n", StringComparison.Ordinal))
				source += Environment.NewLine;
			source += "private void " + name + "(object sender, " + GetEventArgsTypeName(component, eventShortName) + " e) {" + Environment.NewLine + Environment.NewLine + "}" + Environment.NewLine;
			SetScripts(source);
			return name;
		}
		static string GetEventArgsTypeName(IComponent component, string eventName) {
			// Takes the type of the second parameter of the event delegate's Invoke. It falls back
			// to System.EventArgs when there is no component, no event of that name, or the
			// delegate doesn't take two parameters.
			EventDescriptor descriptor = component == null ? null : TypeDescriptor.GetEvents(component)[eventName];
			System.Reflection.ParameterInfo[] parameters = descriptor == null ? null : descriptor.EventType.GetMethod("Invoke").GetParameters();
			return parameters != null && parameters.Length == 2 ? parameters[1].ParameterType.FullName : typeof(EventArgs).FullName;
		}
		void SetScripts(string source) {
			XtraReport report = Report;
			// Returns on an unchanged value; otherwise sets the value through the property
			// descriptor, so the designer's component change notifications are raised.
			if(report == null || report.ScriptsSource == source)
				return;
			TypeDescriptor.GetProperties(report)["ScriptsSource"].SetValue(report, source);
		}
		void ShowScripts() {
			updating = true;
			try {
				scriptsText.Text = Report == null ? string.Empty : Report.ScriptsSource;
			} finally {
				updating = false;
			}
		}
	}
}
