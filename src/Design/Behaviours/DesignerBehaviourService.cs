/*
 * Maps a control designer to a behaviour object named by the DesignerBehaviourAttribute on that
 * designer. GetBehaviour creates one instance per behaviour type on first request, passing the
 * service provider to its constructor, and caches it. It then points that instance at the
 * requesting designer, so all designers of one kind share a behaviour whose current designer
 * changes with every call. Dispose disposes every cached behaviour and drops the cache.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace DevExpress.XtraReports.Design.Behaviours {
    interface IDesignerBehaviourService : IDisposable {
        IDesignerBehaviour GetBehaviour(XRControlDesigner designer);
    }
    class DesignerBehaviourService : IDesignerBehaviourService {
        Dictionary<Type, IDesignerBehaviour> dictionary = new Dictionary<Type, IDesignerBehaviour>();
        IServiceProvider servProvider;
        
        public DesignerBehaviourService(IServiceProvider servProvider) {
            this.servProvider = servProvider;
        }
        public virtual IDesignerBehaviour GetBehaviour(XRControlDesigner designer) {
            Type behaviourType = GetBehaviourType(designer);
            if(behaviourType == null) return null;
            IDesignerBehaviour behaviour = null;
            if(!dictionary.TryGetValue(behaviourType, out behaviour)) {
                // The behaviour type needs a public constructor taking a single IServiceProvider.
                // A type that is not an IDesignerBehaviour is cached as null.
                behaviour = Activator.CreateInstance(behaviourType, new object[] { servProvider }) as IDesignerBehaviour;
                dictionary.Add(behaviourType, behaviour);
            }
            // Because the instance is shared, callers must use it right after this call, before
            // another designer requests the same behaviour type.
            if(behaviour is DesignerBehaviour)
                (behaviour as DesignerBehaviour).SetCurrentDesigner(designer);
            return behaviour;
        }
        static Type GetBehaviourType(IDesigner designer) {
            var attr = TypeDescriptor.GetAttributes(designer)[typeof(DesignerBehaviourAttribute)]
                as DesignerBehaviourAttribute;
            return attr == null ? null : attr.AdornerType;
        }
        #region IDisposable Members
        void IDisposable.Dispose() {
            if(dictionary != null) {
                foreach(object key in dictionary.Values) {
                    if(key is IDisposable)
                        ((IDisposable)key).Dispose();
                }
                dictionary.Clear();
                // Once this runs, dictionary is null, so GetBehaviour must not be called after
                // disposal.
                dictionary = null;
            }
        }
        #endregion
    }
}
