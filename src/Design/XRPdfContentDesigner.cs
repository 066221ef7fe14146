/*
 * Provides the design-time behaviour of the PDF content control and keeps its embedded Source
 * bytes and its SourceUrl mutually exclusive. The Source and SourceUrl descriptors in the property
 * grid are wrapped, so that setting either one clears the other and raises change notifications
 * for the cleared property. SourceUrl is exposed through the designer, which turns it into a
 * relative path when a UrlResolver can do so. The control can only be moved or resized vertically.
 */
namespace DevExpress.XtraReports.Design {
    using System.Collections;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Windows.Forms.Design;
    using DevExpress.Utils;
    using DevExpress.XtraReports.Native;
    using DevExpress.XtraReports.UI;

    public class XRPdfContentDesigner : XRControlDesigner {
        class PdfSourcePropertyDescriptor : PropertyDescriptorWrapper {
            XRPdfContentDesigner pdfContentDesigner;
            public PdfSourcePropertyDescriptor(PropertyDescriptor oldPropertyDescriptor, XRPdfContentDesigner pdfContentDesigner) : base(oldPropertyDescriptor) {
                this.pdfContentDesigner = pdfContentDesigner;
            }
            /// <summary>
            /// Components that are not XRPdfContent are ignored. A plain set happens while the
            /// report loads, when the value is null, or when there is no URL to clear. Otherwise
            /// the SourceUrl change is bracketed by changing/changed events that carry the old URL
            /// and an empty string.
            /// </summary>
            public override void SetValue(object component, object value) {
                XRPdfContent pdfContent = component as XRPdfContent;
                if(pdfContent == null)
                    return;
                if(pdfContent.ReportIsLoading || value == null || string.IsNullOrEmpty(pdfContent.SourceUrl)) {
                    base.SetValue(component, value);
                    return;
                }

                pdfContentDesigner.RaiseComponentChanging(pdfContent, "SourceUrl");
                base.SetValue(component, value);
                string oldSourceUrl = pdfContent.SourceUrl;
                pdfContent.SourceUrl = string.Empty;
                pdfContentDesigner.RaiseComponentChanged(pdfContent, "SourceUrl", oldSourceUrl, string.Empty);
            }
        }

        class PdfSourceUrlPropertyDescriptor : PropertyDescriptorWrapper {
            XRPdfContentDesigner pdfContentDesigner;
            public PdfSourceUrlPropertyDescriptor(PropertyDescriptor oldPropertyDescriptor, XRPdfContentDesigner pdfContentDesigner) : base(oldPropertyDescriptor) {
                this.pdfContentDesigner = pdfContentDesigner;
            }
            /// <summary>
            /// Mirrors the Source wrapper. A null or empty URL, loading, or no embedded bytes means
            /// a plain set. Otherwise Source is set to null after the new URL is stored, with the
            /// old bytes reported as the old value.
            /// </summary>
            public override void SetValue(object component, object value) {
                XRPdfContent pdfContent = component as XRPdfContent;
                if(pdfContent == null)
                    return;
                if(pdfContent.ReportIsLoading || string.IsNullOrEmpty(value as string) || pdfContent.Source == null) {
                    base.SetValue(component, value);
                    return;
                }

                pdfContentDesigner.RaiseComponentChanging(pdfContent, "Source");
                base.SetValue(component, value);
                byte[] source = pdfContent.Source;
                pdfContent.Source = null;
                pdfContentDesigner.RaiseComponentChanged(pdfContent, "Source", source, null);
            }
        }

        XRPdfContent PdfContent { get { return Component as XRPdfContent; } }
        public string SourceUrl {
            get { return PdfContent.SourceUrl; }
            set {
                var urlResolver = GetService(typeof(UrlResolver)) as UrlResolver;
                string resultUrl;
                // Falls back to the value as given when no resolver is available or when no
                // relative path can be produced.
                this.PdfContent.SourceUrl = (urlResolver != null && urlResolver.TryGetRelativePath(value, out resultUrl)) ? resultUrl : value;
            }
        }
        protected override bool ShouldDrawReportExplorerImage { get { return true; } }
        /// <summary>
        /// SourceUrl is first redirected to the designer's property and only then wrapped.
        /// Reversing the order would let the replacement overwrite the wrapper.
        /// </summary>
        protected override void PreFilterProperties(IDictionary properties) {
            base.PreFilterProperties(properties);
            XRComponentDesignerBase.ReplaceProperty(properties, typeof(XRPdfContentDesigner), "SourceUrl");
            properties["Source"] = new PdfSourcePropertyDescriptor((PropertyDescriptor)properties["Source"], this);
            properties["SourceUrl"] = new PdfSourceUrlPropertyDescriptor((PropertyDescriptor)properties["SourceUrl"], this);
        }
        protected override SelectionRules GetSelectionRulesCore() {
            // Only the top and bottom edges get sizing handles, so the width cannot be dragged.
            return SelectionRules.Moveable | SelectionRules.TopSizeable | SelectionRules.BottomSizeable;
        }
        protected override void RegisterActionLists(DesignerActionListCollection list) {
            list.Add(new XRPdfContentSourceDesignerActionList(this));
            list.Add(new XRPdfContentUrlDesignerActionList(this));
        }
    }
}
