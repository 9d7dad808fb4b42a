// Stand-in for the host program's base data panel (a grid over one table with New / Open / Delete) and its delete command, written from the add-in's calls.
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.DataAccess;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    public class BaseDataConfigurationPanel : BrariVanConfigurationPanel, IConfigurationPanel
    {
        private readonly ViewDefinition _viewDefinition;
        private readonly CreateEntityCommand _newCommand;
        private readonly OpenLookupTableEntityCommand _openCommand;
        private readonly DeleteBaseDataCommand _deleteCommand;
        private readonly string _keyField;
        private readonly BrariVanGrid _grid = new BrariVanGrid();
        private readonly ToolStripButton _newButton = new ToolStripButton("New");
        private readonly ToolStripButton _openButton = new ToolStripButton("Open");
        private readonly ToolStripButton _deleteButton = new ToolStripButton("Delete");

        public BaseDataConfigurationPanel(string panelName, string title, string header, ViewDefinition viewDefinition,
            CreateEntityCommand newCommand, OpenLookupTableEntityCommand openCommand, DeleteBaseDataCommand deleteCommand,
            string keyField, Bitmap largeImage, Icon smallIcon, int helpContextId)
        {
            Name = panelName;
            _title = title;
            _largeImage = largeImage;
            _smallIcon = smallIcon;
            _helpContextId = helpContextId;
            _viewDefinition = viewDefinition;
            _newCommand = newCommand;
            _openCommand = openCommand;
            _deleteCommand = deleteCommand;
            _keyField = keyField;
            if (!string.IsNullOrEmpty(keyField) && !viewDefinition.KeyFields.Contains(keyField))
            {
                viewDefinition.KeyFields.Add(new FieldObject(keyField));
            }

            var headerLabel = new Label { Name = "headerLabel", Text = header, Dock = DockStyle.Top, Height = 28, Font = new Font(Font.FontFamily, 11f, FontStyle.Bold) };
            var toolStrip = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden };
            _newButton.Name = "newButton";
            _openButton.Name = "openButton";
            _deleteButton.Name = "deleteButton";
            toolStrip.Items.AddRange(new ToolStripItem[] { _newButton, _openButton, _deleteButton });
            _newButton.Click += delegate { NewEntity(); };
            _openButton.Click += delegate { OpenSelectedEntity(); };
            _deleteButton.Click += delegate { DeleteSelectedEntity(); };
            _newButton.Enabled = newCommand != null;

            _grid.Name = "baseDataGrid";
            _grid.Dock = DockStyle.Fill;
            _grid.MultiSelect = false;
            _grid.AllowPreviewing = false;
            _grid.ViewDefinitions.Add(viewDefinition);
            _grid.DoubleClick += delegate { OpenSelectedEntity(); };
            _grid.SelectionChanged += delegate { UpdateButtons(); };

            Controls.Add(_grid);
            Controls.Add(toolStrip);
            Controls.Add(headerLabel);
        }

        public string ViewKey
        {
            get { return _grid.ViewKey; }
            set { _grid.ViewKey = value; }
        }

        public BrariVanGrid Grid
        {
            get { return _grid; }
        }

        protected override void BindPanelToData()
        {
            _grid.InitializeGrid(Credentials);
            UpdateButtons();
        }

        private int? SelectedId
        {
            get
            {
                DialectIndependentObject value = _grid.SelectedValue(_keyField);
                return value == null ? null : value.AsIntNullable;
            }
        }

        private void UpdateButtons()
        {
            bool selected = SelectedId.HasValue;
            _openButton.Enabled = selected && _openCommand != null;
            _deleteButton.Enabled = selected && _deleteCommand != null;
        }

        private void NewEntity()
        {
            if (_newCommand == null)
            {
                return;
            }
            var args = new CommandExecutionEventArgs(_newCommand.Name);
            _newCommand.Execute(this, args);
            if (!args.Cancel)
            {
                _grid.RefreshData(true);
            }
        }

        private void OpenSelectedEntity()
        {
            int? id = SelectedId;
            if (_openCommand == null || !id.HasValue)
            {
                return;
            }
            var command = (ApplicationCommand)_openCommand.Clone();
            // The open commands read their entity from InfoObject, got by their RetrieveInfoObject(id).
            MethodInfo retrieve = command.GetType().GetMethod("RetrieveInfoObject", new[] { typeof(int) });
            if (retrieve != null)
            {
                dynamic dynamicCommand = command;
                dynamicCommand.InfoObject = (dynamic)retrieve.Invoke(command, new object[] { id.Value });
            }
            else
            {
                command.Data = id.Value;
            }
            // As the host does, the command gets the row's id and runs only when it is enabled for it.
            PropertyInfo entityId = command.GetType().GetProperty("EntityId");
            if (entityId != null)
            {
                entityId.SetValue(command, id.Value);
            }
            command.ValidateCommandState();
            if (!command.Enabled)
            {
                return;
            }
            var args = new CommandExecutionEventArgs(command.Name);
            command.Execute(this, args);
            _grid.RefreshData(id.Value);
        }

        private void DeleteSelectedEntity()
        {
            int? id = SelectedId;
            if (_deleteCommand == null || !id.HasValue)
            {
                return;
            }
            if (MessageBox.Show(this, "Delete the selected record?", Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            _deleteCommand.EntityId = id.Value;
            _deleteCommand.TableName = _viewDefinition.TableName;
            _deleteCommand.KeyField = _keyField;
            var args = new CommandExecutionEventArgs(_deleteCommand.Name);
            _deleteCommand.Execute(this, args);
            _grid.RefreshData(true);
            UpdateButtons();
        }

        public void Save()
        {
        }

        public void Cancel()
        {
        }

        string IConfigurationPanel.Name
        {
            get { return Name; }
        }
    }

    public class BaseDataDeleteEventArgs : EventArgs
    {
        public BaseDataDeleteEventArgs(object entity)
        {
            Entity = entity;
        }

        public object Entity { get; private set; }
    }

    // Deletes one base data record: the factory type's Get method loads it and its Delete method removes it, both
    // through a DBSession; when the factory has no such methods the row is deleted from the panel's table.
    [CommandHandler("DeleteBaseData")]
    public class DeleteBaseDataCommand : ApplicationCommand
    {
        private readonly Type _factoryType;
        private readonly string _getMethodName;
        private readonly string _deleteMethodName;

        public DeleteBaseDataCommand(ApplicationModule module, Type factoryType, string getMethodName, string deleteMethodName)
            : base(module)
        {
            _factoryType = factoryType;
            _getMethodName = getMethodName;
            _deleteMethodName = deleteMethodName;
        }

        public event EventHandler<BaseDataDeleteEventArgs> BaseDataDeleted;

        public int EntityId { get; set; }

        public string TableName { get; set; }

        public string KeyField { get; set; }

        public override object Clone()
        {
            var clone = new DeleteBaseDataCommand(Module, _factoryType, _getMethodName, _deleteMethodName);
            CloneProperties(clone);
            clone.EntityId = EntityId;
            clone.TableName = TableName;
            clone.KeyField = KeyField;
            clone.BaseDataDeleted = BaseDataDeleted;
            return clone;
        }

        protected override ErrorCode ErrorCode
        {
            get { return AdministrationErrorCode.DeleteBaseData; }
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            object entity = null;
            DBSession session = DBSession.OpenNew(TDE.Credentials);
            try
            {
                using (session.Connect())
                {
                    session.BeginTransaction();
                    object factory = GetFactory();
                    MethodInfo getMethod = FindMethod(factory, _getMethodName, typeof(int));
                    entity = getMethod == null ? null : getMethod.Invoke(factory, new object[] { session, EntityId });
                    MethodInfo deleteMethod = entity == null ? null : FindMethod(factory, _deleteMethodName, entity.GetType());
                    if (deleteMethod != null)
                    {
                        deleteMethod.Invoke(factory, new object[] { session, entity });
                        session.SaveChanges();
                    }
                    else if (!string.IsNullOrEmpty(TableName) && !string.IsNullOrEmpty(KeyField))
                    {
                        session.Execute(string.Format("DELETE FROM \"{0}\" WHERE \"{1}\" = @p0", TableName.Replace("\"", ""), KeyField.Replace("\"", "")), EntityId);
                    }
                    else
                    {
                        throw new InvalidOperationException("Nothing says how to delete record " + EntityId + ".");
                    }
                    session.CommitTransaction();
                    var disposable = factory as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
            }
            catch (TargetInvocationException ex)
            {
                session.RollbackTransaction();
                throw ex.InnerException ?? ex;
            }
            catch
            {
                session.RollbackTransaction();
                throw;
            }
            finally
            {
                session.Close();
            }

            if (BaseDataDeleted != null)
            {
                BaseDataDeleted(this, new BaseDataDeleteEventArgs(entity));
            }
        }

        // The factory instance: a static GetInstance(credentials) when the type has one, else a new instance; null for a static class.
        private object GetFactory()
        {
            if (_factoryType == null)
            {
                return null;
            }
            MethodInfo getInstance = _factoryType.GetMethod("GetInstance", BindingFlags.Public | BindingFlags.Static);
            if (getInstance != null)
            {
                ParameterInfo[] parameters = getInstance.GetParameters();
                return getInstance.Invoke(null, parameters.Length == 0 ? new object[0] : new object[] { TDE.Credentials });
            }
            if (_factoryType.IsAbstract || _factoryType.GetConstructor(Type.EmptyTypes) == null)
            {
                return null;
            }
            return Activator.CreateInstance(_factoryType);
        }

        private MethodInfo FindMethod(object factory, string name, Type argumentType)
        {
            if (string.IsNullOrEmpty(name))
            {
                return null;
            }
            Type type = factory == null ? _factoryType : factory.GetType();
            BindingFlags flags = BindingFlags.Public | (factory == null ? BindingFlags.Static : BindingFlags.Instance | BindingFlags.Static);
            return type == null ? null : type.GetMethods(flags).FirstOrDefault(m =>
            {
                ParameterInfo[] parameters = m.GetParameters();
                return m.Name == name && parameters.Length == 2
                    && parameters[0].ParameterType.IsAssignableFrom(typeof(DBSession))
                    && parameters[1].ParameterType.IsAssignableFrom(argumentType);
            });
        }
    }
}
