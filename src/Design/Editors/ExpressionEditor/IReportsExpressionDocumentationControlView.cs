/*
 * View for expression documentation that is set up from a DataPair and raises DataMemberInserting
 * when a data member is inserted.
 */
using System;
using DevExpress.Data.Browsing;

namespace DevExpress.XtraReports.Design.Editors.ExpressionEditor
{
	public interface IReportsExpressionDocumentationControlView {
		event EventHandler<DataMemberInsertingEventArgs> DataMemberInserting;
		void Initialize(DataPair dataPair);
	}
}
