/*
 * Stand-in for the docking library's dock layout: the text of each panel, its docking side, size
 * and visibility written as XML, and read back onto the panels of the same text (a panel docked at
 * a side then takes its share of that side's strip).
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace DevExpress.XtraBars.Docking {
	public partial class DockManager {
		public void SaveLayoutToStream(Stream stream) {
			XElement root = new XElement("DockManager",
				panels.OfType<DockPanel>().Select(panel => new XElement("Panel",
					new XAttribute("Text", panel.Text),
					new XAttribute("Dock", panel.DockingStyle),
					new XAttribute("Width", panel.Width),
					new XAttribute("Height", panel.Height),
					new XAttribute("Visible", panel.Visible))));
			root.Save(stream);
		}
		public void RestoreLayoutFromStream(Stream stream) {
			XElement root = XElement.Load(stream);
			foreach(XElement element in root.Elements("Panel")) {
				DockPanel panel = panels.OfType<DockPanel>().FirstOrDefault(p => p.Text == (string)element.Attribute("Text"));
				if(panel == null)
					continue;
				panel.DockingStyle = (DockingStyle)Enum.Parse(typeof(DockingStyle), (string)element.Attribute("Dock"));
				panel.Width = (int)element.Attribute("Width");
				panel.Height = (int)element.Attribute("Height");
				panel.Visible = (bool)element.Attribute("Visible");
			}
		}
	}
}
