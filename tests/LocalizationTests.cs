/*
 * Checks the designer's localization commands and service on the label that OpenDesigner provides.
 * The Language command applies the report's localization items for the culture given as its
 * argument, and with no argument it returns the label to its default text. ILocalizationService
 * reports the current language and whether editing is restricted. Further tests toggle
 * ShowLocalizableProperties and filter the report's items by culture.
 */
using System.ComponentModel.Design;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.Design.Commands;
using DevExpress.XtraReports.Localization;
using Xunit;

namespace Tests {
	public class LocalizationTests {
		[Fact]
		public void LanguageCommandSwitchesTheReportsTranslationAndBackToDefault() {
			using(OpenDesigner designer = new OpenDesigner()) {
				// The item binds the label's Text property to a value for the culture "de".
				designer.Report.LocalizationItems.Add(new LocalizationItem(designer.Label, "de", "Text", "Hallo"));
				IMenuCommandService menuService = designer.Panel.GetService<IMenuCommandService>();
				ILocalizationService localization = designer.Panel.GetService<ILocalizationService>();
				// Passing the culture as the command argument switches the report to that
				// translation, which replaces the label's text and restricts editing.
				menuService.FindCommand(LocalizationCommands.Language).Invoke("de");
				Assert.Equal("Hallo", designer.Label.Text);
				Assert.Equal("de", localization.Language);
				Assert.True(localization.RestrictsEditing);
				// Without an argument the command leaves the translation, bringing back the
				// default text and lifting the restriction.
				menuService.FindCommand(LocalizationCommands.Language).Invoke();
				Assert.Equal("Hello", designer.Label.Text);
				Assert.False(localization.RestrictsEditing);
			}
		}
		[Fact]
		public void ShowLocalizablePropertiesCommandTogglesTheFlagAndItsCheckedState() {
			using(OpenDesigner designer = new OpenDesigner()) {
				MenuCommand command = designer.Panel.GetService<IMenuCommandService>().FindCommand(LocalizationCommands.ShowLocalizableProperties);
				// Each Invoke flips both the service's flag and the command's Checked state.
				command.Invoke();
				Assert.True(designer.Panel.GetService<ILocalizationService>().ShowLocalizableProperties);
				Assert.True(command.Checked);
				command.Invoke();
				Assert.False(command.Checked);
			}
		}
		[Fact]
		public void FilterLocalizationsDropsEveryTranslationThatFailsThePredicate() {
			using(OpenDesigner designer = new OpenDesigner()) {
				foreach(string culture in new[] { "de", "fr", "de-AT" })
					designer.Report.LocalizationItems.Add(new LocalizationItem(designer.Label, culture, "Text", culture));
				// The predicate keeps "de" and "de-AT" and drops "fr", and the kept items stay in
				// the order they were added.
				designer.Panel.GetService<ILocalizationService>().FilterLocalizations(culture => culture.StartsWith("de"));
				Assert.Equal(new[] { "de", "de-AT" }, designer.Report.LocalizationItems.ConvertAll(item => item.Culture));
			}
		}
	}
}
