using System;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Reflection;
using DevExpress.XtraReports.Configuration;
using DevExpress.XtraReports.Wizards.Images;
using DevExpress.XtraReports.Wizards.Localization;
using Xunit;

namespace Tests {
	public class WizardTests {
		[Fact]
		public void DesignSettingsDefaultShowsDesignersAndChartOptionsExcludeEachOther() {
			DesignSettings settings = DesignSettings.Default;
			Assert.Same(settings, DesignSettings.Default);
			Assert.True(settings.UseOfficeInspiredRibbonStyle);
			Assert.True(settings.PivotGridOptions.ShowLoadXmlDataDesignerTab);
			Assert.True(settings.ChartOptions.ShowDesigner);
			ChartDesignOptions options = new ChartDesignOptions();
			options.ShowWizard = true;
			Assert.False(options.ShowDesigner);
			Assert.True(options.ShowAnyEditor);
			options.ShowDesigner = true;
			Assert.False(options.ShowWizard);
		}
		[Fact]
		public void ConfigurationSectionReadsTheGalleryDirectoriesFromAConfigFile() {
			string path = Path.GetTempFileName();
			try {
				File.WriteAllText(path, "<?xml version=\"1.0\"?><configuration><configSections>" +
					"<section name=\"reports\" type=\"" + typeof(XtraReportsConfigurationSection).AssemblyQualifiedName + "\" />" +
					"</configSections><reports><reportGallery><directory path=\"a\" /><directory path=\"b\" /></reportGallery></reports></configuration>");
				Configuration configuration = ConfigurationManager.OpenMappedExeConfiguration(new ExeConfigurationFileMap() { ExeConfigFilename = path }, ConfigurationUserLevel.None);
				XtraReportsConfigurationSection section = (XtraReportsConfigurationSection)configuration.GetSection("reports");
				Assert.Equal(2, section.ReportGallery.Count);
				Assert.Equal("a", section.ReportGallery[0].Path);
				Assert.Equal("b", section.ReportGallery[1].Path);
			}
			finally {
				File.Delete(path);
			}
		}
		[Fact]
		public void WizardTextsComeFromTheResourcesAndFallBackToTextsBuiltFromTheId() {
			Assert.Equal("Report Wizard", ReportDesignerLocalizer.GetString(ReportBoxDesignerStringId.Wizard_WindowTitleReport));
			Assert.Equal("Wizard Window Title Report", new ReportDesignerLocalizer().GetLocalizedString(ReportBoxDesignerStringId.Wizard_WindowTitleReport));
		}
		[Fact]
		public void EveryWizardImageLoadsFromTheResources() {
			int count = 0;
			foreach(PropertyInfo property in typeof(WizardImages).GetProperties(BindingFlags.Static | BindingFlags.NonPublic))
				if(property.PropertyType == typeof(Bitmap)) {
					Assert.NotNull(property.GetValue(null));
					count++;
				}
			Assert.Equal(17, count);
		}
	}
}
