/*
 * Stand-in for the reporting engine's resource loader: a bitmap by its name beside a type, with
 * one color made transparent.
 */
using System;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraReports.Native {
	public partial class ResLoaderBase {
	}
}
