/*
 * Stand-in for the printing library's localizer: the text of a string id is built from the id's
 * name; the paper size description is a format of width and height.
 */
namespace DevExpress.XtraPrinting.Localization {
	public partial class PreviewLocalizer {
		public static string GetString(PreviewStringId id) {
			if(id == PreviewStringId.PaperSizeDescription)
				return "{0} x {1}";
			string name = id.ToString();
			int separator = name.IndexOf('_');
			return separator >= 0 ? name.Substring(separator + 1) : name;
		}
	}
}
