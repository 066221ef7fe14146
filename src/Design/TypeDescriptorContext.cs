/*
 * Type-descriptor context that resolves every service, Container included, through the supplied
 * service provider. It forwards change notifications for its instance and property to the
 * component change service when one is available, so edits made through it are reported to the
 * designer.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using DevExpress.XtraPrinting.Native;
namespace DevExpress.XtraReports.Design {
    public sealed class TypeDescriptorContext : RuntimeTypeDescriptorContext {
        IServiceProvider serviceProvider;
        public override IContainer Container {
            get { return GetService(typeof(IContainer)) as IContainer; }
        }
        public TypeDescriptorContext(IServiceProvider serviceProvider, PropertyDescriptor propDesc, object instance) : base(propDesc, instance) {
            this.serviceProvider = serviceProvider;
        }
        public override object GetService(Type serviceType) {
            return serviceProvider.GetService(serviceType);
        }
        public override bool OnComponentChanging() {
            IComponentChangeService changeService = GetService(typeof(IComponentChangeService)) as IComponentChangeService;
            if(changeService != null)
                changeService.OnComponentChanging(Instance, PropertyDescriptor);
            // Returns true even when no change service is found, so the edit always goes ahead.
            return true;
        }
        /// <summary>
        /// Old and new values are passed as null, so listeners receive only the instance and the
        /// property.
        /// </summary>
        public override void OnComponentChanged() {
            IComponentChangeService changeService = GetService(typeof(IComponentChangeService)) as IComponentChangeService;
            if(changeService != null)
                changeService.OnComponentChanged(Instance, PropertyDescriptor, null, null);
        }
    }
}
