/*
 * Routes report storage requests to one shared tool, created lazily as the default interactive
 * tool unless another was registered, with every call serialized on a single lock.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Native {
	static class ReportStorageServiceInteractive {
		private static readonly object padlock = new object();
		static IReportStorageToolInteractive tool;
		static IReportStorageToolInteractive Tool {
			get {
				// Also recreates the default after a null was registered.
				if(tool == null) {
					tool = new ReportStorageToolInteractive();
				}
				return tool;
			}
		}
		public static void RegisterTool(IReportStorageToolInteractive tool) {
			lock(padlock) {
				StackTrace stackTrace = new StackTrace();
				StackFrame[] stackFrames = stackTrace.GetFrames();
				// The tool is replaced only when no frame on the current call stack belongs to a
				// type with that full name; otherwise the call returns without any change.
				bool executedFromScripting = stackFrames.All(x => {
					Type type = x.GetMethod().DeclaringType;
					return type == null || type.FullName != "ScriptingNamespace.ScriptingReport";
				});
				if(executedFromScripting) {
					ReportStorageServiceInteractive.tool = tool;
				}
			}
		}
		public static string GetNewUrl() {
			lock(padlock) {
				return Tool.GetNewUrl();
			}
		}
		public static string SetNewData(XtraReport report, string defaultUrl) {
			lock(padlock) {
				return Tool.SetNewData(report, defaultUrl);
			}
		}
		public static string[] GetStandardUrls(ITypeDescriptorContext context) {
			lock(padlock) {
				return Tool.GetStandardUrls(context);
			}
		}
		public static bool GetStandardUrlsSupported(ITypeDescriptorContext context) {
			lock(padlock) {
				return Tool.GetStandardUrlsSupported(context);
			}
		}
	}
}
