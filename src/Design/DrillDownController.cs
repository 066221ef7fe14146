/*
 * A tree controller for drill-down choices that removes unsuitable controls and sorts the rest.
 * After the base filtering, it drops every item whose RealControl is a subreport, pivot grid,
 * cross tab, cross-band control, page break, printable component container or table of contents,
 * or derives from one of them. Sorting uses the comparer passed in; by default it compares control
 * names with NaturalStringComparer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using DevExpress.XtraReports.UI;
using DevExpress.Utils;
namespace DevExpress.XtraReports.Design {
    class DrillDownController : XRControlTreeViewController {
        IComparer<XRControl> comparer;
        public DrillDownController(IServiceProvider servProvider, XRControl rootControl)
            : this(servProvider, rootControl, new NameValueComparer()) {
        }
        public DrillDownController(IServiceProvider servProvider, XRControl rootControl, IComparer<XRControl> comparer) : base(servProvider, rootControl) { this.comparer = comparer; }
        protected override void FilterComponents(List<XRControl> items) {
            base.FilterComponents(items);
            Type[] invalidTypes = new Type[]{ 
                typeof(SubreportBase), typeof(XRPivotGrid), typeof(XRCrossTab), 
                typeof(XRCrossBandControl), typeof(XRPageBreak), typeof(PrintableComponentContainer), typeof(XRTableOfContents), 
            };
            // The loop runs backwards so that RemoveAt does not shift items that have not been
            // checked yet.
            for(int i = items.Count - 1; i >= 0; i--) {
                XRControl control = items[i].RealControl;
                Type controlType = control.GetType();
                // IsAssignableFrom also matches subclasses of the listed types, so derived
                // controls are removed too.
                if(invalidTypes.Any(type => { return type.IsAssignableFrom(controlType); }))
                    items.RemoveAt(i);
            }
        }
        protected override IComparer<XRControl> GetComparer() {
            return comparer;
        }
        /// <summary>
        /// Compares two controls only by their Name, through NaturalStringComparer.
        /// </summary>
        class NameValueComparer : IComparer<XRControl>, IDisposable {
            NaturalStringComparer stringComparer;
            public NameValueComparer() {
                stringComparer = new NaturalStringComparer();
            }
            public int Compare(XRControl x, XRControl y) {
                return stringComparer.Compare(x.Name, y.Name);
            }
            public void Dispose() {
                stringComparer.Dispose();
            }
        }
    }
}
