/*
 * Designer of a band: a band takes child controls and is shown in the design view as a frame
 * under a caption that can be expanded or collapsed.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	[MouseTarget(typeof(MouseTargets.BandMouseTarget))]
	public partial class BandDesigner : XRControlDesigner, IDesignFrame {
		public new Band Band { get { return (Band)Component; } }
		public override bool CanHaveChildren { get { return true; } }
		public bool Expanded {
			get { return Band.Expanded; }
			set {
				RaiseComponentChanging(ChangeService, Band, nameof(Band.Expanded));
				bool oldValue = Band.Expanded;
				Band.Expanded = value;
				RaiseComponentChanged(ChangeService, Band, TypeDescriptor.GetProperties(Band)[nameof(Band.Expanded)], oldValue, value);
			}
		}
		public void SetBandHeight(float height) {
			SetBandSize(nameof(Band.HeightF), height);
		}
		void SetBandSize(string propName, float value) {
			DesignerTransaction transaction = fDesignerHost.CreateTransaction("Change height");
			try {
				PropertyDescriptor property = TypeDescriptor.GetProperties(Band)[propName];
				property.SetValue(Band, value);
				transaction.Commit();
			} catch {
				transaction.Cancel();
				throw;
			}
		}
		public string Text { get { return Band.BandKind + " [" + Band.Name + "]"; } }
	}
}
