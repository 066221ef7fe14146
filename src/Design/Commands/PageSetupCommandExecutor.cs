/*
 * Shows the page setup dialog filled with the root report's paper kind, page size, orientation and
 * margins, and applies what the user changed as one designer transaction. Sizes and margins go to
 * the dialog at 100 dpi and are converted back to the report's Dpi, both for the change tests and
 * for the new values. Each setting that differs is applied on its own: paper kind, margins and
 * orientation through global menu commands, and a custom page size by setting PageSize directly
 * between change notifications.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils.Frames;
using DevExpress.XtraReports.UI;
using DevExpress.XtraEditors;
using System.ComponentModel.Design;
using DevExpress.Utils.Design;
using DevExpress.XtraReports.Design;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Native;
using System.Drawing;
using System.Drawing.Printing;
using DevExpress.XtraPrinting.Preview;
using DevExpress.XtraReports.Design.View;
using System.ComponentModel;
using System.Collections;
namespace DevExpress.XtraReports.Design.Commands
{
	public class PageSetupCommandExecutor : CommandExecutorBase
	{
		public PageSetupCommandExecutor(IDesignerHost host)
			: base(host)
		{
		}

		public override void ExecCommand(CommandID cmdID)
		{
			ShowPageSetupDialog();
		}

		void ShowPageSetupDialog()
		{
			using (PageSetupEditorForm editor = new PageSetupEditorForm())
			{
				editor.LookAndFeel.ParentLookAndFeel = designerHost.GetLookAndFeel();
				// The report's unit is mapped to a GraphicsUnit so the dialog opens in the same
				// unit the report uses.
				GraphicsUnit graphicsUnit = Wizards.Builder.UnitMapper.Map(RootReport.ReportUnit);
				// Page size and margins are converted from the report's Dpi to 100 dpi, the scale
				// the dialog works in.
				editor.Setup(PageSizeInfo.CreatePaperSizeCollection(false), CreateUnitInfoCollection(GraphicsUnit.Inch, GraphicsUnit.Millimeter, GraphicsUnit.Pixel), 
					graphicsUnit, RootReport.PaperKind,
					GraphicsUnitConverter.Convert(RootReport.PageSize, RootReport.Dpi, 100f),
					RootReport.Landscape, new MarginsF(RootReport.Margins, RootReport.Dpi),
					new MarginsF(0f, 0f, 0f, 0f));
				if (DialogRunner.ShowDialog(editor, designerHost.GetOwnerWindow()) == DialogResult.OK)
				{
					IMenuCommandServiceEx commandService = designerHost.GetService<IMenuCommandService, IMenuCommandServiceEx>();
					// All the settings below share this transaction, so they undo as one step.
					DesignerTransaction transaction = designerHost.CreateTransaction("Set PageSettings");
					try
					{
						if (PaperKindChanged(editor))
						{
							commandService.GlobalInvoke(PageCommands.PaperKind, editor.PaperSize.Kind);
						}
						if (PageSizeChanged(editor))
						{
							// Example: a width of 850 at 100 dpi becomes 2550 for a report Dpi of
							// 300.
							int w = GraphicsUnitConverter.Convert(editor.PaperSize.Width, 100f, RootReport.Dpi);
							int h = GraphicsUnitConverter.Convert(editor.PaperSize.Height, 100f, RootReport.Dpi);
							PropertyDescriptor pageSizeDescriptor = Accessor.GetPropertyDescriptor(RootReport, "PageSize");
							// Wrapping the assignment in changing and changed notifications lets
							// the designer record the PageSize change for undo.
							changeServ.OnComponentChanging(RootReport, pageSizeDescriptor);
							// The dialog keeps the paper size in portrait order, so landscape
							// swaps width and height.
							if (editor.Landscape)
								RootReport.PageSize = new Size(h, w);
							else
								RootReport.PageSize = new Size(w, h);
							changeServ.OnComponentChanged(RootReport, pageSizeDescriptor, null, null);
						}
						if (MarginsChanged(editor))
						{
							commandService.GlobalInvoke(PageCommands.Margins, editor.MarginsF.Margins);
						}
						if (LandscapeChanged(editor))
						{
							commandService.GlobalInvoke(PageCommands.Orientation, editor.Landscape ?
								PageOrientation.Landscape : PageOrientation.Portrait);
						}
					}
					catch
					{
						transaction.Cancel();
					}
					finally
					{
						transaction.Commit();
					}
				}
			}
		}

		/// <summary>
		/// A lazy iterator that builds one UnitInfo per unit, with its display name from the type
		/// converter, as the dialog enumerates the list.
		/// </summary>
		IEnumerable<UnitInfo> CreateUnitInfoCollection(params GraphicsUnit[] units)
		{
			GraphicsUnitTypeConverter converter = new GraphicsUnitTypeConverter();
			foreach (GraphicsUnit unit in units)
			{
				RuntimeTypeDescriptorContext context = new RuntimeTypeDescriptorContext(null, unit);
				string name = (string)converter.ConvertTo(context, null, unit, typeof(string));
				yield return new UnitInfo(unit, name);
			}
		}

		bool PaperKindChanged(PageSetupEditorForm psEditor)
		{
			return psEditor.PaperSize.Kind != RootReport.PaperKind;
		}
		bool PageSizeChanged(PageSetupEditorForm psEditor)
		{
			// Only a Custom paper kind carries its own size; other kinds are handled through
			// PaperKindChanged.
			if (psEditor.PaperSize.Kind != PaperKind.Custom) return false;

			int width = GraphicsUnitConverter.Convert(psEditor.PaperSize.Width, 100f, RootReport.Dpi);
			int height = GraphicsUnitConverter.Convert(psEditor.PaperSize.Height, 100f, RootReport.Dpi);
			// In landscape the comparison uses width and height swapped, matching how the size is
			// stored.
			if (!psEditor.Landscape)
				return RootReport.PageWidth != width || RootReport.PageHeight != height;
			else
				return RootReport.PageWidth != height || RootReport.PageHeight != width;
		}
		bool MarginsChanged(PageSetupEditorForm psEditor)
		{
			// Dialog margins are at 100 dpi; converting them to the report Dpi compares both sides
			// in report units.
			Margins margins = GraphicsUnitConverter.Convert(psEditor.MarginsF.Margins, 100f, RootReport.Dpi);
			return !RootReport.Margins.Equals(margins);
		}
		bool LandscapeChanged(PageSetupEditorForm psEditor)
		{
			return psEditor.Landscape != RootReport.Landscape;
		}
	}
}
