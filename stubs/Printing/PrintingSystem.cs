/*
 * Stand-in for the printing library's printing system: the component that builds a report's
 * document.
 */
using System.ComponentModel;

namespace DevExpress.XtraPrinting {
	public partial class PrintingSystem : Component {
	}
}
