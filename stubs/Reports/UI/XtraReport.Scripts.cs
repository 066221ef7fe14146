/*
 * Stand-in for the reporting engine's report scripts: their C# source, whether the report is
 * loading, and a compile of the source against the given references that returns its errors.
 */
using System.CodeDom.Compiler;
using Microsoft.CSharp;

namespace DevExpress.XtraReports.UI {
	public partial class XtraReport {
		public bool ReportIsLoading { get; set; }
		public string ScriptsSource { get; set; }
		public CompilerErrorCollection ValidateScripts(string[] references) {
			CompilerParameters parameters = new CompilerParameters() { GenerateInMemory = true };
			foreach(string reference in references)
				if(!string.IsNullOrEmpty(reference))
					parameters.ReferencedAssemblies.Add(reference);
			using(CSharpCodeProvider provider = new CSharpCodeProvider())
				return provider.CompileAssemblyFromSource(parameters, ScriptsSource ?? string.Empty).Errors;
		}
	}
}
