/*
 * Base for commands that change the selected components. ExecCommand takes a snapshot of the
 * components and checks that at least one may be changed. It then runs Initialize, followed by
 * ExecuteCore inside an optional transaction named after the modified property. Subclasses supply
 * ModifyComponent and the property name, and each change is wrapped in changing and changed
 * notifications for every name in ActualModifiedPropertyNames.
 */
using DevExpress.XtraReports.UI;
using System.ComponentModel.Design;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
namespace DevExpress.XtraReports.Design.Commands
{
	public abstract class ComponentCommandExecutor : CommandExecutorBase
	{
		protected ArrayList selComponents;
		protected CommandID cmdID;
		protected abstract void ModifyComponent(IComponent component);
		protected virtual bool ShouldCreateTransaction { get { return true; } }
		protected virtual string TransactionDescription
		{
			get { return string.Format("Change {0}", ModifiedPropertyName); }
		}
		protected abstract string ModifiedPropertyName { get; }
		protected virtual string[] ActualModifiedPropertyNames
		{
			get { return new string[] { ModifiedPropertyName }; }
		}
		public ComponentCommandExecutor(IDesignerHost designerHost) : base(designerHost) { }
		public sealed override void ExecCommand(CommandID cmdID)
		{
			this.cmdID = cmdID;
			this.selComponents = GetComponentsForExecCommand();
			// The check passes when any one component is allowed; ExecuteCore then visits every
			// component in the list.
			if (selComponents != null && selComponents.Count > 0 && AllowModifyComponents())
			{
				Initialize();

				DesignerTransaction transaction = null;
				if (ShouldCreateTransaction)
					transaction = designerHost.CreateTransaction(TransactionDescription);
				try
				{
					ExecuteCore();
				}
				catch
				{
					if (transaction != null)
						transaction.Cancel();
				}
				finally
				{
					// A serializer error thrown while committing is caught here so it does not
					// leave the command.
					try
					{
						if (transaction != null)
							transaction.Commit();
					}
					catch (CodeDomSerializerException)
					{
					}
				}
			}
		}
		protected virtual void Initialize()
		{
		}
		bool AllowModifyComponents()
		{
			foreach (IComponent component in selComponents)
			{
				if (AllowModifyComponent(component))
					return true;
			}
			return false;
		}
		protected virtual void ExecuteCore()
		{
			foreach (IComponent component in selComponents)
			{
				if (ShouldCreateTransaction)
				{
					foreach (string propName in ActualModifiedPropertyNames)
					{
						// Notification errors are swallowed so one failing property stops neither
						// the others nor the modification.
						try
						{
							RaiseComponentChanging(component, propName);
						}
						catch
						{
						}
					}
					ModifyComponent(component);
					foreach (string propName in ActualModifiedPropertyNames)
					{
						try
						{
							RaiseComponentChanged(component, propName);
						}
						catch
						{
						}
					}
				}
				else
					ModifyComponent(component);
			}
		}

		protected virtual bool AllowModifyComponent(IComponent component)
		{
			return true;
		}

		protected ArrayList GetSelectedComponents()
		{
			// Copying into a new list keeps the set fixed even if the selection changes during the
			// command.
			return new ArrayList(selectionServ.GetSelectedComponents());
		}

		protected virtual ArrayList GetComponentsForExecCommand()
		{
			return GetSelectedComponents();
		}
	}
}
