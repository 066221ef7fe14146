/*
 * Provides design-time behavior for a picture box control. Setting ImageUrl through the designer
 * stores a relative path when a UrlResolver service can produce one. PreFilterProperties exposes
 * that ImageUrl property and wraps Sizing so that each change to it is reported to the change
 * service as a change of SizeF. Selection handles and action lists follow the current sizing mode.
 */
namespace DevExpress.XtraReports.Design {
	using System;
	using System.ComponentModel;
	using System.Windows.Forms.Design;
	using System.Collections;
	using System.ComponentModel.Design;
	using DevExpress.Utils;
	using DevExpress.XtraPrinting;
	using DevExpress.XtraReports.UI;
	public class XRPictureBoxDesigner : XRControlDesigner {
		public XRPictureBoxDesigner()
			: base() {
		}
		protected XRPictureBox PictureBox { get { return (XRPictureBox)Component; } }
		public string ImageUrl {
			get { return PictureBox.ImageUrl; }
			set {
				UrlResolver urlResolver = GetService(typeof(UrlResolver)) as UrlResolver;
				string relativePath;
				// If no resolver is available or it cannot make the path relative, the value is
				// stored exactly as given.
				PictureBox.ImageUrl = urlResolver != null && urlResolver.TryGetRelativePath(value, out relativePath) ? relativePath : value;
			}
		}
		/// <summary>
		/// Changing Sizing can resize the control, so this wrapper reports each set or reset as a
		/// change to the size property, with its old and new values.
		/// </summary>
		class SizingPropertyDescriptor : WrappedPropertyDescriptor {
			PropertyDescriptor sizeProperty;
			public SizingPropertyDescriptor(PropertyDescriptor oldPropertyDescriptor, PropertyDescriptor sizeProperty)
				: base(oldPropertyDescriptor) {
				this.sizeProperty = sizeProperty;
			}
			public override object GetValue(object component) {
				return OldPropertyDescriptor.GetValue(component);
			}
			public override void SetValue(object component, object value) {
				DoWithSizeChanging(component, () => OldPropertyDescriptor.SetValue(component, value));
			}
			public override void ResetValue(object component) {
				DoWithSizeChanging(component, () => OldPropertyDescriptor.ResetValue(component));
			}
			void DoWithSizeChanging(object component, Action modifyProperty) {
				ISite site = GetSite(component);
				object oldValue = null;
				// Without a site or change service, the property is modified with no
				// notifications.
				IComponentChangeService changeService = (IComponentChangeService)(site != null ? site.GetService(typeof(IComponentChangeService)) : null);
				if(changeService != null) {
					oldValue = sizeProperty.GetValue(component);
					try {
						changeService.OnComponentChanging(component, sizeProperty);
					}
					catch(CheckoutException ex) {
						// A canceled checkout abandons the change before anything is modified. Any
						// other checkout failure is rethrown.
						if(ex == CheckoutException.Canceled) {
							return;
						}
						throw;
					}
				}
				try {
					modifyProperty();
				}
				finally {
					// Runs even when the setter throws, so every OnComponentChanging is paired
					// with OnComponentChanged.
					if(changeService != null) {
						changeService.OnComponentChanged(component, sizeProperty, oldValue, sizeProperty.GetValue(component));
					}
				}
			}
		}
		protected override void PreFilterProperties(IDictionary properties) {
			base.PreFilterProperties(properties);
			ReplaceProperty(properties, typeof(XRPictureBoxDesigner), "ImageUrl", new Attribute[] { });
			ReplaceSizingProperty(properties);
		}
		protected override SelectionRules GetSelectionRulesCore() {
			if(PictureBox != null) {
				// In AutoSize mode only moving is offered, with no resize handles.
				if(PictureBox.Sizing == ImageSizeMode.AutoSize) {
					return SelectionRules.Moveable;
				}
				else {
					return SelectionRules.Moveable
						| SelectionRules.TopSizeable
						| SelectionRules.BottomSizeable
						| SelectionRules.LeftSizeable
						| SelectionRules.RightSizeable;
				}
			}
			return base.GetSelectionRulesCore();
		}
		protected override void RegisterActionLists(DesignerActionListCollection list) {
			list.Add(new XRPictureBoxImageSourceDesignerActionList(this));
			list.Add(new XRPictureBoxImageUrlDesignerActionList(this));
			list.Add(new XRPictureBoxSizingAlignmentDesignerActionList(this));
			list.Add(new XRFormattingControlDesignerActionList(this));
		}
		void ReplaceSizingProperty(IDictionary properties) {
			PropertyDescriptor oldDescriptor = (PropertyDescriptor)properties["Sizing"];
			PropertyDescriptor sizeDescriptor = (PropertyDescriptor)properties["SizeF"];
			// If either descriptor is absent, Sizing keeps its original descriptor.
			if(oldDescriptor != null && sizeDescriptor != null) {
				properties["Sizing"] = new SizingPropertyDescriptor(oldDescriptor, sizeDescriptor);
			}
		}
		protected override bool ShouldDrawReportExplorerImage {
			get {
				// True when there is no image source or the control is data-bound.
				return PictureBox.ImageSource == null || PictureBox.IsBound;
			}
		}
	}
}
