/*
 * Stand-in for the reporting engine's description of an expression edited for a data-bound
 * component: its data source and member, its display-name setting and the report's parameters.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.Data;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.Parameters;

namespace DevExpress.XtraReports.Expressions.Native {
	public partial class DelegateExpressionEditorDescriptor : IExpressionEditorDescriptor, IExpressionEditorColumnsProvider, IDisplayNamePropertyContainer {
		readonly IComponent component;
		readonly IDataContainerBase2 container;
		readonly IDisplayNamePropertyContainer displayNameContainer;
		readonly ParameterCollection parameters;
		public DelegateExpressionEditorDescriptor(IComponent component, IDataContainerBase2 container, IDisplayNamePropertyContainer displayNameContainer, ParameterCollection parameters) {
			this.component = component;
			this.container = container;
			this.displayNameContainer = displayNameContainer;
			this.parameters = parameters;
		}
		public object Component { get { return component; } }
		public object DataSource { get { return container.GetEffectiveDataSource(); } }
		public string DataMember { get { return container.GetEffectiveDataMember(); } }
		public ParameterCollection Parameters { get { return parameters; } }
		public bool UseDisplayNames { get { return displayNameContainer.UseDisplayNames; } }
		public IEnumerable<string> GetColumns() {
			return parameters.Select(p => "?" + p.Name);
		}
	}
}
