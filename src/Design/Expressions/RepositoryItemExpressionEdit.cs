/*
 * Design-time editing of expressions for report controls. ExpressionEdit with
 * RepositoryItemExpressionEdit gives a text box whose Ellipsis button runs the full expression
 * editor and whose dropdown shows a field-name picker; the picked field becomes EditValue when the
 * popup closes. PopupExpressionValueEditor does the same in a property-grid dropdown and wraps the
 * pick in a sum function when the old expression or a label's running summary calls for one. The
 * two property providers build the descriptor trees shown for expressions, and the helper classes
 * resolve descriptors that a multi-selection has merged.
 */
using DevExpress.Data;
using DevExpress.Data.Native;
using DevExpress.Utils;
using DevExpress.Utils.Design;
using DevExpress.Utils.Extensions;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.Design.Editors.ExpressionEditor;
using DevExpress.XtraReports.Expressions.Native;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.Native.ExpressionEditor;
using DevExpress.XtraReports.UI;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing.Design;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace DevExpress.XtraReports.Design.Expressions {
	class RepositoryItemExpressionEdit : RepositoryItemPopupContainerEdit {
		/// <summary>
		/// Built lazily in OnQueryPopUp and disposed in OnClosed; because the field is not cleared,
		/// the IsDisposed check is what causes the next popup to build a fresh picker.
		/// </summary>
		PopupExpressionFieldNamePicker picker;
		public RepositoryItemExpressionEdit() {
			AutoHeight = true;
			CloseOnLostFocus = true;
			CloseOnOuterMouseClick = true;
			PopupSizeable = false;
			ShowPopupCloseButton = false;
			ShowPopupShadow = false;
			PopupControl = new PopupContainerControl();
			TextEditStyle = TextEditStyles.Standard;
			// The constructor adds the Delete and Ellipsis buttons; OnButtonClick reacts only to
			// the Ellipsis kind.
			BeginInit();
			Buttons.Add(new EditorButton(ButtonPredefines.Delete));
			Buttons.Add(new EditorButton(ButtonPredefines.Ellipsis));
			EndInit();
			QueryPopUp += OnQueryPopUp;
			Closed += OnClosed;
			ButtonClick += OnButtonClick;
		}
		/// <summary>
		/// The constructor adds the buttons itself, so they are kept out of designer serialization.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override EditorButtonCollection Buttons { get { return base.Buttons; } }
		/// <summary>
		/// Does nothing until the host has set both ServiceProvider and XRControl on the edit.
		/// </summary>
		void OnButtonClick(object sender, ButtonPressedEventArgs e) {
			var edit = (ExpressionEdit)sender;
			if (edit.ServiceProvider == null || edit.XRControl == null) return;
			
			if (e.Button.Kind == ButtonPredefines.Ellipsis) {
				var curValue = edit.EditValue as string;
				var dataBindingService = DevExpress.Data.Utils.ServiceProviderExtensions.GetService<IDataBindingService>(edit.ServiceProvider);
				// Sets up a string-typed expression for the control's BeforePrint event, using the
				// binding mode from the IDataBindingService.
				var settings = ExpressionEditorSettings.CreateForExpressionBinding(typeof(string), false, string.Empty, "BeforePrint", edit.XRControl, dataBindingService.Mode);
				settings.HideAggregateFunctions = true;
				var newValue = ReportExpressionEditorRunner.Run(new ReportExpressionEditorDescriptor(edit.XRControl.Report, edit.XRControl), edit.ServiceProvider, curValue, settings);
				// String comparison is by value, so EditValue is assigned only when the editor
				// returned different text.
				if (newValue != curValue) {
					edit.EditValue = newValue;
				}
			}
		}
		/// <summary>
		/// cancel starts as true and the finally block writes it, so a missing provider, a missing
		/// control or an exception from picker setup keeps the popup closed; only reaching the end
		/// lets it open.
		/// </summary>
		void OnQueryPopUp(object sender, CancelEventArgs e) {
			var edit = (ExpressionEdit)sender;
			bool cancel = true;
			try {
				if (edit.ServiceProvider == null || edit.XRControl == null) return;
				// An existing live picker is reused as it is; a new one is sized to the edit's
				// width and seeded with the current EditValue.
				if (picker == null || picker.IsDisposed) {
					picker = new PopupExpressionFieldNamePicker();
					picker.Width = edit.Width;
					picker.Start(edit.ServiceProvider, edit.XRControl.Report, edit.EditValue as string, edit);
				}
				cancel = false;
			} finally {
				e.Cancel = cancel;
			}
		}
		/// <summary>
		/// A selection replaces EditValue with the picker's normalized expression. Closing without
		/// a selection leaves the value alone, and the picker is disposed either way.
		/// </summary>
		void OnClosed(object sender, ClosedEventArgs e) {
			var edit = (ExpressionEdit)sender;
			if (picker != null) {
				if (picker.FieldNameSelected)
					edit.EditValue = picker.EndFieldNamePicker();
				picker.Dispose();
			}
		}
		public override BaseEditViewInfo CreateViewInfo() { return new ExpressionEditViewInfo(this); }
	}

	/// <summary>
	/// Lets ExpressionEdit.HideErrorIcon suppress the error icon. While the flag is set, the getter
	/// reports false and the setter discards values.
	/// </summary>
	class ExpressionEditViewInfo : PopupContainerEditViewInfo {
		public new ExpressionEdit OwnerEdit { get { return (ExpressionEdit)base.OwnerEdit; } }
		public ExpressionEditViewInfo(RepositoryItem item)
			: base(item) {
		}
		public override bool ShowErrorIcon {
			get {
				if (OwnerEdit.HideErrorIcon)
					return false;
				return base.ShowErrorIcon;
			}
			set {
				if (OwnerEdit.HideErrorIcon)
					return;
				base.ShowErrorIcon = value;
			}
		}
	}

	/// <summary>
	/// The host must set ServiceProvider and XRControl; without them the buttons and popup of
	/// RepositoryItemExpressionEdit do nothing.
	/// </summary>
	class ExpressionEdit : PopupContainerEdit {
		/// <summary>
		/// Raised before the base handling in OnErrorTextChanged.
		/// </summary>
		public EventHandler ErrorTextChanged;
		[DefaultValue(false)]
		public bool HideErrorIcon { get; set; }
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IServiceProvider ServiceProvider { get; set; }
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public XRControl XRControl { get; set; }
		/// <summary>
		/// Ties the control to RepositoryItemExpressionEdit, which is what makes the cast in
		/// Properties hold.
		/// </summary>
		protected override RepositoryItem CreateRepositoryItemCore() { return new RepositoryItemExpressionEdit(); }
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new RepositoryItemExpressionEdit Properties { get { return (RepositoryItemExpressionEdit)base.Properties; } }
		protected override void OnErrorTextChanged() {
			if (ErrorTextChanged != null) {
				ErrorTextChanged(this, EventArgs.Empty);
			}
			base.OnErrorTextChanged();
		}
	}

	static class ExpressionPropertyDescriptorHelper {
		/// <summary>
		/// Tries three forms in turn: the descriptor itself, the first ExpressionPropertyDescriptor
		/// in an enumerable of descriptors, and then the first item of a WinForms merged
		/// descriptor. Returns null when none of them matches.
		/// </summary>
		public static ExpressionPropertyDescriptor GetExpressionPropertyDescriptor(PropertyDescriptor property) {
			return property as ExpressionPropertyDescriptor 
				?? GetFirstFromEnumerable(property as IEnumerable<PropertyDescriptor>)
				?? WinFormsPropertyGridMergePropertyDescriptorAccessor.GetFirstDescriptor(property) as ExpressionPropertyDescriptor;
		}
		private static ExpressionPropertyDescriptor GetFirstFromEnumerable(IEnumerable<PropertyDescriptor> properties) {
			if(properties == null) return null;
			var expressionProperties = properties.OfType<ExpressionPropertyDescriptor>();
			return expressionProperties.FirstOrDefault();
		}
	}

	/// <summary>
	/// Uses reflection to reach the WinForms merged property descriptor type in the assembly of
	/// Control. Type.GetType is called with throwOnError false, so the type may be null, and
	/// GetFirstDescriptor then returns null.
	/// </summary>
	static class WinFormsPropertyGridMergePropertyDescriptorAccessor {
		private static readonly PropertyInfo itemProperty;
		public static Type PropertyDescriptorType { get; private set; }
		static WinFormsPropertyGridMergePropertyDescriptorAccessor() {
			PropertyDescriptorType = Type.GetType("System.Windows.Forms.PropertyGridInternal.MergePropertyDescriptor, " + typeof(Control).Assembly.FullName, false);
			if(PropertyDescriptorType != null) {
				itemProperty = PropertyDescriptorType.GetProperty("Item");
			}
		}
		public static PropertyDescriptor GetFirstDescriptor(PropertyDescriptor property) {
			// Requires a non-null property whose exact type is the merged type. It reads the
			// indexed Item property at index 0, which is the first merged descriptor.
			if(PropertyDescriptorType != null && itemProperty != null && property.GetType() == PropertyDescriptorType) {
				return (PropertyDescriptor)itemProperty.GetValue(property, new object[] { 0 });
			}
			return null;
		}
	}

	/// <summary>
	/// A property-grid dropdown that lets the user pick a field for an expression while keeping its
	/// summary function.
	/// </summary>
	public class PopupExpressionValueEditor : UITypeEditor {
		PopupExpressionFieldNamePicker picker;
		public override bool IsDropDownResizable { get { return true; } }
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) {
			// A dropdown is offered only when there is a context with an instance, because the
			// report is found from that instance.
			return context != null && context.Instance != null ?
				UITypeEditorEditStyle.DropDown :
				base.GetEditStyle(context);
		}
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) {
			var ctrl = GetReport(context);
			// Without a report or a provider, the value is returned unchanged.
			if(ctrl == null || provider == null) return value;
			if(this.picker == null || this.picker.IsDisposed) {
				this.picker = new PopupExpressionFieldNamePicker();
			}
			var edSvc = provider.GetService<IWindowsFormsEditorService>();
			string weightExpression = null;
			// The summary wrapper is read from the old value before the picker starts, so it can
			// be put back around the new field.
			ExpressionSummaryFunc? summaryFunc = GetSummaryFunc(GetCurrentRunning(context), (string)value, out weightExpression);
			
			picker.Start(provider, ctrl, (string)value, null);
			edSvc.DropDownControl(picker);
			// Example: a label with a running summary and a plain old value, where the picker
			// returns [Price]; summaryFunc is Avg, and the result is sumAvg([Price]).
			if(picker.FieldNameSelected) {
				value = ApplySummary(summaryFunc, picker.EndFieldNamePicker(), weightExpression);
			}
			return value;
		}
		/// <summary>
		/// If the value does not parse as a summary expression, the result is Avg when the label
		/// runs a summary and null otherwise. For WeightedAvg, the second operand is kept as the
		/// weight.
		/// </summary>
		private static ExpressionSummaryFunc? GetSummaryFunc(SummaryRunning running, string value, out string weightExpression) {
			var analyzer = new SummaryExpressionAnalyzer();
			weightExpression = null;
			if(!analyzer.Analize(value)) {
				return running == SummaryRunning.None ? null : new ExpressionSummaryFunc?(ExpressionSummaryFunc.Avg);
			}
			if(analyzer.Func == ExpressionSummaryFunc.WeightedAvg) {
				weightExpression = analyzer.SecondOperand.ToString();
			}
			return analyzer.Func;
		}
		private static SummaryRunning GetCurrentRunning(ITypeDescriptorContext context) {
			var label = GetControl(context) as XRLabel;
			return label == null ? SummaryRunning.None : label.Summary.Running;
		}
		/// <summary>
		/// A null function returns the picked value as is. Otherwise the nullable enum's text is
		/// put after "sum", and the weight is added only for WeightedAvg.
		/// </summary>
		private static string ApplySummary(ExpressionSummaryFunc? summaryFunc, string value, string weightExpression) {
			if(!summaryFunc.HasValue) return value;
			value = value ?? string.Empty;
			weightExpression = weightExpression ?? string.Empty;
			return string.Concat("sum", summaryFunc, "(", value, summaryFunc == ExpressionSummaryFunc.WeightedAvg ? ", " + weightExpression : "", ")");
		}
		private static XRControl GetControl(ITypeDescriptorContext context) {
			// Uses the instance directly when it is a control; otherwise it unwraps it through
			// DXObjectWrapper, and the result may be null.
			if(context.Instance is XRControl)
				return (XRControl)context.Instance;
			var instance = DXObjectWrapper.GetInstance(context) as XRControl;
			return instance;
		}
		private static XtraReportBase GetReport(ITypeDescriptorContext context) {
			var control = GetControl(context);
			return control == null ? null : control.Report;
		}
	}

	/// <summary>
	/// Start must run before EndFieldNamePicker, because Start stores the provider, effective data
	/// source and data member that EndFieldNamePicker uses to normalize the chosen field.
	/// </summary>
	class PopupExpressionFieldNamePicker : PopupFieldNamePicker {
		System.IServiceProvider reportProvider;
		object reportDataSource;
		string reportDataMember;
		public void Start(System.IServiceProvider provider, XtraReportBase report, string oldValue, Control control) {
			reportProvider = provider;
			IDataContainerBase2 dataReport = report;
			reportDataSource = dataReport.GetEffectiveDataSource();
			reportDataMember = dataReport.GetEffectiveDataMember();
			var columnNames = new CriteriaNameExtractor(oldValue);
			string[] columnNamesArray = columnNames.GetColumnNames();
			string[] parameterNamesArray = columnNames.GetParameterNames();
			IDataBindingService dataBindingService = reportProvider.GetService<IDataBindingService>();
			// The initial selection is the old expression's first column joined to the data
			// member, for example Orders and A giving Orders.A. Failing that, it is the first
			// parameter, when there is a root report. Otherwise nothing is selected.
			var designBinding = columnNamesArray.Length > 0 ? new DevExpress.Data.Browsing.Design.DesignBinding(report.GetEffectiveDataSource(), BindingHelper.JoinStrings(".", reportDataMember, columnNamesArray[0])) :
				parameterNamesArray.Length > 0 && report.RootReport != null ? new DevExpress.Data.Browsing.Design.DesignBinding(report.RootReport.ParametersDataSource, parameterNamesArray[0]) :
				DevExpress.Data.Browsing.Design.DesignBinding.Null;
			var pairs = GetDataSourceDataMemberPairs(dataBindingService.Mode, report);
			base.Start(pairs, provider, designBinding, control);
		}
		public new string EndFieldNamePicker() {
			string expression = base.EndFieldNamePicker();
			// An empty selection gives an empty string, never null.
			if(!string.IsNullOrEmpty(expression)) {
				return ExpressionBindingHelper.NormalizeDataMember(reportProvider, reportDataSource, expression, reportDataMember);
			}
			return string.Empty;
		}
		Collection<Pair<object, string>> GetDataSourceDataMemberPairs(DataBindingMode dataBindingMode, XtraReportBase report) {
			Collection<Pair<object, string>> result = new Collection<Pair<object, string>>();
			// The report's own DataMember is passed only in Expressions binding mode; in other
			// modes the member is empty.
			result.Add(new Pair<object, string>(report.GetEffectiveDataSource(), dataBindingMode == DataBindingMode.Expressions ? report.DataMember : string.Empty));
			// The parameters source is offered only when the root report has at least one
			// parameter.
			if(report.RootReport != null && report.RootReport.Parameters.Count > 0) {
				result.Add(new Pair<object, string>(report.RootReport.ParametersDataSource, string.Empty));						
			}
			return result;
		}
	}

	/// <summary>
	/// For a control, lists its bindable properties as BeforePrint expression descriptors sorted by
	/// GetSortedNames; for a nested descriptor, lists its child descriptors; for anything else,
	/// returns an empty collection.
	/// </summary>
	class ExpressionPropertyProvider : ExpressionPropertyProviderBase {
		public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object component) {
			if (context == null || !IsValidContextInstance(context.Instance)) {
				return PropertyDescriptorCollection.Empty;
			}
			if(component is XRControl) {
				const string ExpressionPropertyName = "BeforePrint";
				PropertyDescriptor[] bindableProperties = GetBindableProperties(component, ExpressionPropertyName);
				ReflectExpressionPropertyDescriptor[] properties = GetExpressionProperties((XRControl)component, bindableProperties, ExpressionPropertyName);
				return new PropertyDescriptorCollection(properties).Sort(GetSortedNames(properties));
			}
			var descriptor = ExpressionPropertyDescriptorHelper.GetExpressionPropertyDescriptor(context.PropertyDescriptor) as ReflectExpressionPropertyDescriptor;
			if(descriptor != null) {
				ReflectExpressionPropertyDescriptor[] properties = GetChildProperties(descriptor);
				return new PropertyDescriptorCollection(properties).Sort(GetSortedNames(properties));
			}
			return PropertyDescriptorCollection.Empty;
		}
		static bool IsValidContextInstance(object instance) {
			// Accepts a single control, a string, or an array of controls that all belong to one
			// report.
			return instance is XRControl || instance is string || HasSameReport(instance as Array);
		}
		/// <summary>
		/// Returns false for a non-control element or for a second report. An empty array returns
		/// true because the loop never runs. Example: {label1, label2} on report R gives true;
		/// adding a control from another report gives false.
		/// </summary>
		static bool HasSameReport(Array components) {
			if(components == null) return false;
			XtraReportBase report = null;
			foreach(object obj in components) {
				var control = obj as XRControl;
				if(control == null) {
					return false;
				}
				if(report == null) {
					report = control.Report;
				} else if(report != control.Report) {
					return false;
				}
			}
			return true;
		}
	}
	/// <summary>
	/// Has three levels: a control gives root properties for its type, a root descriptor gives the
	/// expression properties named after it, and a reflected descriptor gives its children. The
	/// virtual hooks let subclasses change how the instance, control, root and descriptor are
	/// found.
	/// </summary>
	class ExpressionPropertyProviderAdvanced : ExpressionPropertyProviderBase {
		public sealed override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object component) {
			if(context == null || !IsValidContextInstance(context.Instance)) {
				return PropertyDescriptorCollection.Empty;
			}
			if(component is XRControl) {
				return new PropertyDescriptorCollection(GetRootProperties(component.GetType()));
			}
			var ctrl = GetControl(context, component);
			if(ctrl != null && IsRootProperty(context, component)) {
				string expressionPropertyName = context.PropertyDescriptor.Name;
				PropertyDescriptor[] bindableProperties = GetBindableProperties(ctrl, expressionPropertyName);
				ReflectExpressionPropertyDescriptor[] properties = GetExpressionProperties(ctrl, bindableProperties, expressionPropertyName);
				return new PropertyDescriptorCollection(properties).Sort(GetSortedNames(properties));
			}
			var descriptor = GetReflectExpressionPropertyDescriptor(context, component);
			if(descriptor != null) {
				ReflectExpressionPropertyDescriptor[] properties = GetChildProperties(descriptor);
				return new PropertyDescriptorCollection(properties).Sort(GetSortedNames(properties));
			}
			return PropertyDescriptorCollection.Empty;
		}
		protected virtual bool IsValidContextInstance(object instance) {
			return instance is XRControl || instance is string;
		}
		protected virtual XRControl GetControl(ITypeDescriptorContext context, object component) {
			return context.Instance as XRControl;
		}
		protected virtual bool IsRootProperty(ITypeDescriptorContext context, object component) {
			return context.PropertyDescriptor is RootExpressionPropertyDescriptor;
		}
		protected virtual ReflectExpressionPropertyDescriptor GetReflectExpressionPropertyDescriptor(ITypeDescriptorContext context, object component) {
			return context.PropertyDescriptor as ReflectExpressionPropertyDescriptor;
		}
	}
}
