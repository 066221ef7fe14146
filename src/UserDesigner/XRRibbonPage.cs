/*
 * Defines the designer's ribbon page types, one subclass per page kind, each tied to a fixed text
 * suffix string. XRRibbonPage is the common base for all of them. Pages from
 * XRLabelTextContextRibbonPage onward derive from XRRibbonContextPage, so code can tell context
 * pages from ordinary pages by their type. Each subclass overrides CreatePage to return a new
 * instance of its own class.
 */
using DevExpress.XtraBars.Ribbon;

namespace DevExpress.XtraReports.UserDesigner {
	public abstract class XRRibbonPage : RibbonPage {
		/// <summary>
		/// Each concrete page returns a constant, so a page's suffix depends only on its class and
		/// never on its state.
		/// </summary>
		public abstract string GetPageTextSuffix();
	}
	/// <summary>
	/// Adds no members. Its only role is to group context pages under one base type, which a
	/// predicate can test with "is".
	/// </summary>
	public abstract class XRRibbonContextPage : XRRibbonPage {		
	}

	public class XRDesignRibbonPage : XRRibbonPage {
		/// <summary>
		/// Returning the concrete type rather than a plain RibbonPage means any page the base class
		/// creates through this method keeps its subclass and its suffix.
		/// </summary>
		protected override RibbonPage CreatePage() {
			return new XRDesignRibbonPage();
		}
		/// <summary>
		/// The design page and the HTML page use different suffixes ("PageText" and
		/// "HtmlPageText"), so each resolves its own text even though both derive from the same
		/// base.
		/// </summary>
		public override string GetPageTextSuffix() {
			return "PageText";
		}
	}
	public class XRHtmlRibbonPage : XRRibbonPage {
		protected override RibbonPage CreatePage() {
			return new XRHtmlRibbonPage();
		}
		public override string GetPageTextSuffix() {
			return "HtmlPageText";
		}
	}
	public class XRToolboxRibbonPage : XRRibbonPage {
		protected override RibbonPage CreatePage() {
			return new XRToolboxRibbonPage();
		}
		public override string GetPageTextSuffix() {
			return "ToolboxControlsPage";
		}
	}

	public class XRHomeRibbonPage : XRRibbonPage {
		protected override RibbonPage CreatePage() {
			return new XRHomeRibbonPage();
		}
		public override string GetPageTextSuffix() {
			return "Home";
		}
	}
	public class XRLayoutRibbonPage : XRRibbonPage {
		protected override RibbonPage CreatePage() {
			return new XRLayoutRibbonPage();
		}
		public override string GetPageTextSuffix() {
			return "Layout";
		}
	}
	public class XRPageRibbonPage : XRRibbonPage {
		protected override RibbonPage CreatePage() {
			return new XRPageRibbonPage();
		}
		public override string GetPageTextSuffix() {
			return "Page";
		}
	}
	public class XRViewRibbonPage : XRRibbonPage {
		protected override RibbonPage CreatePage() {
			return new XRViewRibbonPage();
		}
		public override string GetPageTextSuffix() {
			return "View";
		}
	}
	public class XRScriptsRibbonPage : XRRibbonPage {
		protected override RibbonPage CreatePage() {
			return new XRScriptsRibbonPage();
		}
		public override string GetPageTextSuffix() {
			return "Scripts";
		}
	}

	/// <summary>
	/// The label context page uses "Text", which is also the suffix of XRLabelRibbonPageCategory.
	/// </summary>
	public class XRLabelTextContextRibbonPage : XRRibbonContextPage {
		protected override RibbonPage CreatePage() {
			return new XRLabelTextContextRibbonPage();
		}
		public override string GetPageTextSuffix() {
			return "Text";
		}
	}
	/// <summary>
	/// Six context pages (character comb, table, chart, pivot grid, gauge, barcode, sparkline and
	/// shape design) all return "Design". Telling them apart therefore needs their class or their
	/// category, not the suffix.
	/// </summary>
	public class XRCharacterCombDesignContextRibbonPage : XRRibbonContextPage {
		protected override RibbonPage CreatePage() {
			return new XRCharacterCombDesignContextRibbonPage();
		}
		public override string GetPageTextSuffix() {
			return "Design";
		}
	}
	public class XRTableDesignContextRibbonPage : XRRibbonContextPage {
		protected override RibbonPage CreatePage() {
			return new XRTableDesignContextRibbonPage();
		}
		public override string GetPageTextSuffix() {
			return "Design";
		}
	}
	public class XRChartDesignContextRibbonPage : XRRibbonContextPage {
		protected override RibbonPage CreatePage() {
			return new XRChartDesignContextRibbonPage();
		}
		public override string GetPageTextSuffix() {
			return "Design";
		}
	}
	public class XRPivotGridDesignContextRibbonPage : XRRibbonContextPage {
		protected override RibbonPage CreatePage() {
			return new XRPivotGridDesignContextRibbonPage();
		}
		public override string GetPageTextSuffix() {
			return "Design";
		}
	}
	public class XRGaugeDesignContextRibbonPage : XRRibbonContextPage {
		protected override RibbonPage CreatePage() {
			return new XRGaugeDesignContextRibbonPage();
		}
		public override string GetPageTextSuffix() {
			return "Design";
		}
	}
	public class XRBarcodeDesignContextRibbonPage : XRRibbonContextPage {
		protected override RibbonPage CreatePage() {
			return new XRBarcodeDesignContextRibbonPage();
		}
		public override string GetPageTextSuffix() {
			return "Design";
		}
	}
	public class XRSparklineDesignContextRibbonPage : XRRibbonContextPage {
		protected override RibbonPage CreatePage() {
			return new XRSparklineDesignContextRibbonPage();
		}
		public override string GetPageTextSuffix() {
			return "Design";
		}
	}
	public class XRShapeDesignContextRibbonPage : XRRibbonContextPage {
		protected override RibbonPage CreatePage() {
			return new XRShapeDesignContextRibbonPage();
		}
		public override string GetPageTextSuffix() {
			return "Design";
		}
	}
}
