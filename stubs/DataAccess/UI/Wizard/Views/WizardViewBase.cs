/*
 * Stand-in for the data-access wizard's base of page views: a header showing the page's
 * description over a line, the page's content panel, and a row of additional buttons with the
 * Previous, Next and Finish buttons, placed by a layout control.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;

namespace DevExpress.DataAccess.UI.Wizard.Views {
	public partial class WizardViewBase : XtraUserControl {
		protected LayoutControl layoutControlBase;
		protected LayoutControlGroup layoutGroupBase;
		protected LayoutControlItem layoutItemFinishButton;
		protected LayoutControlItem layoutItemNextButton;
		protected LayoutControlItem layoutItemPreviousButton;
		protected LayoutControlItem layoutItemHeaderLabel;
		protected LayoutControlItem layoutItemSeparatorTop;
		protected LayoutControlItem layoutItemBaseContentPanel;
		protected LayoutControlItem layoutItemAdditionalButtons;
		protected PanelControl panelBaseContent;
		protected PanelControl panelAdditionalButtons;
		protected SimpleButton buttonFinish;
		protected SimpleButton buttonNext;
		protected SimpleButton buttonPrevious;
		protected LabelControl labelHeader;
		protected SeparatorControl separatorTop;
		/// <summary>
		/// Nothing in this stub handles clicks on the Previous, Next or Finish buttons, so they do
		/// nothing unless a derived view adds handlers; the library's view reacts to them to move
		/// through the wizard.
		/// </summary>
		public WizardViewBase() {
			labelHeader = new LabelControl() { Name = "labelHeader" };
			separatorTop = new SeparatorControl() { Name = "separatorTop" };
			panelBaseContent = new PanelControl() { Name = "panelBaseContent" };
			panelAdditionalButtons = new PanelControl() { Name = "panelAdditionalButtons" };
			buttonPrevious = new SimpleButton() { Name = "buttonPrevious", Text = "Previous" };
			buttonNext = new SimpleButton() { Name = "buttonNext", Text = "Next" };
			buttonFinish = new SimpleButton() { Name = "buttonFinish", Text = "Finish" };
			layoutItemHeaderLabel = new LayoutControlItem(labelHeader) { Name = "layoutItemHeaderLabel" };
			layoutItemHeaderLabel.OptionsTableLayoutItem.ColumnSpan = 4;
			layoutItemSeparatorTop = new LayoutControlItem(separatorTop) { Name = "layoutItemSeparatorTop" };
			layoutItemSeparatorTop.OptionsTableLayoutItem.RowIndex = 1;
			layoutItemSeparatorTop.OptionsTableLayoutItem.ColumnSpan = 4;
			layoutItemBaseContentPanel = new LayoutControlItem(panelBaseContent) { Name = "layoutItemBaseContentPanel" };
			layoutItemBaseContentPanel.OptionsTableLayoutItem.RowIndex = 2;
			layoutItemBaseContentPanel.OptionsTableLayoutItem.ColumnSpan = 4;
			layoutItemAdditionalButtons = new LayoutControlItem(panelAdditionalButtons) { Name = "layoutItemAdditionalButtons" };
			layoutItemAdditionalButtons.OptionsTableLayoutItem.RowIndex = 3;
			layoutItemPreviousButton = CreateButtonItem(buttonPrevious, "layoutItemPreviousButton", 1);
			layoutItemNextButton = CreateButtonItem(buttonNext, "layoutItemNextButton", 2);
			layoutItemFinishButton = CreateButtonItem(buttonFinish, "layoutItemFinishButton", 3);
			layoutGroupBase = new LayoutControlGroup() { Name = "layoutGroupBase", GroupBordersVisible = false, LayoutMode = XtraLayout.Utils.LayoutMode.Table };
			layoutGroupBase.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new[] {
				new ColumnDefinition() { SizeType = SizeType.Percent, Width = 100 },
				new ColumnDefinition() { SizeType = SizeType.Absolute, Width = 85 },
				new ColumnDefinition() { SizeType = SizeType.Absolute, Width = 85 },
				new ColumnDefinition() { SizeType = SizeType.Absolute, Width = 85 } });
			layoutGroupBase.OptionsTableLayoutGroup.RowDefinitions.AddRange(new[] {
				new RowDefinition() { SizeType = SizeType.Absolute, Height = 30 },
				new RowDefinition() { SizeType = SizeType.Absolute, Height = 6 },
				new RowDefinition() { SizeType = SizeType.Percent, Height = 100 },
				new RowDefinition() { SizeType = SizeType.Absolute, Height = 32 } });
			layoutGroupBase.Items.AddRange(new BaseLayoutItem[] { layoutItemHeaderLabel, layoutItemSeparatorTop, layoutItemBaseContentPanel, layoutItemAdditionalButtons, layoutItemPreviousButton, layoutItemNextButton, layoutItemFinishButton });
			layoutControlBase = new LayoutControl() { Name = "layoutControlBase", Dock = DockStyle.Fill, Root = layoutGroupBase };
			layoutControlBase.Controls.AddRange(new Control[] { labelHeader, separatorTop, panelBaseContent, panelAdditionalButtons, buttonPrevious, buttonNext, buttonFinish });
			Controls.Add(layoutControlBase);
		}
		static LayoutControlItem CreateButtonItem(SimpleButton button, string name, int column) {
			LayoutControlItem item = new LayoutControlItem(button) { Name = name };
			item.OptionsTableLayoutItem.RowIndex = 3;
			item.OptionsTableLayoutItem.ColumnIndex = column;
			return item;
		}
		public virtual string HeaderDescription { get { return string.Empty; } }
		protected override void OnLoad(EventArgs e) {
			base.OnLoad(e);
			labelHeader.Text = HeaderDescription;
		}
	}
}
