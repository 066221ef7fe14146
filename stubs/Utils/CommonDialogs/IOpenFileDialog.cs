/*
 * Stand-in for the UI-control suite's open-file dialog interface: a filter, the chosen file and a
 * modal run that tells how the user closed it.
 */
using System;

namespace DevExpress.Utils.CommonDialogs {
	public partial interface IOpenFileDialog : IDisposable {
		string Filter { get; set; }
		string FileName { get; set; }
		Internal.DialogResult ShowDialog();
	}
}
