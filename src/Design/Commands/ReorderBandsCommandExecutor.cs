/*
 * Moves the selected band up or down past the nearest band of the same kind in the collection
 * that holds it (the report's bands or a band's sub-bands); group bands and detail reports swap
 * their levels with it too. The move is one undoable change of that collection.
 */
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Linq;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design.Commands {
	public class ReorderBandsCommandExecutor : CommandExecutorBase {
		public ReorderBandsCommandExecutor(IDesignerHost designerHost) : base(designerHost) {
		}
		public override void ExecCommand(CommandID cmdID) {
			Band band = selectionServ.PrimarySelection as Band;
			if(band == null || band.Parent == null)
				return;
			if(band is SubBand)
				Move((SubBand)band, ((Band)band.Parent).SubBands, "SubBands", cmdID == ReorderBandsCommands.MoveUp);
			else if(band.Parent is XtraReportBase)
				Move(band, ((XtraReportBase)band.Parent).Bands, "Bands", cmdID == ReorderBandsCommands.MoveUp);
		}
		void Move<T>(T band, IList<T> bands, string collectionName, bool up) where T : Band {
			List<T> sameKind = bands.Where(item => item.BandKind == band.BandKind).ToList();
			int position = sameKind.IndexOf(band) + (up ? -1 : 1);
			if(position < 0 || position >= sameKind.Count)
				return;
			T other = sameKind[position];
			XRControl parent = band.Parent;
			new TransactionHelper(designerHost).PerformInTransaction("Reorder bands", () => {
				RaiseComponentChanging(parent, collectionName);
				int index = bands.IndexOf(band);
				bands[bands.IndexOf(other)] = band;
				bands[index] = other;
				SwapLevels(band, other);
				RaiseComponentChanged(parent, collectionName);
			});
		}
		static void SwapLevels(Band band, Band other) {
			if(band is GroupBand && other is GroupBand) {
				int level = ((GroupBand)band).Level;
				((GroupBand)band).Level = ((GroupBand)other).Level;
				((GroupBand)other).Level = level;
			} else if(band is DetailReportBand && other is DetailReportBand) {
				int level = ((DetailReportBand)band).Level;
				((DetailReportBand)band).Level = ((DetailReportBand)other).Level;
				((DetailReportBand)other).Level = level;
			}
		}
	}
}
