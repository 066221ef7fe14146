/*
 * Stand-in for the reporting engine's report: a plain report class is a designed root, the
 * report's script source, whether its layout is being loaded, and the scripts compiled against
 * the given assemblies to list their errors.
 */
using System.CodeDom.Compiler;
using System.Linq;
using Microsoft.CSharp;

namespace DevExpress.XtraReports.UI {
	[RootClass]
	public partial class XtraReport {
		public string ScriptsSource { get; set; }
		public bool ReportIsLoading { get; internal set; }
		public CompilerErrorCollection ValidateScripts(string[] references) {
			using(CSharpCodeProvider provider = new CSharpCodeProvider()) {
				CompilerParameters parameters = new CompilerParameters(new[] { "System.dll", typeof(XtraReport).Assembly.Location }.Concat(references.Where(x => !string.IsNullOrEmpty(x))).ToArray()) { GenerateInMemory = true };
				return provider.CompileAssemblyFromSource(parameters, ScriptsSource).Errors;
			}
		}
	}
}
