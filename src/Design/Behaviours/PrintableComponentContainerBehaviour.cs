/*
 * Shows the panel's empty hint with its own localized text. The empty check and the drawing stay
 * in the base panel behaviour.
 */
using System;
using DevExpress.XtraReports.Localization;

namespace DevExpress.XtraReports.Design.Behaviours {
	class PrintableComponentContainerBehaviour : PanelDesignerBehaviour {
		protected override string Text { get { return ReportStringId.UD_EmptyIndicatorTextForPrintableComponentContainer.GetString(); } }
		public PrintableComponentContainerBehaviour(IServiceProvider servProvider)
			: base(servProvider) {
		}
	}
}
