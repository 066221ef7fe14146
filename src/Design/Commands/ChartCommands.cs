/*
 * Command IDs of the chart commands: the wizard, data source, layout files, series, annotations,
 * appearance and palettes.
 */
using System;
using System.ComponentModel.Design;

namespace DevExpress.XtraReports.Design.Commands {
	/// <summary>
	/// Each command ID here pairs the one command-set GUID below with a number from 1 to 20.
	/// CommandID equality compares both the GUID and the number, so these IDs never collide with
	/// the same numbers in other command classes.
	/// </summary>
	public static class ChartCommands {
		/// <summary>
		/// Static field initializers run in declaration order, so each ++i below hands out the next
		/// number: RunDesigner gets 1, AddDataSource 2, and so on. Inserting or reordering a field
		/// renumbers every ID after it. The counter must stay declared above the IDs.
		/// </summary>
		static int i = 0;
		/// <summary>
		/// All twenty IDs in this class share this GUID, which keeps them apart from the other
		/// command classes.
		/// </summary>
		static readonly Guid commandSet = new Guid("{BCF22FEF-2992-452F-8DD4-C4ED98B0E0D4}");
		/// <summary>
		/// Because i starts at 0 and the increment comes first, the first ID gets 1, not 0.
		/// </summary>
		public static readonly CommandID RunDesigner = new CommandID(commandSet, ++i);
		public static readonly CommandID AddDataSource = new CommandID(commandSet, ++i);
		public static readonly CommandID Load = new CommandID(commandSet, ++i);
		public static readonly CommandID Save = new CommandID(commandSet, ++i);
		public static readonly CommandID AddSeriesViewArea = new CommandID(commandSet, ++i);
		public static readonly CommandID AddSeriesViewBar = new CommandID(commandSet, ++i);
		public static readonly CommandID AddSeriesViewLine = new CommandID(commandSet, ++i);
		public static readonly CommandID AddSeriesViewOther = new CommandID(commandSet, ++i);
		public static readonly CommandID AddSeriesViewPieAndDoughnut = new CommandID(commandSet, ++i);
		public static readonly CommandID AddSeriesViewRadarAndPolar = new CommandID(commandSet, ++i);
		public static readonly CommandID AddSeriesViewRange = new CommandID(commandSet, ++i);
		public static readonly CommandID EditSeries = new CommandID(commandSet, ++i);
		public static readonly CommandID RemoveSeries = new CommandID(commandSet, ++i);
		public static readonly CommandID AddTextAnnotation = new CommandID(commandSet, ++i);
		public static readonly CommandID AddImageAnnotation = new CommandID(commandSet, ++i);
		public static readonly CommandID EditAnnotations = new CommandID(commandSet, ++i);
		public static readonly CommandID RemoveAnnotation = new CommandID(commandSet, ++i);
		public static readonly CommandID AppearanceName = new CommandID(commandSet, ++i);
		public static readonly CommandID PaletteName = new CommandID(commandSet, ++i);
		/// <summary>
		/// This is the twentieth field, so it gets the number 20.
		/// </summary>
		public static readonly CommandID EditPalettes = new CommandID(commandSet, ++i);
	}
}
