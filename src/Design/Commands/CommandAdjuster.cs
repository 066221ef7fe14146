/*
 * Restricts which designer menu commands stay available for a given view. Each Adjust method
 * builds a predicate over CommandID and hands it to AdjustCommands. AdjustCommands fetches the
 * MenuCommandHandler, disables commands, locks those the predicate matches and refreshes their
 * status. The static arrays hold the command sets the predicates test against. DefaultCommands is
 * the shared base of file, undo/redo, data and tab commands.
 */
using System;
using System.Linq;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using System.ComponentModel.Design;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.Design.Commands;

namespace DevExpress.XtraReports.Design.Commands {
    class CommandAdjuster {
        /// <summary>
        /// Built once at type initialization and copied by ToArray, so later changes to the
        /// concatenated sources are not reflected.
        /// </summary>
        public static readonly CommandID[] DefaultCommands = new CommandID[] {
                UICommands.NewReportWizard, UICommands.NewReport, UICommands.OpenFile, UICommands.SaveFile, UICommands.SaveFileAs, UICommands.SaveAll,
                UICommands.Close, UICommands.Exit, UICommands.Closing, ReportCommands.AddCalculatedField, ReportCommands.AddNewDataSource, ReportCommands.AddParameter,
                StandardCommands.Undo, StandardCommands.Redo }
            .Concat(ReportTabControlCommands.AllCommands)
            .ToArray();
        /// <summary>
        /// The fully qualified names are needed because this class declares its own
        /// FieldListCommands and GalleryCommands fields, which would otherwise shadow the command
        /// classes of the same names.
        /// </summary>
        public static readonly CommandID[] FieldListCommands = new CommandID[] { VerbCommands.ExecuteVerb, WrappedCommands.PropertiesWindow, WrappedCommands.ViewCode, StandardCommands.Delete, XtraReports.Design.Commands.GalleryCommands.AddToGallery }
            .Concat(DefaultCommands)
            .Concat(XtraReports.Design.Commands.FieldListCommands.AllCommands)
            .Concat(CommandGroups.FieldDropCommands)
            .ToArray();
        public static readonly CommandID[] GalleryCommands = DefaultCommands.Concat(XtraReports.Design.Commands.GalleryCommands.AllCommands).ToArray();
        static readonly CommandID[] ContextShortcutCommands = { StandardCommands.Cut, StandardCommands.Copy, StandardCommands.Paste, StandardCommands.Delete};

        public CommandAdjuster() {
        }

        #region Predicates
        /// <summary>
        /// The predicate is true for every command outside DefaultCommands, so each non-default
        /// command is passed to LockCommands as matching.
        /// </summary>
        public void AdjustPreviewCommands(IServiceProvider servProvider) {
            AdjustCommands(servProvider, x =>
                !DefaultCommands.Contains(x));
        }
        public void AdjustWebBrowserCommands(IServiceProvider servProvider) {
            AdjustCommands(servProvider, x =>
                !DefaultCommands.Concat(HtmlCommands.AllCommands).Contains(x));
        }
        public void AdjustScriptsCommands(IServiceProvider servProvider) {
            AdjustCommands(servProvider, x =>
                !DefaultCommands.Concat(ScriptsCommands.AllCommands).Concat(UICommands.RemoteReportCommands).Contains(x));
        }
        /// <summary>
        /// The predicate is always false, so no command matches the lock predicate.
        /// </summary>
        public void AdjustDesignerCommands(IServiceProvider servProvider) {
            AdjustCommands(servProvider, x =>
                false);
        }
        public void AdjustDefaultCommands(IServiceProvider servProvider) {
            AdjustCommands(servProvider, x =>
                !DefaultCommands.Concat(UICommands.RemoteReportCommands).Contains(x));
        }
        public void AdjustFieldListCommands(IServiceProvider servProvider) {
            AdjustCommands(servProvider, x =>
                    !FieldListCommands.Contains(x));
        }
        public void AdjustGalleryCommands(IServiceProvider servProvider) {
            AdjustCommands(servProvider, x =>
                !GalleryCommands.Contains(x));
        }
        /// <summary>
        /// Unlike the other predicates this one is not negated: only cut, copy, paste and delete
        /// match, the reverse of the allow-list pattern above.
        /// </summary>
        public void AdjustPropertyGridCommands(IServiceProvider servProvider) {
            AdjustCommands(servProvider, x =>
                ContextShortcutCommands.Contains(x));
        }
        #endregion

        /// <summary>
        /// Does nothing when no MenuCommandHandler is registered. Commands are disabled first, then
        /// locked by the predicate, and UpdateCommandStatus runs last, after the lock.
        /// </summary>
        public void AdjustCommands(IServiceProvider servProvider, Predicate<CommandID> predicate) {
            MenuCommandHandler menuHandler = servProvider.GetService<MenuCommandHandler>();
            if(menuHandler != null) {
                menuHandler.DisableCommands();
                menuHandler.LockCommands(x => predicate(x));
                menuHandler.UpdateCommandStatus();
            }
            
        }
    }
}
