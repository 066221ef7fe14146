/*
 * Packs a template's name, description, author, layout bytes and preview and icon images into one
 * byte array. The read-back method is marked Obsolete and points to another method.
 */
using System;
using System.IO;
using DevExpress.XtraReports.Templates;
using System.Drawing;

namespace DevExpress.XtraReports.Native.Templates {
	public interface ITemplateArchiveManager {
		byte[] CreateArchive(string templateName, string description, string author, byte[] layout, Image preview, Image icon);
		[Obsolete("Use the DevExpress.XtraReports.Template.CreateTemplateFromArchive method instead")]
		Template GetTemplatesFromArchive(Stream stream);
	}
}
