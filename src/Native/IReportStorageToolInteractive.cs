/*
 * Interactive report storage: new URLs, storing a report under a default URL, and standard URLs
 * for a type descriptor context. Check support before asking for the list.
 */
using System.ComponentModel;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Native
{
	interface IReportStorageToolInteractive
	{
		string GetNewUrl();
		string SetNewData(XtraReport report, string defaultUrl);
		string[] GetStandardUrls(ITypeDescriptorContext context);
		bool GetStandardUrlsSupported(ITypeDescriptorContext context);
	}
}
