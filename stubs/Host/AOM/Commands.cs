// Stand-in for the host program's command model (commands, observers, execution arguments), written from the add-in's calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Licensing;
using BrariVan.Core.Security;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Utility.Common.Logging;

namespace BrariVan.Application.Framework.AOM
{
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public sealed class CommandHandlerAttribute : Attribute
    {
        public CommandHandlerAttribute(string name)
        {
            Name = name;
        }

        public CommandHandlerAttribute(string name, string description)
        {
            Name = name;
            Description = description;
        }

        public string Name { get; private set; }

        public string Description { get; private set; }
    }

    // Base of the command arguments, so that any command arguments can be cancelled through it.
    public class CancelableEventArgs : EventArgs
    {
        public bool Cancel { get; set; }
    }

    public class CommandExecutionEventArgs : CancelableEventArgs
    {
        public CommandExecutionEventArgs(string commandName)
        {
            CommandName = commandName;
        }

        public CommandExecutionEventArgs(object argument)
        {
            Argument = argument;
            CommandName = argument as string;
        }

        public string CommandName { get; private set; }

        public object Argument { get; private set; }
    }

    public static class CommandErrors
    {
        [DefaultErrorMessage("You are not authorized to perform the operation {0}.")]
        public static readonly ErrorCode NotAuthorized = new ErrorCode("Security.001");

        [DefaultErrorMessage("Only an administrator may perform this operation.")]
        public static readonly ErrorCode AdministratorRequired = new ErrorCode("Security.002");

        [DefaultErrorMessage("The command {0} failed.")]
        public static readonly ErrorCode CommandFailed = new ErrorCode("Command.100");
    }

    // Keeps the Enabled/Visible state of a command; the observers (menu items, buttons, nav items) follow it.
    public class BasicCommand : IDisposable
    {
        private bool _enabled = true;
        private bool _visible = true;
        private bool _visibleSet;
        private readonly List<CommandObserver> _observers = new List<CommandObserver>();

        public BasicCommand(string name)
        {
            Name = name;
        }

        protected BasicCommand()
        {
            CommandHandlerAttribute attribute =
                (CommandHandlerAttribute)Attribute.GetCustomAttribute(GetType(), typeof(CommandHandlerAttribute));
            Name = attribute != null ? attribute.Name : GetType().Name;
        }

        public string Name { get; set; }

        public bool Enabled
        {
            get { return _enabled; }
            set
            {
                _enabled = value;
                foreach (CommandObserver observer in _observers.ToArray())
                {
                    observer.Update();
                }
            }
        }

        public bool Visible
        {
            get { return _visible; }
            set
            {
                _visible = value;
                _visibleSet = true;
                foreach (CommandObserver observer in _observers.ToArray())
                {
                    observer.Update();
                }
            }
        }

        // Observers follow Visible only once the command set it.
        internal bool IsVisibleSet
        {
            get { return _visibleSet; }
        }

        internal void Attach(CommandObserver observer)
        {
            if (!_observers.Contains(observer))
            {
                _observers.Add(observer);
            }
        }

        internal void Detach(CommandObserver observer)
        {
            _observers.Remove(observer);
        }

        public virtual void Dispose()
        {
            foreach (CommandObserver observer in _observers.ToArray())
            {
                observer.Dispose();
            }
            _observers.Clear();
        }
    }

    public abstract class ApplicationCommand : BasicCommand, ICloneable
    {
        protected object _data;
        protected object _result;

        protected ApplicationCommand()
        {
        }

        protected ApplicationCommand(ApplicationModule module)
        {
            Module = module;
        }

        public ApplicationModule Module { get; protected set; }

        public object ApplicationWindow { get; set; }

        public IList ArgumentList { get; set; }

        public virtual object Data
        {
            get { return _data; }
            set { _data = value; }
        }

        public virtual object Result
        {
            get { return _result; }
            set { _result = value; }
        }

        // Outcome of the last authorization check.
        public bool IsAuthorized { get; private set; }

        protected virtual ErrorCode ErrorCode
        {
            get { return CommandErrors.CommandFailed; }
        }

        protected virtual bool IsEnablingPrerequisiteMet
        {
            get { return true; }
        }

        protected virtual void AuthorizeCommand()
        {
        }

        protected virtual void PreExecuteAction(object sender, CommandExecutionEventArgs args)
        {
        }

        protected abstract void ExecuteCore(object sender, CommandExecutionEventArgs args);

        public abstract object Clone();

        protected virtual void CloneProperties(ApplicationCommand clone)
        {
            clone.Name = Name;
            clone.Module = Module;
            clone.ApplicationWindow = ApplicationWindow;
            clone.ArgumentList = ArgumentList;
            clone._data = _data;
            clone._result = _result;
        }

        public void Execute(object sender)
        {
            Execute(sender, new CommandExecutionEventArgs(Name));
        }

        // Authorization, then the work; a failure is shown to the user as the error the command's ErrorCode names.
        public void Execute(object sender, CommandExecutionEventArgs args)
        {
            try
            {
                IsAuthorized = true;
                AuthorizeCommand();
                PreExecuteAction(sender, args);
                if (args != null && args.Cancel)
                {
                    return;
                }
                ExecuteCore(sender, args);
            }
            catch (Exception exception)
            {
                Log.Error(exception, "Command {0} failed.", Name);
                Exception shown = exception;
                if (!(exception is BaseException))
                {
                    shown = new ApplicationErrorException(exception, ErrorCode);
                }
                TDE.ShowErrorDialog(shown);
            }
        }

        // Enabled = authorized and the command's prerequisite met.
        public void ValidateCommandState()
        {
            bool enabled;
            try
            {
                IsAuthorized = true;
                AuthorizeCommand();
                enabled = IsAuthorized && IsEnablingPrerequisiteMet;
            }
            catch (Exception)
            {
                enabled = false;
            }
            Enabled = enabled;
        }

        protected void ValidateExecutionAuthorization(SecurableOperation operation)
        {
            if (!TDE.Security.IsAuthorizedForExecution(operation))
            {
                IsAuthorized = false;
                throw new ApplicationErrorException(CommandErrors.NotAuthorized, operation == null ? Name : operation.LocalizedName ?? operation.Name);
            }
        }

        protected void ValidateExecutionAuthorization(object operation)
        {
            ValidateExecutionAuthorization(operation as SecurableOperation);
        }

        protected void ValidateAdministratorAuthorization()
        {
            if (!TDE.Security.IsAdministrator())
            {
                IsAuthorized = false;
                throw new ApplicationErrorException(CommandErrors.AdministratorRequired);
            }
        }

        protected void ValidateAdministratorAuthorizationOrOperation(SecurableOperation operation)
        {
            if (!TDE.Security.IsAdministrator())
            {
                ValidateExecutionAuthorization(operation);
            }
        }

        protected void ValidateLicense(LicenseItemName licenseItemName)
        {
            if (!TDE.Licensing.IsItemLicensed(licenseItemName))
            {
                IsAuthorized = false;
                TDE.Licensing.ValidateLicense(licenseItemName);
            }
        }
    }

    // Turns a selected data row (or rows) of a grid into an entity; the subclass does the lookup.
    public abstract class GetEntityFromDataRowCommand : ApplicationCommand
    {
        protected GetEntityFromDataRowCommand(ApplicationModule module)
            : base(module)
        {
        }

        public string KeyField { get; set; }

        protected override void CloneProperties(ApplicationCommand clone)
        {
            base.CloneProperties(clone);
            GetEntityFromDataRowCommand command = clone as GetEntityFromDataRowCommand;
            if (command != null)
            {
                command.KeyField = KeyField;
            }
        }
    }

    // Opens the entity picked in a lookup combo box: T1 is the info (list) object, T2 the business object.
    public abstract class ComboBoxOpenEntityCommand<T1, T2> : BrariVan.Application.Framework.WinForms.OpenLookupTableEntityCommand
        where T1 : class
        where T2 : class
    {
        protected ComboBoxOpenEntityCommand(ApplicationModule module)
            : base(module)
        {
        }

        public override object Data
        {
            get { return base.Data; }
            set
            {
                base.Data = value;
                if (value is T1)
                {
                    InfoObject = (T1)value;
                }
            }
        }

        // Typed view of the lookup command's InfoObject (one value, whichever type sets it).
        public new T1 InfoObject
        {
            get { return base.InfoObject as T1; }
            set { base.InfoObject = value; }
        }

        public T1 ModifiedInfoObject { get; set; }

        public int? EntityId { get; set; }

        protected virtual T1 GetInfoObject(DBSession dbSession, int id)
        {
            return null;
        }

        protected virtual T2 GetBOMObject(DBSession dbSession, T1 tInfoObject)
        {
            return null;
        }

        protected override void CloneProperties(ApplicationCommand clone)
        {
            base.CloneProperties(clone);
            ComboBoxOpenEntityCommand<T1, T2> command = clone as ComboBoxOpenEntityCommand<T1, T2>;
            if (command != null)
            {
                command.InfoObject = InfoObject;
                command.ModifiedInfoObject = ModifiedInfoObject;
                command.EntityId = EntityId;
            }
        }

        public T1 RetrieveInfoObject(int id)
        {
            DBSession session = DBSession.OpenNew(TDE.Credentials);
            try
            {
                using (session.Connect())
                {
                    return GetInfoObject(session, id);
                }
            }
            finally
            {
                session.Close();
            }
        }

        public T2 RetrieveBOMObject(T1 infoObject)
        {
            DBSession session = DBSession.OpenNew(TDE.Credentials);
            try
            {
                using (session.Connect())
                {
                    return GetBOMObject(session, infoObject);
                }
            }
            finally
            {
                session.Close();
            }
        }

        protected void DisplayItemNotInLookupTableMessage(string itemName, int messageMetadataId)
        {
            string message = Module != null && Module.AddIn != null
                ? Module.AddIn.Localizer.GetLabelLocalized(messageMetadataId)
                : BrariVan.Core.Localization.Localizer.Marker(messageMetadataId);
            TDE.ShowDialog(string.Format("{0} ({1})", message, itemName), TDE.ProductName,
                MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }

    // Binds a command's Enabled/Visible state to controls and tool strip items.
    public class CommandObserver : IDisposable
    {
        private readonly List<object> _items = new List<object>();

        public CommandObserver(BasicCommand command)
        {
            Command = command;
            if (command != null)
            {
                command.Attach(this);
            }
        }

        public BasicCommand Command { get; private set; }

        public void Add(object item)
        {
            if (item == null)
            {
                return;
            }
            CommandObserver other = item as CommandObserver;
            if (other != null)
            {
                foreach (object otherItem in other._items)
                {
                    Add(otherItem);
                }
                return;
            }
            if (!_items.Contains(item))
            {
                _items.Add(item);
            }
            Apply(item);
        }

        internal void Update()
        {
            foreach (object item in _items.ToArray())
            {
                Apply(item);
            }
        }

        private void Apply(object item)
        {
            if (Command == null)
            {
                return;
            }
            bool enabled = Command.Enabled;
            bool visible = Command.Visible;
            bool setVisible = Command.IsVisibleSet;
            Control control = item as Control;
            ToolStripItem toolStripItem = item as ToolStripItem;
            if (control != null)
            {
                control.Enabled = enabled;
                if (setVisible)
                {
                    control.Visible = visible;
                }
            }
            else if (toolStripItem != null)
            {
                toolStripItem.Enabled = enabled;
                if (setVisible)
                {
                    toolStripItem.Visible = visible;
                }
            }
            else
            {
                PropertyInfo property = item.GetType().GetProperty("Enabled", typeof(bool));
                if (property != null && property.CanWrite)
                {
                    property.SetValue(item, enabled, null);
                }
                property = item.GetType().GetProperty("Visible", typeof(bool));
                if (setVisible && property != null && property.CanWrite)
                {
                    property.SetValue(item, visible, null);
                }
            }
        }

        public void Dispose()
        {
            if (Command != null)
            {
                Command.Detach(this);
            }
            _items.Clear();
        }
    }

    public class CommandObserverCollection : IDisposable
    {
        private readonly List<KeyValuePair<string, CommandObserver>> _observers = new List<KeyValuePair<string, CommandObserver>>();

        public void Add(string commandName, CommandObserver observer)
        {
            _observers.Add(new KeyValuePair<string, CommandObserver>(commandName, observer));
        }

        public void Add(BasicCommand command, object item)
        {
            CommandObserver observer = new CommandObserver(command);
            observer.Add(item);
            Add(command.Name, observer);
        }

        public void Dispose()
        {
            foreach (KeyValuePair<string, CommandObserver> pair in _observers)
            {
                pair.Value.Dispose();
            }
            _observers.Clear();
        }
    }

    // Observers of the editors' commands, by command name.
    public static class EditorCommandObservers
    {
        private static readonly List<KeyValuePair<string, CommandObserver>> _observers = new List<KeyValuePair<string, CommandObserver>>();

        public static void Add(string commandName, CommandObserver observer)
        {
            _observers.RemoveAll(pair => pair.Value.Command == null);
            _observers.Add(new KeyValuePair<string, CommandObserver>(commandName, observer));
        }
    }

    public class CommandCollection : IEnumerable<ApplicationCommand>
    {
        private readonly Dictionary<string, ApplicationCommand> _commands =
            new Dictionary<string, ApplicationCommand>();

        public void Add(ApplicationCommand command)
        {
            _commands[command.Name] = command;
        }

        public void Add(string key, ApplicationCommand command)
        {
            _commands[key] = command;
        }

        // null when no command has that name.
        public ApplicationCommand this[string name]
        {
            get
            {
                ApplicationCommand command;
                return name != null && _commands.TryGetValue(name, out command) ? command : null;
            }
        }

        public IEnumerator<ApplicationCommand> GetEnumerator()
        {
            return _commands.Values.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
