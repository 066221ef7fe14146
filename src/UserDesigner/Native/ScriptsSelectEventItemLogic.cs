/*
 * Ribbon editor of the script event being edited: cleared when the selection changes, and sends the
 * event the user picks.
 */
namespace DevExpress.XtraReports.UserDesigner.Native {
	class ScriptsSelectEventItemLogic : EditItemLogic {
		public ScriptsSelectEventItemLogic(CommandBarEditItem barEditItem) : base(barEditItem) {
		}
		public override void Init() {
		}
		protected override bool UseComponentChangedLogic { get { return false; } }
	}
}
