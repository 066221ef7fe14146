/*
 * Brings the components declared by a report's base templates into a container through
 * XRInheritanceService, answering its IgnoreMember event for each member. Members declared
 * directly on XRControl, XtraReportBase or XtraReport are always ignored. Members typed as a
 * report component type or IDataComponent are ignored or kept according to FilterXRComponents. All
 * other members get null, which makes no decision.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

using DevExpress.DataAccess;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
    public class InheritanceHelperService : IDisposable {
        /// <summary>
        /// Overriding this to return false keeps report and data components instead of skipping
        /// them.
        /// </summary>
        protected virtual bool FilterXRComponents {
            get { return true; }
        }

        public virtual void AddInheritedComponents(IComponent component, IContainer container) {
            AddInheritedComponentsCore(new XRInheritanceService(), component, container);
        }

        protected void AddInheritedComponentsCore(XRInheritanceService inheritanceService, IComponent component, IContainer container) {
            inheritanceService.IgnoreMember += (s, e) => {
                e.Ignore = IgnoreInheritedMember(e.MemberInfo, e.Component);
            };
            inheritanceService.AddInheritedComponents(component, container);
        }

        private bool? IgnoreInheritedMember(MemberInfo memberInfo, IComponent component) {
            if(new Type[] { typeof(XRControl), typeof(XtraReportBase), typeof(XtraReport) }.Any(x => memberInfo.DeclaringType.Equals(x)))
                return true;
            var memberType = GetMemberType(memberInfo);
            // For example, a field whose type implements IDataComponent yields true by default; a
            // member with no member type here matches nothing and yields null.
            return !XtraReportBase.XRComponentTypes.Concat(new[] { typeof(IDataComponent) }).Any(x => x.IsAssignableFrom(memberType)) ? (bool?)null : FilterXRComponents;
        }
        static Type GetMemberType(MemberInfo memberInfo) {
            if(memberInfo is FieldInfo)
                return ((FieldInfo)memberInfo).FieldType;
            if(memberInfo is PropertyInfo)
                return ((PropertyInfo)memberInfo).PropertyType;
            return memberInfo is MethodInfo ? ((MethodInfo)memberInfo).ReturnType : null;
        }

        public virtual void Dispose() {
        }
    }
}
