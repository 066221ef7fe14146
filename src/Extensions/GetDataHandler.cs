/*
 * Callback delegate that receives a ResponseInfo, hidden from editor browsing by
 * EditorBrowsableState.Never.
 */
using System.ComponentModel;

namespace DevExpress.XtraReports.Extensions {
	[EditorBrowsable(EditorBrowsableState.Never)]
	[DXHelpExclude(true)]
	public delegate void GetDataHandler(ResponseInfo responseInfo);
}
