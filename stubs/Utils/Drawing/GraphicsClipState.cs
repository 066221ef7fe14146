/*
 * Stand-in for the UI-control suite's saved clip of a drawing cache.
 */
using System.Drawing;

namespace DevExpress.Utils.Drawing {
	public partial class GraphicsClipState {
		internal GraphicsClipState(Region clip) {
			Clip = clip;
		}
		internal Region Clip { get; }
	}
}
