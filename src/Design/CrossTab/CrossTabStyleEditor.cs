/*
 * Produces component names for cross-tab styles and cells, and provides an editor that seeds a new
 * cross-tab style from the style it replaces. Both name creators pass a private marker type, not
 * the real component type, to the host's INameCreationService, so the generated name is based on
 * the marker (for example CrossTabHeaderCell). The editor keeps the descriptor context from
 * EditValue so that AddToContainer can later read which property is being edited. It then copies
 * that property's current style into the new style and registers the new style under the generated
 * name.
 */
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UI.CrossTab;
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Linq;

namespace DevExpress.XtraReports.Design.CrossTab {
    /// <summary>
    /// Maps an edited style property name to a marker type through the marker's Category attribute.
    /// </summary>
    static class CrossTabStyleNameCreator {
        /// <summary>
        /// Fallback marker, used when no category matches the property name.
        /// </summary>
        class CRTStyle { }
        [Category("GeneralStyle")]
        class CrossTabGeneralStyle { }
        [Category("HeaderAreaStyle")]
        class CrossTabHeaderStyle { }
        [Category("DataAreaStyle")]
        class CrossTabDataStyle { }
        [Category("TotalAreaStyle")]
        class CrossTabTotalStyle { }

        /// <summary>
        /// Returns null when the host has no INameCreationService, so callers must handle a null
        /// name.
        /// </summary>
        public static string CreateName(IDesignerHost host, string baseName) {
            INameCreationService service = host.GetService<INameCreationService>();
            if(service == null) return null;
            return service.CreateName(host.Container, GetBaseType(baseName) ?? typeof(CRTStyle));
        }
        /// <summary>
        /// The Category text must match the name exactly: "DataAreaStyle" yields CrossTabDataStyle,
        /// while any other string, including different casing, yields null and falls back to
        /// CRTStyle.
        /// </summary>
        static Type GetBaseType(string name) {
            return new[] {typeof(CrossTabGeneralStyle), typeof(CrossTabHeaderStyle), typeof(CrossTabDataStyle), typeof(CrossTabTotalStyle) }
            .FirstOrDefault(x => {
                CategoryAttribute category = TypeDescriptor.GetAttributes(x)[typeof(CategoryAttribute)] as CategoryAttribute;
                return category != null && category.Category == name;
            });
        }
    }
    /// <summary>
    /// Same naming pattern, keyed by the cell's CellKind rather than a property name.
    /// </summary>
    static class CrossTabCellNameCreator {
        class CrossTabCell { }
        class CrossTabHeaderCell { }
        class CrossTabDataCell { }
        class CrossTabTotalCell { }

        public static string CreateName(IDesignerHost host, CellKind kind) {
            INameCreationService service = host.GetService<INameCreationService>();
            if(service == null) return null;
            return service.CreateName(host.Container, GetBaseType(kind) ?? typeof(CrossTabCell));
        }
        /// <summary>
        /// The two corner kinds and the column and row value and field kinds name header cells,
        /// DataField names data cells, and the three grand-total kinds name total cells. Every
        /// other kind falls to the generic marker.
        /// </summary>
        static Type GetBaseType(CellKind kind) {
            switch(kind) {
                case CellKind.CornerTop:
                case CellKind.CornerBottom:
                case CellKind.ColumnValue:
                case CellKind.ColumnField:
                case CellKind.RowValue:
                case CellKind.RowField:
                    return typeof(CrossTabHeaderCell);
                case CellKind.DataField:
                    return typeof(CrossTabDataCell);
                case CellKind.ColumnGrandTotal:
                case CellKind.RowGrandTotal:
                case CellKind.GrandTotal:
                    return typeof(CrossTabTotalCell);
                default:
                    return typeof(CrossTabCell);
            }
        }
    }

    public class CrossTabStyleEditor : XRControlStyleEditor {
        /// <summary>
        /// Set only by EditValue; AddToContainer and GetSourceStyle dereference it, so they rely on
        /// EditValue having run first.
        /// </summary>
        ITypeDescriptorContext context;
    	/// <summary>
    	/// Null when the edited instance is not a CrossTabStyles, which makes GetSourceStyle return
    	/// null.
    	/// </summary>
    	CrossTabStyles CrossTabStyles {
    		get { return context.Instance as CrossTabStyles; }
    	}
    	public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) {
            this.context = context;
            return base.EditValue(context, provider, value);
        }
        /// <summary>
        /// The name and source style come from the edited property's name. The copy happens before
        /// the style is added, and the base behaviour is used only when no name could be created.
        /// </summary>
        protected override void AddToContainer(XRControlStyle style, IDesignerHost host) {
            string name = CrossTabStyleNameCreator.CreateName(host, context.PropertyDescriptor.Name);
            XRControlStyle sourceStyle = GetSourceStyle(context.PropertyDescriptor.Name);
            if(sourceStyle != null)
                sourceStyle.CopyProperties(style, sourceStyle.SetProperties);
            if(!string.IsNullOrEmpty(name))
                host.AddToContainer(style, name, false);
            else
                base.AddToContainer(style, host);
        }
        /// <summary>
        /// Returns the style currently held by the matching CrossTabStyles property, or null for an
        /// unknown name or when the instance is not a CrossTabStyles.
        /// </summary>
        XRControlStyle GetSourceStyle(string propName) {
            switch(propName) {
                case "GeneralStyle": return CrossTabStyles == null ? null : CrossTabStyles.GeneralStyle;
                case "HeaderAreaStyle": return CrossTabStyles == null ? null : CrossTabStyles.HeaderAreaStyle;
                case "DataAreaStyle": return CrossTabStyles == null ? null : CrossTabStyles.DataAreaStyle;
                case "TotalAreaStyle": return CrossTabStyles == null ? null : CrossTabStyles.TotalAreaStyle;
                default:
                    return null;
            }
        }
    }
}
