/*
 * Runs the report explorer's commands for styles, formatting rules and data sources against the
 * report that is the designer host's root component. ExecCommand first does nothing when the host
 * cannot be modified, then passes each known command ID to a private handler. Handlers that change
 * the report wrap their edits in a designer transaction and surround them with component-changing
 * and component-changed notifications, so the designer records the edit as one change. Handlers
 * take their targets either from the current selection or from the inherited parameters array. The
 * lock service limits which styles and rules the purge and clear commands may remove.
 */
using DevExpress.Data.Utils;
using DevExpress.LookAndFeel.DesignService;
using DevExpress.Utils;
using DevExpress.Utils.Design;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.Configuration;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.Design.Commands;
using DevExpress.XtraReports.Localization;
using DevExpress.XtraReports.UI;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Linq;
using System.Windows.Forms;
namespace DevExpress.XtraReports.Design {
    public class ReportExplorerCommandExecutor : CommandExecutorBase {
        /// <summary>
        /// Obtained once for this host in the constructor; the purge and clear commands use it to
        /// drop any style or rule it does not allow to be deleted.
        /// </summary>
        readonly LockService lockService;
        XtraReport Report {
            // The root component is cast to XtraReport, so any other root type throws
            // InvalidCastException here. The value is read from the host on every access and is
            // not cached.
            get { return (XtraReport)designerHost.RootComponent; }
        }
        LockService LockService {
            get { return lockService; }
        }
        public ReportExplorerCommandExecutor(IDesignerHost designerHost)
            : base(designerHost) {
            lockService = LockService.GetInstance(designerHost);
        }
        /// <summary>
        /// A command ID that matches none of the branches is ignored without error.
        /// </summary>
        public override void ExecCommand(CommandID cmdID) {
            if(!designerHost.CanModify())
                return;
            if(cmdID == ReportExplorerCommands.AddStyle) {
                // The new style is selected once it has been added, so it becomes the active
                // object; CloneStyle adds its copies without changing the selection.
                XRControlStyle newStyle = new XRControlStyle();
                AddStyle(newStyle);
                selectionServ.SetSelectedComponents(new object[] { newStyle });
            } else if(cmdID == ReportExplorerCommands.DeleteStyle)
                DeleteStyle();
            else if(cmdID == ReportExplorerCommands.EditStyles)
                EditCollection("StyleSheet");
            else if(cmdID == ReportExplorerCommands.CloneStyle)
                CloneStyle();
            else if(cmdID == ReportExplorerCommands.PurgeStyles)
                PurgeStyles();
            else if(cmdID == ReportExplorerCommands.ClearStyles)
                ClearStyles();
            else if(cmdID == ReportExplorerCommands.SelectControlsWithStyle)
                SelectControlsWithStyle();
            else if(cmdID == ReportExplorerCommands.AddFormattingRule)
                AddFormattingRule();
            else if(cmdID == ReportExplorerCommands.DeleteFormattingRule)
                DeleteFormattingRule();
            else if(cmdID == ReportExplorerCommands.EditFormattingRules)
                EditCollection("FormattingRuleSheet");
            else if(cmdID == ReportExplorerCommands.CloneFormattingRule)
                CloneFormattingRule();
            else if(cmdID == ReportExplorerCommands.PurgeFormattingRules)
                PurgeFormattingRules();
            else if(cmdID == ReportExplorerCommands.ClearFormattingRules)
                ClearFormattingRules();
            else if(cmdID == ReportExplorerCommands.SelectControlsWithFormattingRule)
                SelectControlsWithRule();
            else if (cmdID == ReportExplorerCommands.AddDataSource)
                AddDataSource();
            else if(cmdID == ReportExplorerCommands.AssignStyleToXRControl)
                AssignStyleToXRControl();
            else if(cmdID == ReportExplorerCommands.AssignRuleToXRControl)
                AssignRuleToXRControl();
        }

        /// <summary>
        /// Hands off to the report-level AddNewDataSource command through the menu command service;
        /// no transaction is opened here.
        /// </summary>
        void AddDataSource() {
            IMenuCommandService menuCommandService = designerHost.GetService<IMenuCommandService>();
            menuCommandService.GlobalInvoke(ReportCommands.AddNewDataSource);
        }

        /// <summary>
        /// parameters[0] must be the control and parameters[1] the rule. The method returns early
        /// when either is missing or of the wrong type, or when the control already holds the rule,
        /// so a rule is never added to the same control twice.
        /// </summary>
        void AssignRuleToXRControl() {
            var xrControl = GetComponent<XRControl>(parameters, 0);
            var formattingRule = GetComponent<FormattingRule>(parameters, 1);
            if(xrControl == null || formattingRule == null || xrControl.FormattingRules.Contains(formattingRule)) return;
            var designerTransaction = designerHost.CreateTransaction(string.Format("Change {0}.FormattingRules", xrControl.Name));
            try {
                // The changing and changed notifications around Add tell the designer that the
                // control's FormattingRules property changed.
                RaiseComponentChanging(xrControl, "FormattingRules");
                xrControl.FormattingRules.Add(formattingRule);
                RaiseComponentChanged(xrControl, "FormattingRules");
            } catch {
                designerTransaction.Cancel();
            } finally {
                designerTransaction.Commit();
            }
        }

        /// <summary>
        /// parameters[0] is the control and parameters[1] the style. There are three outcomes. If
        /// this exact style instance is already in the root report's style container, it is
        /// assigned directly. If a style with equal properties is there, that existing style is
        /// assigned, so no duplicate is created. Otherwise the style is first added to the style
        /// sheet and then assigned. Lookups use RootReport, not Report.
        /// </summary>
        void AssignStyleToXRControl() {
            var xrControl = GetComponent<XRControl>(parameters, 0);
            var style = GetComponent<XRControlStyle>(parameters, 1);
            if(xrControl == null || style == null)
                return;
            var xrControlDesigner = designerHost.GetDesigner(xrControl) as XRControlDesignerBase;
            if(xrControlDesigner == null)
                return;
            // This is a reference comparison: only the same instance counts as already present.
            if(RootReport.StyleContainer.FirstOrDefault(item => item == style) != null) {
                xrControlDesigner.SetStyle("Style", style);
                return;
            }
            // PropertiesEqual matches by value. For example, a dragged-in copy of an existing
            // style is resolved to the original that is already in the container.
            var equalStyle = RootReport.StyleContainer.FirstOrDefault(item => item.PropertiesEqual(style));
            if(equalStyle != null) {
                xrControlDesigner.SetStyle("Style", equalStyle);
                return;
            }
            string transactionName = string.Format("Add {0} object", typeof(XRControlStyle).Name);
            var designerTransaction = designerHost.CreateTransaction(transactionName);
            try {
                // AddStyle opens its own transaction, which nests inside this one, so the add and
                // the assignment are committed together.
                AddStyle(style);
                xrControlDesigner.SetStyle("Style", style);
            } finally {
                designerTransaction.Commit();
            }
        }
        /// <summary>
        /// Returns null when parameters is null, when the index is past the end, or when the
        /// element is not a T. Callers treat null as "nothing to do".
        /// </summary>
        static T GetComponent<T>(object[] parameters, int index) where T : class {
            if(parameters == null || index >= parameters.Length)
                return (T)null;
            return parameters[index] as T;
        }
        /// <summary>
        /// The foreach casts every selected component to XRControlStyle, so a selection that holds
        /// anything else throws InvalidCastException. Each clone is added through AddStyle in its
        /// own transaction.
        /// </summary>
        void CloneStyle() {
            ICollection selection = selectionServ.GetSelectedComponents();
            foreach(XRControlStyle style in selection)
                AddStyle((XRControlStyle)style.Clone());
        }
        /// <summary>
        /// The StyleSheet property is announced as changing. The style is then registered in the
        /// host's container under its own name, added to the report's StyleSheet, and finally
        /// announced as changed.
        /// </summary>
        void AddStyle(XRControlStyle style) {
            string transactionName = string.Format("Add {0} object", typeof(XRControlStyle).Name);
            DesignerTransaction designerTransaction = designerHost.CreateTransaction(transactionName);
            try {
                PropertyDescriptor property = Accessor.GetPropertyDescriptor(Report, "StyleSheet");
                changeServ.OnComponentChanging(Report, property);
                designerHost.AddToContainer(style, style.Name, true);
                Report.StyleSheet.Add(style);
                changeServ.OnComponentChanged(Report, property, null, null);
            } finally {
                designerTransaction.Commit();
            }
        }
        void PurgeStyles() {
            // Purge removes only the styles the report reports as unused, and it does not ask for
            // confirmation.
            ClearStyleCollection(false, Report.GetUnusedStyles().Where(x => LockService.CanDeleteComponent(x)).ToList());
        }
        void ClearStyles() {
            // Clear removes every deletable style in the sheet, so it asks the user for
            // confirmation first.
            ClearStyleCollection(true, Report.StyleSheet.OfType<XRControlStyle>().Where(x => LockService.CanDeleteComponent(x)).ToList());
        }
        /// <summary>
        /// Does nothing when the list is empty or when the user answers No. Button2 (No) is the
        /// default, so pressing Enter cancels.
        /// </summary>
        void ClearStyleCollection(bool showMessage, List<XRControlStyle> styles) {
            if(styles.Count == 0 ||
               showMessage && XtraMessageBox.Show(DesignLookAndFeelHelper.GetLookAndFeel(designerHost), ReportLocalizer.GetString(ReportStringId.Msg_ClearXRControlStyles), ReportLocalizer.GetString(ReportStringId.UD_MsgBoxTitle), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.No)
                return;
            // Controls refer to styles by name through StyleName, OddStyleName and EvenStyleName.
            // The names are collected before any removal, so the three lists of dependent controls
            // can be found and notified together with the sheet.
            string[] styleNames = styles.GetNames();
            List<XRControl> styleNameDependedControls = GetControlsByPredicate(x => styleNames.Contains(x.StyleName));
            List<XRControl> oddStyleNameDependedControls = GetControlsByPredicate(x => styleNames.Contains(x.OddStyleName));
            List<XRControl> evenStyleNameDependedControls = GetControlsByPredicate(x => styleNames.Contains(x.EvenStyleName));
            string transactionName = string.Format("Change {0}", "StyleSheet");
            DesignerTransaction designerTransaction = designerHost.CreateTransaction(transactionName);
            try {
                // Order of steps: the dependent controls are notified as changing, then the sheet
                // changes, then the sheet is reported changed, and the controls are reported
                // changed last. Each notification is paired with its closing call.
                XRControlDesignerBase.RaiseComponentsChanging(changeServ, styleNameDependedControls, new string[] { "StyleName" });
                XRControlDesignerBase.RaiseComponentsChanging(changeServ, oddStyleNameDependedControls, new string[] { "OddStyleName" });
                XRControlDesignerBase.RaiseComponentsChanging(changeServ, evenStyleNameDependedControls, new string[] { "EvenStyleName" });
                PropertyDescriptor property = Accessor.GetPropertyDescriptor(Report, "StyleSheet");
                changeServ.OnComponentChanging(Report, property);
                // Each style is removed through the designer host's container, one at a time.
                foreach(XRControlStyle style in styles)
                    DesignToolHelper.RemoveFromContainer(designerHost, style);
                changeServ.OnComponentChanged(Report, property, null, null);
                XRControlDesignerBase.RaiseComponentsChanged(changeServ, styleNameDependedControls, "StyleName");
                XRControlDesignerBase.RaiseComponentsChanged(changeServ, oddStyleNameDependedControls, "OddStyleName");
                XRControlDesignerBase.RaiseComponentsChanged(changeServ, evenStyleNameDependedControls, "EvenStyleName");
            } finally {
                designerTransaction.Commit();
            }
            // The selection moves to the report, so nothing that was just removed stays selected.
            selectionServ.SetSelectedComponents(new object[] { Report });
        }
        /// <summary>
        /// The primary selection is expected to be an XRControlStyle. Controls are matched against
        /// its name on each of the three style-name properties.
        /// </summary>
        void DeleteStyle() {
            XRControlStyle style = selectionServ.PrimarySelection as XRControlStyle;
            List<XRControl> styleNameDependedControls = GetControlsByPredicate(x => x.StyleName == style.Name);
            List<XRControl> oddStyleNameDependedControls = GetControlsByPredicate(x => x.OddStyleName == style.Name);
            List<XRControl> evenStyleNameDependedControls = GetControlsByPredicate(x => x.EvenStyleName == style.Name);
            string transactionName = string.Format("Delete {0}", typeof(XRControlStyle).Name);
            DesignerTransaction designerTransaction = designerHost.CreateTransaction(transactionName);
            try {
                XRControlDesignerBase.RaiseComponentsChanging(changeServ, styleNameDependedControls, new string[] { "StyleName" });
                XRControlDesignerBase.RaiseComponentsChanging(changeServ, oddStyleNameDependedControls, new string[] { "OddStyleName" });
                XRControlDesignerBase.RaiseComponentsChanging(changeServ, evenStyleNameDependedControls, new string[] { "EvenStyleName" });
                PropertyDescriptor property = Accessor.GetPropertyDescriptor(Report, "StyleSheet");
                changeServ.OnComponentChanging(Report, property);
                IMenuCommandService menuCommandService = designerHost.GetService(typeof(IMenuCommandService)) as IMenuCommandService;
                // The actual removal is done by the standard Delete command, which acts on the
                // current selection. The notifications around it record the StyleSheet change and
                // the changes to the dependent controls in the same transaction.
                menuCommandService.GlobalInvoke(StandardCommands.Delete);
                changeServ.OnComponentChanged(Report, property, null, null);
                XRControlDesignerBase.RaiseComponentsChanged(changeServ, styleNameDependedControls, "StyleName");
                XRControlDesignerBase.RaiseComponentsChanged(changeServ, oddStyleNameDependedControls, "OddStyleName");
                XRControlDesignerBase.RaiseComponentsChanged(changeServ, evenStyleNameDependedControls, "EvenStyleName");
            } finally {
                designerTransaction.Commit();
            }
        }
        void AddFormattingRule() {
            // AddFormattingRule selects the new rule once it has been added.
            AddFormattingRule(new FormattingRule());
        }
        void CloneFormattingRule() {
            // The foreach casts every selected component to FormattingRule, so other kinds of
            // component throw. Each clone is selected as it is added, so the last clone ends up
            // selected.
            ICollection selection = selectionServ.GetSelectedComponents();
            foreach(FormattingRule formattingRule in selection)
                AddFormattingRule((FormattingRule)((ICloneable)formattingRule).Clone());
        }
        void AddFormattingRule(FormattingRule formattingRule) {
            string transactionName = string.Format("Add {0} object", typeof(FormattingRule).Name);
            DesignerTransaction designerTransaction = designerHost.CreateTransaction(transactionName);
            try {
                PropertyDescriptor property = Accessor.GetPropertyDescriptor(Report, "FormattingRuleSheet");
                changeServ.OnComponentChanging(Report, property);
                // Unlike AddStyle, no name is passed, so the name is left to the container.
                designerHost.AddToContainer(formattingRule);
                Report.FormattingRuleSheet.Add(formattingRule);
                changeServ.OnComponentChanged(Report, property, null, null);
            } finally {
                designerTransaction.Commit();
            }
            selectionServ.SetSelectedComponents(new object[] { formattingRule });
        }
        void PurgeFormattingRules() {
            // Purge takes only the rules the report reports as unused, with no confirmation.
            ClearFormattingRuleCollection(false, Report.GetUnusedRules().Where(x => LockService.CanDeleteComponent(x)).ToList());
        }
        void ClearFormattingRules() {
            // Clear takes every deletable rule in the sheet and asks for confirmation first.
            ClearFormattingRuleCollection(true, Report.FormattingRuleSheet.Where(x => LockService.CanDeleteComponent(x)).ToList());
        }
        /// <summary>
        /// Follows the same pattern as ClearStyleCollection, except that controls hold rules by
        /// reference in FormattingRules, so only the report's FormattingRuleSheet is announced as
        /// changed.
        /// </summary>
        void ClearFormattingRuleCollection(bool showMessage, List<FormattingRule> formattingRules) {
            if(formattingRules.Count == 0 ||
               showMessage && XtraMessageBox.Show(DesignLookAndFeelHelper.GetLookAndFeel(designerHost), ReportLocalizer.GetString(ReportStringId.Msg_ClearXRControlFormattingRules), ReportLocalizer.GetString(ReportStringId.UD_MsgBoxTitle), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.No)
                return;
            string transactionName = string.Format("Change {0}", "FormattingRuleSheet");
            DesignerTransaction designerTransaction = designerHost.CreateTransaction(transactionName);
            try {
                PropertyDescriptor property = Accessor.GetPropertyDescriptor(Report, "FormattingRuleSheet");
                changeServ.OnComponentChanging(Report, property);
                foreach(FormattingRule rule in formattingRules)
                    DesignToolHelper.RemoveFromContainer(designerHost, rule);
                changeServ.OnComponentChanged(Report, property, null, null);
            } finally {
                designerTransaction.Commit();
            }
            selectionServ.SetSelectedComponents(new object[] { Report });
        }
        /// <summary>
        /// The primary selection is expected to be a FormattingRule. The controls that contain it
        /// by reference are notified around the standard Delete command, which removes the current
        /// selection.
        /// </summary>
        void DeleteFormattingRule() {
            FormattingRule rule = selectionServ.PrimarySelection as FormattingRule;
            List<XRControl> dependedControls = GetControlsByPredicate(x => x.FormattingRules.Contains(rule));
            string transactionName = string.Format("Delete {0}", typeof(FormattingRule).Name);
            DesignerTransaction designerTransaction = designerHost.CreateTransaction(transactionName);
            try {
                XRControlDesignerBase.RaiseComponentsChanging(changeServ, dependedControls, new string[] { "FormattingRules" });
                IMenuCommandService menuCommandService = designerHost.GetService(typeof(IMenuCommandService)) as IMenuCommandService;
                menuCommandService.GlobalInvoke(StandardCommands.Delete);
                XRControlDesignerBase.RaiseComponentsChanged(changeServ, dependedControls, "FormattingRules");
            } finally {
                designerTransaction.Commit();
            }
        }
        /// <summary>
        /// collectionName is a property name on the report ("StyleSheet" or "FormattingRuleSheet"
        /// from ExecCommand). The collection editor opened by EditValue runs between the changing
        /// and changed notifications, so all of its edits fall within this one transaction.
        /// </summary>
        void EditCollection(string collectionName) {
            string transactionName = string.Format("Change {0}", collectionName);
            DesignerTransaction designerTransaction = designerHost.CreateTransaction(transactionName);
            try {
                PropertyDescriptor property = Accessor.GetPropertyDescriptor(Report, collectionName);
                changeServ.OnComponentChanging(Report, property);
                EditorContextHelper.EditValue(designerHost.GetDesigner(Report), Report, collectionName);
                changeServ.OnComponentChanged(Report, property, null, null);
            } finally {
                designerTransaction.Commit();
            }
        }
        void SelectControlsWithStyle() {
            XRControlStyle style = selectionServ.PrimarySelection as XRControlStyle;
            // A control matches when any of its style names equals the selected style's name. When
            // nothing matches, the selection is left as it is.
            var dependedControls = GetControlsByPredicate(x => x.AllStyleNames.Any(y => y == style.Name));
            if(dependedControls.Count > 0)
                selectionServ.SetSelectedComponents(dependedControls);
        }
        void SelectControlsWithRule() {
            FormattingRule rule = selectionServ.PrimarySelection as FormattingRule;
            // Controls are matched by the rule object they contain, not by its name. When nothing
            // matches, the selection is left as it is.
            List<XRControl> dependedControls = GetControlsByPredicate(x => x.FormattingRules.Contains(rule));
            if(dependedControls.Count > 0)
                selectionServ.SetSelectedComponents(dependedControls);
        }
        List<XRControl> GetControlsByPredicate(Func<XRControl, bool> predicate) {
            // Filters the controls returned by Report.AllControls and copies the result into a
            // list, so later notifications and selection changes work on a fixed snapshot.
            return Report.AllControls<XRControl>().Where(predicate).ToList();
        }
    }
}
