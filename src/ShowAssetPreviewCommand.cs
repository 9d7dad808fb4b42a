/*
 * Renders an HTML preview of one selected asset in the asset grid. The constructor loads the query
 * text, result table names, label list and XSL template for computer assets and for other assets,
 * falling back to the built-in defaults when configuration is missing. PreExecuteAction localizes
 * both templates once per instance. ExecuteCore runs under a per-instance lock. It picks the
 * computer or non-computer set from the first selected asset type, fills the query with the asset
 * id and loads a DataSet through PreviewHelper. It then transforms the data with XSL, appends
 * timings and renders the result. Failures are shown in the grid as text and logged.
 */
using System;
using System.Data;
using System.Text;
using System.Xml.Xsl;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.Framework.WinForms.Controls;
using BrariVan.Business.Inventory;
using BrariVan.Core.DataAccess;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Utility.Common;
using BrariVan.Utility.Common.Logging;


namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
	//*****************************************************************************
	//
	// Class Name : ShowAssetPreviewCommand
	//
	// Purpose : show asset preview
	//
	//*****************************************************************************	
	[CommandHandler("ShowAssetPreview")]
	public sealed class ShowAssetPreviewCommand : AssetCommand
	{
		#region Constructors ////////////////////////////////////////////////////////
		/// <summary>
		/// Configuration loading happens here, so each instance, including each clone, reads
		/// configuration once when it is built.
		/// </summary>
		public ShowAssetPreviewCommand(ApplicationModule module) : base(module)
		{ 
			_executionLock		= new object();

			//Default asset query and table and field mappings if not set in the configuration file
			_assetUnformattedQueryStrings	= new StringBuilder();
			_assetRawHTML					= string.Empty;

			//Non-PC Asset
			_nonPCAssetUnformattedQueryStrings = new StringBuilder();
			_nonPCAssetRawHTML                 = string.Empty;

			_previewHelper = new PreviewHelper();

			// GetConfigurationData fills the tables, queries and label names through out
			// parameters. A false result selects the built-in defaults below.
			if (!_previewHelper.GetConfigurationData(BrariVanApplicationPreviewPane, InventorySectionName, AssetPreviewSectionName, out _assetTables, out _assetUnformattedQueryStrings, out _assetLocalizationStrings))
			{
				// Default fallback uses four queries and four tables. AssetDefaultQueryCount-4
				// through AssetDefaultQueryCount-1 are indices 0 to 3, set in statement order.
				_assetUnformattedQueryStrings.Append(DefaultAssetPreviewQueries);
				_assetTables				= new string[AssetDefaultQueryCount];
				_assetTables[AssetDefaultQueryCount-4] = AssetPreviewTable1;
				_assetTables[AssetDefaultQueryCount-3] = AssetPreviewTable2;
				_assetTables[AssetDefaultQueryCount-2] = AssetPreviewTable3;
				_assetTables[AssetDefaultQueryCount-1] = AssetPreviewTable4;
				_assetLocalizationStrings	= DefaultAssetPreviewNativeLabelNames;
			}

			//Get the XSLT templates
			_assetXslString = _previewHelper.GetXSLTemplate(AssetPreviewTemplateName);

			//Non-PC Asset
			if (!_previewHelper.GetConfigurationData(BrariVanApplicationPreviewPane, InventorySectionName, NonPCAssetPreviewSectionName, out _nonPCAssetTables, out _nonPCAssetUnformattedQueryStrings, out _nonPCAssetLocalizationStrings))
			{
				// Non-computer fallback: NonPCAssetDefaultQueryCount-2 and -1 are indices 0 and 1,
				// one per default statement.
				_nonPCAssetUnformattedQueryStrings.Append(DefaultNonPCAssetPreviewQueries);
				_nonPCAssetTables				= new string[NonPCAssetDefaultQueryCount];
				_nonPCAssetTables[NonPCAssetDefaultQueryCount-2] = NonPCAssetPreviewTable1;
				_nonPCAssetTables[NonPCAssetDefaultQueryCount-1] = NonPCAssetPreviewTable2;
				_nonPCAssetLocalizationStrings	= DefaultNonPCAssetPreviewNativeLabelNames;
			}

			//Get the XSLT templates
			_nonPCAssetXslString = _previewHelper.GetXSLTemplate(NonPCAssetPreviewTemplateName);
		}
		#endregion Constructors /////////////////////////////////////////////////////

		#region Constants ///////////////////////////////////////////////////////////
		/// <summary>
		/// Equals the number of semicolon-separated statements in DefaultAssetPreviewQueries, and
		/// sizes the default table array.
		/// </summary>
		public const int AssetDefaultQueryCount				= 4;
		/// <summary>
		/// Equals the number of statements in DefaultNonPCAssetPreviewQueries.
		/// </summary>
		public const int NonPCAssetDefaultQueryCount        = 2;

		// Config file info
		public static readonly string DefaultAssetPreviewQueries = "SELECT WORKSTAT.WS_NUM,WORKSTAT.COMPNAME [NAME],WORKSTAT.DEPT_NUM,WORKSTAT.DEPT,WORKSTAT.LOCATION,WORKSTAT.DOS_VER,WORKSTAT.AWS_NUM,WORKSTAT.OPERATINGSYSTEMVERSION,WORKSTAT.OPERATINGSYSTEMSERVICEPACK,IN_AssetType.AssetType FROM WORKSTAT LEFT OUTER JOIN IN_AssetType ON WORKSTAT.ASSETTYPEID = IN_AssetType.AssetTypeId WHERE WORKSTAT.WS_NUM = {0};" +
														"SELECT WS_NUM, Model, Speed FROM vRptAssetCPUInfo WHERE WS_NUM = {0};" +
														"SELECT WS_NUM, IPAddress, MACAddress FROM vRptAssetNICInfo WHERE WS_NUM = {0};" +
														"SELECT WS_NUM,PRODUCT,SER_NUM,MISCTEXT1,MISCTEXT2 FROM ITEM WHERE WS_NUM = {0}";

		/// <summary>
		/// Semicolon-separated label names passed with the template to TranslateXSLTemplate when
		/// configuration supplies none.
		/// </summary>
		public static readonly string DefaultAssetPreviewNativeLabelNames = "CPU Information;Network Information;Tracked Items;VWORKSTATWITHUSER.WS_NUM;VWORKSTATWITHUSER.NAME;VWORKSTATWITHUSER.DEPT_NUM;VWORKSTATWITHUSER.WORKSTAT_DEPT;VWORKSTATWITHUSER.WORKSTAT_LOCATION;VWORKSTATWITHUSER.DOS_VER;VWORKSTATWITHUSER.AWS_NUM;VWORKSTATWITHUSER.OPERATINGSYSTEMVERSION;VWORKSTATWITHUSER.OPERATINGSYSTEMSERVICEPACK;VWORKSTATWITHUSER.ASSETTYPE;VWORKSTATWITHUSER.CPUMODEL;VWORKSTATWITHUSER.CPU_SPEED;VWORKSTATWITHUSER.TCPIP;VWORKSTATWITHUSER.NODE_ADDR;VWORKSTATIONITEMS.PRODUCT;VWORKSTATIONITEMS.SER_NUM";
		
		public static readonly string AssetPreviewTable1					        = "vRptAssetPreview";
		public static readonly string AssetPreviewTable2					        = "vRptAssetCPUInfo";
		public static readonly string AssetPreviewTable3					        = "vRptAssetNICInfo";
		public static readonly string AssetPreviewTable4					        = "vRptAssetItem";

		public static readonly string AssetPreviewTemplateName				        = "AssetPreview.xsl";		
		
		public static readonly string AssetPreviewSectionName				        = "assetPreview";

		//Non-PC Asset Constants
		public static readonly string DefaultNonPCAssetPreviewQueries = "SELECT WORKSTAT.WS_NUM,WORKSTAT.COMPNAME as [NAME],WORKSTAT.DEPT_NUM,WORKSTAT.DEPT,WORKSTAT.LOCATION,WORKSTAT.AWS_NUM,IN_AssetType.AssetType FROM WORKSTAT LEFT OUTER JOIN IN_AssetType ON WORKSTAT.ASSETTYPEID = IN_AssetType.AssetTypeId WHERE WORKSTAT.WS_NUM = {0};" +
														"SELECT ACD.AssetComponentDefName_LOCAL AS AssetComponentDefName, APD.AssetPropertyDefName_LOCAL AS AssetPropertyDefName, WC.ComponentValue, ACD.AssetComponentDefinitionId, ACD.ParentAssetComponentDefId, ACD.DisplayOrderSequence as ComponentDisplaySequence, WC.GroupId as InstanceGroup, APD.DisplayOrderSequence as PropertyDisplaySequence FROM Workstat W INNER JOIN vWorkstationComponentCurrent WC on WC.WS_NUM = W.WS_NUM and WC.StatusCode in (0, 1, 2) INNER JOIN AssetPropertyDefinition APD ON APD.AssetPropertyDefinitionId = WC.ComponentId INNER JOIN AssetComponentDefinition ACD ON ACD.AssetComponentDefinitionId = APD.AssetComponentDefinitionId WHERE W.WS_NUM = {0} ORDER BY ACD.DisplayOrderSequence, WC.GroupId, APD.DisplayOrderSequence";
		
		/// <summary>
		/// Label list used for non-computer templates when configuration supplies none.
		/// </summary>
		public static readonly string DefaultNonPCAssetPreviewNativeLabelNames     = "Props;VWORKSTATWITHUSER.WS_NUM;VWORKSTATWITHUSER.NAME;VWORKSTATWITHUSER.DEPT_NUM;VWORKSTATWITHUSER.WORKSTAT_DEPT;VWORKSTATWITHUSER.WORKSTAT_LOCATION;VWORKSTATWITHUSER.AWS_NUM;IN_ASSETTYPE.ASSETTYPE;ASSETPROPERTYDEFINITION.ASSETPROPERTYDEFNAME;VWORKSTATIONCOMPONENTCURRENT.COMPONENTVALUE";

		public static readonly string NonPCAssetPreviewTable1					   = "vRptAssetPreview";
		public static readonly string NonPCAssetPreviewTable2					   = "AssetComponentProperties";
		
		public static readonly string NonPCAssetPreviewTemplateName				   = "NonPCAssetPreview.xsl";

		public static readonly string NonPCAssetPreviewSectionName				   = "nonPCAssetPreview";

		// Control & view
		public static readonly string AssetGridName							       = "AssetGrid";
		
		//config section string
		public static readonly string BrariVanApplicationPreviewPane					= "BrariVan.Application.TechnicianClient.PreviewPane";
		
		public static readonly string InventorySectionName							= "inventory";
		#endregion Constants ////////////////////////////////////////////////////////

		#region Fields //////////////////////////////////////////////////////////////
		//Object used for locked during asset preview
		object _executionLock = null;

		// Custom Asset Preview setting
		private	StringBuilder _assetUnformattedQueryStrings	= null;
		private string[] _assetTables;
		private string _assetLocalizationStrings;
		private	string _assetXslString;
		private string _assetRawHTML = String.Empty;

		//Non-PC Asset
		private StringBuilder _nonPCAssetUnformattedQueryStrings = null;
		private string[] _nonPCAssetTables;
		private string _nonPCAssetLocalizationStrings;
		private string _nonPCAssetXslString;
		private string _nonPCAssetRawHTML = String.Empty;

		private PreviewHelper _previewHelper;

		/// <summary>
		/// Set once both templates have been translated, so later executions skip translation.
		/// </summary>
		bool _isTranslated = false;
		#endregion Fields ///////////////////////////////////////////////////////////

		#region Properties///////////////////////////////////////////////////////////
		protected override ErrorCode ErrorCode
		{
			get
			{
				return InventoryModuleErrorCode.ShowAssetPreview;
			}
		}

		#endregion Properties ///////////////////////////////////////////////////////

		#region Methods /////////////////////////////////////////////////////////////
		/// <summary>
		/// Running the command requires the ViewAsset securable operation.
		/// </summary>
		protected override void AuthorizeCommand()
		{
			ValidateExecutionAuthorization(InventorySecurableOperations.ViewAsset);
		}

		/// <summary>
		/// Determines whether the command's enabling prerequisite is met.
		/// </summary>
		/// <value>
		/// 	<c>true</c> if the command's enabling prerequisite is met, otherwise, <c>false</c>.
		/// </value>
		protected override bool IsEnablingPrerequisiteMet
		{
			get
			{
				bool enablingPrerequisiteMet = false;

				// Enabled only when exactly one asset is selected. Zero or two or more selected
				// assets disable the command.
				if (SelectedAssetsCount == 1)
				{
					enablingPrerequisiteMet = true;
				}

				return enablingPrerequisiteMet;
			}
		}

        protected override void PreExecuteAction(object sender, CommandExecutionEventArgs args)
        {
            base.PreExecuteAction(sender, args);
            // Translation replaces the template strings in place, so running it twice would
            // translate already-translated text. The flag prevents that.
            if (!_isTranslated)
            {
                //Translate XSL templates if necessary
                if (!string.IsNullOrEmpty(_assetXslString))
                {
                    _assetXslString = _previewHelper.TranslateXSLTemplate(InventoryAddIn.Instance.Localizer, _assetXslString, _assetLocalizationStrings);
                }
                if (!string.IsNullOrEmpty(_nonPCAssetXslString))
                {
                    _nonPCAssetXslString = _previewHelper.TranslateXSLTemplate(InventoryAddIn.Instance.Localizer, _nonPCAssetXslString, _nonPCAssetLocalizationStrings);
                }
                _isTranslated = true;
            }
        }

		protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
		{
			// True is kept only on the blank-preview early return. Every rendering branch below
			// sets it to false.
			Result = true;

			Stopwatch stopWatch = Stopwatch.Instance;
			lock(_executionLock)
			{
				#region Validation
				// Checked before the count, so a missing grid raises an error even when nothing is
				// selected.
				if (this.AssetGrid == null)
					throw new InventoryAddInException(ErrorCode.NullObjectParameter, AssetGridName);

				//No Asset ID, like when we select another WT/System asset type from Asset Locator
				if (SelectedAssetsCount == 0)
				{
					// No selection clears the preview instead of showing stale content.
					AssetGrid.HtmlRenderer.RenderBlankPreview();
					return;
				}
				#endregion Validation
            
				// Allow the command to wait while the render loads up.
				using(WaitCursor wait = new WaitCursor())
				{
					// Only the first selected type is checked, which matches the single-selection
					// enabling rule.
					if (SelectedAssetTypes[0].IsComputer)
					{
						// An empty template, whether from configuration or a failed load, goes
						// straight to the error path without querying.
						if (!ValueUtility.IsEmptyOrNullString(_assetXslString))
						{
							try
							{
								//Set active renderer and construct preview content
								_previewHelper.SetActiveRenderer(this.AssetGrid, RenderType.Html);

								// Construct the query, start the database connection and begin the timer.
                                string query;
                                // Normalization runs before formatting, then {0} is replaced by
                                // the asset id. For id 42 every statement ends "WS_NUM = 42".
                                query = string.Format(DatabaseDialectHelper.NormalizeQuery(_assetUnformattedQueryStrings.ToString()), SelectedAssetIds[0]);

                                Stopwatch dbConnectStopWatch = Stopwatch.Instance;
                                DataSet data = null;
                                // Connect returns the session used inside the using block, and
                                // finally closes the session variable even if the query throws.
                                DBSession session = DBSession.OpenNew(TDE.Credentials);
                                try
                                {
                                    using (session = session.Connect())
                                    {
                                        data = _previewHelper.GetDatasetForPreview(session, query, _assetTables);
                                    }
                                }
                                finally 
                                {
                                    session.Close();
                                }
								// Check if our grid is disposed
								if (AssetGrid.HtmlRenderer != null && data != null)
								{
									Stopwatch xsltStopWatch = Stopwatch.Instance;

									// Transform the data into HTML via cs template, and then add it to the it to the HTML string.
									if (!ValueUtility.IsEmptyOrNullString(_assetXslString))
									{
										// The result is kept in a field, so the timing step below
										// appends to the HTML of this run.
										_assetRawHTML = _previewHelper.TransformDataSet(data, _assetXslString);
									}

									// Add the rendering times to the HTML, then render the preview.
									_previewHelper.AddRenderTimingsToHTML(dbConnectStopWatch, xsltStopWatch, stopWatch, ref _assetRawHTML);
									_previewHelper.RenderPreview(AssetGrid, _assetRawHTML);
								}

								// Set after rendering, so a completed preview also ends with
								// Result false.
								Result = false;
							}
							catch(Exception ex)
							{
								// Any failure in connecting, querying, transforming or rendering
								// is shown in the grid and logged.
								RenderErrorMessage(ex);
								Result = false;
							}
						}
						else
						{
							// The message shown is only the template file name.
							RenderErrorMessage(new Exception(AssetPreviewTemplateName));
							Result = false;
						}
					}
					else
					{
						// non-PC
						//Custom Asset Preview
						if (!ValueUtility.IsEmptyOrNullString(_nonPCAssetXslString))
						{
							try
							{
								//Set active renderer and construct preview content using the _nonPCAssetXslString
								_previewHelper.SetActiveRenderer(this.AssetGrid, RenderType.Html);

								// Construct the query, start the database connection and begin the timer.
                                string query;
                                // Unlike the computer branch, this query text is formatted without
                                // DatabaseDialectHelper normalization.
                                query = string.Format(_nonPCAssetUnformattedQueryStrings.ToString(), SelectedAssetIds[0]);

                                Stopwatch dbConnectStopWatch = Stopwatch.Instance;
                                DataSet data = null;
                                DBSession session = DBSession.OpenNew(TDE.Credentials);
                                try
                                {
                                    using (session = session.Connect())
                                    {
                                        data = _previewHelper.GetDatasetForPreview(session, query, _nonPCAssetTables);
                                    }
                                }
                                finally 
                                {
                                    session.Close();
                                }

								// Check if our grid is disposed
								if (AssetGrid.HtmlRenderer != null && data != null)
								{
									Stopwatch xsltStopWatch = Stopwatch.Instance;

									// Transform the data into HTML via cs template, and then add it to the it to the HTML string.
									if (!ValueUtility.IsEmptyOrNullString(_nonPCAssetXslString))
									{
										// Same flow as the computer branch, but with the
										// non-computer tables and template.
										_nonPCAssetRawHTML = _previewHelper.TransformDataSet(data,_nonPCAssetXslString);
									}

									// Add the rendering times to the HTML, then render the preview.
									_previewHelper.AddRenderTimingsToHTML(dbConnectStopWatch, xsltStopWatch, stopWatch, ref _nonPCAssetRawHTML);
									_previewHelper.RenderPreview(AssetGrid, _nonPCAssetRawHTML);
								}

								Result = false;
							}
							catch(Exception ex)
							{
								RenderErrorMessage(ex);
								Result = false;
							}
						}
						else
						{
							// The message shown names the missing non-computer template.
							RenderErrorMessage(new Exception(NonPCAssetPreviewTemplateName));
							Result = false;
						}
					}
				}
			}
		}

	 
		
		/// <summary>
		/// Shows the exception message as the preview content, then logs the exception as a
		/// warning.
		/// </summary>
		private void RenderErrorMessage(Exception ex)
		{
			_previewHelper.RenderPreview(AssetGrid, ex.Message);
			Log.Warn(ex);
		}

		/// <summary>
		/// Builds the clone through the constructor, so it reloads configuration and starts
		/// untranslated. CloneProperties then copies the command's properties.
		/// </summary>
		public override object Clone()
		{
			ShowAssetPreviewCommand clonedCommand	= new ShowAssetPreviewCommand(this.Module);
			CloneProperties(clonedCommand);
			return clonedCommand;
		}
		#endregion Methods ///////////////////////////////////////////////////////////
	}

}
