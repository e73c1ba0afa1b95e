#pragma warning disable 1591

namespace SolroTo
{
    partial class MainWindow : global::Microsoft.UI.Xaml.Window
    {
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.Grid RootGrid; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.Grid AppTitleBar; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.Border UpdateBanner; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.Border IxsavelBanner; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.Border IconTools; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.Border IconSettings; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.Button UpdateNowBtn; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.TextBlock UpdateDescText; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.TextBlock UpdateTitleText; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.TextBlock UpdateVersionText; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.Border GlobalWorkstationHeader; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.Grid ConnectionView; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.Grid CommandPromptView; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.Grid SettingsView; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.Grid DeviceInfoView; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.Grid TaskManagerView; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.Grid DevicesPanel; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.Grid SoftwareInventoryView; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.Grid ServicesView; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.Border ServicesSearchArea; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.StackPanel ServicesNotConnected; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.StackPanel ServicesLoading; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.TextBlock ServicesStatusBar; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.TextBlock ServicesPaginationText; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.ComboBox ServicesPageSizeCombo; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.ListView ServicesListView; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.ColumnDefinition SvcCol0; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.ColumnDefinition SvcCol1; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.ColumnDefinition SvcCol2; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.ColumnDefinition SvcCol3; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.ColumnDefinition SvcCol4; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.ColumnDefinition SvcCol5; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.TextBlock SvcH_Name; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.TextBlock SvcH_Desc; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.TextBlock SvcH_Status; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.TextBlock SvcH_Startup; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.TextBlock SvcH_LogOn; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.TextBlock SvcH_Action; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.TextBlock ServicesLoadingText; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.TextBox FilterSvcName; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.TextBox FilterSvcDesc; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.TextBox FilterSvcStatus; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.TextBox FilterSvcStartup; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.TextBox FilterSvcLogOn; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.TextBlock TotalServicesCountText; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.StackPanel ServicesToolbarIcons; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.Button ServicesSearchToggleBtn; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.Button ServicesExportToggleBtn; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.Button ServicesColumnSelectorBtn; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.Flyout ServicesColumnFlyout; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.CheckBox SvcCheckName; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.CheckBox SvcCheckDesc; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.CheckBox SvcCheckStatus; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.CheckBox SvcCheckStartup; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.CheckBox SvcCheckLogOn; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.CheckBox SvcCheckAction; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.Border ExportPanel; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.Border FilterBarPanel; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.StackPanel SoftwareLoading; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.StackPanel SoftwareNotConnected; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.ListView SoftwareListView; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.TextBlock SoftwareStatusBar; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.TextBlock SoftwarePaginationText; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.ComboBox SoftwarePageSizeCombo; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.Border SearchBarPanel; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.TextBox SearchName; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.TextBox SearchVersion; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.TextBox SearchManufacturer; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.TextBox SearchCompatibility; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.TextBox SearchLocation; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.TextBox SearchSource; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.TextBox SearchInstalledOn; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.TextBox SearchUninstall; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.TextBox SearchStatus; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.ColumnDefinition HdrCol0; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.ColumnDefinition HdrCol1; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.ColumnDefinition HdrCol2; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.ColumnDefinition HdrCol3; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.ColumnDefinition HdrCol7; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.ColumnDefinition HdrCol8; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.ColumnDefinition HdrCol9; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.ColumnDefinition HdrCol10; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.ColumnDefinition HdrCol11; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.ColumnDefinition HdrCol12; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.TextBlock HdrText0; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.TextBlock HdrText1; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.TextBlock HdrText2; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.TextBlock HdrText3; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.TextBlock HdrText7; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.TextBlock HdrText8; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.TextBlock HdrText9; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.TextBlock HdrText10; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.TextBlock HdrText11; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.TextBlock HdrText12; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.TextBlock SoftwareLoadingText; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.Button ClearFiltersBtn; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.ComboBox YearFilterCombo; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.ComboBox PublisherFilterCombo; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.TextBlock SoftwareTotalApps; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.StackPanel SoftwareToolbarIcons; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.Button SearchToggleBtn; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.Button ExportToggleBtn; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.Button ColumnSelectorBtn; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.Flyout ColumnFlyout; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.CheckBox ColAction; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.CheckBox ColStatus; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.CheckBox ColUninstallString; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.CheckBox ColInstalledOn; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.CheckBox ColSource; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.CheckBox ColInstalledLocation; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.CheckBox ColCompatibility; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.CheckBox ColManufacturer; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.CheckBox ColVersion; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.CheckBox ColName; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.Border TaskFilterPanel; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.StackPanel TasksLoading; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.StackPanel TasksNotConnected; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.ListView TasksListView; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.TextBlock TaskStatusBar; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.TextBlock TaskPaginationText; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.ComboBox TaskPageSizeCombo; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.ColumnDefinition TC_Name; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.ColumnDefinition TC_PID; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.ColumnDefinition TC_User; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.ColumnDefinition TC_CPU; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.ColumnDefinition TC_Mem; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.ColumnDefinition TC_Disk; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.ColumnDefinition TC_Net; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.StackPanel TH_Name; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.TextBlock TH_PID; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.TextBlock TH_User; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.TextBlock TH_CPU; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.TextBlock TH_Mem; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.TextBlock TH_Disk; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.TextBlock TH_Net; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.TextBlock TH_Action; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.CheckBox TaskSelectAllCheck; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.TextBox FilterTaskName; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.TextBox FilterTaskPID; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.TextBox FilterTaskUser; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.TextBox FilterTaskCPU; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.TextBox FilterTaskMemory; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.TextBox FilterTaskDisk; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.TextBox FilterTaskNetwork; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.TextBlock TotalProcessCountText; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.StackPanel TaskToolbarIcons; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.Button TaskSearchToggleBtn; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.Button TaskExportToggleBtn; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.Flyout TaskColumnFlyout; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.CheckBox TCheckName; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.CheckBox TCheckPID; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.CheckBox TCheckUser; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.CheckBox TCheckCPU; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.CheckBox TCheckMem; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.CheckBox TCheckDisk; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.CheckBox TCheckNet; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.TextBox CommandInputBox; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.Button SendCommandButton; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.TextBox TerminalBox; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.Button SystemUserBtn; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.Button TemplateCommandsBtn; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.Flyout TemplateCommandsFlyout; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.StackPanel TemplateCommandList; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.TextBox TemplateCommandSearch; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.Flyout SystemUserFlyout; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.StackPanel SysUserLoading; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.StackPanel SysUserList; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.TextBlock SysUserEmpty; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.TextBlock SystemUserLabel; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.StackPanel ADFieldsContainer; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.Button ConnectButton; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.TextBlock ConnectionMessageText; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.TextBlock StatusText; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.ProgressRing ConnectProgressRing; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.TextBlock ConnectButtonText; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.PasswordBox PasswordBox; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.TextBlock UsernameLabel; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.TextBox UsernameBox; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.TextBox DomainControllerBox; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.TextBox DomainFQDNBox; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.TextBox DomainBox; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.RadioButton ADRadioButton; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.RadioButton WorkgroupRadioButton; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.TextBox RemoteComputerBox; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.TextBlock WorkstationHeader; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.StackPanel ConnectionInfoPanel; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.Border ConnectionDotIndicator; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.TextBlock ConnectionInfoText; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.Button DisconnectButton; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.Border BtnCommandPrompt; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.Border BtnTaskManager; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.Border BtnSoftware; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private global::Microsoft.UI.Xaml.Controls.Border BtnServices; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        private bool _contentLoaded;

        /// <summary>
        /// InitializeComponent()
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent()
        {
            if (_contentLoaded)
                return;

            _contentLoaded = true;

            global::System.Uri resourceLocator = new global::System.Uri("ms-appx:///MainWindow.xaml");
            global::Microsoft.UI.Xaml.Application.LoadComponent(this, resourceLocator, global::Microsoft.UI.Xaml.Controls.Primitives.ComponentResourceLocation.Application);
        }

        /// <summary>
        /// GetBindingConnector(int connectionId, object target)
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
        {
            // The view uses no x:Bind, so no element needs a binding connector.
            return null;
        }
    }
}

#pragma warning restore 1591
