/*
 * Stand-in for the printing library's data of a page margin change.
 */
using System;

namespace DevExpress.XtraPrinting {
	public partial class MarginsChangeEventArgs : EventArgs {
	}
}
