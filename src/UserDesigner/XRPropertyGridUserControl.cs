/*
 * Hosts the report designer's property grid and decides which property rows it shows and how they
 * are grouped. Each time the grid asks for property descriptors, OnCustomPropertyDescriptors
 * refreshes the data binding mode and hands the request to one of three filters. Tabbed Office
 * view sorts properties into category tabs plus All and Favorites tabs. Bar Office view and
 * classic view narrow one list to favourite or localizable properties, and classic view can also
 * swap in expression properties. UpdatePropertyGridView rebuilds the tabs and toolbar whenever the
 * view type, the tabbed flag or the service provider changes, and callers then force
 * RetrieveFields. Drawing handlers, tooltips and row menus mark and edit bound expressions, and
 * the favourites flag and the last tab are stored through the user settings service.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Linq;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.Utils.UI;
using DevExpress.Utils.UI.Native.ExpressionEditor;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.Design.Expressions;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserConfiguration;
using DevExpress.XtraReports.UserDesigner.Native;
using DevExpress.XtraReports.Expressions;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Events;
using DevExpress.XtraVerticalGrid.Rows;
using DevExpress.XtraVerticalGrid.ViewInfo;
using DevExpress.LookAndFeel;
using DevExpress.XtraReports.Design.Commands;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.Native.Parameters;
using DevExpress.XtraReports.Localization;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.UI.PivotGrid;
using DevExpress.Utils.Drawing;
using DevExpress.XtraVerticalGrid.Localization;
using DevExpress.XtraReports.FavoriteProperties;
using DevExpress.XtraReports.Services;
using DevExpress.Data.Utils;
using DevExpress.Utils.UI.Localization;

namespace DevExpress.XtraReports.UserDesigner {
	// Summary:
	//     Provides tools for viewing and editing designer properties in Property Grid.
	class XRPropertyGridUserControl : PropertyGridUserControl {
		/// <summary>
		/// Maps a localized category caption to the caption of the tab that holds it. Several
		/// categories can share one tab, and AddPredefinedTabs builds one tab per distinct value.
		/// GetCategoryTabNameForProperty sends categories missing from this map to the Misc tab.
		/// </summary>
		readonly Dictionary<string, string> CategoryToTabMapping = new Dictionary<string, string>();

		/// <summary>
		/// Captions are read from the string resources once, when the control is built. They then
		/// serve as keys: tabs are looked up by caption, tab data is keyed by caption, and the
		/// saved tab is matched by caption.
		/// </summary>
		string MiscellaneousCategoryTabName = ReportStringId.PropertyGridTabCaption_Misc.GetString();
		string DefaultPropertiesTabName = ReportStringId.PropertyGridTabCaption_All.GetString();
		string FavoritePropertiesTabName = ReportStringId.PropertyGridTabCaption_Favorites.GetString();

		/// <summary>
		/// Holds the category tabs and the Misc tab built by AddPredefinedTabs. Dispose releases
		/// these explicitly, together with tabProperties and tabFavorites.
		/// </summary>
		List<Tab> categoriesTabs = new List<Tab>();
		Tab tabProperties;
		Tab tabFavorites;

		/// <summary>
		/// A fresh object whose identity is the key under which RegisterCommandAdjuster registers
		/// its handler.
		/// </summary>
		object adjusterKey = new object();

		/// <summary>
		/// Used in the classic expressions view to run RestoreItemState later rather than inside
		/// the descriptor request, and only when CanInvoke allows it.
		/// </summary>
		readonly MethodInvokeHelper invoker = new MethodInvokeHelper();
		/// <summary>
		/// Copied from IDataBindingService at every descriptor request. Until the first request it
		/// holds the enum default, and that default is what tooltips, menus and drawing handlers
		/// see until then.
		/// </summary>
		DataBindingMode mode;
		BarButtonItem buttonProperties;
		BarButtonItem buttonFavorites;
		BarButtonItem buttonExpressions;
		BarButtonItem subItemShowFavorites;
		ToolTipController toolTipController;
		BarManager barManager;
		Bar commandBar;
		System.ComponentModel.Container components = new System.ComponentModel.Container();
		bool tabbedView = true;
		BarStaticItem leftBarStaticItem;
		BarStaticItem beforeSearchBarStaticItem;
		BarStaticItem rightBarStaticItem;

		/// <summary>
		/// Raised after the view has been rebuilt and before the grid re-reads its fields.
		/// </summary>
		internal EventHandler ViewChanged;

		/// <summary>
		/// Both conditions must hold. If the Expressions button is down but the mode has no
		/// expressions, this is false, so sorting stays alphabetical and the normal descriptors are
		/// shown.
		/// </summary>
		bool ShowExpressions {
			get {
				return buttonExpressions.Down && mode.HasExpressions();
			}
		}

		/// <summary>
		/// Null means the value has not yet been read from user settings.
		/// </summary>
		Nullable<bool> showFavorites;
		IUserSettingsService userSettings;

		/// <summary>
		/// Falls back to a new UserSettingsService the first time it is needed and reuses it
		/// afterwards.
		/// </summary>
		IUserSettingsService UserSettings {
			get {
				if(userSettings == null)
					userSettings = new UserSettingsService();
				return userSettings;
			}
		}

		/// <summary>
		/// The getter loads the stored "PropertyGrid"/"ShowFavorites" value only while the cache is
		/// null and casts it directly to bool. If nothing is stored, the cache stays null and the
		/// result is false, so the settings are queried again on the next read. The setter writes
		/// to the settings first and then caches the value.
		/// </summary>
		public bool ShowFavorites {
			get {
				object value;
				if(!showFavorites.HasValue && UserSettings.TryGetPropertyValue("PropertyGrid", "ShowFavorites", out value)) {
					showFavorites = (bool)value;
				}
				return showFavorites ?? false;
			}
			set {
				UserSettings.SetPropertyValue("PropertyGrid", "ShowFavorites", value);
				showFavorites = value;
			}
		}

		/// <summary>
		/// Returns "FavoriteProperties" only in classic view with favourites on. Office view always
		/// uses "Properties", because there favourites have their own button or tab.
		/// </summary>
		string ButtonPropertiesImageName {
			get { return !PropertyGridControl.IsClassic || !ShowFavorites ? "Properties" : "FavoriteProperties"; }
		}

		/// <summary>
		/// False when no ILocalizationService is registered, so no localizable-only filter applies.
		/// </summary>
		bool ShowLocalizableProperties {
			get {
				ILocalizationService localizationService = ServiceProvider.GetService<ILocalizationService>();
				return localizationService == null ? false : localizationService.ShowLocalizableProperties;
			}
		}

		// Summary:
		//     Gets or sets a value indicating whether to show the properties in tabs or in plain list.
		public bool TabbedView
		{
			get { return this.tabbedView; }
			set
			{
				// Only a real change does any work. Assigning the current value raises no
				// ViewChanged and does not refresh the grid.
				if(this.tabbedView != value)
				{
					tabbedView = value;
					UpdatePropertyGridView();
					if(ViewChanged != null)
						ViewChanged(this, EventArgs.Empty);
					// Fields are re-read last, so descriptor filtering runs against the rebuilt
					// tabs and toolbar.
					PropertyGridControl.RetrieveFields();
				}
			}
		}

		public override IServiceProvider ServiceProvider {
			get { return base.ServiceProvider; }
			set {
				// Re-assigning the same provider is ignored. A new provider triggers a rebuild,
				// because AddPredefinedTabs adds no tabs while the provider is null and tab icons
				// come from its services. The command handler is then registered with the new
				// provider's focus service.
				if(ServiceProvider == value)
					return;
				base.ServiceProvider = value;
				UpdatePropertyGridView();
				RegisterCommandAdjuster();
			}
		}

		Tab CreateTab(string caption)
		{
			// An empty description means the tab's tooltip holds only the caption as its title.
			return CreateTab(caption, "");
		}

		Tab CreateTab(string caption, string description)
		{
			Tab tab = new Tab();
			tab.Caption = caption;
			tab.SuperTip = new DevExpress.Utils.SuperToolTip();
			tab.SuperTip.Items.AddTitle(tab.Caption);
			if(!string.IsNullOrEmpty(description))
				tab.SuperTip.Items.Add(description);
			tab.FieldNames = new FieldNameCollection();
			// Without a provider or icon service, no image is set and UseCaption keeps the value
			// it already has on the tab.
			var iconsProvider = ServiceProvider?.GetService<IPropertyGridIconsProvider>();
			if (iconsProvider != null) {
				UpdateTabImageOptions(tab, iconsProvider);
			}
			return tab;
		}

		/// <summary>
		/// Looks the icon up by the tab caption and uses a 20×20 SVG or a plain bitmap. The caption
		/// is shown only when the tab ends up with neither kind of image, so a caption with no icon
		/// still shows as text.
		/// </summary>
		void UpdateTabImageOptions(Tab tab, IPropertyGridIconsProvider iconsProvider) {
			IconImage image;
			if (iconsProvider.Icons.TryGetValue(tab.Caption, out image)) {
				if (image.IsSvg) {
					tab.ImageOptions.SvgImage = image.SvgImage;
					tab.ImageOptions.SvgImageSize = new Size(20, 20);
				} else
					tab.ImageOptions.Image = image.Image;
			}
			tab.UseCaption = tab.ImageOptions.SvgImage == null && tab.ImageOptions.Image == null;
		}

		/// <summary>
		/// Re-applies icons to every tab currently in the grid, including tabs inserted later for
		/// captions from PropertyGridTabAttribute.
		/// </summary>
		void UpdateTabIcons() {
			var iconsProvider = ServiceProvider?.GetService<IPropertyGridIconsProvider>();
			if (iconsProvider != null) {
				foreach (Tab tab in PropertyGridControl.Tabs) {
					UpdateTabImageOptions(tab, iconsProvider);
				}
			}
		}

		public XRPropertyGridUserControl()
		{
			// Filled before anything else, because tab building and property routing both read
			// this map.
			InitCategoryToTabMapping();
			toolTipController = new ToolTipController(components);
			toolTipController.GetActiveObjectInfo += ToolTipController_GetActiveObjectInfo;
			PropertyGridControl.ToolTipController = toolTipController;
			PropertyGridControl.OptionsView.ShowRowBrick = DefaultBoolean.True;
			PropertyGridControl.ActiveViewTypeChanged +=PropertyGridControl_ActiveViewTypeChanged;
			PropertyGridControl.CustomPropertyDescriptors += OnCustomPropertyDescriptors;
			PropertyGridControl.RowBrickMenuShowing += OnRowBrickMenuShowing;
			PropertyGridControl.CustomDrawRowBrick += OnCustomDrawRowBrick;
			PropertyGridControl.CustomDrawRowValueCell += OnCustomDrawRowValueCell;
			PropertyGridControl.CustomRecordCellEdit += OnCustomRecordCellEdit;
			PropertyGridControl.MouseDown += OnPropertyGridControlMouseDown;
			PropertyGridControl.RowChanged += OnPropertyGridControlRowChanged;
			// buttonProperties, buttonFavorites and buttonExpressions are created in
			// CustomizeBarManger and must already exist when these handlers are attached here.
			buttonProperties.DownChanged += OnButtonDownChanged;
			buttonFavorites.DownChanged += OnButtonDownChanged;
			buttonExpressions.DownChanged += OnButtonDownChanged;

			((CustomPropertyGridControl)PropertyGridControl).EmptyTabText = ReportStringId.PGridTabEmptyText.GetString();
			((CustomPropertyGridControl)PropertyGridControl).EmptyTabLink = UtilsUIStringId.MenuItemEditCaption.GetString();
			((CustomPropertyGridControl)PropertyGridControl).EmptyTabLinkClick += OnEditFavoriteProperties;
		}

		void InitCategoryToTabMapping()
		{
			// Appearance, Behavior and Layout share the Appearance tab, and Data and Parameters
			// share the Data tab. This gives four category tabs: Appearance, Data, Design and
			// Performance.
			AddCategoryToTabPair(ReportStringId.PropertyGridCategoryCaption_Appearance, ReportStringId.PropertyGridTabCaption_Appearance);
			AddCategoryToTabPair(ReportStringId.PropertyGridCategoryCaption_Behavior, ReportStringId.PropertyGridTabCaption_Appearance);
			AddCategoryToTabPair(ReportStringId.PropertyGridCategoryCaption_Layout, ReportStringId.PropertyGridTabCaption_Appearance);

			AddCategoryToTabPair(ReportStringId.PropertyGridCategoryCaption_Data, ReportStringId.PropertyGridTabCaption_Data);
			AddCategoryToTabPair(ReportStringId.PropertyGridCategoryCaption_Parameters, ReportStringId.PropertyGridTabCaption_Data);

			AddCategoryToTabPair(ReportStringId.PropertyGridCategoryCaption_Design, ReportStringId.PropertyGridTabCaption_Design);

			AddCategoryToTabPair(ReportStringId.PropertyGridCategoryCaption_ReportingPerformance, ReportStringId.PropertyGridTabCaption_Performance);
		}

		/// <summary>
		/// If two category ids localize to the same string, the first pair added wins and later
		/// ones are ignored.
		/// </summary>
		void AddCategoryToTabPair(ReportStringId categoryStringId, ReportStringId tabStringId)
		{
			string category = categoryStringId.GetString();
			if (!CategoryToTabMapping.ContainsKey(category))
				CategoryToTabMapping.Add(category, tabStringId.GetString());
		}

		/// <summary>
		/// Leaves e.Info unset, so no custom tooltip appears, unless the selection supports
		/// expressions, the cursor is over a row or value cell with view info, and the selection
		/// has a non-empty display expression for that field. The title reuses the bind-menu
		/// template with the row caption.
		/// </summary>
		void ToolTipController_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
		{
			if(!ExpressionHelper.SupportExpression(mode, PropertyGridControl.SelectedObjects))
				return;
			VGridHitInfo hitInfo = PropertyGridControl.CalcHitInfo(e.ControlMousePosition);
			if(hitInfo.HitInfoType != HitInfoTypeEnum.Row && hitInfo.HitInfoType != HitInfoTypeEnum.Value)
				return;
			RowValueInfo viewInfo = PropertyGridControl.ViewInfo.GetRowValueInfo(hitInfo.Row, hitInfo.RecordIndex, hitInfo.CellIndex);
			if(viewInfo == null)
				return;
			string displayText = ExpressionHelper.GetDisplayExpression(PropertyGridControl.SelectedObjects, viewInfo.Properties.FieldName);
			if(string.IsNullOrEmpty(displayText))
				return;
			ToolTipControlInfo info = new ToolTipControlInfo();
			info.Object = PropertyGridControl;
			info.Title = string.Format(ReportStringId.UD_PropertyGridBindPropertyMenuItemTemplate.GetString(), viewInfo.Properties.Caption);
			info.Text = displayText;
			e.Info = info;
		}

		void RegisterCommandAdjuster()
		{
			if(ServiceProvider == null) {
				return;
			}
			IFocusedControlService focusedControlService = ServiceProvider.GetService<IFocusedControlService>();
			if(focusedControlService != null) {
				// The service evaluates the first lambda: while a cell editor is open or the find
				// panel has focus, CommandAdjuster adjusts the designer commands for the property
				// grid. Without a provider or focus service, nothing is registered.
				focusedControlService.RegisterHandler(() => PropertyGridControl.ActiveEditor != null || FindPanelContainsFocus, (x) => {
					new CommandAdjuster().AdjustPropertyGridCommands(x);
				}, adjusterKey);
			}
		}

		bool FindPanelContainsFocus
		{
			get
			{
				// Takes the first FindPanel child of the grid and reports false when there is
				// none.
				FindPanel panel = PropertyGridControl.Controls.OfType<FindPanel>().FirstOrDefault();
				if(panel == null)
					return false;
				return panel.ContainsFocus;
			}
		}

		void PropertyGridControl_ActiveViewTypeChanged(object sender, EventArgs e)
		{
			// Runs the same sequence as the TabbedView setter: rebuild, notify, then re-read
			// fields.
			UpdatePropertyGridView();
			if(ViewChanged != null)
				ViewChanged(this, EventArgs.Empty);
			PropertyGridControl.RetrieveFields();
		}

		void UpdatePropertyGridView()
		{
			// The handler is detached before the tabs are cleared and re-selected. Otherwise that
			// churn would save a selected tab to settings and reset ShowFavorites through
			// PropertyGridControl_SelectedTabChanged.
			PropertyGridControl.SelectedTabChanged -= PropertyGridControl_SelectedTabChanged;
			PropertyGridControl.Tabs.Clear();
			// There are three layouts. Tabbed Office view shows tabs and the find panel and hides
			// the toolbar. Bar Office view shows Properties and Favorites check buttons, spacers
			// and the toolbar search. Classic view shows Properties as a check drop-down holding
			// Show Favorites, plus the Expressions button.
			if(PropertyGridControl.ActiveViewType == PropertyGridView.Office)
			{
				if (TabbedView)
				{
					AddPredefinedTabs();
					// Selection priority is: the Favorites tab when ShowFavorites is on, else the
					// tab whose caption was saved, else the first tab. For example, a saved
					// caption that matches no tab yields null from the indexer, so the first tab
					// is selected.
					PropertyGridControl.SelectedTab = ShowFavorites ? tabFavorites : (GetSavedTabFromUserSettings() ?? PropertyGridControl.Tabs.FirstOrDefault());
					// Keeps exactly the selected tab checked.
					PropertyGridControl.Tabs.ForEach(tab => tab.Checked = tab == PropertyGridControl.SelectedTab);
					// Re-attached only in tabbed mode. The other layouts leave tab selection
					// unsaved.
					PropertyGridControl.SelectedTabChanged += PropertyGridControl_SelectedTabChanged;
					((CustomPropertyGridControl)PropertyGridControl).ShowEmptyTabText = true;
					UpdateTabIcons();
					commandBar.Visible = false;
					PropertyGridControl.OptionsFind.Visibility = FindPanelVisibility.Always;
				}
				else
				{
					PropertyGridControl.OptionsFind.Visibility = FindPanelVisibility.Never;
					buttonProperties.ButtonStyle = BarButtonStyle.Check;
					buttonFavorites.Visibility = BarItemVisibility.Always;
					buttonExpressions.Visibility = BarItemVisibility.Never;
					leftBarStaticItem.Visibility = beforeSearchBarStaticItem.Visibility = rightBarStaticItem.Visibility = BarItemVisibility.Always;
					// SetBarItemDown syncs the buttons from the stored flag without firing
					// OnButtonDownChanged. That handler would otherwise write the flag back and
					// re-read fields.
					SetBarItemDown(buttonFavorites, ShowFavorites);
					SetBarItemDown(buttonProperties, !ShowFavorites);
					SyncButtonPropertiesImage();
					((CustomPropertyGridControl)PropertyGridControl).ShowEmptyTabText = false;
					commandBar.Visible = true;
				}
			}
			else
			{
				PropertyGridControl.OptionsFind.Visibility = FindPanelVisibility.Never;
				// In classic view, favourites are toggled through the Show Favorites item in this
				// button's drop-down rather than through a separate button.
				buttonProperties.ButtonStyle = BarButtonStyle.CheckDropDown;
				buttonFavorites.Visibility = BarItemVisibility.Never;
				buttonExpressions.Visibility = BarItemVisibility.Always;
				leftBarStaticItem.Visibility = beforeSearchBarStaticItem.Visibility = rightBarStaticItem.Visibility = BarItemVisibility.Never;
				SetBarItemDown(subItemShowFavorites, ShowFavorites);
				SyncButtonPropertiesImage();
				commandBar.BarItemVertIndent = -1;
				commandBar.BarItemHorzIndent = -1;
				commandBar.Visible = true;
			}
			// Marks the view info stale so the grid recalculates its layout for the new tabs and
			// toolbar.
			PropertyGridControl.ViewInfo.IsReady = false;
		}

		Tab GetSavedTabFromUserSettings()
		{
			object value;
			// Casts the stored value to string and looks the tab up by caption. Because captions
			// are localized, a caption saved under another UI language finds no tab.
			return UserSettings.TryGetPropertyValue("PropertyGrid", "SelectedTab", out value) ? PropertyGridControl.Tabs[(string)value] : null;
		}

		void AddPredefinedTabs()
		{
			if (ServiceProvider == null) {
				return;
			}
			// Builds one tab per distinct value of CategoryToTabMapping, then Misc, then All and
			// Favorites last. Later tabs for unknown captions are inserted at Count - 2, which
			// keeps All and Favorites at the end.
			categoriesTabs = CategoryToTabMapping.GroupBy(item => item.Value).Select(item => CreateTab(item.Key)).ToList();
			categoriesTabs.Add(CreateTab(MiscellaneousCategoryTabName));
			tabProperties = CreateTab(DefaultPropertiesTabName);
			tabFavorites = CreateTab(FavoritePropertiesTabName, ReportStringId.PropertyGridTabCaption_Favorites_Description.GetString());
			PropertyGridControl.Tabs.AddRange(categoriesTabs.ToArray());
			PropertyGridControl.Tabs.AddRange(new Tab[] { tabProperties, tabFavorites });
		}

		void OnPropertyGridControlMouseDown(object sender, MouseEventArgs e)
		{
			DXMouseEventArgs args = DXMouseEventArgs.GetMouseArgs(e);
			// Applies only to a right click in a non-classic view. Args.Handled stops the grid's
			// default handling once the menu is shown.
			if(PropertyGridControl.IsClassic || args.Button != MouseButtons.Right)
				return;
			VGridHitInfo hitInfo = PropertyGridControl.CalcHitInfo(args.Location);
			// The Edit menu appears only over the Favorites tab caption in tabbed mode.
			if(!TabbedView || hitInfo.HitInfoType != HitInfoTypeEnum.TabCaption || !object.Equals(hitInfo.Tab, tabFavorites))
				return;
			DXPopupMenu menu = new DXPopupMenu();
			menu.Items.Add(new DXMenuItem(UtilsUIStringId.MenuItemEditCaption.GetString(), OnEditFavoriteProperties));
			menu.ShowPopup(PropertyGridControl, e.Location);
			args.Handled = true;
		}

		/// <summary>
		/// In Office view, hides each newly added row whose descriptor carries
		/// XROfficeInspiredPropertyGridIgnoreAttribute. Classic view keeps such rows.
		/// </summary>
		void OnPropertyGridControlRowChanged(object sender, RowChangedEventArgs e)
		{
			if(e.ChangeType != RowChangeTypeEnum.Add || PropertyGridControl.ActiveViewType != PropertyGridView.Office)
				return;
			PropertyDescriptor descriptor = PropertyGridControl.GetPropertyDescriptor(e.Row);
			if(descriptor == null)
				return;
			XROfficeInspiredPropertyGridIgnoreAttribute attribute = (XROfficeInspiredPropertyGridIgnoreAttribute)descriptor.Attributes[typeof(XROfficeInspiredPropertyGridIgnoreAttribute)];
			if(attribute != null)
				e.Row.Visible = false;
		}

		void PropertyGridControl_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
		{
			if (e.NewTab == null)
				return;
			// The saved caption is what GetSavedTabFromUserSettings restores on the next rebuild.
			// Choosing any other tab turns ShowFavorites off, so Favorites reopens only if it was
			// the last tab chosen.
			UserSettings.SetPropertyValue("PropertyGrid", "SelectedTab", e.NewTab.Caption);
			ShowFavorites = object.Equals(e.NewTab, tabFavorites);
		}

		void EnableBarButtons()
		{
			// An empty selection disables Properties. Because All over an empty array is true, the
			// favourites and expressions items stay enabled unless the localizable filter is on.
			bool hasObjects = SelectedObjects != null && SelectedObjects.Length != 0;
			bool hasControls = SelectedObjects != null && SelectedObjects.All(x => x is XRControl);
			buttonProperties.Enabled = hasObjects;
			subItemShowFavorites.Enabled = buttonFavorites.Enabled = buttonExpressions.Enabled = hasControls && !ShowLocalizableProperties;
		}

		/// <summary>
		/// The mode parameter hides the field of the same name. The Expressions button is visible
		/// only in classic view when that mode has expressions.
		/// </summary>
		void SyncBarButtons(DataBindingMode mode, object instance)
		{
			EnableBarButtons();
			buttonExpressions.Visibility = PropertyGridControl.IsClassic && mode.HasExpressions() ? BarItemVisibility.Always : BarItemVisibility.Never;
			// Only the first element of a collection decides whether the component checks below
			// run. An empty collection gives null, so they are skipped.
			var targetComponent = instance is System.Collections.ICollection ? ((System.Collections.ICollection)instance).Cast<object>().FirstOrDefault() : instance;
			if(targetComponent is IComponent) {
				bool nonControlsSelected = instance is System.Collections.ICollection ? ((System.Collections.ICollection)instance).Cast<object>().Any(x => !(x is XRControl)) : !(instance is XRControl);
				// When any non-XRControl is selected or the localizable filter is on, the
				// Expressions and Favorites views cannot apply. Properties is pushed down without
				// firing the handler, and Show Favorites is switched off and saved as false.
				if((nonControlsSelected || ShowLocalizableProperties)) {
					if(buttonExpressions.Down || buttonFavorites.Down)
						SetBarItemDown(buttonProperties, true);
					if(subItemShowFavorites != null && subItemShowFavorites.Down) {
						SetBarItemDown(subItemShowFavorites, false);
						ShowFavorites = false;
						SyncButtonPropertiesImage();
					}
				} 
			}
		}

		/// <summary>
		/// Detaching around the assignment keeps a programmatic state change from running
		/// OnButtonDownChanged, which would save ShowFavorites and re-read fields.
		/// </summary>
		void SetBarItemDown(BarButtonItem item, bool value)
		{
			item.DownChanged -= OnButtonDownChanged;
			item.Down = value;
			item.DownChanged += OnButtonDownChanged;
		}

		void OnButtonDownChanged(object sender, ItemClickEventArgs e)
		{
			// Classic view takes the flag from the Show Favorites menu item. Office bar view takes
			// it from the Favorites button.
			ShowFavorites = PropertyGridControl.IsClassic ? subItemShowFavorites.Down : buttonFavorites.Down;
			SyncButtonPropertiesImage();
			// The expressions view turns sorting off so the expression provider's property order
			// is kept. Every other view sorts alphabetically.
			PropertyGridControl.OptionsBehavior.PropertySort = ShowExpressions ? PropertySort.NoSort : PropertySort.Alphabetical;
			PropertyGridControl.RetrieveFields();
		}

		void OnRowBrickMenuShowing(object sender, PopupMenuShowingEventArgs e)
		{
			if(!ExpressionHelper.SupportExpression(mode, PropertyGridControl.SelectedObjects))
				return;
			IComponent component = PropertyGridControl.SelectedObject as IComponent;
			string fieldName = e.Row.Properties.FieldName;
			// fieldName is passed by ref and may come back rewritten. The root item and the reset
			// handler use the rewritten name, while sub-row lookups below still use the row's own
			// field name.
			ExpressionBindingDescription descr = ExpressionHelper.GetExpressionBindingDescription(component, ref fieldName);
			if(descr == null)
				return;
			// Since && binds tighter than ||, the property itself gets an item when it is bindable
			// with no bindable sub-properties, or whenever there is exactly one event name. For
			// example, Bindable with no sub-properties and two events gives one root item, and not
			// bindable with one event also gives one.
			if(descr.Bindable && descr.BindableProperties.Length == 0 || descr.EventNames.Length == 1)
				AddMenuItem(e.Row, fieldName, string.Empty, e.Row.Properties.Caption, descr, e.Menu);
			foreach(string subProperty in descr.BindableProperties) {
				// The caption of the sub-row "Field.Sub" is used when that row exists. Otherwise
				// the raw sub-property name is shown.
				RowProperties properties = e.Row.GetRowProperties(string.Join(".", e.Row.Properties.FieldName, subProperty));
				string displayName = properties == null ? subProperty : properties.Caption;
				AddMenuItem(e.Row, fieldName, subProperty, displayName, descr, e.Menu);
			}
			// Runs only when an expression is bound. The grid's Reset item is hidden and replaced
			// at the same position by one that clears the expressions and then clicks the
			// original, inside one designer transaction so both steps undo together. Any exception
			// cancels the transaction.
			e.Menu.BeforePopup += (s, args) => {
				DXPopupMenu menu = (DXPopupMenu)s;
				if(!ExpressionHelper.HasExpression(PropertyGridControl.SelectedObjects, fieldName, true))
					return;
				string resetStr = VGridLocalizer.Active.GetLocalizedString(VGridStringId.ResetPropertyMenuItem);
				DXMenuItem originalResetItem = menu.Items[resetStr];
				DXMenuItem resetItem = new DXMenuItem(originalResetItem.Caption, (_1, _2) => {
					IDesignerHost host = ServiceProvider.GetService<IDesignerHost>();
					DesignerTransaction transaction = host.CreateTransaction(string.Format("Set property '{0}'", fieldName));
					try {
						ExpressionHelper.ResetExpressions(ServiceProvider, PropertyGridControl.SelectedObjects, fieldName, descr);
						originalResetItem.GenerateClickEvent();
						transaction.Commit();
					} catch {
						transaction.Cancel();
					}
				});
				resetItem.Enabled = true;
				menu.Items.Insert(menu.Items.IndexOf(originalResetItem), resetItem);
				originalResetItem.Visible = false;
			};
		}

		void AddMenuItem(BaseRow row, string fieldName, string name, string displayName, ExpressionBindingDescription descr, DXPopupMenu menu)
		{
			// In Expressions mode, or with a single event, one item edits the first event. In
			// ExpressionsAdvanced mode, a submenu holds items for the first two event names and
			// turns bold when either already has an expression. Other modes add nothing.
			if(mode == DataBindingMode.Expressions || descr.EventNames.Length == 1) {
				DXMenuItem item = GetExpressionEditorMenuItem(fieldName, descr.EventNames[0], name);
				item.Caption = string.Format(ReportStringId.UD_PropertyGridBindPropertyMenuItemTemplate.GetString(), displayName);
				menu.Items.Add(item);
			} else if(mode == DataBindingMode.ExpressionsAdvanced) {
				DXMenuItem getItem = GetExpressionEditorMenuItem(row.Properties.FieldName, descr.EventNames[0], name);
				getItem.Caption = descr.EventNames[0];
				DXMenuItem setItem = GetExpressionEditorMenuItem(row.Properties.FieldName, descr.EventNames[1], name);
				setItem.Caption = descr.EventNames[1];
				DXPopupMenu subMenu = new DXPopupMenu();
				subMenu.Caption = string.Format(ReportStringId.UD_PropertyGridBindPropertyMenuItemTemplate.GetString(), displayName);
				if(getItem.Appearance.Font.Bold || setItem.Appearance.Font.Bold)
					subMenu.Appearance.Font = new Font(subMenu.Appearance.Font, FontStyle.Bold);
				subMenu.Items.Add(getItem);
				subMenu.Items.Add(setItem);
				menu.Items.Add(subMenu);
			}
		}

		DXMenuItem GetExpressionEditorMenuItem(string fieldName, string eventName, string name)
		{
			// The item is bold when the selection already has an expression for the combined
			// property name and event.
			DXMenuItem item = new DXMenuItem();
			// The selection is captured when the menu is built, so the click edits those objects
			// even if the selection changes in between.
			object[] components = PropertyGridControl.SelectedObjects;
			if(ExpressionHelper.HasExpressionFromFieldName(components, ExpressionHelper.GetPropertyName(fieldName, name), eventName))
				item.Appearance.Font = new Font(item.Appearance.Font, FontStyle.Bold);
			item.Click += (a, b) => {
				ExpressionEditorUpperBase editor = null;
				// Picks the editor. Text on an all-label selection uses TextExpressionEditor. An
				// all-parameter selection whose parameter data has "Value" as its second item uses
				// ReportParameterExpressionEditor. Everything else falls back to
				// ExpressionValueEditor.
				bool isLabelText = fieldName == "Text" && components.All(x => x is XRLabel);
				if(isLabelText)
					editor = new TextExpressionEditor();
				else if(components.All(x => x is DevExpress.XtraReports.Parameters.Parameter)) {
					var data = ExpressionHelper.GetParameterData((Parameter)components.First(), fieldName);
					if(data.Item2 == "Value")
						editor = new ReportParameterExpressionEditor();
				}
				if(editor == null)
					editor = new ExpressionValueEditor();
				ITypeDescriptorContext context = ExpressionHelper.CreateTypeDescriptorContextForBindingExpression(PropertyGridControl, components, fieldName, eventName, name);
				string value = ExpressionHelper.GetExpressionsAggregateValue(components, fieldName, name, eventName);
				string expressionText = (string)editor.EditValue(context, PropertyGridControl, value);
				// Writes back and repaints only when the edited text differs from the aggregate
				// value shown in the editor.
				if(!object.Equals(expressionText, value)) {
					ExpressionHelper.SetExpressions(ServiceProvider, components, fieldName, name, eventName, expressionText);
					PropertyGridControl.ViewInfo.IsReady = false;
					PropertyGridControl.Invalidate();
				}
			};
			return item;
		}

		protected RepositoryItem EmptyBinaryDataEditor {
			// Created on first use and then reused for every matching row.
			get { return emptyBinaryDataEditor ?? (emptyBinaryDataEditor = CreateEmptyBinaryDataEditor()); }
		}
		/// <summary>
		/// A read-only button edit with text entry disabled, whose display text is always "No
		/// data".
		/// </summary>
		protected virtual RepositoryItem CreateEmptyBinaryDataEditor() {
			RepositoryItemButtonEdit edit = new RepositoryItemButtonEdit();
			edit.CustomDisplayText += OnBinaryDataEditorCustomDisplayText;
			edit.TextEditStyle = TextEditStyles.DisableTextEditor;
			edit.ReadOnly = true;
			return edit;
		}
		protected virtual void OnBinaryDataEditorCustomDisplayText(object sender, CustomDisplayTextEventArgs e) {
			e.DisplayText = "No data";
		}
		/// <summary>
		/// Swaps in the empty binary editor for the listed field names, unless the grid already
		/// supplied a button edit.
		/// </summary>
		protected virtual void OnCustomRecordCellEdit(object sender, GetCustomRowCellEditEventArgs e) {
			if(CanUseEmptyBinaryEditor(e.RepositoryItem, e.Row.Properties.FieldName))
				e.RepositoryItem = EmptyBinaryDataEditor;
		}
		protected virtual bool CanUseEmptyBinaryEditor(RepositoryItem item, string name) {
			if(item is RepositoryItemButtonEdit)
				return false;
			// Matching is exact against allowedBinaryProperties, which holds only "BinaryData".
			return allowedBinaryProperties.Contains(name);
		}
		/// <summary>
		/// Office view only, and only when the selection supports expressions. Container editor
		/// rows without child bindings get a drawn frame, and all other rows get their border
		/// colour set.
		/// </summary>
		protected virtual void OnCustomDrawRowValueCell(object sender, CustomDrawRowValueCellEventArgs e)
		{
			if(PropertyGridControl.IsClassic)
				return;
			object[] components = PropertyGridControl.SelectedObjects;
			if(!ExpressionHelper.SupportExpression(mode, components))
				return;
			string fieldName = e.Row.Properties.FieldName;
			if(CanCustomDrawExpressionSelector(e, components, fieldName))
				CustomDrawExpressionSelector(e, components, fieldName); else
				SetItemBorderExpressionSelector(e, components, fieldName);
		}

		bool CanCustomDrawExpressionSelector(CustomDrawRowValueCellEventArgs e, object[] components, string fieldName)
		{
			return e.Row is PGridContainerEditorRow && !ExpressionHelper.HasChildBinding(components, fieldName);
		}

		void CustomDrawExpressionSelector(CustomDrawRowValueCellEventArgs e, object[] components, string fieldName)
		{
			// Draws nothing unless the field has an expression. The frame is the content rectangle
			// grown by one pixel above and below, drawn in the skin's expression colour.
			if(!ExpressionHelper.HasExpression(components, fieldName, false)) return;
			PGridContainerEditorRowViewInfo viewInfo = PropertyGridControl.ViewInfo[e.Row] as PGridContainerEditorRowViewInfo;
			Rectangle rect = Rectangle.Inflate(viewInfo.GetContentRectangle(false), 0, 1);
			using(Pen pen = new Pen(ExpressionHelper.GetExpressionColor(LookAndFeel.ActiveLookAndFeel))) {
				e.Cache.DrawRectangle(pen, rect);
			}
		}

		void SetItemBorderExpressionSelector(CustomDrawRowValueCellEventArgs e, object[] components, string fieldName)
		{
			// Clears the border colour only if it still equals the expression colour, which undoes
			// this method's own highlight once the expression is gone. Any other colour is left
			// alone.
			if(!ExpressionHelper.HasExpressionFromFieldName(components, fieldName, null)) {
				if(e.Item.Appearance.BorderColor == ExpressionHelper.GetExpressionColor(LookAndFeel.ActiveLookAndFeel))
					e.Item.Appearance.BorderColor = Color.Empty;
				return;
			}
			e.Item.BorderStyle = BorderStyles.Simple;
			e.Item.Appearance.BorderColor = ExpressionHelper.GetExpressionColor(LookAndFeel.ActiveLookAndFeel);
		}

		/// <summary>
		/// Office view only, and only for rows whose field has an expression. A skinned brick gets
		/// different image and glyph indexes. Otherwise the default brick is drawn and its bounds,
		/// shrunk by one pixel on every side, are filled with the expression colour.
		/// </summary>
		void OnCustomDrawRowBrick(object sender, CustomDrawRowBrickEventArgs e)
		{
			if(PropertyGridControl.IsClassic)
				return;
			if(!ExpressionHelper.HasExpression(PropertyGridControl.SelectedObjects, e.Row.Properties.FieldName, true))
				return;
			if(e.RowBrickInfo.ElementInfo != null) {
				e.RowBrickInfo.ElementInfo.ImageIndex = 4;
				e.RowBrickInfo.ElementInfo.GlyphIndex = 4;
				return;
			}
			e.DefaultDraw();
			e.Cache.FillRectangle(ExpressionHelper.GetExpressionColor(LookAndFeel.ActiveLookAndFeel), Rectangle.Inflate(e.BrickBounds, -1, -1));
			e.Handled = true;
		}
		
		void OnCustomPropertyDescriptors(object sender, CustomPropertyDescriptorsEventArgs e) {
			// The mode keeps its previous value when no binding service is registered.
			var bindingService = ServiceProvider.GetService<IDataBindingService>();
			if(bindingService != null)
				this.mode = bindingService.Mode;
			if(PropertyGridControl.ActiveViewType == PropertyGridView.Office)
			{
				if(TabbedView)
					OnCustomPropertyDescriptorsTabbedOfficeView(e);
				else
					OnCustomPropertyDescriptorsBarOfficeView(e);
			} 
			else
				OnCustomPropertyDescriptorsClassicView(e);
		}


		/// <summary>
		/// The favourites filter applies only to the top-level request, where the instance is the
		/// source, so expanded nested properties are not filtered. FavoritesIsSupported is false
		/// while the localizable filter is on, so at most one of the two filters changes the list.
		/// </summary>
		void OnCustomPropertyDescriptorsBarOfficeView(CustomPropertyDescriptorsEventArgs e) {
			SyncBarButtons(mode, e.Context.Instance);
			if(ShowFavorites && FavoritesIsSupported(e.Context.Instance) && e.Context.Instance == e.Source) {
				PropertyDescriptor[] filteredProperties = GetFavoriteProperties(e.Properties);
				e.Properties = new PropertyDescriptorCollection(filteredProperties);
				((CustomPropertyGridControl)PropertyGridControl).ShowEmptyTabText = filteredProperties.Length == 0;
				
			} else {
				((CustomPropertyGridControl)PropertyGridControl).ShowEmptyTabText = false;
			}
			if(ShowLocalizableProperties) {
				PropertyDescriptor[] filteredProperties = GetLocalizableProperties(e.Properties);
				e.Properties = new PropertyDescriptorCollection(filteredProperties);
			}
		}

		void OnCustomPropertyDescriptorsTabbedOfficeView(CustomPropertyDescriptorsEventArgs e) {
			// Nested requests for expanded sub-properties pass through unchanged. Only the
			// top-level request redistributes rows across tabs.
			if(e.Context.Instance != e.Source)
				return;
			TabCollection tabs = PropertyGridControl.Tabs;
			Dictionary<string, FieldNameCollection> tabData = GetTabData(e);
			tabs.BeginUpdate();
			foreach(string caption in tabData.Keys) {
				if(tabs[caption] == null) {
					Tab tab = CreateTab(caption, null);
					// Inserts the new tab before the trailing All and Favorites tabs. For example,
					// with 7 tabs it goes at index 5. Math.Max keeps the index at 0 when fewer
					// than two tabs exist.
					int insertIndex = Math.Max(0, tabs.Count - 2);
					tabs.Insert(insertIndex, tab);
				}
			}
			foreach(Tab tab in tabs) {
				if(!tabData.Keys.Contains(tab.Caption)) {
					// A tab with no data is hidden, except Favorites, which stays visible but
					// empty for an XRControl so its empty text and edit link can appear.
					tab.Visible = object.Equals(tab, tabFavorites) && FavoritesIsSupported(e.Source);
					tab.FieldNames.Clear();
				} else {
					tab.Visible = true;
					tab.FieldNames = tabData[tab.Caption];
				}
			}
			tabs.EndUpdate();
			// If the selected tab was hidden or disabled, the first visible enabled tab is
			// selected instead, or none if there is no such tab.
			if(PropertyGridControl.SelectedTab == null || !PropertyGridControl.SelectedTab.Visible || !PropertyGridControl.SelectedTab.Enabled) {
				PropertyGridControl.SelectedTab = tabs.FirstOrDefault(tab => tab.Visible && tab.Enabled);
			}
		}

		Dictionary<string, FieldNameCollection> GetTabData(CustomPropertyDescriptorsEventArgs e) {
			Dictionary<string, FieldNameCollection> res = new Dictionary<string, FieldNameCollection>();
			// Controls, pivot grid fields and chart series components in tabbed mode without the
			// localizable filter are split across category tabs, and the All tab gets no entry and
			// is hidden. Everything else goes to the All tab, filtered to localizable properties
			// when that filter is on.
			if(CategoryTabsIsSupported(e.Source)) {
				foreach(PropertyDescriptor descriptor in e.Properties) {
					string fieldName;					
					string tab = GetCategoryTabNameForProperty(descriptor, out fieldName);
					if(!res.Keys.Contains(tab))
						res[tab] = new FieldNameCollection();
					res[tab].Add(fieldName);
				}
			} else {
				IEnumerable<PropertyDescriptor> properties = e.Properties != null ? (ShowLocalizableProperties ? GetLocalizableProperties(e.Properties) : e.Properties.Cast<PropertyDescriptor>()) : Enumerable.Empty<PropertyDescriptor>();
				IEnumerable<string> fieldNames = !TabbedView && ShowCategories ? properties.Select(pd => "category" + pd.Category).Distinct() : properties.Select(pd => pd.Name);
				res[DefaultPropertiesTabName] = new FieldNameCollection(fieldNames.ToList());
			}
			// Favorites gets an entry only when at least one favourite property is present.
			if(FavoritesIsSupported(e.Source)) {
				PropertyDescriptor[] filteredProperties = GetFavoriteProperties(e.Properties);
				if(filteredProperties.Length != 0)
					res[FavoritePropertiesTabName] = new FieldNameCollection(filteredProperties.Select(favoriteProperty => favoriteProperty.Name).ToList());
			}
			return res;
		}
		/// <summary>
		/// PropertyGridTabAttribute takes precedence over the category map. With it, a property
		/// that has children and no ShowRootProperty is listed as "Name.*", for example "Font.*".
		/// Otherwise the plain name is used, and an unmapped category lands in Misc.
		/// </summary>
		string GetCategoryTabNameForProperty(PropertyDescriptor property, out string fieldName) {
			PropertyGridTabAttribute attribute = (PropertyGridTabAttribute)property.Attributes[typeof(PropertyGridTabAttribute)];
			if(attribute != null) {
				fieldName = attribute.ShowRootProperty || property.GetChildProperties().Count == 0 ? 
					property.Name : property.Name + ".*";
				return attribute.Tab;
			}
			if(CategoryToTabMapping.ContainsKey(property.Category)) {
				fieldName = property.Name;
				return CategoryToTabMapping[property.Category];
			}
			fieldName = property.Name;
			return MiscellaneousCategoryTabName;
		}
		bool CategoryTabsIsSupported(object obj) {
			return TabbedView && !ShowLocalizableProperties && (obj is XRControl || obj is XRPivotGridField || obj is DevExpress.XtraCharts.Design.SeriesFakeComponent);
		}
		bool FavoritesIsSupported(object obj) {
			return obj is XRControl && !ShowLocalizableProperties;
		}

		void OnCustomPropertyDescriptorsClassicView(CustomPropertyDescriptorsEventArgs e) {
			SyncBarButtons(mode, e.Context.Instance);
			// Descriptors come from the expression provider for the current mode. RestoreItemState
			// is queued to run after this request completes.
			if(ShowExpressions) {
				e.Properties = ExpressionPropertyProviderBase.CreateInstance(mode)
					.GetProperties(e.Context, e.Source);
				if(invoker.CanInvoke) invoker.BeginInvoke(delegate
				{
					DevExpress.XtraReports.UserDesigner.Native.IPropertyGridService propertyGridService = ServiceProvider.GetService<DevExpress.XtraReports.UserDesigner.Native.IPropertyGridService>();
					if(propertyGridService != null) propertyGridService.RestoreItemState();
				});
			} else {
				if(ShowFavorites && FavoritesIsSupported(e.Context.Instance) && e.Context.Instance == e.Source) {
					PropertyDescriptor[] filteredProperties = GetFavoriteProperties(e.Properties);
					e.Properties = new PropertyDescriptorCollection(filteredProperties);
				}
				if(ShowLocalizableProperties) {
					PropertyDescriptor[] filteredProperties = GetLocalizableProperties(e.Properties);
					e.Properties = new PropertyDescriptorCollection(filteredProperties);
				}
			}
		}

		PropertyDescriptor[] GetFavoriteProperties(PropertyDescriptorCollection properties) {
			string[] favoritePropertyNames = GetFavoritePropertyNames();
			// The OriginalPropertyAttribute name is matched when present, so a wrapped descriptor
			// counts as favourite if its underlying property does. The source order of the
			// properties is kept.
			IEnumerable<PropertyDescriptor> filteredProperties = properties.Cast<PropertyDescriptor>().Where(x => {
				OriginalPropertyAttribute attribute = x.Attributes[typeof(OriginalPropertyAttribute)] as OriginalPropertyAttribute;
				string propertyName = attribute != null ? attribute.Name : x.Name;
				return favoritePropertyNames.Contains(propertyName);
			});
			return filteredProperties.ToArray();
		}

		/// <summary>
		/// Returns the union of favourites across all selected objects, without duplicates. For
		/// example, {Text, Font} and {Font, Borders} give Text, Font and Borders. Without the
		/// service the list is empty.
		/// </summary>
		string[] GetFavoritePropertyNames() {
			IFavoritePropertyService favoritePropertyService = ServiceProvider.GetService<IFavoritePropertyService>();
			if(favoritePropertyService == null)
				return new string[] { };
			HashSet<string> properties = new HashSet<string>();
			foreach(object component in SelectedObjects){
				string[] componentFavoriteProperties = favoritePropertyService.GetProperties(component);
				foreach(string property in componentFavoriteProperties)
					properties.Add(property);
			}
			return properties.ToArray();
		}

		PropertyDescriptor[] GetLocalizableProperties(PropertyDescriptorCollection properties) {
			// A descriptor without XRLocalizableAttribute counts as not localizable and is
			// dropped.
			IEnumerable<PropertyDescriptor> filteredProperties = properties.Cast<PropertyDescriptor>().Where(x => (x.Attributes[typeof(DevExpress.XtraReports.Localization.XRLocalizableAttribute)] as DevExpress.XtraReports.Localization.XRLocalizableAttribute)?.IsLocalizable ?? false);
			return filteredProperties.ToArray();
		}

		RepositoryItem emptyBinaryDataEditor;
		readonly string[] allowedBinaryProperties = new string[] { "BinaryData" };
		protected override void Dispose(bool disposing)
		{
			// Tabs are disposed explicitly because they are not in the components container, which
			// holds the tooltip controller.
			if(disposing && components != null)
			{
				if(categoriesTabs != null) {
					foreach(Tab tab in categoriesTabs)
						tab.Dispose();
				}
				tabProperties?.Dispose();
				tabFavorites?.Dispose();
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Builds the command bar. Spacers 11, 10 and 11 wide are hidden in classic view. The
		/// search box is bound to the grid and fills the free width. The links run: left spacer,
		/// Properties, Favorites, Expressions, spacer, search, right spacer.
		/// </summary>
		protected override void CustomizeBarManger(BarManager barManager) {
			base.CustomizeBarManger(barManager);
			this.barManager = barManager;
			commandBar = barManager.Bars[0];
			barManager.BeginInit();
			leftBarStaticItem = new BarStaticItem() { Width = 11, Border = BorderStyles.NoBorder, Visibility = PropertyGridControl.IsClassic ? BarItemVisibility.Never : BarItemVisibility.Always };
			beforeSearchBarStaticItem = new BarStaticItem() { Width = 10, Border = BorderStyles.NoBorder, Visibility = PropertyGridControl.IsClassic ? BarItemVisibility.Never : BarItemVisibility.Always };
			rightBarStaticItem = new BarStaticItem() { Width = 11, Border = BorderStyles.NoBorder, Visibility = PropertyGridControl.IsClassic ? BarItemVisibility.Never : BarItemVisibility.Always };
			PopupMenu menu = new PopupMenu(barManager);
			// The toggle items here and the three buttons below all use GroupIndex 2, so they form
			// one check group. Their initial Down states come from the stored ShowFavorites.
			subItemShowFavorites = new BarButtonItem(barManager, UtilsUIStringId.MenuItemShowFavoritesCaption.GetString()) { ButtonStyle = BarButtonStyle.Check, Down = ShowFavorites, GroupIndex = 2 };
			subItemShowFavorites.DownChanged += OnButtonDownChanged;
			BarButtonItem buttonEditFavorites = new BarButtonItem(barManager, UtilsUIStringId.MenuItemEditCaption.GetString());
			buttonEditFavorites.ItemClick += OnEditFavoriteProperties;
			menu.AddItems(subItemShowFavorites, buttonEditFavorites);
			// Properties starts down in classic view, where favourites are chosen through its
			// drop-down. In Office view it starts down only when favourites are off.
			buttonProperties = new BarButtonItem() {
				Manager = barManager, ButtonStyle = PropertyGridControl.IsClassic ? BarButtonStyle.CheckDropDown : BarButtonStyle.Check, Caption = "Properties",
				Down = PropertyGridControl.IsClassic || !ShowFavorites, GroupIndex = 2, Id = 10, Name = "buttonProperties", DropDownControl = menu
			};
			buttonProperties.ImageOptions.DefaultSvgImage = SvgImageLocator.GetPropertyGridImage(ButtonPropertiesImageName);
			buttonProperties.ImageOptions.SvgImageSize = new Size(16, 16);
			SetBarButtonToolTip(buttonProperties, UtilsUIStringId.PropertyGridButtonProperties.GetString());
			buttonFavorites = new BarButtonItem() {
				Manager = barManager, ButtonStyle = BarButtonStyle.CheckDropDown, Caption = "Favorite Properties", Down = !PropertyGridControl.IsClassic && ShowFavorites,
				GroupIndex = 2, Id = 11, Visibility = PropertyGridControl.IsClassic ? BarItemVisibility.Never : BarItemVisibility.Always, Name = "buttonFavorites"
			};
			buttonFavorites.DownChanged += OnButtonDownChanged;
			buttonFavorites.ImageOptions.DefaultSvgImage = SvgImageLocator.GetPropertyGridImage("FavoriteProperties"); ;
			buttonFavorites.ImageOptions.SvgImageSize = new Size(16, 16);
			SetBarButtonToolTip(buttonFavorites, UtilsUIStringId.PropertyGridButtonFavoriteProperties.GetString());
			PopupMenu buttonFavoritesMenu = new PopupMenu(barManager);
			buttonFavoritesMenu.AddItem(buttonEditFavorites);
			// The Edit Favorites item is shared by this drop-down and the Properties drop-down.
			buttonFavorites.DropDownControl = buttonFavoritesMenu;
			buttonExpressions = new BarButtonItem() {
				Manager = barManager, ButtonStyle = BarButtonStyle.Check, Caption = "Expressions", GroupIndex = 2, Id = 12, Name = "buttonExpressions"
			};
			buttonExpressions.ImageOptions.DefaultSvgImage = SvgImageLocator.GetPropertyGridImage("Expressions");
			buttonExpressions.ImageOptions.SvgImageSize = new Size(16, 16);
			SetBarButtonToolTip(buttonExpressions, UtilsUIStringId.PropertyGridButtonExpressionProperties.GetString());
			BarEditItem searchItem = new BarEditItem() { Name = "searchItem", Edit = new RepositoryItemSearchControl() { Client = PropertyGridControl }, AutoFillWidth = true, UseEditorPadding = false };
			barManager.Items.AddRange(new BarItem[] { leftBarStaticItem, buttonProperties, buttonExpressions, beforeSearchBarStaticItem, searchItem, rightBarStaticItem });
			commandBar.LinksPersistInfo.Insert(0, new LinkPersistInfo(leftBarStaticItem));
			commandBar.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
				new LinkPersistInfo(buttonProperties) { BeginGroup = PropertiesBeginGroup },
				new LinkPersistInfo(buttonFavorites),new LinkPersistInfo(buttonExpressions),new LinkPersistInfo(beforeSearchBarStaticItem),
				new LinkPersistInfo(searchItem),new LinkPersistInfo(rightBarStaticItem)
			});
			barManager.EndInit();
		}

		void SyncButtonPropertiesImage() {
			buttonProperties.ImageOptions.DefaultSvgImage = SvgImageLocator.GetPropertyGridImage(ButtonPropertiesImageName);
		}

		/// <summary>
		/// Shared by both Edit menu items, the right-click menu on the Favorites tab and the
		/// empty-tab link. Without a provider or command service it does nothing.
		/// </summary>
		void OnEditFavoriteProperties(object sender, EventArgs e)
		{
			IMenuCommandService commandService = ServiceProvider != null ? ServiceProvider.GetService<IMenuCommandService>() : null;
			if (commandService != null)
				commandService.GlobalInvoke(UICommands.EditFavoriteProperties);
		}

		public override bool EnableLightView {
			get { return base.EnableLightView; }
			set {
				base.EnableLightView = value;
				// Re-applies the separator before Properties. The persisted link info is set when
				// the link does not exist yet, and the live link is set otherwise.
				LinkPersistInfo buttonPropertiesLinkInfo = commandBar.LinksPersistInfo.OfType<LinkPersistInfo>().Where(info => info.Item == buttonProperties).FirstOrDefault();
				if(buttonPropertiesLinkInfo == null) return;
				if (buttonPropertiesLinkInfo.Link == null) buttonPropertiesLinkInfo.BeginGroup = PropertiesBeginGroup;
				else buttonPropertiesLinkInfo.Link.BeginGroup = PropertiesBeginGroup;
			}
		}

		bool PropertiesBeginGroup {
			// Since && binds tighter than ||, a separator shows unless light view is on, except
			// that Office bar view always keeps it. For example, light view in classic view gives
			// false, while light view in Office view without tabs gives true.
			get { return !EnableLightView || !PropertyGridControl.IsClassic && !TabbedView; }
		}
	}
}
