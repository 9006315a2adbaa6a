/*
 * Keeps a fixed set of assembly-qualified type names as public string constants, one per type, so
 * other code can name a type by text rather than by a compile-time reference. Each value follows
 * the .NET form "Namespace.TypeName, AssemblyName, Version=..., Culture=neutral,
 * PublicKeyToken=null", which is the text that reflection calls such as Type.GetType accept. The
 * class has no methods, fields or state beyond these constants, and nothing in it checks that a
 * named type exists. The target assemblies shown are Common, CommonCF, CommonIde, Controls,
 * ControlsIde, Tools, ToolsCF and ToolsIde.
 */
using System;

namespace Peldevio.ApplicationFramework.Interfaces
{
	/// <summary>
	/// Every member is a public const string, so the compiler copies each value into each assembly
	/// that reads it. Editing a string here changes nothing in an already built caller until that
	/// caller is recompiled. Because the class holds only constants, callers read members through
	/// the type name and never need an instance.
	/// </summary>
	public class TypeNames
	{
		/// <summary>
		/// The part before the first comma must match the declared namespace and type name
		/// character for character. The part after it is the simple assembly name, ToolsIde here,
		/// not a file name or path.
		/// </summary>
		public const string WebServerSettingsPropertyPage = "Peldevio.ApplicationFramework.Tools.WebServer.WebServerSettingsPropertyPage, ToolsIde, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
		/// <summary>
		/// The type itself is in ToolsCF, while the matching settings page on the line above is in
		/// ToolsIde, so the two names resolve against different assemblies.
		/// </summary>
		public const string WebServerRootComponent = "Peldevio.ApplicationFramework.Tools.WebServer.WebServerRootComponent, ToolsCF, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
		/// <summary>
		/// Unlike every other entry, the version field here is written as wildcards, *.*.*.*,
		/// rather than 1.0.0.0. The constant name also carries a TypeName suffix that most
		/// neighbours lack, so callers must use the exact member name.
		/// </summary>
		public const string Win32WindowWrapperTypeName = "Peldevio.ApplicationFramework.Common.Utilities.Win32WindowWrapper, Common, Version=*.*.*.*, Culture=neutral, PublicKeyToken=null";
		/// <summary>
		/// This Screen type sits under Tools.Screen.ScreenDesign in ToolsIde, while ScreenWindow on
		/// the next line sits under Controls.Screen in Controls. The similar names do not share a
		/// namespace or assembly.
		/// </summary>
		public const string Screen = "Peldevio.ApplicationFramework.Tools.Screen.ScreenDesign.Screen, ToolsIde, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
		public const string ScreenWindow = "Peldevio.ApplicationFramework.Controls.Screen.ScreenWindow, Controls, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
		/// <summary>
		/// Both CodeDom serializer names here point into ToolsIde, under the ScreenDesign and
		/// Expressions namespaces respectively.
		/// </summary>
		public const string ScreenTypeCodeDomSerializer = "Peldevio.ApplicationFramework.Tools.Screen.ScreenDesign.ScreenTypeCodeDomSerializer, ToolsIde, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
		public const string ExpressionTypeCodeDomSerializer = "Peldevio.ApplicationFramework.Tools.Expressions.ExpressionTypeCodeDomSerializer, ToolsIde, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
		/// <summary>
		/// DataSourceContainer, AlarmServer and SecurityManager all resolve against ToolsCF, while
		/// their property pages further down resolve against ToolsIde.
		/// </summary>
		public const string DataSourceContainer = "Peldevio.ApplicationFramework.Tools.OpcClient.DataSourceContainer, ToolsCF, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
		public const string AlarmServer = "Peldevio.ApplicationFramework.Tools.Alarm.AlarmServer, ToolsCF, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
		public const string SecurityManager = "Peldevio.ApplicationFramework.Tools.Security.SecurityManager, ToolsCF, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
		/// <summary>
		/// This is the only entry that names the Tools assembly itself rather than ToolsCF or
		/// ToolsIde. The security-related names around it use those other two assemblies.
		/// </summary>
		public const string SecurityGroupsConverter = "Peldevio.ApplicationFramework.Tools.Security.SecurityGroupsConverter, Tools, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
		/// <summary>
		/// The namespace repeats "Controls" as Controls.Controls, and the string must keep that
		/// doubled segment to match the type.
		/// </summary>
		public const string InactiveFormTypeName = "Peldevio.ApplicationFramework.Controls.Controls.InactiveForm, Controls, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
		/// <summary>
		/// This page lives in ControlsIde under RibbonContent.PropertyPages, unlike the Tools
		/// property pages that follow, which live in ToolsIde.
		/// </summary>
		public const string TextColorPropertyPageTypeName = "Peldevio.ApplicationFramework.Controls.RibbonContent.PropertyPages.TextColorPropertyPage, ControlsIde, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
		/// <summary>
		/// The two alarm server pages share the Tools.Alarm.PropertyPages namespace and differ only
		/// in the final type name.
		/// </summary>
		public const string AlarmServerGeneralPropertyPage = "Peldevio.ApplicationFramework.Tools.Alarm.PropertyPages.AlarmServerGeneralPropertyPage, ToolsIde, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
		public const string AlarmServerDistributionPropertyPage = "Peldevio.ApplicationFramework.Tools.Alarm.PropertyPages.AlarmServerDistributionPropertyPage, ToolsIde, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
		public const string DataLoggerGeneralPropertyPage = "Peldevio.ApplicationFramework.Tools.DataLogger.PropertyPages.DataLoggerGeneralPropertyPage, ToolsIde, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
		/// <summary>
		/// The general and password-rules pages sit side by side in Tools.Security.PropertyPages,
		/// apart from SecurityManager itself, which is in ToolsCF.
		/// </summary>
		public const string SecurityManagerGeneralPropertyPage = "Peldevio.ApplicationFramework.Tools.Security.PropertyPages.SecurityManagerGeneralPropertyPage, ToolsIde, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
		public const string SecurityManagerPasswordRulesPropertyPage = "Peldevio.ApplicationFramework.Tools.Security.PropertyPages.SecurityManagerPasswordRulesPropertyPage, ToolsIde, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
		/// <summary>
		/// The namespace segment here is Tools.Actions, plural, whereas the action editor entries
		/// further down use Tools.Action, singular. The two are distinct namespaces, so they cannot
		/// be swapped.
		/// </summary>
		public const string ActionsPropertyPage = "Peldevio.ApplicationFramework.Tools.Actions.PropertyPages.ActionsPropertyPage, ToolsIde, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
		public const string AuditTrailDescriptionPropertyPage = "Peldevio.ApplicationFramework.Tools.AuditTrail.PropertyPages.AuditTrailDescriptionPropertyPage, ToolsIde, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
		public const string MultiLanguageGeneralPropertyPage = "Peldevio.ApplicationFramework.Tools.MultiLanguage.PropertyPages.MultiLanguageGeneralPropertyPage, ToolsIde, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
		public const string EmailPropertyPage = "Peldevio.ApplicationFramework.Tools.Email.PropertyPages.EmailPropertyPage, ToolsIde, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
		public const string SMSPropertyPage = "Peldevio.ApplicationFramework.Tools.SMS.PropertyPages.SMSPropertyPage, ToolsIde, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
		public const string PrinterPropertyPage = "Peldevio.ApplicationFramework.Tools.Printer.PropertyPages.PrinterPropertyPage, ToolsIde, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
		/// <summary>
		/// Although named for printing and TCP, this page and the next both sit under
		/// Tools.AlarmDistributorServer.PropertyPages, not under the Printer namespace used on the
		/// line above.
		/// </summary>
		public const string PrintSettingsPropertyPage = "Peldevio.ApplicationFramework.Tools.AlarmDistributorServer.PropertyPages.PrintSettingsPropertyPage, ToolsIde, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
		public const string TCPServerPropertyPage = "Peldevio.ApplicationFramework.Tools.AlarmDistributorServer.PropertyPages.TCPServerPropertyPage, ToolsIde, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
		public const string FtpServerPropertyPage = "Peldevio.ApplicationFramework.Tools.FtpServer.PropertyPages.FtpServerPropertyPage, ToolsIde, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
		/// <summary>
		/// The virtual keyboard, alarm button and input delay pages are grouped under
		/// Tools.Ribbon.PropertyPages in ToolsIde.
		/// </summary>
		public const string VirtualKeyboardPropertyPage = "Peldevio.ApplicationFramework.Tools.Ribbon.PropertyPages.VirtualKeyboardPropertyPage, ToolsIde, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
		public const string AlarmButtonPropertyPage = "Peldevio.ApplicationFramework.Tools.Ribbon.PropertyPages.AlarmButtonPropertyPage, ToolsIde, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
		public const string InputDelayPropertyPage = "Peldevio.ApplicationFramework.Tools.Ribbon.PropertyPages.InputDelayPropertyPage, ToolsIde, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
		/// <summary>
		/// This page and ShadowPropertyPage sit under Controls.PropertySheet, while the
		/// neighbouring ControlsIde pages sit under Controls.RibbonContent.PropertyPages.
		/// </summary>
		public const string DisplayPanelPropertyPage = "Peldevio.ApplicationFramework.Controls.PropertySheet.DisplayPanelPropertyPage, ControlsIde, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
		public const string DeploymentPropertyPage = "Peldevio.ApplicationFramework.Tools.Transfer.PropertyPages.DeploymentPropertyPage, ToolsIde, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
		public const string GradientFillPropertyPage = "Peldevio.ApplicationFramework.Controls.RibbonContent.PropertyPages.GradientFillPropertyPage, ControlsIde, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
		public const string ButtonImagePropertyPage = "Peldevio.ApplicationFramework.Controls.RibbonContent.PropertyPages.ButtonImagePropertyPage, ControlsIde, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
		public const string ButtonTextPropertyPage = "Peldevio.ApplicationFramework.Controls.RibbonContent.PropertyPages.ButtonTextPropertyPage, ControlsIde, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
		public const string ShadowPropertyPage = "Peldevio.ApplicationFramework.Controls.PropertySheet.ShadowPropertyPage, ControlsIde, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
		public const string TrendDynamicsPropertyPage = "Peldevio.ApplicationFramework.Controls.RibbonContent.PropertyPages.TrendDynamicsPropertyPage, ControlsIde, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
		/// <summary>
		/// The OPC UA server settings page and root component are split the same way as the web
		/// server pair: the page in ToolsIde and the root component in ToolsCF.
		/// </summary>
		public const string OpcUaServerSettingsPropertyPage = "Peldevio.ApplicationFramework.Tools.OpcUaServer.OpcUaServerSettingsPropertyPage, ToolsIde, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
		public const string OpcUaServerRootComponent = "Peldevio.ApplicationFramework.Tools.OpcUaServer.OpcUaServerRootComponent, ToolsCF, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
		public const string OpcUaClientSettingsPropertyPage = "Peldevio.ApplicationFramework.Tools.OpcUaClient.OpcUaClientSettingsPropertyPage, ToolsIde, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
		/// <summary>
		/// The value names a type ending in PropertyPageView in a Views namespace, not the
		/// PropertyPage the constant name suggests. Any lookup receives that view type.
		/// </summary>
		public const string SystemUserInterfacePropertyPage = "Peldevio.ApplicationFramework.Tools.ProjectConfiguration.PropertyPages.Views.SystemUserInterfacePropertyPageView, ToolsIde, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
		/// <summary>
		/// NativeAPI resolves in Common, and its counterpart on the next line, NativeAPICF,
		/// resolves in CommonCF, both in the same namespace.
		/// </summary>
		public const string NativeAPI = "Peldevio.ApplicationFramework.Common.Utilities.NativeAPI, Common, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
		public const string NativeAPICF = "Peldevio.ApplicationFramework.Common.Utilities.NativeAPICF, CommonCF, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
		/// <summary>
		/// The constant name says WindowThreadHelper, but the value names DispatcherThreadHelper in
		/// Common. The next constant names WinFormsThreadHelper in CommonCF.
		/// </summary>
		public const string WindowThreadHelper = "Peldevio.ApplicationFramework.Common.Utilities.DispatcherThreadHelper, Common, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
		public const string WindowThreadHelperCF = "Peldevio.ApplicationFramework.Common.Utilities.WinFormsThreadHelper, CommonCF, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
		/// <summary>
		/// Both editor tools are under Tools.Screen.ScreenEditor.Tools in ToolsIde.
		/// </summary>
		public const string SelectTool = "Peldevio.ApplicationFramework.Tools.Screen.ScreenEditor.Tools.SelectTool, ToolsIde, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
		public const string FormatPainterTool = "Peldevio.ApplicationFramework.Tools.Screen.ScreenEditor.Tools.FormatPainterTool, ToolsIde, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
		/// <summary>
		/// The OpcClient converters from here through SystemDataItemTypeConverter all resolve in
		/// ToolsIde, not ToolsCF, where DataSourceContainer from the same namespace lives.
		/// </summary>
		public const string BindingConverter = "Peldevio.ApplicationFramework.Tools.OpcClient.BindingConverter, ToolsIde, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
		/// <summary>
		/// The constant is named DataItemConverter, while the type it names is
		/// DataItemTypeConverter.
		/// </summary>
		public const string DataItemConverter = "Peldevio.ApplicationFramework.Tools.OpcClient.DataItemTypeConverter, ToolsIde, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
		public const string GlobalDataItemTypeConverter = "Peldevio.ApplicationFramework.Tools.OpcClient.GlobalDataItemTypeConverter, ToolsIde, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
		public const string GlobalDataSubItemTypeConverter = "Peldevio.ApplicationFramework.Tools.OpcClient.GlobalDataSubItemTypeConverter, ToolsIde, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
		public const string SystemDataItemTypeConverter = "Peldevio.ApplicationFramework.Tools.OpcClient.SystemDataItemTypeConverter, ToolsIde, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
		/// <summary>
		/// From here the Common.TypeConverters entries all resolve in CommonIde. Their namespace
		/// stays Common.TypeConverters even though the assembly name differs.
		/// </summary>
		public const string BitmapEffectCFConverter = "Peldevio.ApplicationFramework.Common.TypeConverters.BitmapEffectCFConverter, CommonIde, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
		public const string PointDConverter = "Peldevio.ApplicationFramework.Common.TypeConverters.PointDConverter, CommonIde, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
		public const string PointDListConverter = "Peldevio.ApplicationFramework.Common.TypeConverters.PointDListConverter, CommonIde, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
		public const string BrushCFConverter = "Peldevio.ApplicationFramework.Common.TypeConverters.BrushCFConverter, CommonIde, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
		public const string ThicknessCFConverter = "Peldevio.ApplicationFramework.Common.TypeConverters.ThicknessCFConverter, CommonIde, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
		public const string DoubleFloorConverter = "Peldevio.ApplicationFramework.Common.TypeConverters.DoubleFloorConverter, CommonIde, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
		/// <summary>
		/// Two separate variant-value converter names follow: VariantValueTypeConverter here and
		/// VariantValueConverterCFTypeConverter on the next line. Each is a distinct type string.
		/// </summary>
		public const string VariantValueTypeConverter = "Peldevio.ApplicationFramework.Common.TypeConverters.VariantValueTypeConverter, CommonIde, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
		public const string VariantValueConverterCFTypeConverter = "Peldevio.ApplicationFramework.Common.TypeConverters.VariantValueConverterCFTypeConverter, CommonIde, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
		public const string BoolDynamicsConverterCFTypeConverter = "Peldevio.ApplicationFramework.Common.TypeConverters.BoolDynamicsConverterCFTypeConverter, CommonIde, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
		public const string RawConverterCFTypeConverter = "Peldevio.ApplicationFramework.Common.TypeConverters.RawConverterCFTypeConverter, CommonIde, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
		public const string ExpressionConverterTypeConverter = "Peldevio.ApplicationFramework.Common.TypeConverters.ExpressionConverterTypeConverter, CommonIde, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
		public const string SymbolIntervalMapperConverter = "Peldevio.ApplicationFramework.Common.TypeConverters.SymbolIntervalMapperConverter, CommonIde, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
		/// <summary>
		/// This entry returns to the Tools.OpcClient namespace in ToolsIde, and its constant name
		/// drops the "Type" that appears in the type name DataItemProxyTypeConverter.
		/// </summary>
		public const string DataItemProxyConverter = "Peldevio.ApplicationFramework.Tools.OpcClient.DataItemProxyTypeConverter, ToolsIde, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
		public const string IntSecondsTimeSpanTypeConverter = "Peldevio.ApplicationFramework.Common.TypeConverters.IntSecondsTimeSpanTypeConverter, CommonIde, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
		/// <summary>
		/// The two ReferenceSample converters differ only by the CF marker in the type name. Both
		/// resolve in ControlsIde under Controls.ReferenceSample.Control.
		/// </summary>
		public const string ReferenceSampleCustomValueCFTypeConverter = "Peldevio.ApplicationFramework.Controls.ReferenceSample.Control.ReferenceSampleCustomValueCFTypeConverter, ControlsIde, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
		public const string ReferenceSampleCustomValueTypeConverter = "Peldevio.ApplicationFramework.Controls.ReferenceSample.Control.ReferenceSampleCustomValueTypeConverter, ControlsIde, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
		/// <summary>
		/// The UI and font settings converters sit under Tools.ProjectConfiguration in ToolsIde,
		/// the same namespace root as the system UI page above.
		/// </summary>
		public const string UISettingsTypeConverter = "Peldevio.ApplicationFramework.Tools.ProjectConfiguration.UISettingsTypeConverter, ToolsIde, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
		public const string FontSettingsTypeConverter = "Peldevio.ApplicationFramework.Tools.ProjectConfiguration.FontSettingsTypeConverter, ToolsIde, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
		/// <summary>
		/// ExtendedThicknessConverter joins the CommonIde converters, separate from
		/// ThicknessCFConverter earlier, and each name resolves to its own type.
		/// </summary>
		public const string ExtendedThicknessConverter = "Peldevio.ApplicationFramework.Common.TypeConverters.ExtendedThicknessConverter, CommonIde, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
		/// <summary>
		/// The action editors from here on use the singular Tools.Action.ActionEditors namespace in
		/// ToolsIde.
		/// </summary>
		public const string StringDataItemActionEditor = "Peldevio.ApplicationFramework.Tools.Action.ActionEditors.StringDataItemActionEditor, ToolsIde, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
		public const string ScreenActionEditor = "Peldevio.ApplicationFramework.Tools.Action.ActionEditors.ScreenActionEditor, ToolsIde, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
		public const string MultiLanguageActionEditor = "Peldevio.ApplicationFramework.Tools.Action.ActionEditors.MultiLanguageActionEditor, ToolsIde, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
		public const string LedActionEditor = "Peldevio.ApplicationFramework.Tools.Action.ActionEditors.LedActionEditor, ToolsIde, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
		public const string ClearDataLoggerActionEditor = "Peldevio.ApplicationFramework.Tools.Action.ActionEditors.ClearDataLoggerActionEditor, ToolsIde, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
		public const string DataLoggerActionEditor = "Peldevio.ApplicationFramework.Tools.Action.ActionEditors.DataLoggerActionEditor, ToolsIde, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
		public const string DataItemActionEditor = "Peldevio.ApplicationFramework.Tools.Action.ActionEditors.DataItemActionEditor, ToolsIde, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
		public const string DatabaseExportActionEditor = "Peldevio.ApplicationFramework.Tools.Action.ActionEditors.DatabaseExportActionEditor, ToolsIde, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
		public const string RecipeExportActionEditor = "Peldevio.ApplicationFramework.Tools.Action.ActionEditors.RecipeExportActionEditor, ToolsIde, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
		public const string RecipeImportActionEditor = "Peldevio.ApplicationFramework.Tools.Action.ActionEditors.RecipeImportActionEditor, ToolsIde, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
		/// <summary>
		/// RecipeActionEditor, RecipeExportActionEditor and RecipeImportActionEditor are three
		/// distinct types, so each has its own constant.
		/// </summary>
		public const string RecipeActionEditor = "Peldevio.ApplicationFramework.Tools.Action.ActionEditors.RecipeActionEditor, ToolsIde, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
		public const string ScreenCarouselActionEditor = "Peldevio.ApplicationFramework.Tools.Action.ActionEditors.ScreenCarouselActionEditor, ToolsIde, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
		public const string TrendViewerActionEditor = "Peldevio.ApplicationFramework.Tools.Action.ActionEditors.TrendViewerActionEditor, ToolsIde, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
		public const string TrendViewerHistoryActionEditor = "Peldevio.ApplicationFramework.Tools.Action.ActionEditors.TrendViewerHistoryActionEditor, ToolsIde, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
		/// <summary>
		/// From here through ExecuteScriptActionEditor, the constants are named ActionEditor, but
		/// each value names a ViewModel type in the ActionEditors.ViewModels namespace, for example
		/// RunActionEditor names RunViewModel.
		/// </summary>
		public const string RunActionEditor = "Peldevio.ApplicationFramework.Tools.Action.ActionEditors.ViewModels.RunViewModel, ToolsIde, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
		public const string PrintScreenActionEditor = "Peldevio.ApplicationFramework.Tools.Action.ActionEditors.ViewModels.PrintScreenViewModel, ToolsIde, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
		public const string GenerateReportActionEditor = "Peldevio.ApplicationFramework.Tools.Action.ActionEditors.ViewModels.GenerateReportViewModel, ToolsIde, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
		public const string ExecuteScriptActionEditor = "Peldevio.ApplicationFramework.Tools.Action.ActionEditors.ViewModels.ExecuteScriptViewModel, ToolsIde, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
		/// <summary>
		/// VncServerPropertyPage and the ButtonHotSpotAdorner on the next line both resolve in
		/// ToolsIde, the first in a PropertyPages namespace and the second in
		/// ScreenEditor.Adorners.
		/// </summary>
		public const string VncServerPropertyPage = "Peldevio.ApplicationFramework.Tools.VncServer.PropertyPages.VncServerPropertyPage, ToolsIde, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
		public const string ButtonHotSpotAdorner = "Peldevio.ApplicationFramework.Tools.Screen.ScreenEditor.Adorners.ButtonHotSpotAdorner, ToolsIde, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
		/// <summary>
		/// The PropertyGrid editor entries from here resolve in ControlsIde under
		/// Controls.PropertyGrid.Editors, and each constant adds a PropertyGrid prefix that the
		/// type name itself does not carry.
		/// </summary>
		public const string PropertyGridTagEditor = "Peldevio.ApplicationFramework.Controls.PropertyGrid.Editors.TagEditor, ControlsIde, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
		public const string PropertyGridActionPropertyPageEditor = "Peldevio.ApplicationFramework.Controls.PropertyGrid.Editors.ActionPropertyPageEditor, ControlsIde, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
		public const string PropertyGridSymbolBrowserEditor = "Peldevio.ApplicationFramework.Controls.PropertyGrid.Editors.SymbolBrowserEditor, ControlsIde, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
		public const string PropertyGridSecurityGroupsEditor = "Peldevio.ApplicationFramework.Controls.PropertyGrid.Editors.SecurityGroupsEditor, ControlsIde, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
		public const string PropertyGridSymbolsEditor = "Peldevio.ApplicationFramework.Controls.PropertyGrid.Editors.SymbolsEditor, ControlsIde, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
		public const string PropertyGridTrendCurvesEditor = "Peldevio.ApplicationFramework.Controls.PropertyGrid.Editors.TrendCurvesEditor, ControlsIde, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
		/// <summary>
		/// The constant name says ControlViewerColumns, but the value names
		/// AlarmViewerColumnsEditor, next to the AlarmViewerFilterEditor entry below it.
		/// </summary>
		public const string PropertyGridControlViewerColumnsEditor = "Peldevio.ApplicationFramework.Controls.PropertyGrid.Editors.AlarmViewerColumnsEditor, ControlsIde, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
		public const string PropertyGridAlarmViewerFilterEditor = "Peldevio.ApplicationFramework.Controls.PropertyGrid.Editors.AlarmViewerFilterEditor, ControlsIde, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
		public const string PropertyGridTransparentEditor = "Peldevio.ApplicationFramework.Controls.PropertyGrid.Editors.TransparentEditor, ControlsIde, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
		/// <summary>
		/// This entry sits among the PropertyGrid editors but names a type in
		/// Tools.Action.ActionEditors in ToolsIde, like the other action editors above.
		/// </summary>
		public const string ChartActionEditor = "Peldevio.ApplicationFramework.Tools.Action.ActionEditors.ChartActionEditor, ToolsIde, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
		public const string PropertyGridChartSeriesEditor = "Peldevio.ApplicationFramework.Controls.PropertyGrid.Editors.ChartSeriesEditor, ControlsIde, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
		/// <summary>
		/// AliasValueCFTypeConverter resolves in ToolsIde under Tools.Screen.Alias.Converters, not
		/// among the CommonIde converters.
		/// </summary>
		public const string AliasValueCFTypeConverter = "Peldevio.ApplicationFramework.Tools.Screen.Alias.Converters.AliasValueCFTypeConverter, ToolsIde, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
		/// <summary>
		/// This constant carries a TypeName suffix like Win32WindowWrapperTypeName and names
		/// ScriptEditorHolder under Tools.Script.Editor in ToolsIde.
		/// </summary>
		public const string ScriptEditorHolderTypeName = "Peldevio.ApplicationFramework.Tools.Script.Editor.ScriptEditorHolder, ToolsIde, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
	}
}
