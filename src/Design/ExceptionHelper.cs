/*
 * Treats an exception as critical when it is one of six fixed types, or a subclass of one, since
 * the checks use is.
 */
using System;
using System.Threading;
namespace DevExpress.XtraReports.Design {
	public static class ExceptionHelper {
		public static bool IsCriticalException(Exception ex) {
			return ex is NullReferenceException || ex is StackOverflowException || ex is OutOfMemoryException ||
				ex is ThreadAbortException || ex is IndexOutOfRangeException || ex is AccessViolationException;
		}
	}
}
