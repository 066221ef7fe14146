/*
 * Lets the user pick a shape from the shape names and ids in ShapeFactory.ShapeNamesIds, for a
 * single XRShape or a selection of them. The editor reads the current ShapeId from the first
 * selected shape, passes it to the base picker, and returns a new shape object only when the user
 * picked a different id.
 */
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Shape;
using DevExpress.XtraPrinting.Shape.Native;
using DevExpress.XtraReports.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms;

namespace DevExpress.XtraReports.Design {
    public class RotatedShapeEditor : SkinnablePickerFromValuesEditor
    {
        /// <summary>
        /// Returns a one-element array when a single shape is being edited, copies an array
        /// instance when several are selected, and returns null for any other instance.
        /// </summary>
        static XRShape[] GetControls(ITypeDescriptorContext context)
        {
            XRShape comp = context.Instance as XRShape;
            if (comp != null)
                return new XRShape[] { comp };
            Array componentsArray = context.Instance as Array;
            return componentsArray != null
                ? GetComponentsFromArray(componentsArray)
                : null;
        }
        /// <summary>
        /// Array.CopyTo needs every element to be an XRShape for the copy into the typed array to
        /// succeed.
        /// </summary>
        static XRShape[] GetComponentsFromArray(Array componentsArray)
        {
            XRShape[] components = new XRShape[componentsArray.Length];
            componentsArray.CopyTo(components, 0);
            return components;
        }
        protected override SkinnablePickerFromValuesControl CreatePickerControl(ITypeDescriptorContext context, object value)
        {
            return new ShapeObjectPickerControl(this, context, value, ShapeFactory.ShapeNamesIds);
        }
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            if (IsContextInvalid(context))
                return value;
            XRShape[] comps = GetControls(context);
            if (comps == null || comps.Length == 0)
                return value;

            // Only the first shape's ShapeId seeds the picker, even when several shapes are
            // selected.
            ShapeId current = comps[0].Shape.ShapeId;
            ShapeId newValue = (ShapeId)base.EditValue(context, provider, current);
            // Returning the incoming value when the id is unchanged leaves the property as it was;
            // otherwise ShapeFactory builds a fresh shape, e.g. picking a different id than the
            // current one yields ShapeFactory.Create(newId).
            return newValue == current ? value : ShapeFactory.Create(newValue);
        }
    }
}
