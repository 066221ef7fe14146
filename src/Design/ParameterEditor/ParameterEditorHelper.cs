/*
 * Builds type-specific value editors for parameters and wraps parameter additions and removals in
 * a designer transaction. AddToContainer and RemoveFromContainer both go through ModifyComponent,
 * which raises change notifications for one property of the owning component around the caller's
 * work and then commits. The designer host is resolved once in the constructor and shared by those
 * methods.
 */
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System;
using DevExpress.Data;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.Design.ParameterEditor;
using DevExpress.XtraReports.Extensions;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.Parameters;

namespace DevExpress.XtraReports.Design.ParameterEditor {
    internal class ParameterEditorHelper {
        /// <summary>
        /// The extensions-provider lookup runs first, with a temporary Parameter of the requested
        /// type. Only when it returns null does multiValue choose between the multi-value and
        /// single-value items. Assign then copies the item's settings onto the new editor's
        /// Properties.
        /// </summary>
        public static BaseEdit CreateEditorByType(Type type, bool multiValue, bool allowNull, IDesignerHost designerHost) {
            RepositoryItem repositoryItem = DataEditorService.GetRepositoryItem(type, new Parameter() { Type = type }, (IExtensionsProvider)designerHost.RootComponent);
            if(repositoryItem == null)
                repositoryItem = multiValue
                    ? DataEditorService.GetMultiValueRepositoryItem(type, allowNull, null)
                    : DataEditorService.GetRepositoryItem(type, allowNull, (IServiceProvider)designerHost.RootComponent);
            BaseEdit result = repositoryItem.CreateEditor();
            result.Properties.Assign(repositoryItem);
            return result;
        }
        readonly IServiceProvider servProvider;
        readonly IDesignerHost host;

        public ParameterEditorHelper(IServiceProvider servProvider) {
            this.servProvider = servProvider;
            // The host is resolved once here, and every container change below goes through it.
            this.host = (IDesignerHost)servProvider.GetService(typeof(IDesignerHost));
        }


        /// <summary>
        /// Puts RangeBoundaryParameter instances before all other parameters. Two parameters of the
        /// same kind compare as 0, and because OrderBy is stable they keep their input order.
        /// </summary>
        class ParameterComparer : IComparer<IParameter> {
            public int Compare(IParameter x, IParameter y) {
                bool xIsRange = x is RangeBoundaryParameter;
                bool yIsRange = y is RangeBoundaryParameter;
                if(xIsRange && !yIsRange)
                    return -1;
                if(!xIsRange && yIsRange)
                    return 1;
                return 0;
            }
        }

        public void AddToContainer(IEnumerable<IParameter> parameters, object component, string propName, Action callback) {
            ModifyComponent(component, propName, () => {
                // Boundary parameters are added to the container first, as ordered by
                // ParameterComparer.
                foreach(IParameter item in parameters.OrderBy(p => p, new ParameterComparer())) {
                    host.AddToContainer((IComponent)item, item.Name);
                }
                callback();
            });

        }

        public void RemoveFromContainer(IEnumerable<IParameter> parameters, object component, string propName, Action callback) {
            ModifyComponent(component, propName, () => {
                foreach(IParameter item in parameters) {
                    host.RemoveFromContainer((IComponent)item);
                }
                callback();
            });
        }

        public void ModifyComponent(object component, string propName, Action callback) {
            string transactionName = string.Format("Add {0} object", "Parameter");
            IComponentChangeService changeService = (IComponentChangeService)servProvider.GetService(typeof(IComponentChangeService));
            DesignerTransaction trans = host.CreateTransaction(transactionName);

            try {
                System.ComponentModel.PropertyDescriptor prop = DevExpress.XtraPrinting.Accessor.GetPropertyDescriptor(component, propName);
                // The Changing and Changed notifications surround the callback, so the designer
                // records an edit of propName on component. Null is passed for both the old and
                // new values.
                changeService.OnComponentChanging(component, prop);

                callback();

                changeService.OnComponentChanged(component, prop, null, null);
                trans.Commit();
            } catch {
                // The transaction is cancelled when the callback throws. In that case
                // OnComponentChanged is never raised.
                trans.Cancel();
                throw;
            }
        }
    }
}
