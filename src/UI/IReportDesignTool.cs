/*
 * Opens a report designer: a standard designer and a ribbon designer, each in a plain Show form
 * and a Dialog form. Every form has three overloads: no arguments, a look and feel, or a look and
 * feel plus the dock panels to hide. The tool is disposable.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using DevExpress.Utils;
using DevExpress.LookAndFeel;

namespace DevExpress.XtraReports.UI {
	public interface IReportDesignTool : IDisposable {
		/// <summary>
		/// The no-argument and look-and-feel overloads take no hidden-panels value, so they hide no
		/// dock panels on request.
		/// </summary>
		void ShowDesigner(); 
		void ShowDesignerDialog();
		void ShowDesigner(UserLookAndFeel lookAndFeel); 
		void ShowDesignerDialog(UserLookAndFeel lookAndFeel);
		void ShowDesigner(UserLookAndFeel lookAndFeel, DevExpress.XtraReports.UserDesigner.DesignDockPanelType hiddenPanels); 
		void ShowDesignerDialog(UserLookAndFeel lookAndFeel, DevExpress.XtraReports.UserDesigner.DesignDockPanelType hiddenPanels);

		/// <summary>
		/// The ribbon set mirrors the standard set above overload for overload.
		/// </summary>
		void ShowRibbonDesigner(); 
		void ShowRibbonDesignerDialog();
		void ShowRibbonDesigner(UserLookAndFeel lookAndFeel); 
		void ShowRibbonDesignerDialog(UserLookAndFeel lookAndFeel);
		void ShowRibbonDesigner(UserLookAndFeel lookAndFeel, DevExpress.XtraReports.UserDesigner.DesignDockPanelType hiddenPanels); 
		void ShowRibbonDesignerDialog(UserLookAndFeel lookAndFeel, DevExpress.XtraReports.UserDesigner.DesignDockPanelType hiddenPanels);
	}
}
