/*
 * Declares an attribute that attaches an extra UITypeEditor type to a member. Several instances
 * may sit on one target and are inherited, and two instances are equal when they name the same
 * editor type.
 */
using System;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Services;
using DevExpress.XtraPrinting.Native;
using DevExpress.Data.Utils;
using DevExpress.Data.Browsing.Design;
using System.Linq;
using DevExpress.Data.Browsing;
using DevExpress.Data;
using DevExpress.XtraReports.Design.Expressions;
using System.Drawing.Design;

namespace DevExpress.XtraReports.Design {
	[
	AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = true),
	]
	public sealed class AdditionalEditorAttribute : Attribute {
		public Type EditorType { get; private set; }
		/// <summary>
		/// Rejects any type not assignable to UITypeEditor with an ArgumentException that has no
		/// message. A null type is rejected too, because IsAssignableFrom returns false for null.
		/// </summary>
		public AdditionalEditorAttribute(Type type) {
			if(!typeof(UITypeEditor).IsAssignableFrom(type))
				throw new ArgumentException();
			EditorType = type;
		}
		public override bool Equals(object obj) {
			AdditionalEditorAttribute idA = obj as AdditionalEditorAttribute;
			return idA != null && idA.EditorType == EditorType;
		}
		public override int GetHashCode() {
			return base.GetHashCode();
		}
	}
}
