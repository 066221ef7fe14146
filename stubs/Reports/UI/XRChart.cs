/*
 * Stand-in for the reporting engine's chart control: its series, annotations, appearance and
 * palette, and its layout saved to and loaded from a stream as XML.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using DevExpress.XtraCharts.Native;
using DevExpress.XtraCharts;

namespace DevExpress.XtraReports.UI {
	[Designer("DevExpress.XtraReports.Design.XRChartDesigner, Designer")]
	[ToolboxItem(true)]
	public partial class XRChart : XRControl {
		readonly Chart chart = new Chart(null);
		readonly SeriesCollection series = new SeriesCollection();
		readonly AnnotationRepository annotations = new AnnotationRepository();
		readonly PaletteRepository palettes = new PaletteRepository();
		readonly List<ChartAppearance> appearances = new List<ChartAppearance>();
		[Browsable(false)]
		public Chart Chart { get { chart.Container = Site?.Container; return chart; } }
		public SeriesCollection Series { get { return series; } }
		public AnnotationCollection Annotations { get { return annotations; } }
		[Browsable(false)]
		public AnnotationRepository AnnotationRepository { get { return annotations; } }
		[Browsable(false)]
		public PaletteRepository PaletteRepository { get { return palettes; } }
		[Browsable(false)]
		public List<ChartAppearance> AppearanceRepository { get { return appearances; } }
		public string AppearanceName { get; set; } = "Default";
		public string PaletteName { get; set; } = "Office";
		public int PaletteBaseColorNumber { get; set; }
		public void SaveToStream(Stream stream) {
			// Saves only the appearance and palette names and each series' name and view, and
			// LoadFromStream reads back only these, unlike the reporting engine's chart, which
			// saves and restores its whole layout.
			new XElement("Chart", new XAttribute("AppearanceName", AppearanceName), new XAttribute("PaletteName", PaletteName),
				series.Select(s => new XElement("Series", new XAttribute("Name", s.Name), new XAttribute("View", s.View)))).Save(stream);
		}
		public void LoadFromStream(Stream stream) {
			XElement root = XElement.Load(stream);
			AppearanceName = (string)root.Attribute("AppearanceName");
			PaletteName = (string)root.Attribute("PaletteName");
			series.Clear();
			foreach(XElement element in root.Elements("Series"))
				series.Add((string)element.Attribute("Name"), (ViewType)System.Enum.Parse(typeof(ViewType), (string)element.Attribute("View")));
		}
	}
}
