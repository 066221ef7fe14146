/*
 * Collection editor for calculated fields that supplies a dedicated editor form, passing itself to
 * that form. It also turns on the base editor's SelectPrimarySelection option when it is
 * constructed.
 */
using System;
using DevExpress.Utils.Design;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Native;
using System.Windows.Forms;
using System.Drawing.Design;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraPrinting;
using DevExpress.Data.Design;
using DevExpress.Data.Browsing.Design;
using DevExpress.XtraReports.Parameters;
using DevExpress.Utils.UI;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraReports.Design {
	public class CalculatedFieldCollectionEditor : CollectionEditor {
		public CalculatedFieldCollectionEditor(Type type) : base(type) {
			SelectPrimarySelection = true;
		}
		protected override CollectionEditorFormBase CreateCollectionForm(IServiceProvider serviceProvider) {
			return new CalculatedFieldCollectionEditorForm(serviceProvider, this);
		}
	}
}
