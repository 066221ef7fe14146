/*
 * Template source. Search results arrive through a GetTemplatesHandler callback, and layout and
 * icon bytes return at once by template Guid. The preview comes back through a callback that
 * carries the same Guid, so the caller can match it to its request.
 */
using System;
using System.Drawing;

namespace DevExpress.XtraReports.Extensions {
	public interface ITemplateProvider {
		void GetTemplates(string searchString, GetTemplatesHandler getTemplates);
		byte[] GetTemplateLayout(Guid templateID);
		void GetPreviewImageAsync(Guid templateID, Action<Guid, byte[]> callback);
		byte[] GetIconImage(Guid templateID);
		void SendTemplate(string templateName, string description, byte[] layout, Image preview, Image icon);
	}
}
