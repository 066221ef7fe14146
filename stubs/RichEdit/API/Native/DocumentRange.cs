/*
 * Stand-in for the rich edit API's document range: a start and a length in characters.
 */
namespace DevExpress.XtraRichEdit.API.Native {
	public partial class DocumentRange {
		public DocumentRange(int start, int length) {
			Start = start;
			Length = length;
		}
		public int Start { get; private set; }
		public int Length { get; private set; }
	}
}
