/*
 * Stand-in for the reporting engine's description of what an expression is edited for: the
 * component and the data it sees.
 */
namespace DevExpress.XtraReports.Expressions.Native {
	public interface IExpressionEditorDescriptor {
		object Component { get; }
		object DataSource { get; }
		string DataMember { get; }
	}
}
