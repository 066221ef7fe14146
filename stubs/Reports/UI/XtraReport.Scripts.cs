/*
 * Stand-in for the reporting engine's report, its scripts part: the scripts source, compiled
 * against the given references to validate it, and whether the report is being loaded.
 */
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Linq;
using Microsoft.CSharp;

namespace DevExpress.XtraReports.UI {
	public partial class XtraReport {
		[DefaultValue("")]
		public string ScriptsSource { get; set; } = string.Empty;
		[Browsable(false)]
		public bool ReportIsLoading { get { return Site?.GetService(typeof(IDesignerHost)) is IDesignerHost host && host.Loading; } }
		public CompilerErrorCollection ValidateScripts(string[] references) {
			var parameters = new CompilerParameters(references.Where(r => !string.IsNullOrEmpty(r)).ToArray()) { GenerateInMemory = true };
			using(var provider = new CSharpCodeProvider())
				return provider.CompileAssemblyFromSource(parameters, ScriptsSource).Errors;
		}
	}
}
