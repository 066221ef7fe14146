/*
 * Signals a rejected expression. It either carries its own message or wraps another exception and
 * reuses that exception's message.
 */
namespace DevExpress.XtraReports.Design {
	using System;

	public class ExpressionValidationException : Exception {
		public ExpressionValidationException(string message) : base(message) { }
		public ExpressionValidationException(Exception innerException)
			: base(innerException.Message, innerException) {
		}
	}
}
