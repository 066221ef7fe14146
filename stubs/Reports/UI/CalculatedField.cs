/*
 * Stand-in for the reporting engine's calculated field: a named field of a report whose value an
 * expression computes.
 */
using System.ComponentModel;
using DevExpress.Data;

namespace DevExpress.XtraReports.UI {
	public partial class CalculatedField : Component, ICalculatedField {
		string name;
		public string Name {
			get { return Site != null ? Site.Name : name; }
			set {
				name = value;
				if(Site != null)
					Site.Name = value;
			}
		}
		public string Expression { get; set; } = string.Empty;
	}
}
