/*
 * Collection editor for XRControlParameterCollection that gives every added parameter a name not
 * yet used in the collection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Utils.UI;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Serialization;

namespace DevExpress.XtraReports.Design {
    public class XRControlParameterCollectionEditor : CollectionEditor {
        public XRControlParameterCollectionEditor() : base(typeof(XRControlParameterCollection)) {
        }

        IList<XRControlParameter> Collection {
            get {
                return (IList<XRControlParameter>)Items;
            }
        }

        protected override object CreateInstance(Type itemType) {
            string[] existingNames = Collection
                .Select(parameter => parameter.Name)
                .ToArray();
            // The name is derived from CollectionItemType and the current names, so the itemType
            // argument does not affect it.
            string parameterName = XRNameCreationService.CreateNameByType(existingNames, CollectionItemType);
            return new XRControlParameter { Name = parameterName };
        }
    }
}
