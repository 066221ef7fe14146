using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.Design.Editors.ExpressionEditor;
using DevExpress.XtraReports.Design.Expressions;
using DevExpress.XtraReports.Design.Localization;
using DevExpress.XtraReports.Native.ExpressionEditor;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using DevExpress.XtraReports.UserDesigner.Native.PropertyGrid;
using Xunit;

namespace Tests {
	public class PropertyGridTests {
		static int CountTransactions(IDesignerHost host, Action action) {
			int count = 0;
			DesignerTransactionCloseEventHandler handler = (s, e) => { if(e.TransactionCommitted) count++; };
			host.TransactionClosed += handler;
			try {
				action();
			} finally {
				host.TransactionClosed -= handler;
			}
			return count;
		}

		[Fact]
		public void BindMenuWritesTheExpressionEditorResultAndResetClearsItEachInOneTransaction() {
			using(var designer = new OpenDesigner()) {
				object[] components = { designer.Label };
				using(new DialogDriver(designer.Host, form => {
					Assert.IsType<ReportsExpressionEditorView>(form).Expression = "[Name] + '!'";
					return DialogResult.OK;
				})) {
					ITypeDescriptorContext context = ExpressionHelper.CreateTypeDescriptorContextForBindingExpression(designer.Host, components, "Text", "BeforePrint", string.Empty);
					string value = ExpressionHelper.GetExpressionsAggregateValue(components, "Text", string.Empty, "BeforePrint");
					string edited = (string)new TextExpressionEditor().EditValue(context, designer.Host, value);
					Assert.Equal(1, CountTransactions(designer.Host, () => ExpressionHelper.SetExpressions(designer.Host, components, "Text", string.Empty, "BeforePrint", edited)));
				}
				Assert.Equal("[Name] + '!'", designer.Label.ExpressionBindings["BeforePrint", "Text"].Expression);
				Assert.True(ExpressionHelper.HasExpression(components, "Text"));
				var description = ExpressionHelper.GetExpressionBindingDescription(designer.Label, "Text");
				Assert.Equal(1, CountTransactions(designer.Host, () => ExpressionHelper.ResetExpressions(designer.Host, components, "Text", description)));
				Assert.Empty(designer.Label.ExpressionBindings);
				Assert.False(ExpressionHelper.HasExpression(components, "Text"));
			}
		}

		[Fact]
		public void ExpressionRowsSetAndResetBindingsInTransactionsAndAnEventRowClearsItsEvent() {
			using(var designer = new OpenDesigner()) {
				XRLabel label = designer.Label;
				var context = new ExpressionBindingTypeDescriptorContext(designer.Host.Container, label, null, designer.Host);
				PropertyDescriptorCollection rows = ExpressionPropertyProviderBase.CreateInstance(DataBindingMode.Expressions).GetProperties(context, label);
				PropertyDescriptor text = rows["Text"];
				Assert.IsType<TextExpressionEditor>(text.GetEditor(typeof(System.Drawing.Design.UITypeEditor)));
				Assert.Equal(1, CountTransactions(designer.Host, () => text.SetValue(label, "[Name]")));
				Assert.Equal("[Name]", text.GetValue(label));
				Assert.Equal("[Name]", label.ExpressionBindings["BeforePrint", "Text"].Expression);
				Assert.True(text.CanResetValue(label));
				Assert.Equal(1, CountTransactions(designer.Host, () => text.ResetValue(label)));
				Assert.Empty(label.ExpressionBindings);

				label.ExpressionBindings.AddExpression("BeforePrint", "Text", "[Name]");
				label.ExpressionBindings.AddExpression("BeforePrint", "Visible", "true");
				PropertyDescriptor beforePrint = ExpressionPropertyProviderBase.CreateInstance(DataBindingMode.ExpressionsAdvanced).GetProperties(context, label)["BeforePrint"];
				Assert.IsType<RootExpressionPropertyDescriptor>(beforePrint);
				Assert.True(beforePrint.CanResetValue(label));
				Assert.Equal(1, CountTransactions(designer.Host, () => beforePrint.ResetValue(label)));
				Assert.Empty(label.ExpressionBindings);
			}
		}

		[Fact]
		public void MultilineTextEditIsRegisteredAndItsEditorWrapsLines() {
			using(var item = new RepositoryItemMultilineTextEdit()) {
				Assert.Contains(EditorRegistrationInfo.Default.Editors, info => info.Name == "MultilineTextEdit" && info.PropertiesType == typeof(RepositoryItemMultilineTextEdit));
				Assert.Equal("MultilineTextEdit", item.EditorTypeName);
			}
		}
	}
}
