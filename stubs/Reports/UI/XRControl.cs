/*
 * Stand-in for the reporting engine's report control: a component with a name, a text and bounds
 * in report units (hundredths of an inch), held in its parent's Controls collection; its text is
 * localizable.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.XtraReports.UI {
	[ToolboxItem(false)]
	public partial class XRControl : Component {
		string name;
		RectangleF boundsF;
		XRControlCollection controls;
		public XRControl() {
			boundsF = new RectangleF(0, 0, DefaultSizeF.Width, DefaultSizeF.Height);
		}
		protected virtual SizeF DefaultSizeF { get { return new SizeF(100, 23); } }
		public string Name {
			get { return Site != null ? Site.Name : name; }
			set {
				name = value;
				if(Site != null)
					Site.Name = value;
			}
		}
		[Bindable(true), DevExpress.XtraReports.Localization.XRLocalizable(true)]
		public virtual string Text { get; set; } = string.Empty;
		XRControl parent;
		[Browsable(false)]
		public XRControl Parent {
			get { return parent; }
			set {
				if(parent == value)
					return;
				parent?.RemoveChild(this);
				value?.AddChild(this);
			}
		}
		internal void SetParent(XRControl value) {
			parent = value;
		}
		[Browsable(false)]
		public XRControlCollection Controls { get { return controls ?? (controls = new XRControlCollection(this)); } }
		public RectangleF BoundsF {
			get { return new RectangleF(LeftF, TopF, WidthF, HeightF); }
			set { boundsF = value; }
		}
		public SizeF SizeF {
			get { return boundsF.Size; }
			set { boundsF.Size = value; }
		}
		public virtual float LeftF { get { return boundsF.X; } set { boundsF.X = value; } }
		public virtual float TopF { get { return boundsF.Y; } set { boundsF.Y = value; } }
		public virtual float WidthF { get { return boundsF.Width; } set { boundsF.Width = value; } }
		public virtual float HeightF { get { return boundsF.Height; } set { boundsF.Height = value; } }
		[Browsable(false)]
		public Band Band {
			get {
				for(XRControl control = this; control != null; control = control.Parent)
					if(control is Band band)
						return band;
				return null;
			}
		}
		[Browsable(false)]
		public XtraReportBase Report {
			get {
				for(XRControl control = Parent; control != null; control = control.Parent)
					if(control is XtraReportBase report)
						return report;
				return null;
			}
		}
		[Browsable(false)]
		public XtraReport RootReport {
			get {
				XtraReport root = this as XtraReport;
				for(XRControl control = Parent; control != null; control = control.Parent)
					if(control is XtraReport report)
						root = report;
				return root;
			}
		}
	}
}
