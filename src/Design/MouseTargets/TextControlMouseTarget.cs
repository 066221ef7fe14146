/*
 * Mouse target for text controls whose double-click opens the designer's in-place editor, with
 * Designer recast to the text-control designer type.
 */
using DevExpress.XtraReports.UI;
using System;
using System.ComponentModel;

namespace DevExpress.XtraReports.Design.MouseTargets {
	class TextControlMouseTarget : ControlMouseTarget {
		protected new XRTextControlBaseDesigner Designer { get { return (XRTextControlBaseDesigner)base.Designer; } }
		public TextControlMouseTarget(XRControl xrControl, IServiceProvider servProvider) : base(xrControl, servProvider) {
		}
		public override void HandleDoubleClick(object sender, BandMouseEventArgs e) {
			Designer.ShowInplaceEditor(true);
		}
	}
}
