/*
 * Stand-in for the reporting engine's report parameter: a named value a report asks for.
 */
using System.ComponentModel;

namespace DevExpress.XtraReports.Parameters {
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
