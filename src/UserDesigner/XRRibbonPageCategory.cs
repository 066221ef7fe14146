/*
 * Defines ribbon page categories whose visibility follows the type of the selected report
 * component. Each subclass lists the component types it serves and supplies a fixed text suffix.
 * GetCategoryVisibility checks the selected type against that list, so a category shows only while
 * a matching component is selected. CreateRibbonPageCategory returns a new instance of the same
 * subclass.
 */
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraCharts.Design;
using DevExpress.XtraReports.UI;
using System;
using System.Linq;

namespace DevExpress.XtraReports.UserDesigner {
	public abstract class XRRibbonPageCategory : RibbonPageCategory {
		public abstract string GetPageCategoryTextSuffix();

		/// <summary>
		/// Returns false for null, meaning nothing is selected. Otherwise it uses IsAssignableFrom,
		/// so derived types also match. For example, a class derived from XRTableCell makes the
		/// table category visible, because typeof(XRTableCell).IsAssignableFrom(derived) is true.
		/// </summary>
		public bool GetCategoryVisibility(Type selectedComponentType) {
			if(selectedComponentType == null)
				return false;
			return AvailableTypes.Any(x => x.IsAssignableFrom(selectedComponentType));
		}

		/// <summary>
		/// Every subclass builds a new array on each read. An empty array makes Any return false,
		/// so the category is never visible.
		/// </summary>
		protected abstract Type[] AvailableTypes { get; }
	}

	public class XRToolboxPageCategory : XRRibbonPageCategory {
		/// <summary>
		/// The empty type list means GetCategoryVisibility returns false for every selection,
		/// including null. The suffix is an empty string.
		/// </summary>
		protected override Type[] AvailableTypes { get { return new Type[0]; } }
		protected override RibbonPageCategory CreateRibbonPageCategory() {
			return new XRToolboxPageCategory();
		}
		public override string GetPageCategoryTextSuffix() {
			return string.Empty;
		}
	}

	#region Selected
	public class XRLabelRibbonPageCategory : XRRibbonPageCategory {
		/// <summary>
		/// Only XRLabel and its subclasses match here.
		/// </summary>
		protected override Type[] AvailableTypes { get { return new Type[] { typeof(XRLabel) }; } }
		protected override RibbonPageCategory CreateRibbonPageCategory() {
			return new XRLabelRibbonPageCategory();
		}
		public override string GetPageCategoryTextSuffix() {
			return "Text";
		}
	}
	public class XRCharacterCombRibbonPageCategory : XRRibbonPageCategory {
		protected override Type[] AvailableTypes { get { return new Type[] { typeof(XRCharacterComb) }; } }
		protected override RibbonPageCategory CreateRibbonPageCategory() {
			return new XRCharacterCombRibbonPageCategory();
		}
		public override string GetPageCategoryTextSuffix() {
			return "CharacterComb";
		}
	}
	public class XRTableRibbonPageCategory : XRRibbonPageCategory {
		/// <summary>
		/// Selecting the table itself, one of its rows or one of its cells shows the same category.
		/// All three are listed because each is checked separately with IsAssignableFrom.
		/// </summary>
		protected override Type[] AvailableTypes { get { return new Type[] { typeof(XRTable), typeof(XRTableRow), typeof(XRTableCell) }; } }
		protected override RibbonPageCategory CreateRibbonPageCategory() {
			return new XRTableRibbonPageCategory();
		}
		public override string GetPageCategoryTextSuffix() {
			return "Table";
		}
	}
	public class XRChartRibbonPageCategory : XRRibbonPageCategory {
		/// <summary>
		/// Two unrelated types are listed, and either one makes the chart category visible.
		/// </summary>
		protected override Type[] AvailableTypes { get { return new Type[] { typeof(XRChart), typeof(FakeComponent) }; } }
		protected override RibbonPageCategory CreateRibbonPageCategory() {
			return new XRChartRibbonPageCategory();
		}
		public override string GetPageCategoryTextSuffix() {
			return "Chart";
		}
	}
	public class XRPivotGridRibbonPageCategory : XRRibbonPageCategory {
		/// <summary>
		/// Selecting a pivot grid field, not just the pivot grid itself, keeps this category
		/// visible.
		/// </summary>
		protected override Type[] AvailableTypes { get { return new Type[] { typeof(XRPivotGrid), typeof(DevExpress.XtraReports.UI.PivotGrid.XRPivotGridField) }; } }
		protected override RibbonPageCategory CreateRibbonPageCategory() {
			return new XRPivotGridRibbonPageCategory();
		}
		public override string GetPageCategoryTextSuffix() {
			return "PivotGrid";
		}
	}
	public class XRBarCodeRibbonPageCategory : XRRibbonPageCategory {
		protected override Type[] AvailableTypes { get { return new Type[] { typeof(XRBarCode) }; } }
		protected override RibbonPageCategory CreateRibbonPageCategory() {
			return new XRBarCodeRibbonPageCategory();
		}
		public override string GetPageCategoryTextSuffix() {
			return "BarCode";
		}
	}
	public class XRGaugeRibbonPageCategory : XRRibbonPageCategory {
		protected override Type[] AvailableTypes { get { return new Type[] { typeof(XRGauge) }; } }
		protected override RibbonPageCategory CreateRibbonPageCategory() {
			return new XRGaugeRibbonPageCategory();
		}
		public override string GetPageCategoryTextSuffix() {
			return "Gauge";
		}
	}
	public class XRSparklineRibbonPageCategory : XRRibbonPageCategory {
		protected override Type[] AvailableTypes { get { return new Type[] { typeof(XRSparkline) }; } }
		protected override RibbonPageCategory CreateRibbonPageCategory() {
			return new XRSparklineRibbonPageCategory();
		}
		public override string GetPageCategoryTextSuffix() {
			return "Sparkline";
		}
	}
	public class XRShapeRibbonPageCategory : XRRibbonPageCategory {
		/// <summary>
		/// Like the other single-type categories, this one matches XRShape and any type derived
		/// from it.
		/// </summary>
		protected override Type[] AvailableTypes { get { return new Type[] { typeof(XRShape) }; } }
		protected override RibbonPageCategory CreateRibbonPageCategory() {
			return new XRShapeRibbonPageCategory();
		}
		public override string GetPageCategoryTextSuffix() {
			return "Shape";
		}
	}
	#endregion

}
