/*
 * Lets the property grid edit an XRControlStyle's appearance properties with an "unset" state for
 * each one. XRControlStyleDesigner forwards nine properties to an XRControlStyleWrapper that it
 * creates on first use. PreFilterProperties replaces the component's descriptors with descriptors
 * declared on the designer but carrying the wrapper's attributes: display name, category, editor,
 * converter and default. The wrapper turns a sentinel value (null, Color.Empty, -1F or
 * PaddingInfo.Undefined) into the style's Reset call, and returns that sentinel whenever the
 * style's IsSet flag is false. Its nested converters treat any value other than the sentinel as
 * set. FormattingWrapper adds a Visible property for Formatting objects.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Localization;
using DevExpress.XtraPrinting;
using System.Drawing.Design;
using System.Windows.Forms;
namespace DevExpress.XtraReports.Design {
	public class XRControlStyleDesigner : UtilityDesignerBase {
		/// <summary>
		/// Built from Component on first access and reused afterwards; the cast throws
		/// InvalidCastException if the designed component is not an XRControlStyle.
		/// </summary>
		XRControlStyleWrapper styleWrapper;
		XRControlStyleWrapper StyleWrapper {
			get {
				if(styleWrapper == null) {
					styleWrapper = new XRControlStyleWrapper((XRControlStyle) Component);
				}
				return styleWrapper;
			}
		}
		/// <summary>
		/// The descriptors built in PreFilterProperties are declared on this designer type, so grid
		/// reads and writes made through them reach these members, which only forward to the
		/// wrapper.
		/// </summary>
		public System.Nullable<TextAlignment> TextAlignment {
			get { return StyleWrapper.TextAlignment; }
			set { StyleWrapper.TextAlignment = value; }
		}
		public Color ForeColor {
			get { return StyleWrapper.ForeColor; }
			set { StyleWrapper.ForeColor = value; }
		}
		public Color BackColor {
			get { return StyleWrapper.BackColor; }
			set { StyleWrapper.BackColor = value; }
		}
		public Color BorderColor {
			get { return StyleWrapper.BorderColor; }
			set { StyleWrapper.BorderColor = value; }
		}
		public System.Nullable<BorderSide> Borders {
			get { return StyleWrapper.Borders; }
			set { StyleWrapper.Borders = value; }
		}
		public System.Nullable<BorderDashStyle> BorderDashStyle {
			get { return StyleWrapper.BorderDashStyle; }
			set { StyleWrapper.BorderDashStyle = value; }
		}
		public float BorderWidth {
			get { return StyleWrapper.BorderWidth; }
			set { StyleWrapper.BorderWidth = value; }
		}
		public Font Font {
			get { return StyleWrapper.Font; }
			set { StyleWrapper.Font = value; }
		}
		public PaddingInfo Padding {
			get { return StyleWrapper.Padding; }
			set { StyleWrapper.Padding = value; }
		}
		/// <summary>
		/// For each name, the designer's own property is rebuilt with the wrapper property's
		/// attributes and stored under the same key, so the grid shows the designer property with
		/// the wrapper's editor, converter and default.
		/// </summary>
		protected override void PreFilterProperties(IDictionary properties) {
			base.PreFilterProperties(properties);
			// Each name must exist on both XRControlStyleDesigner and XRControlStyleWrapper. A
			// missing name makes the collection indexer return null, and the loop then fails with
			// a NullReferenceException; renaming a property means changing all three places.
			string[] properiesNames = new string[] {"TextAlignment", "ForeColor","BackColor",
				"BorderColor","Borders","BorderDashStyle","BorderWidth","Font","Padding"};
			PropertyDescriptorCollection designerProperies =
				TypeDescriptor.GetProperties(typeof(XRControlStyleDesigner));
			PropertyDescriptorCollection wrapperProperties =
				TypeDescriptor.GetProperties(typeof(XRControlStyleWrapper));
			foreach(string properyName in properiesNames) {
				// The attributes are copied into an Attribute array because CreateProperty takes
				// an array; the designer members carry no attributes of their own, so these are
				// the ones that take effect.
				ArrayList attributesList =
					new ArrayList(wrapperProperties[properyName].Attributes);
				properties[properyName] =
					TypeDescriptor.CreateProperty(typeof(XRControlStyleDesigner),
					designerProperies[properyName],
					(Attribute[])attributesList.ToArray(typeof(Attribute)));
			}
		}
	}
	/// <summary>
	/// Converts between the style's IsSet/Reset model and plain values the grid can show: each
	/// getter returns a sentinel when the style has not set the property, and each setter resets
	/// the property when it receives that sentinel.
	/// </summary>
	class XRControlStyleWrapper {
		/// <summary>
		/// Protected so that FormattingWrapper can cast it to Formatting; reads and writes go
		/// straight to this style object.
		/// </summary>
		protected XRControlStyle style;
		#region set-converters
		/// <summary>
		/// Each converter overrides PropertyIsSet so that "set" means "not the sentinel", and that
		/// sentinel must stay the same as the one used by the matching wrapper property.
		/// </summary>
		class BorderDashStyleConverter : XRControlStyleBorderDashStyleConverter {
			protected override bool PropertyIsSet(ITypeDescriptorContext context, object value) {
				return value != null;
			}
		}
		class TextAlignmentStyleConverter : XRControlStyleTextAlignmentConverter {
			protected override bool PropertyIsSet(ITypeDescriptorContext context, object value) {
				return value != null;
			}
		}
		class BordersStyleConverter : XRControlStyleBordersConverter {
			protected override bool PropertyIsSet(ITypeDescriptorContext context, object value) {
				return value != null;
			}
		}
		class ColorStyleConverter : XRControlStyleColorConverter {
			protected override bool PropertyIsSet(ITypeDescriptorContext context, object value) {
				// Color.Equals(object) matches only a boxed Color.Empty, so any other value,
				// including a non-Color one, counts as set.
				return !Color.Empty.Equals(value);
			}
		}		
		class BorderWidthStyleConverter : XRControlStyleBorderWidthConverter {
			protected override bool PropertyIsSet(ITypeDescriptorContext context, object value) {
				// float.Equals(object) is true only for a boxed float equal to -1, so a boxed
				// double -1 would still count as set.
				return !((float)(-1)).Equals(value);
			}
		}
		class FontStyleConverter : XRControlStyleFontConverter {
			protected override bool PropertyIsSet(ITypeDescriptorContext context, object value) {
				return value != null;
			}
		}
		class PaddingStyleConverter : XRControlStylePaddingConverter {
			protected override bool PropertyIsSet(ITypeDescriptorContext context, object value) {
				// Undefined is the padding sentinel here, matching the Padding getter and setter
				// below.
				return !PaddingInfo.Undefined.Equals(value);
			}
		}
		#endregion
		/// <summary>
		/// These attributes are the ones copied onto the designer's descriptors. DefaultValue(null)
		/// makes an unset alignment count as the default, and resetting in the grid assigns null,
		/// which leads to ResetTextAlignment.
		/// </summary>
		[
		DXDisplayName(typeof(DevExpress.XtraReports.ResFinder),
#pragma warning disable 1591
		  "DevExpress.XtraReports.UI.XRControl.TextAlignment"),
#pragma warning restore 1591
		SRCategory(ReportStringId.UD_StyleAppearance),
		Editor("DevExpress.XtraReports.Design.TextAlignmentEditor,DevExpress.Utils.v20.1.UI, Version=20.1.7.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor)),
		TypeConverter(typeof(TextAlignmentStyleConverter)),
		DefaultValue(null)]
		public System.Nullable<TextAlignment> TextAlignment {
			// When the style has an alignment set, it is returned; otherwise an empty Nullable is
			// returned, so the grid shows no value instead of an inherited one.
			get { return style.IsSetTextAlignment ? new System.Nullable<TextAlignment>(style.TextAlignment) : new System.Nullable<TextAlignment>(); }
			set {
				// Null clears the flag through ResetTextAlignment instead of storing a value.
				if(!value.HasValue) style.ResetTextAlignment();
				else style.TextAlignment = (TextAlignment)value;
			}
		}
		[
		DXDisplayName(typeof(DevExpress.XtraReports.ResFinder),
#pragma warning disable 1591
		  "DevExpress.XtraReports.UI.XRControl.ForeColor"),
#pragma warning restore 1591
		SRCategory(ReportStringId.UD_StyleAppearance),
		Editor("DevExpress.XtraReports.Design.XrControlStyleColorEditor,DevExpress.XtraReports.v20.1.Extensions, Version=20.1.7.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor)),
		TypeConverter(typeof(ColorStyleConverter)),
		DefaultValue(typeof(Color), "")]
		public Color ForeColor {
			// Color.Empty stands for "unset", so an unset color and Empty look the same in the
			// grid.
			get { return style.IsSetForeColor ? style.ForeColor : Color.Empty; }
			set {
				// Because Empty always resets, Color.Empty can never be stored as an explicit
				// value through this wrapper.
				if(Color.Empty.Equals(value)) style.ResetForeColor();
				else style.ForeColor = value;
			}
		}
		[
		DXDisplayName(typeof(DevExpress.XtraReports.ResFinder),
#pragma warning disable 1591
		  "DevExpress.XtraReports.UI.XRControl.BackColor"),
#pragma warning restore 1591
		SRCategory(ReportStringId.UD_StyleAppearance),
		Editor("DevExpress.XtraReports.Design.XrControlStyleColorEditor,DevExpress.XtraReports.v20.1.Extensions, Version=20.1.7.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor)),
		TypeConverter(typeof(ColorStyleConverter)),
		DefaultValue(typeof(Color), "")]
		public Color BackColor {
			// Uses the same Empty-means-unset rule as ForeColor.
			get { return style.IsSetBackColor ? style.BackColor : Color.Empty; }
			set {
				if(Color.Empty.Equals(value)) style.ResetBackColor();
				else style.BackColor = value;
			}
		}
		[
		DXDisplayName(typeof(DevExpress.XtraReports.ResFinder),
#pragma warning disable 1591
		  "DevExpress.XtraReports.UI.XRControl.BorderColor"),
#pragma warning restore 1591
		SRCategory(ReportStringId.UD_StyleAppearance),
		Editor("DevExpress.XtraReports.Design.XrControlStyleColorEditor,DevExpress.XtraReports.v20.1.Extensions, Version=20.1.7.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor)),
		TypeConverter(typeof(ColorStyleConverter)),
		DefaultValue(typeof(Color), "")]
		public Color BorderColor {
			// Uses the same Empty-means-unset rule as ForeColor.
			get { return style.IsSetBorderColor ? style.BorderColor : Color.Empty; }
			set {
				if(Color.Empty.Equals(value)) style.ResetBorderColor();
				else style.BorderColor = value;
			}
		}
		[
		DXDisplayName(typeof(DevExpress.XtraReports.ResFinder),
#pragma warning disable 1591
		  "DevExpress.XtraReports.UI.XRControl.Borders"),
#pragma warning restore 1591
		SRCategory(ReportStringId.UD_StyleAppearance),
		Editor("DevExpress.XtraReports.Design.BordersEditor,DevExpress.XtraReports.v20.1.Extensions, Version=20.1.7.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor)),
		TypeConverter(typeof(BordersStyleConverter)),
		DefaultValue(null)]
		public System.Nullable<BorderSide> Borders {
			// Null means unset, as with TextAlignment; BorderSide values are passed through
			// unchanged.
			get { return style.IsSetBorders ? new System.Nullable<BorderSide>(style.Borders) : new System.Nullable<BorderSide>(); }
			set {
				if(!value.HasValue) style.ResetBorders();
				else style.Borders = (BorderSide)value;
			}
		}
		[
		DXDisplayName(typeof(DevExpress.XtraReports.ResFinder),
#pragma warning disable 1591
		  "DevExpress.XtraReports.UI.XRControl.BorderDashStyle"),
#pragma warning restore 1591
		SRCategory(ReportStringId.UD_StyleAppearance),
		TypeConverter(typeof(BorderDashStyleConverter)),
		DefaultValue(null)]
		public System.Nullable<BorderDashStyle> BorderDashStyle {
			// Null means unset, as with TextAlignment.
			get { return style.IsSetBorderDashStyle ? new System.Nullable<BorderDashStyle>(style.BorderDashStyle) : new System.Nullable<BorderDashStyle>(); }
			set {
				if(!value.HasValue) style.ResetBorderDashStyle();
				else style.BorderDashStyle = (BorderDashStyle)value;
			}
		}
		[
		DXDisplayName(typeof(DevExpress.XtraReports.ResFinder),
#pragma warning disable 1591
		  "DevExpress.XtraReports.UI.XRControl.BorderWidth"),
#pragma warning restore 1591
		SRCategory(ReportStringId.UD_StyleAppearance),
		TypeConverter(typeof(BorderWidthStyleConverter)),
		DefaultValue(-1F)]
		public float BorderWidth {
			// -1F is the unset sentinel, so 0 and every other width, including other negative
			// numbers, is stored on the style.
			get { return style.IsSetBorderWidth ? style.BorderWidth : -1F; }
			set {
				// The comparison is exact: -1F resets, while a value like -0.999F is written to
				// the style as a width.
				if (-1f == value) style.ResetBorderWidth();
				else style.BorderWidth = value;
			}
		}
		[
		DXDisplayName(typeof(DevExpress.XtraReports.ResFinder),
#pragma warning disable 1591
		  "DevExpress.XtraReports.UI.XRControl.Font"),
#pragma warning restore 1591
		SRCategory(ReportStringId.UD_StyleAppearance),
		Editor(typeof(FontEditor), typeof(UITypeEditor)),
		TypeConverter(typeof(FontStyleConverter)),
		DefaultValue(null)]
		public Font Font {
			// Null means unset.
			get { return style.IsSetFont ? style.Font : null; }
			set {
				if(value == null) style.ResetFont();
				else style.Font = value;
			}
		}
		[
		DXDisplayName(typeof(DevExpress.XtraReports.ResFinder),
#pragma warning disable 1591
		  "DevExpress.XtraReports.UI.XRControl.Padding"),
#pragma warning restore 1591
		SRCategory(ReportStringId.UD_StyleAppearance),
		TypeConverter(typeof(PaddingStyleConverter)),
		DefaultValue(typeof(PaddingInfo), "Undefined")]
		public PaddingInfo Padding {
			// PaddingInfo.Undefined is returned when the style has no padding of its own.
			get { return style.IsSetPadding ? style.Padding : PaddingInfo.Undefined; }
			set {
				// Undefined resets the padding. A value whose Dpi equals Undefined's Dpi is
				// rebuilt with the same four sides and the style's current Padding.Dpi, so a
				// padding typed in the grid takes on the style's Dpi. Any other value is stored as
				// given.
				if (value == PaddingInfo.Undefined) style.ResetPadding();
				else style.Padding = (value.Dpi == PaddingInfo.Undefined.Dpi) ? new PaddingInfo(value.Left, value.Right, value.Top, value.Bottom, style.Padding.Dpi) :
					value;
			}
		}

		/// <summary>
		/// The style is kept by reference, so every wrapper setter changes it directly.
		/// </summary>
		public XRControlStyleWrapper(XRControlStyle style) {
			this.style = style;
		}
	}
	/// <summary>
	/// The same wrapper, plus a Visible property, for conditional Formatting objects.
	/// </summary>
	class FormattingWrapper : XRControlStyleWrapper {
		Formatting Formatting {
			// This cast holds because the only constructor takes a Formatting.
			get { return (Formatting)style; }
		}
		/// <summary>
		/// Unlike the inherited properties, Visible has no sentinel handling:
		/// DefaultBoolean.Default is forwarded as an ordinary value.
		/// </summary>
		[DXDisplayName(typeof(DevExpress.XtraReports.ResFinder), "DevExpress.XtraReports.UI.ConditionFormatting.Visible"),
		 SRCategory(ReportStringId.UD_Behavior),
		 DefaultValue(DevExpress.Utils.DefaultBoolean.Default),
		 TypeConverter(typeof(XRFormattingVisibleConverter))]
		public DevExpress.Utils.DefaultBoolean Visible {
			get { return Formatting.Visible; }
			set { Formatting.Visible = value; }
		}
		public FormattingWrapper(Formatting formatting) : base(formatting) {
		}
	}
}
