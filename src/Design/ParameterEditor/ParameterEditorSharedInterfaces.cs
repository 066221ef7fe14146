/*
 * View contracts for a parameter editor: a main view holds the parameter's name, type, default
 * value and flags, and raises change events for the code that drives it. The value source setting
 * decides which settings view applies: dynamic list, static list or range. Enable methods turn
 * single inputs on or off, and the Populate methods fill the type and value-source choices, each
 * as a map from value to display string.
 */
using System;
using System.Collections;
using DevExpress.Data;
using DevExpress.XtraReports.Parameters;

namespace DevExpress.XtraReports.Design.ParameterEditor
{
	#region IParameterEditorView

	public interface IParameterEditorView
	{
		string Name { get; set; }
		string Description { get; set; }
		Type Type { get; set; }
		object DefaultValue { get; set; }
		string DefaultValueExpression { get; set; }
		bool ShowInParametersPanel { get; set; }
		bool AllowMultipleValues { get; set; }
		bool AllowNullValue { get; set; }
		bool SelectAllValues { get; set; }

		/// <summary>
		/// Chooses among the dynamic-list, static-list and range settings views exposed below;
		/// ValueSourceChanged reports a change.
		/// </summary>
		ValueSourceSettingsType ValueSource { get; set; }
		IParameterEditorDynamicListSettingsView DynamicListSettings { get; }
		IParameterEditorStaticListSettingsView StaticListSettings { get; }
		IParameterEditorRangeSettingsView RangeSettings { get; }

		event EventHandler ValidateName;
		event EventHandler TypeChanged;
		event EventHandler AllowMultipleValuesChanged;
		event EventHandler AllowNullValueChanged;
		event EventHandler SelectAllValuesChanged;
		event EventHandler ValueSourceChanged;

		void PopulateTypes(System.Collections.Generic.Dictionary<Type, string> availableTypes);
		void PopulateValueSourceTypes(System.Collections.Generic.Dictionary<ValueSourceSettingsType, string> availableTypes);

		/// <summary>
		/// Takes type, multi-value and null-allowed together, so the default-value editor is set
		/// from all three in one call.
		/// </summary>
		void SetEditType(Type type, bool multiValue, bool allowNull);
		void EnableTypeChanging(bool enable);
		void EnableAllowMultipleValues(bool enable);
		void EnableAllowNullValue(bool enable);
		void EnableSelectAllValues(bool enable);
		void EnableDefaultValue(bool enable);
		void EnableDefaultValueExpression(bool enable);
	}
	#endregion

	#region IParameterEditorDynamicListSettingsView

	/// <summary>
	/// Inherits DataSource, DataMember, FilterString and the filter-editor request event from the
	/// look-up settings, and adds value, display and sort member names plus a sort order.
	/// </summary>
	public interface IParameterEditorDynamicListSettingsView : IParameterEditorLookUpSettingsView
	{
		string ValueMember { get; set; }
		string DisplayMember { get; set; }
		string SortMember { get; set; }
		ColumnSortOrder SortOrder { get; set; }
	}
	#endregion

	#region IParameterEditorLookUpSettingsView

	public interface IParameterEditorLookUpSettingsView
	{
		object DataSource { get; set; }
		string DataMember { get; set; }
		string FilterString { get; set; }
		event EventHandler FilterStringEditorRequested;
	}
	#endregion

	#region IParameterEditorRangeSettingsView

	/// <summary>
	/// Start and end each carry a name, a value and an expression; each name has its own validation
	/// event.
	/// </summary>
	public interface IParameterEditorRangeSettingsView
	{
		string StartParameterName { get; set; }
		object StartParameterValue { get; set; }
		string StartParameterExpression { get; set; }

		string EndParameterName { get; set; }
		object EndParameterValue { get; set; }
		string EndParameterExpression { get; set; }

		/// <summary>
		/// Unlike the main view's SetEditType, this one takes only the type, with no multi-value or
		/// null flags.
		/// </summary>
		void SetEditType(Type type);
		event EventHandler ValidateStartParameterName;
		event EventHandler ValidateEndParameterName;
	}
	#endregion

	#region IParameterEditorStaticLookUpValuesView

	public interface IParameterEditorStaticLookUpValuesView
	{
		IList LookUpValues { get; set; }
	}
	#endregion
}
