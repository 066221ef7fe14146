/*
 * Stand-in for the reporting engine's calculated field: a named field of a report whose value an
 * expression computes.
 */
using System.ComponentModel;
using System.Drawing.Design;
using DevExpress.Data;

namespace DevExpress.XtraReports.UI {
	public partial class CalculatedField : DataContainerComponent, ICalculatedField {
		string name;
		public string Name {
			get { return Site != null ? Site.Name : name; }
			set {
				name = value;
				if(Site != null)
					Site.Name = value;
			}
		}
		[Editor("DevExpress.XtraReports.Design.CalculatedFieldExpressionEditor, Designer", typeof(UITypeEditor))]
		public string Expression { get; set; } = string.Empty;
	}
}
