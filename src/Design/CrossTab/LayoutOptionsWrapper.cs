/*
 * Exposes a cross-tab's layout options to the property grid through a wrapper whose properties
 * read and write the cross-tab's own LayoutOptions. Each option has a hidden twin whose name ends
 * in an underscore, and the twin's setter routes the change through CrossTab.Modifier.UpdateCells
 * so cells are rebuilt. LayoutOptionsTypeConverter swaps the plain properties for these twins when
 * building the grid's property list, copying each plain property's attributes onto its twin. The
 * enum and boolean converters turn off text entry and drop-down choices for an option whenever the
 * cross-tab's fields make it irrelevant. RefreshProperties on two interlinked options makes the
 * grid re-check those conditions.
 */
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UI.CrossTab;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace DevExpress.XtraReports.Design.CrossTab {
	[TypeConverter(typeof(LayoutOptionsTypeConverter))]
	public class LayoutOptionsWrapper : DevExpress.XtraReports.UI.CrossTab.CrossTabLayoutOptions {
		/// <summary>
		/// The wrapped cross-tab; hidden from the grid and read by the converters below to decide
		/// what is editable.
		/// </summary>
		[Browsable(false)]
		public XRCrossTab CrossTab { get; private set; }
		/// <summary>
		/// Every overridden option reads and writes this object, so those options keep no state of
		/// their own in the wrapper.
		/// </summary>
		CrossTabLayoutOptions Source { get { return CrossTab.LayoutOptions; } }
		public LayoutOptionsWrapper(XRCrossTab crossTab) {
			CrossTab = crossTab;
		}
		[TypeConverter(typeof(CornerHeaderDisplayModeTypeConverter))]
		public override CornerHeaderDisplayMode CornerHeaderDisplayMode { get { return Source.CornerHeaderDisplayMode; } set { Source.CornerHeaderDisplayMode = value; } }
		[TypeConverter(typeof(DataFieldLayoutTypeConverter))]
		public override DataFieldLayout DataFieldLayout { get { return Source.DataFieldLayout; } set { Source.DataFieldLayout = value; } }
		[TypeConverter(typeof(ColumnTotalsPositionTypeConverter))]
		public override TotalsPosition ColumnTotalsPosition { get { return Source.ColumnTotalsPosition; } set { Source.ColumnTotalsPosition = value; } }
		/// <summary>
		/// RowTotalsPosition and HierarchicalRowLayout each gate the other's converter, so changing
		/// either makes the grid refresh all properties and re-evaluate both.
		/// </summary>
		[RefreshProperties(RefreshProperties.All), TypeConverter(typeof(RowTotalsPositionTypeConverter))]
		public override TotalsPosition RowTotalsPosition { get { return Source.RowTotalsPosition; } set { Source.RowTotalsPosition = value; } }
		[TypeConverter(typeof(ColumnTotalHeaderPositionTypeConverter))]
		public override TotalHeaderPosition ColumnTotalHeaderPosition { get { return Source.ColumnTotalHeaderPosition; } set { Source.ColumnTotalHeaderPosition = value; } }
		[TypeConverter(typeof(RowTotalHeaderPositionTypeConverter))]
		public override TotalHeaderPosition RowTotalHeaderPosition { get { return Source.RowTotalHeaderPosition; } set { Source.RowTotalHeaderPosition = value; } }
		[RefreshProperties(RefreshProperties.All), TypeConverter(typeof(HierarchicalRowLayoutTypeConverter))]
		public override bool HierarchicalRowLayout { get { return Source.HierarchicalRowLayout; } set { Source.HierarchicalRowLayout = value; } }

		#region Internal properties
		/// <summary>
		/// Hidden from serialization so only the plain property is persisted; the twin exists for
		/// editing in the grid.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CornerHeaderDisplayMode CornerHeaderDisplayMode_ {
			get { return Source.CornerHeaderDisplayMode; }
			set {
				// Equal values are skipped, so reselecting the current option starts no
				// UpdateCells transaction and rebuilds no cells; every twin below follows this
				// same pattern.
				if(CornerHeaderDisplayMode_ != value)
					CrossTab.Modifier.UpdateCells(() => { Source.CornerHeaderDisplayMode = value; });
			}
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DataFieldLayout DataFieldLayout_ {
			get { return Source.DataFieldLayout; }
			set {
				if(DataFieldLayout_ != value)
					CrossTab.Modifier.UpdateCells(() => { Source.DataFieldLayout = value; });
			}
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public TotalsPosition ColumnTotalsPosition_ {
			get { return Source.ColumnTotalsPosition; }
			set {
				if(ColumnTotalsPosition_ != value)
					CrossTab.Modifier.UpdateCells(() => { Source.ColumnTotalsPosition = value; });
			}
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public TotalsPosition RowTotalsPosition_ {
			get { return Source.RowTotalsPosition; }
			set {
				if(RowTotalsPosition_ != value)
					CrossTab.Modifier.UpdateCells(() => { Source.RowTotalsPosition = value; });
			}
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public TotalHeaderPosition ColumnTotalHeaderPosition_ {
			get { return Source.ColumnTotalHeaderPosition; }
			set {
				if(ColumnTotalHeaderPosition_ != value)
					CrossTab.Modifier.UpdateCells(() => { Source.ColumnTotalHeaderPosition = value; });
			}
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public TotalHeaderPosition RowTotalHeaderPosition_ {
			get { return Source.RowTotalHeaderPosition; }
			set {
				if(RowTotalHeaderPosition_ != value)
					CrossTab.Modifier.UpdateCells(() => { Source.RowTotalHeaderPosition = value; });
			}
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool HierarchicalRowLayout_ {
			get { return Source.HierarchicalRowLayout; }
			set {
				// Changing this also changes whether RowTotalsPosition can be edited, since
				// RowTotalsPositionTypeConverter checks HierarchicalRowLayout.
				if(HierarchicalRowLayout_ != value)
					CrossTab.Modifier.UpdateCells(() => { Source.HierarchicalRowLayout = value; });
			}
		}
		#endregion
	}
	public class LayoutOptionsTypeConverter : DevExpress.Utils.Design.LocalizableExpandableObjectTypeConverter {
		public LayoutOptionsTypeConverter() : base() { }
		/// <summary>
		/// Underscore twins always appear, browsable and carrying their plain property's
		/// attributes. Plain properties appear only when the caller did not filter by
		/// Browsable(true), and then they are marked non-browsable. A normal grid request with
		/// Browsable(true) therefore sees only the twins, for example CornerHeaderDisplayMode_ with
		/// CornerHeaderDisplayModeTypeConverter attached.
		/// </summary>
		public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes) {
			// True when the filter does not contain Browsable(true), as in a request for every
			// property regardless of visibility.
			bool forceAllProperties = !attributes.Any((x) => x.Equals(BrowsableAttribute.Yes));

			PropertyDescriptorCollection properties = base.GetProperties(context, value, attributes);
			// The capacity is only a size hint; the result holds at most one entry per source
			// property.
			List<PropertyDescriptor> result = new List<PropertyDescriptor>(properties.Count * 2);
			foreach(PropertyDescriptor property in properties) {
				if(property.Name.EndsWith("_")) {
					Attribute[] attrs = GetModifiedAttributes(property, value);
					result.Add(TypeDescriptor.CreateProperty(typeof(LayoutOptionsWrapper), property, attrs));
				}
				else if(forceAllProperties)
					result.Add(TypeDescriptor.CreateProperty(typeof(LayoutOptionsWrapper), property, BrowsableAttribute.No));
			}
			return new PropertyDescriptorCollection(result.ToArray());
		}
		static Attribute[] GetModifiedAttributes(PropertyDescriptor property, object instance) {
			// All underscores are removed, so HierarchicalRowLayout_ maps to HierarchicalRowLayout
			// on the same instance.
			string name = property.Name.Replace("_", "");
			PropertyDescriptor origProperty = TypeDescriptor.GetProperties(instance)[name];
			// The Browsable attribute is dropped and replaced by Browsable(true) plus hidden
			// serialization, so the twin is shown but never persisted, while its converter and
			// RefreshProperties come from the plain property.
			return origProperty.Attributes.Cast<Attribute>()
				.Where(a => !(a is BrowsableAttribute))
				.Concat(new Attribute[] { BrowsableAttribute.Yes, DesignerSerializationVisibilityAttribute.Hidden })
				.ToArray();
		}
	}
	abstract class DesignLayoutOptionsEnumConverter : DevExpress.Utils.Design.EnumTypeConverter {
		protected abstract bool CanConvert(ITypeDescriptorContext context);
		/// <summary>
		/// Uses the wrapper's cross-tab when the grid is editing a LayoutOptionsWrapper; otherwise
		/// falls back to GetControl on the context.
		/// </summary>
		protected static XRCrossTab GetCrossTab(ITypeDescriptorContext context) {
			var wrapper = context?.Instance as LayoutOptionsWrapper;
			return wrapper?.CrossTab ?? context.GetControl<XRCrossTab>();
		}
		public DesignLayoutOptionsEnumConverter(Type type) : base(type) { }
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) {
			// When CanConvert is false, typed text is not accepted and no drop-down list of values
			// is offered.
			return CanConvert(context) && base.CanConvertFrom(context, sourceType);
		}
		public override bool GetStandardValuesSupported(ITypeDescriptorContext context) {
			return CanConvert(context) && base.GetStandardValuesSupported(context);
		}
	}
	class ColumnTotalsPositionTypeConverter : DesignLayoutOptionsEnumConverter {
		public ColumnTotalsPositionTypeConverter(Type type) : base(type) { }
		protected override bool CanConvert(ITypeDescriptorContext context) {
			var crosstab = GetCrossTab(context);
			// Column totals are editable only with at least one column field.
			return crosstab != null && crosstab.ColumnFields.Count > 0;
		}
	}
	class RowTotalsPositionTypeConverter : DesignLayoutOptionsEnumConverter {
		public RowTotalsPositionTypeConverter(Type type) : base(type) { }
		protected override bool CanConvert(ITypeDescriptorContext context) {
			var crosstab = GetCrossTab(context);
			// Row totals are editable only with at least one row field and with
			// HierarchicalRowLayout off.
			return crosstab != null && crosstab.RowFields.Count > 0 && !crosstab.LayoutOptions.HierarchicalRowLayout;
		}
	}
	class DataFieldLayoutTypeConverter : DesignLayoutOptionsEnumConverter {
		public DataFieldLayoutTypeConverter(Type type) : base(type) { }
		protected override bool CanConvert(ITypeDescriptorContext context) {
			var crosstab = GetCrossTab(context);
			// Data field layout is editable only with two or more data fields; with one or none it
			// is locked.
			return crosstab != null && crosstab.DataFields.Count > 1;
		}
	}
	class CornerHeaderDisplayModeTypeConverter : DesignLayoutOptionsEnumConverter {
		public CornerHeaderDisplayModeTypeConverter(Type type) : base(type) { }
		protected override bool CanConvert(ITypeDescriptorContext context) {
			var crosstab = GetCrossTab(context);
			return crosstab != null && (crosstab.ColumnFields.Count > 0 || crosstab.RowFields.Count > 0);
		}
		public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context) {
			// None is always offered, and each field-name mode only when its axis has fields; with
			// two column fields and no row fields the list is None and ColumnFieldNames.
			var result = new List<CornerHeaderDisplayMode>() { CornerHeaderDisplayMode.None };
			var crosstab = GetCrossTab(context);
			if(crosstab != null) {
				if(crosstab.ColumnFields.Count > 0)
					result.Add(CornerHeaderDisplayMode.ColumnFieldNames);
				if(crosstab.RowFields.Count > 0)
					result.Add(CornerHeaderDisplayMode.RowFieldNames);
			}
			return new System.ComponentModel.TypeConverter.StandardValuesCollection(result);
		}
	}
	class ColumnTotalHeaderPositionTypeConverter : DesignLayoutOptionsEnumConverter {
		public ColumnTotalHeaderPositionTypeConverter(Type type) : base(type) { }
		protected override bool CanConvert(ITypeDescriptorContext context) {
			var crosstab = GetCrossTab(context);
			// A column total header position is editable only with two or more column fields.
			return crosstab != null && crosstab.ColumnFields.Count > 1;
		}
	}
	class RowTotalHeaderPositionTypeConverter : DesignLayoutOptionsEnumConverter {
		public RowTotalHeaderPositionTypeConverter(Type type) : base(type) { }
		protected override bool CanConvert(ITypeDescriptorContext context) {
			var crosstab = GetCrossTab(context);
			// A row total header position is editable only with two or more row fields.
			return crosstab != null && crosstab.RowFields.Count > 1;
		}
	}
	/// <summary>
	/// Applies the same gating as DesignLayoutOptionsEnumConverter but on a boolean base, so it
	/// keeps its own GetCrossTab copy and also gates CanConvertTo.
	/// </summary>
	class HierarchicalRowLayoutTypeConverter : DevExpress.Utils.Design.BooleanTypeConverter {
		protected static XRCrossTab GetCrossTab(ITypeDescriptorContext context) {
			var wrapper = context?.Instance as LayoutOptionsWrapper;
			return wrapper?.CrossTab ?? context.GetControl<XRCrossTab>();
		}
		public HierarchicalRowLayoutTypeConverter() : base() { }
		bool CanConvert(ITypeDescriptorContext context) {
			var crosstab = GetCrossTab(context);
			// Hierarchical layout is editable only with more than one row field and row totals set
			// to BeforeData; a single row field or any other totals position locks it.
			return crosstab != null && crosstab.RowFields.Count > 1 && crosstab.LayoutOptions.RowTotalsPosition == TotalsPosition.BeforeData;
		}
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) {
			return CanConvert(context) && base.CanConvertFrom(context, sourceType);
		}
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) {
			return CanConvert(context) && base.CanConvertTo(context, destinationType);
		}
		public override bool GetStandardValuesSupported(ITypeDescriptorContext context) {
			return CanConvert(context) && base.GetStandardValuesSupported(context);
		}
	}
}
