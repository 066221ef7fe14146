/*
 * Checks the supporting pieces of the report designer and wizard one at a time. These include
 * settings defaults, configuration, localized texts and images, storage URLs, skin colours,
 * design-time resources, anchoring, the wizard's report builder and data source factory, and
 * string serialization. The small types after the test class plug into those APIs: a designer with
 * a design-only property, a customization service that returns a fixed object, a fixed-list
 * storage extension and a control with its own look-and-feel. Global state, such as the storage
 * registration and the temporary config file, is reset in finally blocks.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Resources;
using DevExpress.XtraReports.UI;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using System.Linq;
using DevExpress.XtraReports.Configuration;
using DevExpress.XtraReports.Wizards;
using DevExpress.XtraReports.Wizards.Builder;
using DevExpress.XtraReports.Wizards.Native;
using DevExpress.DataAccess.UI.Wizard;
using DevExpress.DataAccess.Wizard.Model;
using DevExpress.XtraReports.Extensions;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.Wizards.Images;
using DevExpress.XtraReports.Wizards.Localization;
using Xunit;

namespace Tests {
	public class WizardTests {
		[Fact]
		public void DesignSettingsDefaultShowsDesignersAndChartOptionsExcludeEachOther() {
			// Default must be a shared instance, which is checked by fetching it twice.
			DesignSettings settings = DesignSettings.Default;
			Assert.Same(settings, DesignSettings.Default);
			Assert.True(settings.UseOfficeInspiredRibbonStyle);
			Assert.True(settings.PivotGridOptions.ShowLoadXmlDataDesignerTab);
			Assert.True(settings.ChartOptions.ShowDesigner);
			// On a fresh options object, ShowWizard and ShowDesigner exclude each other: setting
			// one clears the other, while ShowAnyEditor stays true.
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
				// A minimal config declares the reports section by its assembly-qualified type
				// name, so the configuration system can load that section class.
				File.WriteAllText(path, "<?xml version=\"1.0\"?><configuration><configSections>" +
					"<section name=\"reports\" type=\"" + typeof(XtraReportsConfigurationSection).AssemblyQualifiedName + "\" />" +
					"</configSections><reports><reportGallery><directory path=\"a\" /><directory path=\"b\" /></reportGallery></reports></configuration>");
				// The mapped exe configuration reads this file instead of the running process's
				// own config.
				Configuration configuration = ConfigurationManager.OpenMappedExeConfiguration(new ExeConfigurationFileMap() { ExeConfigFilename = path }, ConfigurationUserLevel.None);
				XtraReportsConfigurationSection section = (XtraReportsConfigurationSection)configuration.GetSection("reports");
				// The gallery directories come back in file order.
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
			// The static GetString returns the resource text. A new localizer's GetLocalizedString
			// gives the fallback built from the id, which turns Wizard_WindowTitleReport into
			// separate words.
			Assert.Equal("Report Wizard", ReportDesignerLocalizer.GetString(ReportBoxDesignerStringId.Wizard_WindowTitleReport));
			Assert.Equal("Wizard Window Title Report", new ReportDesignerLocalizer().GetLocalizedString(ReportBoxDesignerStringId.Wizard_WindowTitleReport));
		}
		[Fact]
		public void EveryWizardImageLoadsFromTheResources() {
			int count = 0;
			// Reflects over the static non-public properties and counts only those of type Bitmap.
			// Each must load non-null and there must be exactly 17, so adding or removing an image
			// means changing the count.
			foreach(PropertyInfo property in typeof(WizardImages).GetProperties(BindingFlags.Static | BindingFlags.NonPublic))
				if(property.PropertyType == typeof(Bitmap)) {
					Assert.NotNull(property.GetValue(null));
					count++;
				}
			Assert.Equal(17, count);
		}
		[Fact]
		public void ReportUrlStorageAsksTheProgramsRegisteredStorage() {
			// Registration is global, so the finally block resets it to null to keep other tests
			// unaffected.
			ReportStorageExtension.RegisterExtensionGlobal(new ListStorage("a", "b"));
			try {
				Assert.True(ReportStorageServiceInteractive.GetStandardUrlsSupported(null));
				Assert.Equal(new[] { "a", "b" }, ReportStorageServiceInteractive.GetStandardUrls(null));
				// ListStorage numbers the new URL one past its list length: two URLs give url3.
				Assert.Equal("url3", ReportStorageServiceInteractive.GetNewUrl());
			}
			finally {
				ReportStorageExtension.RegisterExtensionGlobal(null);
			}
		}
		[Fact]
		public void BackColorFollowsTheSkinUntilTheSynchronizerIsDisposed() {
			using(SkinnedControl control = new SkinnedControl()) {
				control.BackColor = Color.Red;
				// Creating the synchronizer replaces the red colour with the skin's colour, here
				// SystemColors.Control, and a skin change overrides a manual colour again. After
				// Dispose, a skin change leaves the manual red in place.
				BackColorSynchronizer synchronizer = new BackColorSynchronizer(control);
				Assert.Equal(SystemColors.Control, control.BackColor);
				control.BackColor = Color.Red;
				control.LookAndFeel.SkinName = "Other";
				Assert.Equal(SystemColors.Control, control.BackColor);
				synchronizer.Dispose();
				control.BackColor = Color.Red;
				control.LookAndFeel.SkinName = "Default";
				Assert.Equal(Color.Red, control.BackColor);
			}
		}
		[Fact]
		public void DesignOnlyPropertiesOfTheControlsDesignerComeBackFromTheResources() {
			using(OpenDesigner designer = new OpenDesigner()) {
				NoteLabel label = new NoteLabel();
				designer.Host.Container.Add(label, "note1");
				using(MemoryStream stream = new MemoryStream()) {
					// The resources hold one entry for this control's name and one for another
					// name, so only note1 entries should be applied.
					ResourceWriter writer = new ResourceWriter(stream);
					writer.AddResource("note1.Note", "from resources");
					writer.AddResource("note2.Note", "another control's");
					writer.Generate();
					// The stream is rewound so the ResourceSet reads from the start.
					stream.Position = 0;
					using(ResourceSet resources = new ResourceSet(stream))
						ResLoader.LoadDesignTimeProperties(label, designer.Host, resources);
				}
				Assert.Equal("from resources", ((NoteDesigner)designer.Host.GetDesigner(label)).Note);
			}
		}
		[Fact]
		public void AnchoringInTheDesignerLeavesLockedControlsAlone() {
			using(OpenDesigner designer = new OpenDesigner()) {
				Band detail = designer.Label.Band;
				// A locked control anchored to the bottom, placed at top 50.
				XRLabel locked = new XRLabel() { BoundsF = new RectangleF(0, 50, 100, 25), AnchorVertical = VerticalAnchorStyles.Bottom, LockedInUserDesigner = true };
				detail.Controls.Add(locked);
				designer.Label.AnchorVertical = VerticalAnchorStyles.Bottom;
				SizeF oldSize = detail.SizeF;
				// Growing the band by 40 moves the unlocked bottom-anchored label down to 40,
				// while the locked one stays at 50.
				detail.HeightF += 40;
				new DesignAnchorManager(designer.Host).Anchor(detail, oldSize);
				Assert.Equal(40, designer.Label.TopF);
				Assert.Equal(50, locked.TopF);
			}
		}
		[Fact]
		public void WizardModelBuildsTheReportsBandsControlsAndDataSourceInTheDesigner() {
			using(OpenDesigner designer = new OpenDesigner())
			using(BindingSource orders = new BindingSource()) {
				XtraReportModel model = new XtraReportModel() { ReportType = ReportType.Standard, ReportTitle = "Orders", Columns = new[] { "Id", "Name" }, DataSourceName = "orders" };
				// The builder's source and member arguments go to the report, and the source is
				// sited under the model's name. The old label loses its site, while every new
				// label and band is sited in the host.
				new XtraWizardReportBuilder(designer.Host, orders, "Orders").Build(designer.Report, model);
				Assert.Null(designer.Label.Site);
				Assert.Same(orders, designer.Report.DataSource);
				Assert.Equal("Orders", designer.Report.DataMember);
				Assert.Same(orders, designer.Host.Container.Components["orders"]);
				XRLabel[] labels = designer.Report.AllControls<XRLabel>().ToArray();
				Assert.Equal(new[] { "Orders", "Id", "Name", "[Id]", "[Name]" }, labels.Select(label => label.Text));
				Assert.All(labels, label => Assert.Same(designer.Host.Container, label.Site?.Container));
				Assert.All(designer.Report.Bands.Cast<Band>(), band => Assert.NotNull(band.Site));
			}
		}
		[Fact]
		public void CrossTabWizardModelGivesTheDataSourceToTheCrossTabAndItsStylesToTheHost() {
			using(OpenDesigner designer = new OpenDesigner())
			using(BindingSource orders = new BindingSource()) {
				XtraReportModel model = new XtraReportModel() { ReportType = ReportType.Crosstab, DataSourceName = "orders" };
				new XtraWizardReportBuilder(designer.Host, orders, "Orders").Build(designer.Report, model);
				// For a cross-tab, the data goes to the cross-tab control and the report's own
				// DataSource stays null.
				XRCrossTab crossTab = designer.Report.AllControls<XRCrossTab>().Single();
				Assert.Same(orders, crossTab.DataSource);
				Assert.Equal("Orders", crossTab.DataMember);
				Assert.Null(designer.Report.DataSource);
				Assert.Same(orders, designer.Host.Container.Components["orders"]);
				// Each cross-tab style must be sited in the host container too.
				Assert.All(crossTab.AllStyles, style => Assert.Same(designer.Host.Container, style.Site?.Container));
			}
			using(OpenDesigner designer = new OpenDesigner())
			using(BindingSource orders = new BindingSource()) {
				designer.Report.DataSource = orders;
				designer.Report.DataMember = "Orders";
				// With no source passed to the builder, the cross-tab takes the report's existing
				// source and member.
				new XtraWizardReportBuilder(designer.Host, null, null).Build(designer.Report, new XtraReportModel() { ReportType = ReportType.Crosstab });
				XRCrossTab crossTab = designer.Report.AllControls<XRCrossTab>().Single();
				Assert.Same(orders, crossTab.DataSource);
				Assert.Equal("Orders", crossTab.DataMember);
			}
		}
		[Fact]
		public void DataSourceFactoryTakesTheDataSourceTheHostsCustomizationServiceCreates() {
			using(OpenDesigner designer = new OpenDesigner())
			using(BindingSource orders = new BindingSource()) {
				XtraReportModel model = new XtraReportModel() { DataSourceName = "orders" };
				object dataSource;
				string dataMember;
				// Without a service the factory makes an SqlDataSource. Once a customization
				// service is in the host, its object and member are used, for example
				// orders.Orders built from the model's name.
				new DataSourceFactory(designer.Host).CreateDataSource(model, out dataSource, out dataMember);
				Assert.IsType<DevExpress.DataAccess.Sql.SqlDataSource>(dataSource);
				designer.Host.AddService(typeof(IWizardCustomizationService), new DataSourceService(orders));
				new DataSourceFactory(designer.Host).CreateDataSource(model, out dataSource, out dataMember);
				Assert.Same(orders, dataSource);
				Assert.Equal("orders.Orders", dataMember);
			}
		}
		[Fact]
		public void LocalizedStringHolderSerializesItsLocalizableTextOnlyWhenSet() {
			LocalizedStringHolder holder = new LocalizedStringHolder();
			PropertyDescriptor text = TypeDescriptor.GetProperties(holder)["Text"];
			Assert.True(text.Attributes.Contains(LocalizableAttribute.Yes));
			// ShouldSerializeValue is false until Text is set, then true.
			Assert.False(text.ShouldSerializeValue(holder));
			holder.Text = "x";
			Assert.True(text.ShouldSerializeValue(holder));
		}
	}
	[Designer(typeof(NoteDesigner))]
	class NoteLabel : XRLabel {
	}
	/// <summary>
	/// Note is design-only, so it lives on the designer, not on the label, and is restored from
	/// resources keyed by the component's name.
	/// </summary>
	class NoteDesigner : ComponentDesigner {
		[DesignOnly(true)]
		public string Note { get; set; }
	}
	/// <summary>
	/// Accepts every request, returning the stored object and a member made from the model's
	/// DataSourceName plus ".Orders".
	/// </summary>
	class DataSourceService : IWizardCustomizationService {
		readonly object dataSource;
		public DataSourceService(object dataSource) {
			this.dataSource = dataSource;
		}
		public void CustomizeReportWizard(IWizardCustomization<XtraReportModel> tool) {
		}
		public void CustomizeDataSourceWizard(IWizardCustomization<XtraReportModel> tool) {
		}
		public bool TryCreateDataSource(IDataSourceModel model, out object dataSource, out string dataMember) {
			dataSource = this.dataSource;
			dataMember = model.DataSourceName + ".Orders";
			return true;
		}
		public bool TryCreateReport(IDesignerHost designerHost, XtraReportModel model, object dataSource, string dataMember) {
			return false;
		}
	}
	/// <summary>
	/// Serves a fixed URL list, and GetNewUrl names the next URL one past the list's length.
	/// </summary>
	class ListStorage : ReportStorageExtension {
		readonly string[] urls;
		public ListStorage(params string[] urls) {
			this.urls = urls;
		}
		public override string GetNewUrl() {
			return "url" + (urls.Length + 1);
		}
		public override string[] GetStandardUrls(ITypeDescriptorContext context) {
			return urls;
		}
		public override bool GetStandardUrlsSupported(ITypeDescriptorContext context) {
			return true;
		}
	}
	/// <summary>
	/// A bare control with its own look-and-feel, giving the back colour synchronizer a skin to
	/// follow.
	/// </summary>
	class SkinnedControl : Control, ISupportLookAndFeel {
		readonly UserLookAndFeel lookAndFeel;
		public SkinnedControl() {
			lookAndFeel = new UserLookAndFeel(this);
		}
		public bool IgnoreChildren { get { return false; } }
		public UserLookAndFeel LookAndFeel { get { return lookAndFeel; } }
	}
}
