/*
 * Moves a report Parameter's settings into an editor view and back again. Initialize fills the
 * view from the parameter and then listens to view events, and Submit writes the view's state back
 * into the parameter. Between those two calls, the change handlers keep dependent parts of the
 * view in step: which value sources are offered, the editor type for the default value, which
 * inputs are enabled, and clearing values that the current choices make meaningless. Static list
 * items are handled by a ParameterEditorStaticLookUpValuesController. Range start and end
 * parameters are created when first needed and reported through OnCreateRangeSettings and
 * OnRemoveRangeSettings.
 */
using DevExpress.XtraReports.Parameters;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Data;
using DevExpress.Data.Design;
using DevExpress.XtraReports.UI;
using DevExpress.DataAccess.Native;

namespace DevExpress.XtraReports.Design.ParameterEditor {
	class ParameterEditorController {
		#region Inner types
		public class TypedLookUpValue<T> {
			public string Description { get; set; }
			public T Value { get; set; }
		}
		#endregion
		public static readonly Type DefaultType = typeof(int);

		/// <summary>
		/// Reads the DXDisplayNameAttribute attached to T through TypeDescriptor and returns null
		/// when T has none; the result becomes the label of that value source entry.
		/// </summary>
		static string GetDisplayNameByAttribute<T>() {
			var attribute = TypeDescriptor.GetAttributes(typeof(T))[typeof(DXDisplayNameAttribute)] as DXDisplayNameAttribute;
			return attribute == null ? null : attribute.DisplayName;
		}

		readonly IDesignerHost designerHost;
		readonly IParameterEditorView view;
		Parameter parameter;
		/// <summary>
		/// Holds the range settings loaded by Initialize or created the first time StaticRange is
		/// picked. It survives later switches to other sources during one edit, so switching back
		/// reuses the same start and end parameters.
		/// </summary>
		RangeParametersSettings rangeParametersSettings;
		ParameterEditorStaticLookUpValuesController staticLookUpValuesController;

		IParameterEditorDynamicListSettingsView DynamicListSettingsView { get { return view.DynamicListSettings; } }
		IParameterEditorStaticListSettingsView StaticListSettingsView { get { return view.StaticListSettings; } }
		IParameterEditorRangeSettingsView RangeSettingsView { get { return view.RangeSettings; } }

		bool allowChangeType = true;
		/// <summary>
		/// Type editing also stays disabled while StaticRange is selected, whatever this flag says;
		/// the view is refreshed only when the flag actually changes.
		/// </summary>
		public bool AllowChangeType {
			get { return allowChangeType; }
			set {
				if(allowChangeType != value) {
					allowChangeType = value;
					view.EnableTypeChanging(this.allowChangeType && view.ValueSource != ValueSourceSettingsType.StaticRange);
				}
			}
		}

		/// <summary>
		/// Select-all applies only to list sources with multiple values; for example StaticList
		/// with AllowMultipleValues off gives false.
		/// </summary>
		bool IsSelectAllSupported { get { return (view.ValueSource == ValueSourceSettingsType.StaticList || view.ValueSource == ValueSourceSettingsType.DynamicList) && view.AllowMultipleValues; } }
		/// <summary>
		/// A ticked SelectAllValues box counts only when select-all is supported, so a stale tick
		/// cannot disable the default value.
		/// </summary>
		bool ActualSelectAllValues { get { return IsSelectAllSupported && view.SelectAllValues; } }

		/// <summary>
		/// Raised with the name typed into the view, for both the main name and the range parameter
		/// names, before the rename is applied.
		/// </summary>
		public event Action<string> ValidateName;
		/// <summary>
		/// Supplies the parameters offered inside the filter string editor; with no handler, the
		/// editor gets none.
		/// </summary>
		public event Func<IParameter, IEnumerable<IParameter>> GetPreviousParameters;
		public event Action<RangeParametersSettings> OnCreateRangeSettings;
		public event Action<RangeParametersSettings> OnRemoveRangeSettings;

		public ParameterEditorController(IParameterEditorView view, IDesignerHost designerHost) {
			Guard.ArgumentNotNull(view, "view");
			Guard.ArgumentNotNull(view, "designerHost");
			this.view = view;
			this.designerHost = designerHost;
			// The lookup controller writes to the same static list settings view, so the edited
			// lookup rows stay in that view between Initialize and Submit.
			staticLookUpValuesController = new ParameterEditorStaticLookUpValuesController(StaticListSettingsView);
		}

		/// <summary>
		/// Unsubscribes first so that the view writes below do not fire the change handlers, and so
		/// that repeated calls do not attach handlers twice. A null parameter leaves empty names,
		/// false flags and CustomValues.
		/// </summary>
		public void Initialize(Parameter parameter, bool newParameter) {
			UnsubscribeViewEvents();
			this.parameter = parameter;
			view.Name = parameter?.Name;
			// A new parameter gets a description derived from its name, for example "price"
			// becomes "Price".
			view.Description = newParameter ? CreateParameterDescription(parameter?.Name) : parameter?.Description;
			// Types must be listed before view.Type is set. Type, AllowMultipleValues and
			// AllowNullValue must all be set before UpdateAvailableValueSourceTypes, because it
			// decides from them whether StaticRange is offered.
			UpdateAvailableTypes();
			view.Type = parameter == null ? null : parameter.Type;
			view.ShowInParametersPanel = parameter?.Visible ?? false;
			view.AllowMultipleValues = parameter == null ? false : parameter.MultiValue;
			view.SelectAllValues = parameter?.SelectAllValues ?? false;
			view.AllowNullValue = parameter?.AllowNull ?? false;
			UpdateAvailableValueSourceTypes();
			// Each settings class maps to its source kind; any other settings object, or none,
			// means CustomValues.
			if(parameter?.ValueSourceSettings is DynamicListLookUpSettings)
				view.ValueSource = ValueSourceSettingsType.DynamicList;
			else if(parameter?.ValueSourceSettings is StaticListLookUpSettings)
				view.ValueSource = ValueSourceSettingsType.StaticList;
			else if(parameter?.ValueSourceSettings is RangeParametersSettings)
				view.ValueSource = ValueSourceSettingsType.StaticRange;
			else 
				view.ValueSource = ValueSourceSettingsType.CustomValues;
			InitializeDynamicListSettings(parameter?.ValueSourceSettings as DynamicListLookUpSettings);
			InitializeStaticListSettings(parameter?.ValueSourceSettings as StaticListLookUpSettings);
			// Runs after ValueSource is known so a range editor receives the type, and before
			// DefaultValue is assigned so the value goes into an editor of the right type.
			UpdateValueEditType();
			InitializeRangeSettings(parameter?.ValueSourceSettings as RangeParametersSettings);
			// Range start and end parameters carry their own values, so the main default value and
			// its expression are left blank.
			view.DefaultValue = view.ValueSource == ValueSourceSettingsType.StaticRange ? null : parameter?.Value;
			view.DefaultValueExpression = view.ValueSource == ValueSourceSettingsType.StaticRange ? null : parameter?.ExpressionBindings["Value"]?.Expression;
			UpdateDefaulValueEnabled();
			UpdateSelectAllValuesEnabled();
			SubscribeViewEvents();
		}
		/// <summary>
		/// Capitalises the first character of the name; null, empty and one-character names, such
		/// as "x", come back unchanged.
		/// </summary>
		string CreateParameterDescription(string parameterName) {
			if(string.IsNullOrEmpty(parameterName) || parameter.Name.Length <= 1)
				return parameterName;
			return Char.ToUpper(parameter.Name[0]).ToString() + parameter.Name.Substring(1);
		}

		/// <summary>
		/// Does nothing when Initialize received null. An existing settings object is reused when
		/// it already matches the chosen source; otherwise a new one is created.
		/// </summary>
		public void Submit() {
			if(parameter == null)
				return;
			parameter.Description = view.Description;
			parameter.Type = view.Type;
			parameter.Visible = view.ShowInParametersPanel;
			parameter.MultiValue = view.AllowMultipleValues;
			parameter.AllowNull = view.AllowNullValue;
			parameter.SelectAllValues = view.SelectAllValues;
			parameter.Value = view.DefaultValue;
			SetValueExpression(parameter, view.DefaultValueExpression);
			switch(view.ValueSource) {
				case ValueSourceSettingsType.DynamicList:
					var dynamicListSettings = parameter.ValueSourceSettings as DynamicListLookUpSettings ?? new DynamicListLookUpSettings();
					dynamicListSettings.DataSource = DynamicListSettingsView.DataSource;
					dynamicListSettings.DataMember = DynamicListSettingsView.DataMember;
					dynamicListSettings.ValueMember = DynamicListSettingsView.ValueMember;
					dynamicListSettings.DisplayMember = DynamicListSettingsView.DisplayMember;
					dynamicListSettings.FilterString = DynamicListSettingsView.FilterString;
					dynamicListSettings.SortMember = DynamicListSettingsView.SortMember;
					dynamicListSettings.SortOrder = DynamicListSettingsView.SortOrder;
					parameter.ValueSourceSettings = dynamicListSettings;
					break;
				case ValueSourceSettingsType.StaticList:
					var staticListSettings = parameter.ValueSourceSettings as StaticListLookUpSettings ?? new StaticListLookUpSettings();
					// Lookup values are replaced wholesale by the rows currently in the view.
					staticListSettings.LookUpValues.Clear();
					staticListSettings.LookUpValues.AddRange(staticLookUpValuesController.GetLookUpValues());
					staticListSettings.FilterString = StaticListSettingsView.FilterString;
					parameter.ValueSourceSettings = staticListSettings;
					break;
				case ValueSourceSettingsType.StaticRange:
					// Relies on rangeParametersSettings being set, which Initialize does for an
					// existing range and View_ValueSourceChanged does when StaticRange is chosen.
					rangeParametersSettings.StartParameter.Name = RangeSettingsView.StartParameterName;
					rangeParametersSettings.StartParameter.Value = RangeSettingsView.StartParameterValue;
					SetValueExpression(rangeParametersSettings.StartParameter, RangeSettingsView.StartParameterExpression);
					rangeParametersSettings.EndParameter.Name = RangeSettingsView.EndParameterName;
					rangeParametersSettings.EndParameter.Value = RangeSettingsView.EndParameterValue;
					SetValueExpression(rangeParametersSettings.EndParameter, RangeSettingsView.EndParameterExpression);
					parameter.ValueSourceSettings = rangeParametersSettings;
					break;
				case ValueSourceSettingsType.CustomValues:
					parameter.ValueSourceSettings = null;
					break;
			}
			// Range settings left over from an earlier StaticRange choice are reported through
			// OnRemoveRangeSettings when another source is submitted; the field itself keeps them.
			if(view.ValueSource != ValueSourceSettingsType.StaticRange && rangeParametersSettings != null)
				OnRemoveRangeSettings?.Invoke(rangeParametersSettings);
		}

		/// <summary>
		/// Keeps at most one "Value" binding: it updates the existing one, adds one, or removes it
		/// when the expression is null or empty.
		/// </summary>
		void SetValueExpression(Parameter parameter, string expression) {
			var expressionBinding = parameter.ExpressionBindings["Value"];
			if(!string.IsNullOrEmpty(expression)) {
				if(expressionBinding != null)
					expressionBinding.Expression = expression;
				else
					parameter.ExpressionBindings.Add(new XtraReports.Expressions.BasicExpressionBinding("Value", expression));
			} else if(expressionBinding != null) {
				parameter.ExpressionBindings.Remove(expressionBinding);
			}
		}

		/// <summary>
		/// Null settings clear every field, and the sort order falls back to None.
		/// </summary>
		void InitializeDynamicListSettings(DynamicListLookUpSettings dynamicListSettings) {
			DynamicListSettingsView.DataSource = dynamicListSettings?.DataSource;
			DynamicListSettingsView.DataMember = dynamicListSettings?.DataMember;
			DynamicListSettingsView.ValueMember = dynamicListSettings?.ValueMember;
			DynamicListSettingsView.DisplayMember = dynamicListSettings?.DisplayMember;
			DynamicListSettingsView.SortMember = dynamicListSettings?.SortMember;
			DynamicListSettingsView.SortOrder = dynamicListSettings?.SortOrder ?? ColumnSortOrder.None;
			DynamicListSettingsView.FilterString = dynamicListSettings?.FilterString;
		}

		void InitializeStaticListSettings(StaticListLookUpSettings staticListSettings) {
			StaticListSettingsView.FilterString = staticListSettings?.FilterString;
			// Lookup rows are typed by view.Type, so this must follow the assignment of view.Type.
			staticLookUpValuesController.SetLookUpValues(staticListSettings?.LookUpValues, view.Type);
		}

		/// <summary>
		/// Also stores the settings in the field. Null clears the names and values, and the
		/// expressions fall back to an empty string rather than null.
		/// </summary>
		void InitializeRangeSettings(RangeParametersSettings rangeSettings) {
			rangeParametersSettings = rangeSettings;
			RangeSettingsView.StartParameterName = rangeSettings?.StartParameter.Name;
			RangeSettingsView.StartParameterValue = rangeSettings?.StartParameter.Value;
			RangeSettingsView.StartParameterExpression = rangeSettings?.StartParameter.ExpressionBindings["Value"]?.Expression ?? String.Empty;
			RangeSettingsView.EndParameterName = rangeSettings?.EndParameter.Name;
			RangeSettingsView.EndParameterValue = rangeSettings?.EndParameter.Value;
			RangeSettingsView.EndParameterExpression = rangeSettings?.EndParameter.ExpressionBindings["Value"]?.Expression ?? String.Empty;
		}

		/// <summary>
		/// Asks the TypeConverter of Parameter's Type property for its standard values in the
		/// designer host context, and maps each type to the converter's display text.
		/// Dictionary.Add throws if a type appears twice.
		/// </summary>
		void UpdateAvailableTypes() {
			System.ComponentModel.PropertyDescriptorCollection properties = System.ComponentModel.TypeDescriptor.GetProperties(typeof(Parameter));
			System.ComponentModel.PropertyDescriptor typeProperty = properties["Type"];
			TypeDescriptorContext typeConverterContext = new TypeDescriptorContext(designerHost, typeProperty, null);
			var availableTypes = new Dictionary<Type, string>();
			foreach(Type type in typeProperty.Converter.GetStandardValues(typeConverterContext)) {
				availableTypes.Add(type, typeProperty.Converter.ConvertToString(typeConverterContext, type));
			}
			view.PopulateTypes(availableTypes);
		}

		/// <summary>
		/// StaticRange is offered only for types RangeParametersSettings supports, with both
		/// multiple and null values off. If StaticRange is selected but no longer allowed, for
		/// example after ticking AllowMultipleValues, the selection switches to CustomValues before
		/// the list is refreshed.
		/// </summary>
		void UpdateAvailableValueSourceTypes() {
			var valueSourceTypes = new Dictionary<ValueSourceSettingsType, string>();
			valueSourceTypes.Add(ValueSourceSettingsType.CustomValues, XtraPrinting.Localization.PreviewStringIdExtensions.GetString(XtraPrinting.Localization.PreviewStringId.PredefinedParameters_CustomValuesDescription));
			valueSourceTypes.Add(ValueSourceSettingsType.DynamicList, GetDisplayNameByAttribute<DynamicListLookUpSettings>());
			valueSourceTypes.Add(ValueSourceSettingsType.StaticList, GetDisplayNameByAttribute<StaticListLookUpSettings>());
			if(RangeParametersSettings.IsSupportedType(view.Type) && !view.AllowMultipleValues && !view.AllowNullValue)
				valueSourceTypes.Add(ValueSourceSettingsType.StaticRange, GetDisplayNameByAttribute<RangeParametersSettings>());
			else if(view.ValueSource == ValueSourceSettingsType.StaticRange)
				view.ValueSource = ValueSourceSettingsType.CustomValues;
			view.PopulateValueSourceTypes(valueSourceTypes);
		}

		/// <summary>
		/// Must attach exactly the handlers that UnsubscribeViewEvents detaches; detaching a
		/// handler that was never attached does nothing, which lets Initialize unsubscribe first.
		/// </summary>
		void SubscribeViewEvents() {
			view.ValidateName += View_ValidateName;
			view.TypeChanged += View_TypeChanged;
			view.AllowMultipleValuesChanged += View_AllowMultipleValuesChanged;
			view.AllowNullValueChanged += View_AllowNullValueChanged;
			view.SelectAllValuesChanged += View_SelectAllValuesChanged;
			view.ValueSourceChanged += View_ValueSourceChanged;
			view.DynamicListSettings.FilterStringEditorRequested += View_FilterStringEditorRequested;
			view.StaticListSettings.FilterStringEditorRequested += View_FilterStringEditorRequested;
			view.RangeSettings.ValidateStartParameterName += View_ValidateStartRangeParameterName;
			view.RangeSettings.ValidateEndParameterName += View_ValidateEndRangeParameterName;
		}

		void UnsubscribeViewEvents() {
			view.ValidateName -= View_ValidateName;
			view.TypeChanged -= View_TypeChanged;
			view.AllowMultipleValuesChanged -= View_AllowMultipleValuesChanged;
			view.AllowNullValueChanged -= View_AllowNullValueChanged;
			view.SelectAllValuesChanged -= View_SelectAllValuesChanged;
			view.ValueSourceChanged -= View_ValueSourceChanged;
			view.DynamicListSettings.FilterStringEditorRequested -= View_FilterStringEditorRequested;
			view.StaticListSettings.FilterStringEditorRequested -= View_FilterStringEditorRequested;
			view.RangeSettings.ValidateStartParameterName -= View_ValidateStartRangeParameterName;
			view.RangeSettings.ValidateEndParameterName -= View_ValidateEndRangeParameterName;
		}

		void View_TypeChanged(object sender, EventArgs e) {
			// Clears the lookup rows, since they are typed by the old type, then refreshes the
			// sources and the editor, and converts the default value.
			staticLookUpValuesController.SetLookUpValues(null, view.Type);
			UpdateAvailableValueSourceTypes();
			UpdateValueEditType();
			UpdateDefaultValue();
		}

		/// <summary>
		/// Multiple values affect whether StaticRange is offered, the editor type, and whether
		/// select-all and the default value apply.
		/// </summary>
		void View_AllowMultipleValuesChanged(object sender, EventArgs e) {
			UpdateAvailableValueSourceTypes();
			UpdateValueEditType();
			UpdateDefaulValueEnabled();
			UpdateSelectAllValuesEnabled();
		}

		void View_AllowNullValueChanged(object sender, EventArgs e) {
			UpdateAvailableValueSourceTypes();
			UpdateValueEditType();
		}

		void View_SelectAllValuesChanged(object sender, EventArgs e) {
			UpdateDefaulValueEnabled();
		}

		/// <summary>
		/// On the first switch to StaticRange, creates range settings from the parameter, announces
		/// them, and shows their generated names; later switches reuse them.
		/// </summary>
		void View_ValueSourceChanged(object sender, EventArgs e) {
			UpdateDefaulValueEnabled();
			UpdateSelectAllValuesEnabled();
			if(view.ValueSource == ValueSourceSettingsType.StaticRange) {
				if(rangeParametersSettings == null) {
					rangeParametersSettings = RangeParametersSettings.Create(parameter);
					OnCreateRangeSettings?.Invoke(rangeParametersSettings);
					RangeSettingsView.StartParameterName = rangeParametersSettings.StartParameter.Name;
					RangeSettingsView.EndParameterName = rangeParametersSettings.EndParameter.Name;
				}
				RangeSettingsView.SetEditType(view.Type);
			}
		}

		/// <summary>
		/// StaticRange locks the type (further limited by AllowChangeType) and the multi-value and
		/// null flags. StaticRange or an effective select-all disables and clears the default value
		/// and its expression.
		/// </summary>
		void UpdateDefaulValueEnabled() {
			bool isStaticRange = view.ValueSource == ValueSourceSettingsType.StaticRange;
			view.EnableTypeChanging(this.allowChangeType && !isStaticRange);
			view.EnableAllowMultipleValues(!isStaticRange);
			view.EnableAllowNullValue(!isStaticRange);
			view.EnableDefaultValue(!isStaticRange && !ActualSelectAllValues);
			view.EnableDefaultValueExpression(!isStaticRange && !ActualSelectAllValues);
			if(isStaticRange || ActualSelectAllValues) {
				view.DefaultValue = null;
				view.DefaultValueExpression = null;
			}
		}

		/// <summary>
		/// Unsupported select-all is also unticked, so Submit does not store a stale true.
		/// </summary>
		void UpdateSelectAllValuesEnabled() {
			view.EnableSelectAllValues(IsSelectAllSupported);
			if(!IsSelectAllSupported)
				view.SelectAllValues = false;
		}

		/// <summary>
		/// Renames both Site.Name and Name so the designer component name follows the parameter
		/// name.
		/// </summary>
		void View_ValidateName(object sender, EventArgs e) {
			ValidateName?.Invoke(view.Name);
			if(parameter != null)
				RenameParameter(parameter, view.Name);
		}

		/// <summary>
		/// Ignored until range settings exist.
		/// </summary>
		void View_ValidateStartRangeParameterName(object sender, EventArgs e) {
			if(rangeParametersSettings == null)
				return;
			ValidateName?.Invoke(RangeSettingsView.StartParameterName);
			RenameParameter(rangeParametersSettings.StartParameter, RangeSettingsView.StartParameterName);
		}

		void View_ValidateEndRangeParameterName(object sender, EventArgs e) {
			if(rangeParametersSettings == null)
				return;
			ValidateName?.Invoke(RangeSettingsView.EndParameterName);
			RenameParameter(rangeParametersSettings.EndParameter, RangeSettingsView.EndParameterName);
		}

		void RenameParameter(Parameter parameter, string name) {
			if(parameter.Site != null)
				parameter.Site.Name = name;
			parameter.Name = name;
		}

		/// <summary>
		/// The dynamic and static list views share this handler, and sender tells which one asked.
		/// It needs a designer host; a root that is not an XtraReport is passed as null. Only a
		/// dialog result other than Cancel writes back the new filter string.
		/// </summary>
		void View_FilterStringEditorRequested(object sender, EventArgs e) {
			var lookupSettingsView = sender as IParameterEditorLookUpSettingsView;
			if(lookupSettingsView == null || designerHost == null)
				return;
			var report = designerHost.RootComponent as XtraReport;
			var helper = new FilterString.FilterStringEditorHelper(designerHost, report, report);
			var parameters = GetPreviousParameters?.Invoke(parameter) ?? Enumerable.Empty<Parameter>();
			if(helper.EditFilterString(lookupSettingsView.DataSource, lookupSettingsView.DataMember, new ParameterSupplier(parameters), lookupSettingsView.FilterString) != DialogResult.Cancel)
				lookupSettingsView.FilterString = helper.NewFilterString;
		}

		/// <summary>
		/// SetEditType can replace the editor and lose its content, so the default value is saved
		/// first and restored afterwards.
		/// </summary>
		void UpdateValueEditType() {
			object value = view.DefaultValue;
			this.view.SetEditType(view.Type, view.AllowMultipleValues, view.AllowNullValue);
			view.DefaultValue = value;
			if(view.ValueSource == ValueSourceSettingsType.StaticRange)
				RangeSettingsView.SetEditType(view.Type);
		}

		/// <summary>
		/// Conversion uses the invariant culture. If it fails, the fallback is null when nulls are
		/// allowed, then an empty array when multiple values are allowed, then the type's default.
		/// For example, "abc" converted to int with both flags off gives
		/// ParameterHelper.GetDefaultValue(int).
		/// </summary>
		void UpdateDefaultValue() {
			if(view.ValueSource == ValueSourceSettingsType.StaticRange || view.SelectAllValues) {
				view.DefaultValue = null;
				view.DefaultValueExpression = string.Empty;
			} else {
				object value;
				view.DefaultValue = TryConvertDefaultValue(out value) ? value
					: view.AllowNullValue ? null
					: view.AllowMultipleValues ? Array.CreateInstance(view.Type, 0)
					: (object)ParameterHelper.GetDefaultValue(view.Type);
			}
		}

		/// <summary>
		/// Single values convert directly, while multi-value defaults are converted item by item as
		/// an enumerable.
		/// </summary>
		bool TryConvertDefaultValue(out object value) {
			if(!view.AllowMultipleValues)
				return ParameterHelper.TryConvertValue(view.DefaultValue, out value, view.Type, System.Globalization.CultureInfo.InvariantCulture);
			return ParameterHelper.TryConvertEnumerable(view.DefaultValue as System.Collections.IEnumerable, out value, view.Type, System.Globalization.CultureInfo.InvariantCulture);
		}
	}
}
