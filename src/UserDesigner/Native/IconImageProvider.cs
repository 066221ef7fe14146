/*
 * Looks up toolbox-style icons for report types at 16, 24 or 32 pixels, with an optional
 * per-instance cache. IconStorage keys images by type and size and asks IconImageProvider on a
 * miss. The provider reads the ToolboxSvgImage, ToolboxBitmap, ToolboxBitmap24 and ToolboxBitmap32
 * attributes in a size-specific order. An XRControl subclass from outside XRControl's assembly is
 * matched only on attributes declared in that outside part of its hierarchy. Failing that, it
 * falls back to its nearest base in XRControl's assembly, and finally to XRControl itself.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.Utils.Design;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Design;
using DevExpress.Data.Utils;
using DevExpress.Utils.Svg;
using ImageSize = DevExpress.XtraReports.UserDesigner.Native.ImageSize;

namespace DevExpress.XtraReports.UserDesigner.Native {
	/// <summary>
	/// Cache key. As a struct without overrides it uses field-wise equality, so two instances with
	/// the same type and size find the same dictionary entry.
	/// </summary>
	struct IconImageInfo {
		Type type;
		ImageSize imageSize;
		public IconImageInfo(Type type, ImageSize imageSize) {
			this.type = type;
			this.imageSize = imageSize;
		}
	}
	public class IconStorage {
		Dictionary<IconImageInfo, IconImage> icons = new Dictionary<IconImageInfo, IconImage>();
		public IconStorage() {
		}
		public void AddIconImage(Type type, ImageSize imageSize, IconImage iconImage) {
			IconImageInfo info = new IconImageInfo(type, imageSize);
			// Indexer assignment replaces an image already stored for the same type and size
			// instead of throwing.
			icons[info] = iconImage;
		}
		public IconImage GetIconImage(Type type, ImageSize imageSize) {
			return GetIconImage(type, imageSize, true);
		}
		/// <summary>
		/// The key omits isSvgAllowed, so the first image cached for a type and size is returned
		/// later whatever flag is passed.
		/// </summary>
		public IconImage GetIconImage(Type type, ImageSize imageSize, bool isSvgAllowed) {
			IconImageInfo info = new IconImageInfo(type, imageSize);
			IconImage image;
			if(icons.TryGetValue(info, out image)) {
				return image;
			}
			image = IconImageProvider.GetIconImage(type, imageSize, isSvgAllowed);
			icons.Add(info, image);
			return image;
		}
	}
	static class IconImageProvider {
		/// <summary>
		/// Any size other than the three listed throws.
		/// </summary>
		public static IconImage GetIconImage(Type type, ImageSize imageSize, bool isSvgAllowed) {
			switch(imageSize) {
				case ImageSize.Size16:
					return GetIconImage16(type, isSvgAllowed);
				case ImageSize.Size24:
					return GetIconImage24(type, isSvgAllowed);
				case ImageSize.Size32:
					return GetIconImage32(type, isSvgAllowed);
				default:
					throw new Exception("Image Size");
			}
		}
		/// <summary>
		/// 32-pixel preference: SVG if allowed, then ToolboxBitmap32, then ToolboxBitmap24, and the
		/// plain ToolboxBitmap last.
		/// </summary>
		static IconImage GetIconImage32(Type type, bool isSvgAllowed) {
			bool compare = typeof(XRControl).IsAssignableFrom(type);
			// typeEq is true only for XRControl subclasses declared in XRControl's own assembly.
			// Those types, and types not derived from XRControl, take the first branch, which
			// honors inherited attributes.
			bool typeEq = compare && type.Assembly == typeof(XRControl).Assembly;
			if(!compare || typeEq) {
				if(isSvgAllowed && HasAttribute(type, typeof(DevExpress.Utils.Design.ToolboxSvgImageAttribute)))
					return GetIconImageFromSvgImageAttribute(type);
				if(HasAttribute(type, typeof(ToolboxBitmap32Attribute)))
					return GetIconImageFromBitmap32Attribute(type);
				if(HasAttribute(type, typeof(ToolboxBitmap24Attribute)))
					return GetIconImageFromBitmap24Attribute(type);
				if(HasAttribute(type, typeof(ToolboxBitmapAttribute)))
					return GetIconImageFromBitmapAttribute(type);
			}
			else {
				// A subclass from another assembly is matched only on attributes declared on it or
				// on its bases outside XRControl's assembly. An icon attached to a built-in base
				// is therefore reached through the recursion below rather than here.
				if(isSvgAllowed && HasSubclassAttribute(type, typeof(DevExpress.Utils.Design.ToolboxSvgImageAttribute)))
					return GetIconImageFromSvgImageAttribute(type);
				if(HasSubclassAttribute(type, typeof(ToolboxBitmap32Attribute)))
					return GetIconImageFromBitmap32Attribute(type);
				if(HasSubclassAttribute(type, typeof(ToolboxBitmap24Attribute)))
					return GetIconImageFromBitmap24Attribute(type);
				if(HasSubclassAttribute(type, typeof(ToolboxBitmapAttribute)))
					return GetIconImageFromBitmapAttribute(type);
				// Example: a class MyLabel that derives from a control in XRControl's assembly and
				// has no icon attributes of its own recurses with that control, which then takes
				// the first branch.
				return GetIconImage32(GetXRControlTypeFromSubclass(type), isSvgAllowed);
			}
			// Reached when the first branch finds no attribute; it retries with XRControl's own
			// attributes.
			return GetIconImage32(typeof(XRControl), isSvgAllowed);
		}
		static IconImage GetIconImage24(Type type, bool isSvgAllowed) {
			bool compare = typeof(XRControl).IsAssignableFrom(type);
			bool typeEq = compare && type.Assembly == typeof(XRControl).Assembly;
			// Same search as the 32-pixel version, except that ToolboxBitmap24 is preferred over
			// ToolboxBitmap32.
			if(!compare || typeEq) {
				if(isSvgAllowed && HasAttribute(type, typeof(DevExpress.Utils.Design.ToolboxSvgImageAttribute)))
					return GetIconImageFromSvgImageAttribute(type);
				if(HasAttribute(type, typeof(ToolboxBitmap24Attribute)))
					return GetIconImageFromBitmap24Attribute(type);
				if(HasAttribute(type, typeof(ToolboxBitmap32Attribute)))
					return GetIconImageFromBitmap32Attribute(type);
				if(HasAttribute(type, typeof(ToolboxBitmapAttribute))) {
					return GetIconImageFromBitmapAttribute(type);
				}
			}
			else {
				if(isSvgAllowed && HasSubclassAttribute(type, typeof(DevExpress.Utils.Design.ToolboxSvgImageAttribute)))
					return GetIconImageFromSvgImageAttribute(type);
				if(HasSubclassAttribute(type, typeof(ToolboxBitmap24Attribute)))
					return GetIconImageFromBitmap24Attribute(type);
				if(HasSubclassAttribute(type, typeof(ToolboxBitmap32Attribute)))
					return GetIconImageFromBitmap32Attribute(type);
				if(HasSubclassAttribute(type, typeof(ToolboxBitmapAttribute))) {
					return GetIconImageFromBitmapAttribute(type);
				}
				return GetIconImage24(GetXRControlTypeFromSubclass(type), isSvgAllowed);
			}
			return GetIconImage24(typeof(XRControl), isSvgAllowed);
		}
		static IconImage GetIconImage16(Type type, bool isSvgAllowed) {
			bool compare = typeof(XRControl).IsAssignableFrom(type);
			bool typeEq = compare && type.Assembly == typeof(XRControl).Assembly;
			if(!compare || typeEq) {
				if(isSvgAllowed && HasAttribute(type, typeof(DevExpress.Utils.Design.ToolboxSvgImageAttribute)))
					return GetIconImageFromSvgImageAttribute(type);
				// At 16 pixels the plain ToolboxBitmap comes right after SVG, ahead of the 32 and
				// 24 variants.
				if(HasAttribute(type, typeof(ToolboxBitmapAttribute))) {
					return GetIconImageFromBitmapAttribute(type);
				}
				if(HasAttribute(type, typeof(ToolboxBitmap32Attribute)))
					return GetIconImageFromBitmap32Attribute(type);
				if(HasAttribute(type, typeof(ToolboxBitmap24Attribute)))
					return GetIconImageFromBitmap24Attribute(type);
			}
			else {
				if(isSvgAllowed && HasSubclassAttribute(type, typeof(DevExpress.Utils.Design.ToolboxSvgImageAttribute)))
					return GetIconImageFromSvgImageAttribute(type);
				if(HasSubclassAttribute(type, typeof(ToolboxBitmapAttribute))) {
					return GetIconImageFromBitmapAttribute(type);
				}
				if(HasSubclassAttribute(type, typeof(ToolboxBitmap32Attribute)))
					return GetIconImageFromBitmap32Attribute(type);
				if(HasSubclassAttribute(type, typeof(ToolboxBitmap24Attribute)))
					return GetIconImageFromBitmap24Attribute(type);
				return GetIconImage16(GetXRControlTypeFromSubclass(type), isSvgAllowed);
			}
			return GetIconImage16(typeof(XRControl), isSvgAllowed);
		}
		static IconImage GetIconImageFromSvgImageAttribute(Type type) {
			// TypeDescriptor returns the attribute that applies to the type, including one
			// inherited from a base class.
			DevExpress.Utils.Design.ToolboxSvgImageAttribute imageAttribute = (DevExpress.Utils.Design.ToolboxSvgImageAttribute)TypeDescriptor.GetAttributes(type)[typeof(DevExpress.Utils.Design.ToolboxSvgImageAttribute)];
			return new IconImage(SvgImage.FromStream(imageAttribute.GetStream()));
		}
		static IconImage GetIconImageFromBitmapAttribute(Type type) {
			ToolboxBitmapAttribute imageAttribute = (ToolboxBitmapAttribute)TypeDescriptor.GetAttributes(type)[typeof(ToolboxBitmapAttribute)];
			ToolboxBitmapAttribute defaultAttribute = (ToolboxBitmapAttribute)TypeDescriptor.GetAttributes(typeof(Component))[typeof(ToolboxBitmapAttribute)];
			// The ToolboxBitmap reported for Component is treated as the generic default. When the
			// type reports that same attribute, XRControl's bitmap is used instead.
			if(imageAttribute != defaultAttribute) {
				return new IconImage(imageAttribute.GetImage(type, false));
			}
			return GetIconImageFromBitmapAttribute(typeof(XRControl));
		}
		static IconImage GetIconImageFromBitmap32Attribute(Type type) {
			ToolboxBitmap32Attribute imageAttribute = (ToolboxBitmap32Attribute)TypeDescriptor.GetAttributes(type)[typeof(ToolboxBitmap32Attribute)];
			return new IconImage(ImageTool.ImageFromStream(imageAttribute.GetStream()));
		}
		static IconImage GetIconImageFromBitmap24Attribute(Type type) {
			ToolboxBitmap24Attribute imageAttribute = (ToolboxBitmap24Attribute)TypeDescriptor.GetAttributes(type)[typeof(ToolboxBitmap24Attribute)];
			return new IconImage(ImageTool.ImageFromStream(imageAttribute.GetStream()));
		}
		static Type GetXRControlTypeFromSubclass(Type type) {
			// Walks up the base types until it reaches the first one declared in XRControl's
			// assembly. Callers pass only XRControl subclasses, so XRControl itself bounds the
			// walk.
			Type ret = type.BaseType;
			while(ret.Assembly != typeof(XRControl).Assembly)
				ret = ret.BaseType;
			return ret;
		}
		static bool HasAttribute(Type type, Type attributeType) {
			return HasAttribute(type, attributeType, true);
		}
		static bool HasAttribute(Type type, Type attributeType, bool inherit) {
			// A reflection check; with inherit true, attributes declared on base classes count as
			// well.
			return type.GetCustomAttributes(attributeType, inherit).Length != 0;
		}
		static bool HasSubclassAttribute(Type type, Type attributeType) {
			Type baseType = type.BaseType;
			// The type and each base outside XRControl's assembly are checked with inherit false.
			// The loop stops before the first base inside that assembly, so that base's attributes
			// are excluded.
			bool hasAttribute = HasAttribute(type, attributeType, false);
			while(baseType.Assembly != typeof(XRControl).Assembly) {
				hasAttribute |= HasAttribute(baseType, attributeType, false);
				baseType = baseType.BaseType;
			}
			return hasAttribute;
		}
	}
}
