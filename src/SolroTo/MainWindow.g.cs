#pragma warning disable 1591

using WinRT;

namespace SolroTo
{
    /// <summary>
    /// MainWindow
    /// </summary>
    public sealed partial class MainWindow : global::Microsoft.UI.Xaml.Window, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void Connect(int connectionId, object target)
        {
            switch(connectionId)
            {
            case 2:
                {
                    this.RootGrid = target.As<global::Microsoft.UI.Xaml.Controls.Grid>();
                }
                break;
            case 13:
                {
                    this.AppTitleBar = target.As<global::Microsoft.UI.Xaml.Controls.Grid>();
                }
                break;
            case 14:
                {
                    this.UpdateBanner = target.As<global::Microsoft.UI.Xaml.Controls.Border>();
                }
                break;
            case 15:
                {
                    this.IxsavelBanner = target.As<global::Microsoft.UI.Xaml.Controls.Border>();
                }
                break;
            case 16:
                {
                    this.IconTools = target.As<global::Microsoft.UI.Xaml.Controls.Border>();
                    ((global::Microsoft.UI.Xaml.UIElement)this.IconTools).Tapped += this.PrimaryNav_Tapped;
                }
                break;
            case 17:
                {
                    this.IconSettings = target.As<global::Microsoft.UI.Xaml.Controls.Border>();
                    ((global::Microsoft.UI.Xaml.UIElement)this.IconSettings).Tapped += this.PrimaryNav_Tapped;
                }
                break;
            case 18:
                {
                    global::Microsoft.UI.Xaml.Controls.Button element18 = target.As<global::Microsoft.UI.Xaml.Controls.Button>();
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)element18).Click += this.SignupButton_Click;
                }
                break;
            case 19:
                {
                    this.UpdateNowBtn = target.As<global::Microsoft.UI.Xaml.Controls.Button>();
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)this.UpdateNowBtn).Click += this.UpdateNow_Click;
                }
                break;
            case 20:
                {
                    global::Microsoft.UI.Xaml.Controls.Button element20 = target.As<global::Microsoft.UI.Xaml.Controls.Button>();
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)element20).Click += this.DismissUpdate_Click;
                }
                break;
            case 21:
                {
                    this.UpdateDescText = target.As<global::Microsoft.UI.Xaml.Controls.TextBlock>();
                }
                break;
            case 22:
                {
                    this.UpdateTitleText = target.As<global::Microsoft.UI.Xaml.Controls.TextBlock>();
                }
                break;
            case 23:
                {
                    this.UpdateVersionText = target.As<global::Microsoft.UI.Xaml.Controls.TextBlock>();
                }
                break;
            case 24:
                {
                    this.GlobalWorkstationHeader = target.As<global::Microsoft.UI.Xaml.Controls.Border>();
                }
                break;
            case 25:
                {
                    this.ConnectionView = target.As<global::Microsoft.UI.Xaml.Controls.Grid>();
                }
                break;
            case 26:
                {
                    this.CommandPromptView = target.As<global::Microsoft.UI.Xaml.Controls.Grid>();
                }
                break;
            case 27:
                {
                    this.SettingsView = target.As<global::Microsoft.UI.Xaml.Controls.Grid>();
                }
                break;
            case 28:
                {
                    this.DeviceInfoView = target.As<global::Microsoft.UI.Xaml.Controls.Grid>();
                }
                break;
            case 29:
                {
                    this.TaskManagerView = target.As<global::Microsoft.UI.Xaml.Controls.Grid>();
                }
                break;
            case 30:
                {
                    this.DevicesPanel = target.As<global::Microsoft.UI.Xaml.Controls.Grid>();
                }
                break;
            case 31:
                {
                    this.SoftwareInventoryView = target.As<global::Microsoft.UI.Xaml.Controls.Grid>();
                }
                break;
            case 32:
                {
                    this.ServicesView = target.As<global::Microsoft.UI.Xaml.Controls.Grid>();
                }
                break;
            case 33:
                {
                    this.ServicesSearchArea = target.As<global::Microsoft.UI.Xaml.Controls.Border>();
                }
                break;
            case 34:
                {
                    this.ServicesNotConnected = target.As<global::Microsoft.UI.Xaml.Controls.StackPanel>();
                }
                break;
            case 35:
                {
                    this.ServicesLoading = target.As<global::Microsoft.UI.Xaml.Controls.StackPanel>();
                }
                break;
            case 36:
                {
                    this.ServicesStatusBar = target.As<global::Microsoft.UI.Xaml.Controls.TextBlock>();
                }
                break;
            case 37:
                {
                    this.ServicesPaginationText = target.As<global::Microsoft.UI.Xaml.Controls.TextBlock>();
                }
                break;
            case 38:
                {
                    global::Microsoft.UI.Xaml.Controls.Button element38 = target.As<global::Microsoft.UI.Xaml.Controls.Button>();
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)element38).Click += this.ServicesPrevPage_Click;
                }
                break;
            case 39:
                {
                    global::Microsoft.UI.Xaml.Controls.Button element39 = target.As<global::Microsoft.UI.Xaml.Controls.Button>();
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)element39).Click += this.ServicesNextPage_Click;
                }
                break;
            case 40:
                {
                    this.ServicesPageSizeCombo = target.As<global::Microsoft.UI.Xaml.Controls.ComboBox>();
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.Selector)this.ServicesPageSizeCombo).SelectionChanged += this.ServicesPageSize_SelectionChanged;
                }
                break;
            case 41:
                {
                    this.ServicesListView = target.As<global::Microsoft.UI.Xaml.Controls.ListView>();
                }
                break;
            case 42:
                {
                    this.SvcCol0 = target.As<global::Microsoft.UI.Xaml.Controls.ColumnDefinition>();
                }
                break;
            case 43:
                {
                    this.SvcCol1 = target.As<global::Microsoft.UI.Xaml.Controls.ColumnDefinition>();
                }
                break;
            case 44:
                {
                    this.SvcCol2 = target.As<global::Microsoft.UI.Xaml.Controls.ColumnDefinition>();
                }
                break;
            case 45:
                {
                    this.SvcCol3 = target.As<global::Microsoft.UI.Xaml.Controls.ColumnDefinition>();
                }
                break;
            case 46:
                {
                    this.SvcCol4 = target.As<global::Microsoft.UI.Xaml.Controls.ColumnDefinition>();
                }
                break;
            case 47:
                {
                    this.SvcCol5 = target.As<global::Microsoft.UI.Xaml.Controls.ColumnDefinition>();
                }
                break;
            case 48:
                {
                    this.SvcH_Name = target.As<global::Microsoft.UI.Xaml.Controls.TextBlock>();
                }
                break;
            case 49:
                {
                    this.SvcH_Desc = target.As<global::Microsoft.UI.Xaml.Controls.TextBlock>();
                }
                break;
            case 50:
                {
                    this.SvcH_Status = target.As<global::Microsoft.UI.Xaml.Controls.TextBlock>();
                }
                break;
            case 51:
                {
                    this.SvcH_Startup = target.As<global::Microsoft.UI.Xaml.Controls.TextBlock>();
                }
                break;
            case 52:
                {
                    this.SvcH_LogOn = target.As<global::Microsoft.UI.Xaml.Controls.TextBlock>();
                }
                break;
            case 53:
                {
                    this.SvcH_Action = target.As<global::Microsoft.UI.Xaml.Controls.TextBlock>();
                }
                break;
            case 55:
                {
                    global::Microsoft.UI.Xaml.Controls.MenuFlyoutItem element55 = target.As<global::Microsoft.UI.Xaml.Controls.MenuFlyoutItem>();
                    element55.Click += this.ServiceActionStart_Click;
                }
                break;
            case 56:
                {
                    global::Microsoft.UI.Xaml.Controls.MenuFlyoutItem element56 = target.As<global::Microsoft.UI.Xaml.Controls.MenuFlyoutItem>();
                    element56.Click += this.ServiceActionStop_Click;
                }
                break;
            case 57:
                {
                    global::Microsoft.UI.Xaml.Controls.MenuFlyoutItem element57 = target.As<global::Microsoft.UI.Xaml.Controls.MenuFlyoutItem>();
                    element57.Click += this.ServiceActionRestart_Click;
                }
                break;
            case 58:
                {
                    this.ServicesLoadingText = target.As<global::Microsoft.UI.Xaml.Controls.TextBlock>();
                }
                break;
            case 59:
                {
                    this.FilterSvcName = target.As<global::Microsoft.UI.Xaml.Controls.TextBox>();
                    this.FilterSvcName.TextChanged += this.ServicesSearchBox_TextChanged;
                }
                break;
            case 60:
                {
                    this.FilterSvcDesc = target.As<global::Microsoft.UI.Xaml.Controls.TextBox>();
                    this.FilterSvcDesc.TextChanged += this.ServicesSearchBox_TextChanged;
                }
                break;
            case 61:
                {
                    this.FilterSvcStatus = target.As<global::Microsoft.UI.Xaml.Controls.TextBox>();
                    this.FilterSvcStatus.TextChanged += this.ServicesSearchBox_TextChanged;
                }
                break;
            case 62:
                {
                    this.FilterSvcStartup = target.As<global::Microsoft.UI.Xaml.Controls.TextBox>();
                    this.FilterSvcStartup.TextChanged += this.ServicesSearchBox_TextChanged;
                }
                break;
            case 63:
                {
                    this.FilterSvcLogOn = target.As<global::Microsoft.UI.Xaml.Controls.TextBox>();
                    this.FilterSvcLogOn.TextChanged += this.ServicesSearchBox_TextChanged;
                }
                break;
            case 64:
                {
                    this.TotalServicesCountText = target.As<global::Microsoft.UI.Xaml.Controls.TextBlock>();
                }
                break;
            case 65:
                {
                    this.ServicesToolbarIcons = target.As<global::Microsoft.UI.Xaml.Controls.StackPanel>();
                }
                break;
            case 66:
                {
                    global::Microsoft.UI.Xaml.Controls.Button element66 = target.As<global::Microsoft.UI.Xaml.Controls.Button>();
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)element66).Click += this.ServicesRefreshBtn_Click;
                }
                break;
            case 67:
                {
                    this.ServicesSearchToggleBtn = target.As<global::Microsoft.UI.Xaml.Controls.Button>();
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)this.ServicesSearchToggleBtn).Click += this.ServicesSearchToggle_Click;
                }
                break;
            case 68:
                {
                    this.ServicesExportToggleBtn = target.As<global::Microsoft.UI.Xaml.Controls.Button>();
                }
                break;
            case 69:
                {
                    this.ServicesColumnSelectorBtn = target.As<global::Microsoft.UI.Xaml.Controls.Button>();
                }
                break;
            case 70:
                {
                    this.ServicesColumnFlyout = target.As<global::Microsoft.UI.Xaml.Controls.Flyout>();
                }
                break;
            case 71:
                {
                    this.SvcCheckName = target.As<global::Microsoft.UI.Xaml.Controls.CheckBox>();
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)this.SvcCheckName).Click += this.ServicesColumnVisibility_Changed;
                }
                break;
            case 72:
                {
                    this.SvcCheckDesc = target.As<global::Microsoft.UI.Xaml.Controls.CheckBox>();
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)this.SvcCheckDesc).Click += this.ServicesColumnVisibility_Changed;
                }
                break;
            case 73:
                {
                    this.SvcCheckStatus = target.As<global::Microsoft.UI.Xaml.Controls.CheckBox>();
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)this.SvcCheckStatus).Click += this.ServicesColumnVisibility_Changed;
                }
                break;
            case 74:
                {
                    this.SvcCheckStartup = target.As<global::Microsoft.UI.Xaml.Controls.CheckBox>();
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)this.SvcCheckStartup).Click += this.ServicesColumnVisibility_Changed;
                }
                break;
            case 75:
                {
                    this.SvcCheckLogOn = target.As<global::Microsoft.UI.Xaml.Controls.CheckBox>();
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)this.SvcCheckLogOn).Click += this.ServicesColumnVisibility_Changed;
                }
                break;
            case 76:
                {
                    this.SvcCheckAction = target.As<global::Microsoft.UI.Xaml.Controls.CheckBox>();
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)this.SvcCheckAction).Click += this.ServicesColumnVisibility_Changed;
                }
                break;
            case 77:
                {
                    global::Microsoft.UI.Xaml.Controls.MenuFlyoutItem element77 = target.As<global::Microsoft.UI.Xaml.Controls.MenuFlyoutItem>();
                    element77.Click += this.ServicesExportPDF_Click;
                }
                break;
            case 78:
                {
                    global::Microsoft.UI.Xaml.Controls.MenuFlyoutItem element78 = target.As<global::Microsoft.UI.Xaml.Controls.MenuFlyoutItem>();
                    element78.Click += this.ServicesExportCSV_Click;
                }
                break;
            case 79:
                {
                    this.ExportPanel = target.As<global::Microsoft.UI.Xaml.Controls.Border>();
                }
                break;
            case 80:
                {
                    this.FilterBarPanel = target.As<global::Microsoft.UI.Xaml.Controls.Border>();
                }
                break;
            case 81:
                {
                    this.SoftwareLoading = target.As<global::Microsoft.UI.Xaml.Controls.StackPanel>();
                }
                break;
            case 82:
                {
                    this.SoftwareNotConnected = target.As<global::Microsoft.UI.Xaml.Controls.StackPanel>();
                }
                break;
            case 83:
                {
                    this.SoftwareListView = target.As<global::Microsoft.UI.Xaml.Controls.ListView>();
                }
                break;
            case 84:
                {
                    this.SoftwareStatusBar = target.As<global::Microsoft.UI.Xaml.Controls.TextBlock>();
                }
                break;
            case 85:
                {
                    this.SoftwarePaginationText = target.As<global::Microsoft.UI.Xaml.Controls.TextBlock>();
                }
                break;
            case 86:
                {
                    global::Microsoft.UI.Xaml.Controls.Button element86 = target.As<global::Microsoft.UI.Xaml.Controls.Button>();
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)element86).Click += this.SoftwarePrevPage_Click;
                }
                break;
            case 87:
                {
                    global::Microsoft.UI.Xaml.Controls.Button element87 = target.As<global::Microsoft.UI.Xaml.Controls.Button>();
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)element87).Click += this.SoftwareNextPage_Click;
                }
                break;
            case 88:
                {
                    this.SoftwarePageSizeCombo = target.As<global::Microsoft.UI.Xaml.Controls.ComboBox>();
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.Selector)this.SoftwarePageSizeCombo).SelectionChanged += this.SoftwarePageSize_SelectionChanged;
                }
                break;
            case 89:
                {
                    this.SearchBarPanel = target.As<global::Microsoft.UI.Xaml.Controls.Border>();
                }
                break;
            case 90:
                {
                    this.SearchName = target.As<global::Microsoft.UI.Xaml.Controls.TextBox>();
                    this.SearchName.TextChanged += this.ColSearch_TextChanged;
                }
                break;
            case 91:
                {
                    this.SearchVersion = target.As<global::Microsoft.UI.Xaml.Controls.TextBox>();
                    this.SearchVersion.TextChanged += this.ColSearch_TextChanged;
                }
                break;
            case 92:
                {
                    this.SearchManufacturer = target.As<global::Microsoft.UI.Xaml.Controls.TextBox>();
                    this.SearchManufacturer.TextChanged += this.ColSearch_TextChanged;
                }
                break;
            case 93:
                {
                    this.SearchCompatibility = target.As<global::Microsoft.UI.Xaml.Controls.TextBox>();
                    this.SearchCompatibility.TextChanged += this.ColSearch_TextChanged;
                }
                break;
            case 94:
                {
                    this.SearchLocation = target.As<global::Microsoft.UI.Xaml.Controls.TextBox>();
                    this.SearchLocation.TextChanged += this.ColSearch_TextChanged;
                }
                break;
            case 95:
                {
                    this.SearchSource = target.As<global::Microsoft.UI.Xaml.Controls.TextBox>();
                    this.SearchSource.TextChanged += this.ColSearch_TextChanged;
                }
                break;
            case 96:
                {
                    this.SearchInstalledOn = target.As<global::Microsoft.UI.Xaml.Controls.TextBox>();
                    this.SearchInstalledOn.TextChanged += this.ColSearch_TextChanged;
                }
                break;
            case 97:
                {
                    this.SearchUninstall = target.As<global::Microsoft.UI.Xaml.Controls.TextBox>();
                    this.SearchUninstall.TextChanged += this.ColSearch_TextChanged;
                }
                break;
            case 98:
                {
                    this.SearchStatus = target.As<global::Microsoft.UI.Xaml.Controls.TextBox>();
                    this.SearchStatus.TextChanged += this.ColSearch_TextChanged;
                }
                break;
            case 99:
                {
                    this.HdrCol0 = target.As<global::Microsoft.UI.Xaml.Controls.ColumnDefinition>();
                }
                break;
            case 100:
                {
                    this.HdrCol1 = target.As<global::Microsoft.UI.Xaml.Controls.ColumnDefinition>();
                }
                break;
            case 101:
                {
                    this.HdrCol2 = target.As<global::Microsoft.UI.Xaml.Controls.ColumnDefinition>();
                }
                break;
            case 102:
                {
                    this.HdrCol3 = target.As<global::Microsoft.UI.Xaml.Controls.ColumnDefinition>();
                }
                break;
            case 103:
                {
                    this.HdrCol7 = target.As<global::Microsoft.UI.Xaml.Controls.ColumnDefinition>();
                }
                break;
            case 104:
                {
                    this.HdrCol8 = target.As<global::Microsoft.UI.Xaml.Controls.ColumnDefinition>();
                }
                break;
            case 105:
                {
                    this.HdrCol9 = target.As<global::Microsoft.UI.Xaml.Controls.ColumnDefinition>();
                }
                break;
            case 106:
                {
                    this.HdrCol10 = target.As<global::Microsoft.UI.Xaml.Controls.ColumnDefinition>();
                }
                break;
            case 107:
                {
                    this.HdrCol11 = target.As<global::Microsoft.UI.Xaml.Controls.ColumnDefinition>();
                }
                break;
            case 108:
                {
                    this.HdrCol12 = target.As<global::Microsoft.UI.Xaml.Controls.ColumnDefinition>();
                }
                break;
            case 109:
                {
                    this.HdrText0 = target.As<global::Microsoft.UI.Xaml.Controls.TextBlock>();
                }
                break;
            case 110:
                {
                    global::Microsoft.UI.Xaml.Controls.Primitives.Thumb element110 = target.As<global::Microsoft.UI.Xaml.Controls.Primitives.Thumb>();
                    element110.DragDelta += this.ColumnThumb_DragDelta;
                }
                break;
            case 111:
                {
                    this.HdrText1 = target.As<global::Microsoft.UI.Xaml.Controls.TextBlock>();
                }
                break;
            case 112:
                {
                    global::Microsoft.UI.Xaml.Controls.Primitives.Thumb element112 = target.As<global::Microsoft.UI.Xaml.Controls.Primitives.Thumb>();
                    element112.DragDelta += this.ColumnThumb_DragDelta;
                }
                break;
            case 113:
                {
                    this.HdrText2 = target.As<global::Microsoft.UI.Xaml.Controls.TextBlock>();
                }
                break;
            case 114:
                {
                    global::Microsoft.UI.Xaml.Controls.Primitives.Thumb element114 = target.As<global::Microsoft.UI.Xaml.Controls.Primitives.Thumb>();
                    element114.DragDelta += this.ColumnThumb_DragDelta;
                }
                break;
            case 115:
                {
                    this.HdrText3 = target.As<global::Microsoft.UI.Xaml.Controls.TextBlock>();
                }
                break;
            case 116:
                {
                    global::Microsoft.UI.Xaml.Controls.Primitives.Thumb element116 = target.As<global::Microsoft.UI.Xaml.Controls.Primitives.Thumb>();
                    element116.DragDelta += this.ColumnThumb_DragDelta;
                }
                break;
            case 117:
                {
                    this.HdrText7 = target.As<global::Microsoft.UI.Xaml.Controls.TextBlock>();
                }
                break;
            case 118:
                {
                    global::Microsoft.UI.Xaml.Controls.Primitives.Thumb element118 = target.As<global::Microsoft.UI.Xaml.Controls.Primitives.Thumb>();
                    element118.DragDelta += this.ColumnThumb_DragDelta;
                }
                break;
            case 119:
                {
                    this.HdrText8 = target.As<global::Microsoft.UI.Xaml.Controls.TextBlock>();
                }
                break;
            case 120:
                {
                    global::Microsoft.UI.Xaml.Controls.Primitives.Thumb element120 = target.As<global::Microsoft.UI.Xaml.Controls.Primitives.Thumb>();
                    element120.DragDelta += this.ColumnThumb_DragDelta;
                }
                break;
            case 121:
                {
                    this.HdrText9 = target.As<global::Microsoft.UI.Xaml.Controls.TextBlock>();
                }
                break;
            case 122:
                {
                    global::Microsoft.UI.Xaml.Controls.Primitives.Thumb element122 = target.As<global::Microsoft.UI.Xaml.Controls.Primitives.Thumb>();
                    element122.DragDelta += this.ColumnThumb_DragDelta;
                }
                break;
            case 123:
                {
                    this.HdrText10 = target.As<global::Microsoft.UI.Xaml.Controls.TextBlock>();
                }
                break;
            case 124:
                {
                    global::Microsoft.UI.Xaml.Controls.Primitives.Thumb element124 = target.As<global::Microsoft.UI.Xaml.Controls.Primitives.Thumb>();
                    element124.DragDelta += this.ColumnThumb_DragDelta;
                }
                break;
            case 125:
                {
                    this.HdrText11 = target.As<global::Microsoft.UI.Xaml.Controls.TextBlock>();
                }
                break;
            case 126:
                {
                    global::Microsoft.UI.Xaml.Controls.Primitives.Thumb element126 = target.As<global::Microsoft.UI.Xaml.Controls.Primitives.Thumb>();
                    element126.DragDelta += this.ColumnThumb_DragDelta;
                }
                break;
            case 127:
                {
                    this.HdrText12 = target.As<global::Microsoft.UI.Xaml.Controls.TextBlock>();
                }
                break;
            case 129:
                {
                    global::Microsoft.UI.Xaml.Controls.Button element129 = target.As<global::Microsoft.UI.Xaml.Controls.Button>();
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)element129).Click += this.UninstallSoftware_Click;
                }
                break;
            case 130:
                {
                    this.SoftwareLoadingText = target.As<global::Microsoft.UI.Xaml.Controls.TextBlock>();
                }
                break;
            case 131:
                {
                    this.ClearFiltersBtn = target.As<global::Microsoft.UI.Xaml.Controls.Button>();
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)this.ClearFiltersBtn).Click += this.ClearSoftwareFilters_Click;
                }
                break;
            case 132:
                {
                    this.YearFilterCombo = target.As<global::Microsoft.UI.Xaml.Controls.ComboBox>();
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.Selector)this.YearFilterCombo).SelectionChanged += this.YearFilter_Changed;
                }
                break;
            case 133:
                {
                    this.PublisherFilterCombo = target.As<global::Microsoft.UI.Xaml.Controls.ComboBox>();
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.Selector)this.PublisherFilterCombo).SelectionChanged += this.PublisherFilter_Changed;
                }
                break;
            case 134:
                {
                    global::Microsoft.UI.Xaml.Controls.Button element134 = target.As<global::Microsoft.UI.Xaml.Controls.Button>();
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)element134).Click += this.ExportCSV_Click;
                }
                break;
            case 135:
                {
                    global::Microsoft.UI.Xaml.Controls.Button element135 = target.As<global::Microsoft.UI.Xaml.Controls.Button>();
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)element135).Click += this.ExportExcel_Click;
                }
                break;
            case 136:
                {
                    global::Microsoft.UI.Xaml.Controls.Button element136 = target.As<global::Microsoft.UI.Xaml.Controls.Button>();
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)element136).Click += this.ExportPDF_Click;
                }
                break;
            case 137:
                {
                    this.SoftwareTotalApps = target.As<global::Microsoft.UI.Xaml.Controls.TextBlock>();
                }
                break;
            case 138:
                {
                    this.SoftwareToolbarIcons = target.As<global::Microsoft.UI.Xaml.Controls.StackPanel>();
                }
                break;
            case 139:
                {
                    global::Microsoft.UI.Xaml.Controls.Button element139 = target.As<global::Microsoft.UI.Xaml.Controls.Button>();
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)element139).Click += this.RefreshSoftware_Click;
                }
                break;
            case 140:
                {
                    this.SearchToggleBtn = target.As<global::Microsoft.UI.Xaml.Controls.Button>();
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)this.SearchToggleBtn).Click += this.ToggleSearchBox_Click;
                }
                break;
            case 141:
                {
                    this.ExportToggleBtn = target.As<global::Microsoft.UI.Xaml.Controls.Button>();
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)this.ExportToggleBtn).Click += this.ToggleExportPanel_Click;
                }
                break;
            case 142:
                {
                    this.ColumnSelectorBtn = target.As<global::Microsoft.UI.Xaml.Controls.Button>();
                }
                break;
            case 143:
                {
                    this.ColumnFlyout = target.As<global::Microsoft.UI.Xaml.Controls.Flyout>();
                }
                break;
            case 144:
                {
                    this.ColAction = target.As<global::Microsoft.UI.Xaml.Controls.CheckBox>();
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)this.ColAction).Click += this.ColumnVisibility_Changed;
                }
                break;
            case 145:
                {
                    this.ColStatus = target.As<global::Microsoft.UI.Xaml.Controls.CheckBox>();
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)this.ColStatus).Click += this.ColumnVisibility_Changed;
                }
                break;
            case 146:
                {
                    this.ColUninstallString = target.As<global::Microsoft.UI.Xaml.Controls.CheckBox>();
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)this.ColUninstallString).Click += this.ColumnVisibility_Changed;
                }
                break;
            case 147:
                {
                    this.ColInstalledOn = target.As<global::Microsoft.UI.Xaml.Controls.CheckBox>();
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)this.ColInstalledOn).Click += this.ColumnVisibility_Changed;
                }
                break;
            case 148:
                {
                    this.ColSource = target.As<global::Microsoft.UI.Xaml.Controls.CheckBox>();
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)this.ColSource).Click += this.ColumnVisibility_Changed;
                }
                break;
            case 149:
                {
                    this.ColInstalledLocation = target.As<global::Microsoft.UI.Xaml.Controls.CheckBox>();
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)this.ColInstalledLocation).Click += this.ColumnVisibility_Changed;
                }
                break;
            case 150:
                {
                    this.ColCompatibility = target.As<global::Microsoft.UI.Xaml.Controls.CheckBox>();
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)this.ColCompatibility).Click += this.ColumnVisibility_Changed;
                }
                break;
            case 151:
                {
                    this.ColManufacturer = target.As<global::Microsoft.UI.Xaml.Controls.CheckBox>();
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)this.ColManufacturer).Click += this.ColumnVisibility_Changed;
                }
                break;
            case 152:
                {
                    this.ColVersion = target.As<global::Microsoft.UI.Xaml.Controls.CheckBox>();
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)this.ColVersion).Click += this.ColumnVisibility_Changed;
                }
                break;
            case 153:
                {
                    this.ColName = target.As<global::Microsoft.UI.Xaml.Controls.CheckBox>();
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)this.ColName).Click += this.ColumnVisibility_Changed;
                }
                break;
            case 154:
                {
                    this.TaskFilterPanel = target.As<global::Microsoft.UI.Xaml.Controls.Border>();
                }
                break;
            case 155:
                {
                    this.TasksLoading = target.As<global::Microsoft.UI.Xaml.Controls.StackPanel>();
                }
                break;
            case 156:
                {
                    this.TasksNotConnected = target.As<global::Microsoft.UI.Xaml.Controls.StackPanel>();
                }
                break;
            case 157:
                {
                    this.TasksListView = target.As<global::Microsoft.UI.Xaml.Controls.ListView>();
                }
                break;
            case 158:
                {
                    this.TaskStatusBar = target.As<global::Microsoft.UI.Xaml.Controls.TextBlock>();
                }
                break;
            case 159:
                {
                    this.TaskPaginationText = target.As<global::Microsoft.UI.Xaml.Controls.TextBlock>();
                }
                break;
            case 160:
                {
                    global::Microsoft.UI.Xaml.Controls.Button element160 = target.As<global::Microsoft.UI.Xaml.Controls.Button>();
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)element160).Click += this.TaskPrevPage_Click;
                }
                break;
            case 161:
                {
                    global::Microsoft.UI.Xaml.Controls.Button element161 = target.As<global::Microsoft.UI.Xaml.Controls.Button>();
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)element161).Click += this.TaskNextPage_Click;
                }
                break;
            case 162:
                {
                    this.TaskPageSizeCombo = target.As<global::Microsoft.UI.Xaml.Controls.ComboBox>();
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.Selector)this.TaskPageSizeCombo).SelectionChanged += this.TaskPageSize_SelectionChanged;
                }
                break;
            case 163:
                {
                    this.TC_Name = target.As<global::Microsoft.UI.Xaml.Controls.ColumnDefinition>();
                }
                break;
            case 164:
                {
                    this.TC_PID = target.As<global::Microsoft.UI.Xaml.Controls.ColumnDefinition>();
                }
                break;
            case 165:
                {
                    this.TC_User = target.As<global::Microsoft.UI.Xaml.Controls.ColumnDefinition>();
                }
                break;
            case 166:
                {
                    this.TC_CPU = target.As<global::Microsoft.UI.Xaml.Controls.ColumnDefinition>();
                }
                break;
            case 167:
                {
                    this.TC_Mem = target.As<global::Microsoft.UI.Xaml.Controls.ColumnDefinition>();
                }
                break;
            case 168:
                {
                    this.TC_Disk = target.As<global::Microsoft.UI.Xaml.Controls.ColumnDefinition>();
                }
                break;
            case 169:
                {
                    this.TC_Net = target.As<global::Microsoft.UI.Xaml.Controls.ColumnDefinition>();
                }
                break;
            case 170:
                {
                    this.TH_Name = target.As<global::Microsoft.UI.Xaml.Controls.StackPanel>();
                }
                break;
            case 171:
                {
                    global::Microsoft.UI.Xaml.Controls.Primitives.Thumb element171 = target.As<global::Microsoft.UI.Xaml.Controls.Primitives.Thumb>();
                    element171.DragDelta += this.ColumnThumb_DragDelta;
                }
                break;
            case 172:
                {
                    this.TH_PID = target.As<global::Microsoft.UI.Xaml.Controls.TextBlock>();
                }
                break;
            case 173:
                {
                    global::Microsoft.UI.Xaml.Controls.Primitives.Thumb element173 = target.As<global::Microsoft.UI.Xaml.Controls.Primitives.Thumb>();
                    element173.DragDelta += this.ColumnThumb_DragDelta;
                }
                break;
            case 174:
                {
                    this.TH_User = target.As<global::Microsoft.UI.Xaml.Controls.TextBlock>();
                }
                break;
            case 175:
                {
                    global::Microsoft.UI.Xaml.Controls.Primitives.Thumb element175 = target.As<global::Microsoft.UI.Xaml.Controls.Primitives.Thumb>();
                    element175.DragDelta += this.ColumnThumb_DragDelta;
                }
                break;
            case 176:
                {
                    this.TH_CPU = target.As<global::Microsoft.UI.Xaml.Controls.TextBlock>();
                }
                break;
            case 177:
                {
                    global::Microsoft.UI.Xaml.Controls.Primitives.Thumb element177 = target.As<global::Microsoft.UI.Xaml.Controls.Primitives.Thumb>();
                    element177.DragDelta += this.ColumnThumb_DragDelta;
                }
                break;
            case 178:
                {
                    this.TH_Mem = target.As<global::Microsoft.UI.Xaml.Controls.TextBlock>();
                }
                break;
            case 179:
                {
                    global::Microsoft.UI.Xaml.Controls.Primitives.Thumb element179 = target.As<global::Microsoft.UI.Xaml.Controls.Primitives.Thumb>();
                    element179.DragDelta += this.ColumnThumb_DragDelta;
                }
                break;
            case 180:
                {
                    this.TH_Disk = target.As<global::Microsoft.UI.Xaml.Controls.TextBlock>();
                }
                break;
            case 181:
                {
                    global::Microsoft.UI.Xaml.Controls.Primitives.Thumb element181 = target.As<global::Microsoft.UI.Xaml.Controls.Primitives.Thumb>();
                    element181.DragDelta += this.ColumnThumb_DragDelta;
                }
                break;
            case 182:
                {
                    this.TH_Net = target.As<global::Microsoft.UI.Xaml.Controls.TextBlock>();
                }
                break;
            case 183:
                {
                    global::Microsoft.UI.Xaml.Controls.Primitives.Thumb element183 = target.As<global::Microsoft.UI.Xaml.Controls.Primitives.Thumb>();
                    element183.DragDelta += this.ColumnThumb_DragDelta;
                }
                break;
            case 184:
                {
                    this.TH_Action = target.As<global::Microsoft.UI.Xaml.Controls.TextBlock>();
                }
                break;
            case 185:
                {
                    this.TaskSelectAllCheck = target.As<global::Microsoft.UI.Xaml.Controls.CheckBox>();
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)this.TaskSelectAllCheck).Click += this.TaskSelectAll_Click;
                }
                break;
            case 187:
                {
                    global::Microsoft.UI.Xaml.Controls.MenuFlyoutItem element187 = target.As<global::Microsoft.UI.Xaml.Controls.MenuFlyoutItem>();
                    element187.Click += this.TaskActionTerminate_Click;
                }
                break;
            case 188:
                {
                    global::Microsoft.UI.Xaml.Controls.CheckBox element188 = target.As<global::Microsoft.UI.Xaml.Controls.CheckBox>();
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)element188).Click += this.TaskRowCheck_Click;
                }
                break;
            case 189:
                {
                    this.FilterTaskName = target.As<global::Microsoft.UI.Xaml.Controls.TextBox>();
                    this.FilterTaskName.TextChanged += this.TaskFilter_TextChanged;
                }
                break;
            case 190:
                {
                    this.FilterTaskPID = target.As<global::Microsoft.UI.Xaml.Controls.TextBox>();
                    this.FilterTaskPID.TextChanged += this.TaskFilter_TextChanged;
                }
                break;
            case 191:
                {
                    this.FilterTaskUser = target.As<global::Microsoft.UI.Xaml.Controls.TextBox>();
                    this.FilterTaskUser.TextChanged += this.TaskFilter_TextChanged;
                }
                break;
            case 192:
                {
                    this.FilterTaskCPU = target.As<global::Microsoft.UI.Xaml.Controls.TextBox>();
                    this.FilterTaskCPU.TextChanged += this.TaskFilter_TextChanged;
                }
                break;
            case 193:
                {
                    this.FilterTaskMemory = target.As<global::Microsoft.UI.Xaml.Controls.TextBox>();
                    this.FilterTaskMemory.TextChanged += this.TaskFilter_TextChanged;
                }
                break;
            case 194:
                {
                    this.FilterTaskDisk = target.As<global::Microsoft.UI.Xaml.Controls.TextBox>();
                    this.FilterTaskDisk.TextChanged += this.TaskFilter_TextChanged;
                }
                break;
            case 195:
                {
                    this.FilterTaskNetwork = target.As<global::Microsoft.UI.Xaml.Controls.TextBox>();
                    this.FilterTaskNetwork.TextChanged += this.TaskFilter_TextChanged;
                }
                break;
            case 196:
                {
                    this.TotalProcessCountText = target.As<global::Microsoft.UI.Xaml.Controls.TextBlock>();
                }
                break;
            case 197:
                {
                    this.TaskToolbarIcons = target.As<global::Microsoft.UI.Xaml.Controls.StackPanel>();
                }
                break;
            case 198:
                {
                    global::Microsoft.UI.Xaml.Controls.Button element198 = target.As<global::Microsoft.UI.Xaml.Controls.Button>();
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)element198).Click += this.RefreshTasks_Click;
                }
                break;
            case 199:
                {
                    global::Microsoft.UI.Xaml.Controls.Button element199 = target.As<global::Microsoft.UI.Xaml.Controls.Button>();
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)element199).Click += this.TerminateTask_Click;
                }
                break;
            case 200:
                {
                    this.TaskSearchToggleBtn = target.As<global::Microsoft.UI.Xaml.Controls.Button>();
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)this.TaskSearchToggleBtn).Click += this.TaskSearchToggle_Click;
                }
                break;
            case 201:
                {
                    this.TaskExportToggleBtn = target.As<global::Microsoft.UI.Xaml.Controls.Button>();
                }
                break;
            case 202:
                {
                    this.TaskColumnFlyout = target.As<global::Microsoft.UI.Xaml.Controls.Flyout>();
                }
                break;
            case 203:
                {
                    this.TCheckName = target.As<global::Microsoft.UI.Xaml.Controls.CheckBox>();
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)this.TCheckName).Click += this.TaskColumnVisibility_Changed;
                }
                break;
            case 204:
                {
                    this.TCheckPID = target.As<global::Microsoft.UI.Xaml.Controls.CheckBox>();
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)this.TCheckPID).Click += this.TaskColumnVisibility_Changed;
                }
                break;
            case 205:
                {
                    this.TCheckUser = target.As<global::Microsoft.UI.Xaml.Controls.CheckBox>();
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)this.TCheckUser).Click += this.TaskColumnVisibility_Changed;
                }
                break;
            case 206:
                {
                    this.TCheckCPU = target.As<global::Microsoft.UI.Xaml.Controls.CheckBox>();
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)this.TCheckCPU).Click += this.TaskColumnVisibility_Changed;
                }
                break;
            case 207:
                {
                    this.TCheckMem = target.As<global::Microsoft.UI.Xaml.Controls.CheckBox>();
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)this.TCheckMem).Click += this.TaskColumnVisibility_Changed;
                }
                break;
            case 208:
                {
                    this.TCheckDisk = target.As<global::Microsoft.UI.Xaml.Controls.CheckBox>();
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)this.TCheckDisk).Click += this.TaskColumnVisibility_Changed;
                }
                break;
            case 209:
                {
                    this.TCheckNet = target.As<global::Microsoft.UI.Xaml.Controls.CheckBox>();
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)this.TCheckNet).Click += this.TaskColumnVisibility_Changed;
                }
                break;
            case 210:
                {
                    global::Microsoft.UI.Xaml.Controls.MenuFlyoutItem element210 = target.As<global::Microsoft.UI.Xaml.Controls.MenuFlyoutItem>();
                    element210.Click += this.TaskExportPDF_Click;
                }
                break;
            case 211:
                {
                    global::Microsoft.UI.Xaml.Controls.MenuFlyoutItem element211 = target.As<global::Microsoft.UI.Xaml.Controls.MenuFlyoutItem>();
                    element211.Click += this.TaskExportCSV_Click;
                }
                break;
            case 212:
                {
                    this.CommandInputBox = target.As<global::Microsoft.UI.Xaml.Controls.TextBox>();
                    ((global::Microsoft.UI.Xaml.UIElement)this.CommandInputBox).PreviewKeyDown += this.CommandInput_PreviewKeyDown;
                }
                break;
            case 213:
                {
                    this.SendCommandButton = target.As<global::Microsoft.UI.Xaml.Controls.Button>();
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)this.SendCommandButton).Click += this.SendCommand_Click;
                }
                break;
            case 216:
                {
                    this.TerminalBox = target.As<global::Microsoft.UI.Xaml.Controls.TextBox>();
                    ((global::Microsoft.UI.Xaml.UIElement)this.TerminalBox).PreviewKeyDown += this.TerminalBox_PreviewKeyDown;
                }
                break;
            case 217:
                {
                    this.SystemUserBtn = target.As<global::Microsoft.UI.Xaml.Controls.Button>();
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)this.SystemUserBtn).Click += this.SystemUserBtn_Click;
                }
                break;
            case 218:
                {
                    this.TemplateCommandsBtn = target.As<global::Microsoft.UI.Xaml.Controls.Button>();
                }
                break;
            case 219:
                {
                    global::Microsoft.UI.Xaml.Controls.Button element219 = target.As<global::Microsoft.UI.Xaml.Controls.Button>();
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)element219).Click += this.CopyOutput_Click;
                }
                break;
            case 220:
                {
                    global::Microsoft.UI.Xaml.Controls.Button element220 = target.As<global::Microsoft.UI.Xaml.Controls.Button>();
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)element220).Click += this.ClearTerminal_Click;
                }
                break;
            case 221:
                {
                    this.TemplateCommandsFlyout = target.As<global::Microsoft.UI.Xaml.Controls.Flyout>();
                }
                break;
            case 222:
                {
                    this.TemplateCommandList = target.As<global::Microsoft.UI.Xaml.Controls.StackPanel>();
                }
                break;
            case 223:
                {
                    this.TemplateCommandSearch = target.As<global::Microsoft.UI.Xaml.Controls.TextBox>();
                    this.TemplateCommandSearch.TextChanged += this.TemplateCommandSearch_TextChanged;
                }
                break;
            case 224:
                {
                    this.SystemUserFlyout = target.As<global::Microsoft.UI.Xaml.Controls.Flyout>();
                }
                break;
            case 225:
                {
                    this.SysUserLoading = target.As<global::Microsoft.UI.Xaml.Controls.StackPanel>();
                }
                break;
            case 226:
                {
                    this.SysUserList = target.As<global::Microsoft.UI.Xaml.Controls.StackPanel>();
                }
                break;
            case 227:
                {
                    this.SysUserEmpty = target.As<global::Microsoft.UI.Xaml.Controls.TextBlock>();
                }
                break;
            case 228:
                {
                    this.SystemUserLabel = target.As<global::Microsoft.UI.Xaml.Controls.TextBlock>();
                }
                break;
            case 229:
                {
                    this.ADFieldsContainer = target.As<global::Microsoft.UI.Xaml.Controls.StackPanel>();
                }
                break;
            case 230:
                {
                    this.ConnectButton = target.As<global::Microsoft.UI.Xaml.Controls.Button>();
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)this.ConnectButton).Click += this.ConnectButton_Click;
                }
                break;
            case 231:
                {
                    this.ConnectionMessageText = target.As<global::Microsoft.UI.Xaml.Controls.TextBlock>();
                }
                break;
            case 232:
                {
                    this.StatusText = target.As<global::Microsoft.UI.Xaml.Controls.TextBlock>();
                }
                break;
            case 235:
                {
                    this.ConnectProgressRing = target.As<global::Microsoft.UI.Xaml.Controls.ProgressRing>();
                }
                break;
            case 236:
                {
                    this.ConnectButtonText = target.As<global::Microsoft.UI.Xaml.Controls.TextBlock>();
                }
                break;
            case 237:
                {
                    this.PasswordBox = target.As<global::Microsoft.UI.Xaml.Controls.PasswordBox>();
                }
                break;
            case 238:
                {
                    this.UsernameLabel = target.As<global::Microsoft.UI.Xaml.Controls.TextBlock>();
                }
                break;
            case 239:
                {
                    this.UsernameBox = target.As<global::Microsoft.UI.Xaml.Controls.TextBox>();
                }
                break;
            case 240:
                {
                    this.DomainControllerBox = target.As<global::Microsoft.UI.Xaml.Controls.TextBox>();
                }
                break;
            case 241:
                {
                    this.DomainFQDNBox = target.As<global::Microsoft.UI.Xaml.Controls.TextBox>();
                }
                break;
            case 242:
                {
                    this.DomainBox = target.As<global::Microsoft.UI.Xaml.Controls.TextBox>();
                }
                break;
            case 243:
                {
                    this.ADRadioButton = target.As<global::Microsoft.UI.Xaml.Controls.RadioButton>();
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ToggleButton)this.ADRadioButton).Checked += this.NetworkType_Checked;
                }
                break;
            case 244:
                {
                    this.WorkgroupRadioButton = target.As<global::Microsoft.UI.Xaml.Controls.RadioButton>();
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ToggleButton)this.WorkgroupRadioButton).Checked += this.NetworkType_Checked;
                }
                break;
            case 245:
                {
                    this.RemoteComputerBox = target.As<global::Microsoft.UI.Xaml.Controls.TextBox>();
                }
                break;
            case 246:
                {
                    this.WorkstationHeader = target.As<global::Microsoft.UI.Xaml.Controls.TextBlock>();
                }
                break;
            case 247:
                {
                    this.ConnectionInfoPanel = target.As<global::Microsoft.UI.Xaml.Controls.StackPanel>();
                }
                break;
            case 248:
                {
                    this.ConnectionDotIndicator = target.As<global::Microsoft.UI.Xaml.Controls.Border>();
                }
                break;
            case 249:
                {
                    this.ConnectionInfoText = target.As<global::Microsoft.UI.Xaml.Controls.TextBlock>();
                }
                break;
            case 250:
                {
                    this.DisconnectButton = target.As<global::Microsoft.UI.Xaml.Controls.Button>();
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)this.DisconnectButton).Click += this.DisconnectButton_Click;
                }
                break;
            case 253:
                {
                    this.BtnCommandPrompt = target.As<global::Microsoft.UI.Xaml.Controls.Border>();
                    ((global::Microsoft.UI.Xaml.UIElement)this.BtnCommandPrompt).Tapped += this.Nav_Tapped;
                }
                break;
            case 254:
                {
                    this.BtnTaskManager = target.As<global::Microsoft.UI.Xaml.Controls.Border>();
                    ((global::Microsoft.UI.Xaml.UIElement)this.BtnTaskManager).Tapped += this.Nav_Tapped;
                }
                break;
            case 255:
                {
                    this.BtnSoftware = target.As<global::Microsoft.UI.Xaml.Controls.Border>();
                    ((global::Microsoft.UI.Xaml.UIElement)this.BtnSoftware).Tapped += this.Nav_Tapped;
                }
                break;
            case 256:
                {
                    this.BtnServices = target.As<global::Microsoft.UI.Xaml.Controls.Border>();
                    ((global::Microsoft.UI.Xaml.UIElement)this.BtnServices).Tapped += this.Nav_Tapped;
                }
                break;
            }
            this._contentLoaded = true;
        }
    }
}

#pragma warning restore 1591
