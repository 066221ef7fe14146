/*
 * Shows a drop-down list of script methods for an event property and returns the chosen handler
 * name. MethodPicker is started with the property's display name and preselects the current value
 * when it is listed. It then blocks in DropDownControl until closed.
 * When a different, listed item is picked, the scripts view is brought forward; the new or current
 * entry is turned into a handler name by ReportTabControl.SelectScript, and any other item is
 * returned as it stands. End always runs, even after an exception.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using DevExpress.Data.Browsing;

using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.UserDesigner;
using System.Windows.Forms;

namespace DevExpress.XtraReports.Design {
	  public class ScriptEditor : UITypeEditor {
			/// <summary>
			/// True for the new-handler entry and for the literal "(Current)" entry, the two items
			/// that need SelectScript instead of being used as a name.
			/// </summary>
			static bool IsNewOrCurrent(string value) {
                 return value == DesignSR.DataGridNewString || value == "(Current)"; 
          }

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) {
			  if (provider == null)
					return value;

				var methodPicker = new MethodPicker();

				methodPicker.SelectionMode = SelectionMode.One;

				string oldValue = value as string ?? string.Empty;
            
				XRDesignPanel designPanel = provider.GetService<XRDesignPanel>();
				ReportTabControl reportTabControl = provider.GetService<ReportTabControl>();
				IWindowsFormsEditorService edSvs = provider.GetService<IWindowsFormsEditorService>();

				try {
					methodPicker.Start(context, edSvs, context.PropertyDescriptor.DisplayName);

					methodPicker.SelectedItem = value;

					edSvs.DropDownControl(methodPicker);

					if (oldValue != methodPicker.ItemName && methodPicker.Items.Contains(methodPicker.ItemName)) {

						if (designPanel != null) {
							designPanel.ExecCommand(ReportCommand.ShowScriptsTab);
						}
                  else if (reportTabControl != null) {
							reportTabControl.SelectedIndex = 3;
						}

						try {
                    // The last argument is true only for the new-handler entry; if SelectScript
                    // throws, the property is cleared to null.
                    value = IsNewOrCurrent(methodPicker.ItemName)
                              ? reportTabControl.SelectScript(context, context.PropertyDescriptor.DisplayName, methodPicker.ItemName == DesignSR.DataGridNewString)
                              : methodPicker.ItemName;
						} catch {
							value = null;
						}
					}
				} catch { }
				finally {
					methodPicker.End();
				}

				return value;
			}

			public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) {
				if (context != null && context.Instance != null)
					return UITypeEditorEditStyle.DropDown;

				return base.GetEditStyle(context);
			}
		}
   }
