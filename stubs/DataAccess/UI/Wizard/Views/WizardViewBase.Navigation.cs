/*
 * Stand-in for the data-access wizard's base of page views: the header and button rows hidden when
 * the wizard window gives its own.
 */
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;

namespace DevExpress.DataAccess.UI.Wizard.Views {
	public partial class WizardViewBase {
		internal bool NavigationVisible {
			get { return layoutItemNextButton.Visibility != LayoutVisibility.Never; }
			set {
				foreach(LayoutControlItem item in new[] { layoutItemHeaderLabel, layoutItemSeparatorTop, layoutItemAdditionalButtons, layoutItemPreviousButton, layoutItemNextButton, layoutItemFinishButton })
					item.Visibility = value ? LayoutVisibility.Always : LayoutVisibility.Never;
				layoutGroupBase.OptionsTableLayoutGroup.RowDefinitions[0].Height = value ? 30 : 0;
				layoutGroupBase.OptionsTableLayoutGroup.RowDefinitions[1].Height = value ? 6 : 0;
				layoutGroupBase.OptionsTableLayoutGroup.RowDefinitions[3].Height = value ? 32 : 0;
				layoutControlBase.PerformLayout();
			}
		}
	}
}
