/*
 * Stand-in for the UI-control suite's skin part of the report designer: the names of its elements
 * and the skin of a look and feel.
 */
namespace DevExpress.Skins {
	public partial class ReportsSkins {
		public const string SkinBandHeaderLevel0 = "BandHeaderLevel0";
		public const string SkinBandHeaderLevel1 = "BandHeaderLevel1";
		public const string SkinBandHeaderLevel2 = "BandHeaderLevel2";
		public const string SkinBandHeaderSelected = "BandHeaderSelected";
		public const string SkinBandButtonLevel0 = "BandButtonLevel0";
		public const string SkinBandButtonLevel1 = "BandButtonLevel1";
		public const string SkinBandButtonLevel2 = "BandButtonLevel2";
		public const string SkinBandButtonSelected = "BandButtonSelected";
		public const string SkinComponentTrayBackground = "ComponentTrayBackground";
		public const string SkinSmartTag = "SmartTag";
		public static Skin GetSkin(ISkinProvider provider) {
			return SkinManager.Default.GetSkin(SkinProductId.Reports, provider);
		}
	}
}
