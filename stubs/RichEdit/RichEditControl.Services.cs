/*
 * Stand-in for the suite's rich edit control: its services, among them the command factory that
 * makes the commands its keys run (Ctrl+Space clears the formatting).
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraRichEdit.Commands;
using DevExpress.XtraRichEdit.Services;

namespace DevExpress.XtraRichEdit {
	public partial class RichEditControl {
		Dictionary<Type, object> services;
		Dictionary<Type, object> Services {
			get { return services ?? (services = new Dictionary<Type, object> { { typeof(IRichEditCommandFactoryService), new CommandFactoryService(this) } }); }
		}
		public T GetService<T>() where T : class {
			object service;
			Services.TryGetValue(typeof(T), out service);
			return (T)service;
		}
		public void ReplaceService<T>(T service) where T : class {
			Services[typeof(T)] = service;
		}
		protected override void OnKeyDown(KeyEventArgs e) {
			if(e.KeyData == (Keys.Control | Keys.Space)) {
				GetService<IRichEditCommandFactoryService>().CreateCommand(RichEditCommandId.ClearFormatting).Execute();
				e.Handled = true;
			}
			base.OnKeyDown(e);
		}
		class CommandFactoryService : IRichEditCommandFactoryService {
			readonly RichEditControl control;
			public CommandFactoryService(RichEditControl control) {
				this.control = control;
			}
			public RichEditCommand CreateCommand(RichEditCommandId id) {
				// Any id other than ClearFormatting gives null in this stub, whereas the suite's
				// factory makes a command for each id.
				return id == RichEditCommandId.ClearFormatting ? new ClearFormattingCommand(control) : null;
			}
		}
	}
}
