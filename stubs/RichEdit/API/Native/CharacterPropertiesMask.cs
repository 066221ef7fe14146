/*
 * Stand-in for the rich edit API's character property flags.
 */
using System;

namespace DevExpress.XtraRichEdit.API.Native {
	[Flags]
	public enum CharacterPropertiesMask {
		None = 0,
		UseStrikeThroughWordsOnly = 1
	}
}
