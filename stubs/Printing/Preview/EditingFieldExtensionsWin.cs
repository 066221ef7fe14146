/*
 * Stand-in for the printing library's registry of the editors that edit fields in the document
 * preview: text editors by category, and image editors.
 */
using System.Collections.Generic;

namespace DevExpress.XtraPrinting.Preview {
	public partial class EditingFieldExtensionsWin {
		static readonly EditingFieldExtensionsWin instance = new EditingFieldExtensionsWin();
		readonly List<RepositoryItemInfo> textEditInfos = new List<RepositoryItemInfo>() {
			new RepositoryItemInfo("Text", "Text", "General"),
			new RepositoryItemInfo("Integer", "Integer", "Numeric"),
			new RepositoryItemInfo("Decimal", "Decimal", "Numeric"),
			new RepositoryItemInfo("Date", "Date", "Date and Time"),
			new RepositoryItemInfo("Time", "Time", "Date and Time")
		};
		readonly List<RepositoryItemInfo> imageEditInfos = new List<RepositoryItemInfo>() {
			new RepositoryItemInfo("Image", "Image", "Image"),
			new RepositoryItemInfo("Signature", "Signature", "Image")
		};
		public static EditingFieldExtensionsWin Instance { get { return instance; } }
		public IEnumerable<RepositoryItemInfo> GetTextEditInfos() {
			return textEditInfos;
		}
		public IEnumerable<RepositoryItemInfo> GetImageEditInfos() {
			return imageEditInfos;
		}
	}
}
