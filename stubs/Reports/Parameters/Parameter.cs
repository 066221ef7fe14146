/*
 * Stand-in for the reporting engine's report parameter: a named value a report asks for.
 */
using System.ComponentModel;
using DevExpress.Data;

namespace DevExpress.XtraReports.Parameters {
	[Designer("DevExpress.XtraReports.Design.ParameterDesigner, Designer")]
	public partial class Parameter : Component, IParameter {
		string name;
		public string Name {
			get { return Site != null ? Site.Name : name; }
			set {
				name = value;
				if(Site != null)
					Site.Name = value;
			}
		}
	}
}
