namespace WinRT.SolroToGenericHelpers
{
  internal static class GlobalVtableLookup
  {
    [global::System.Runtime.CompilerServices.ModuleInitializer]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("WinRT.Interop.Generator", "6.0.0.0")]
    internal static void InitializeGlobalVtableLookup()
    {
      // These run at module load, before any managed object is handed to WinRT, so both lookups
      // are in place for the first crossing.
      global::WinRT.ComWrappersSupport.RegisterTypeComInterfaceEntriesLookup(LookupVtableEntries);
      global::WinRT.ComWrappersSupport.RegisterTypeRuntimeClassNameLookup(LookupRuntimeClassName);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("WinRT.Interop.Generator", "6.0.0.0")]
    private static global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry[] LookupVtableEntries(global::System.Type type)
    {
      // The match uses the type's full name string. Any other type returns null here and gets the
      // default interface set.
      switch (type.ToString())
      {
        case "System.Collections.Specialized.ReadOnlyList":
        case "System.Collections.Specialized.SingleItemReadOnlyList":
          // These lists are exposed through the non-generic IList and IEnumerable interfaces,
          // which XAML can bind to.
          return new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry[] 
          {
            new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry()
            {
              IID = global::ABI.System.Collections.IListMethods.IID,
              Vtable = global::ABI.System.Collections.IListMethods.AbiToProjectionVftablePtr
            },
            new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry()
            {
              IID = global::ABI.System.Collections.IEnumerableMethods.IID,
              Vtable = global::ABI.System.Collections.IEnumerableMethods.AbiToProjectionVftablePtr
            }
          };
      }

      // A null result means this lookup adds nothing for the type.
      return null;
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("WinRT.Interop.Generator", "6.0.0.0")]
    private static string LookupRuntimeClassName(global::System.Type type)
    {
      switch (type.ToString())
      {
        case "System.Collections.Specialized.ReadOnlyList":
        case "System.Collections.Specialized.SingleItemReadOnlyList":
          // This must stay consistent with the interfaces returned in LookupVtableEntries, since
          // XAML treats these lists as bindable vectors.
          return "Microsoft.UI.Xaml.Interop.IBindableVector";
      }

      return null;
    }
  }
}

namespace WinRT.SolroToVtableClasses
{
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("WinRT.Interop.Generator", "6.0.0.0")]
  internal sealed class SolroTo_SolroTo_XamlTypeInfo_XamlMetaDataProviderWinRTTypeDetails : global::WinRT.IWinRTExposedTypeDetails
  {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("WinRT.Interop.Generator", "6.0.0.0")]
    public global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry[] GetExposedInterfaces()
    {
      return new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry[]
      {
        new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry()
        {
          IID = global::ABI.Microsoft.UI.Xaml.Markup.IXamlMetadataProviderMethods.IID,
          Vtable = global::ABI.Microsoft.UI.Xaml.Markup.IXamlMetadataProviderMethods.AbiToProjectionVftablePtr
        },
      };
    }
  }
}


namespace WinRT.SolroToVtableClasses
{
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("WinRT.Interop.Generator", "6.0.0.0")]
  internal sealed class SolroTo_AppWinRTTypeDetails : global::WinRT.IWinRTExposedTypeDetails
  {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("WinRT.Interop.Generator", "6.0.0.0")]
    public global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry[] GetExposedInterfaces()
    {
      // Each entry pairs an interface ID with the vtable the native side calls through. An
      // interface missing here cannot be queried from native code.
      return new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry[]
      {
        new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry()
        {
          IID = global::ABI.Microsoft.UI.Xaml.IApplicationOverridesMethods.IID,
          Vtable = global::ABI.Microsoft.UI.Xaml.IApplicationOverridesMethods.AbiToProjectionVftablePtr
        },
        new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry()
        {
          IID = global::ABI.Microsoft.UI.Xaml.Markup.IXamlMetadataProviderMethods.IID,
          Vtable = global::ABI.Microsoft.UI.Xaml.Markup.IXamlMetadataProviderMethods.AbiToProjectionVftablePtr
        },
      };
    }
  }
}


namespace WinRT.SolroToVtableClasses
{
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("WinRT.Interop.Generator", "6.0.0.0")]
  internal sealed class SolroTo_SolroTo_XamlTypeInfo_XamlUserTypeWinRTTypeDetails : global::WinRT.IWinRTExposedTypeDetails
  {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("WinRT.Interop.Generator", "6.0.0.0")]
    public global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry[] GetExposedInterfaces()
    {
      return new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry[]
      {
        new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry()
        {
          IID = global::ABI.Microsoft.UI.Xaml.Markup.IXamlTypeMethods.IID,
          Vtable = global::ABI.Microsoft.UI.Xaml.Markup.IXamlTypeMethods.AbiToProjectionVftablePtr
        },
      };
    }
  }
}


namespace WinRT.SolroToVtableClasses
{
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("WinRT.Interop.Generator", "6.0.0.0")]
  internal sealed class SolroTo_SolroTo_XamlTypeInfo_XamlMemberWinRTTypeDetails : global::WinRT.IWinRTExposedTypeDetails
  {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("WinRT.Interop.Generator", "6.0.0.0")]
    public global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry[] GetExposedInterfaces()
    {
      return new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry[]
      {
        new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry()
        {
          IID = global::ABI.Microsoft.UI.Xaml.Markup.IXamlMemberMethods.IID,
          Vtable = global::ABI.Microsoft.UI.Xaml.Markup.IXamlMemberMethods.AbiToProjectionVftablePtr
        },
      };
    }
  }
}


namespace WinRT.SolroToVtableClasses
{
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("WinRT.Interop.Generator", "6.0.0.0")]
  internal sealed class SolroTo_MainWindowWinRTTypeDetails : global::WinRT.IWinRTExposedTypeDetails
  {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("WinRT.Interop.Generator", "6.0.0.0")]
    public global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry[] GetExposedInterfaces()
    {
      return new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry[]
      {
        new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry()
        {
          IID = global::ABI.Microsoft.UI.Xaml.Markup.IComponentConnectorMethods.IID,
          Vtable = global::ABI.Microsoft.UI.Xaml.Markup.IComponentConnectorMethods.AbiToProjectionVftablePtr
        },
      };
    }
  }
}


namespace SolroTo
{
  using global::System;
  using global::System.ComponentModel;
  using global::System.Runtime.InteropServices;
  using global::Microsoft.UI.Xaml;
  using global::Microsoft.UI.Xaml.Navigation;
  using global::Microsoft.UI.Xaml.Markup;
  using SolroTo.SolroTo_XamlTypeInfo;
/// <summary>
/// The class name is reported to WinRT as the overrides interface. The exposed interfaces come from
/// SolroTo_AppWinRTTypeDetails.
/// </summary>
[global::WinRT.WinRTRuntimeClassNameAttribute("Microsoft.UI.Xaml.IApplicationOverrides")]
[global::WinRT.WinRTExposedTypeAttribute(typeof(global::WinRT.SolroToVtableClasses.SolroTo_AppWinRTTypeDetails))]
    public partial class App : global::Microsoft.UI.Xaml.Application, Microsoft.UI.Xaml.Markup.IXamlMetadataProvider
    {
        /// <summary>
        /// The field keeps a reference to the main window for the app's lifetime.
        /// </summary>
        private MainWindow? _window;
        // Suppress Warning CS0169: The compiler emits a warning saying that this field is never used. This is because in some generated files Bindings are 
        // not used. We suppress the warning because the unused field could not have been foreseen by the CsWinRT source generators.
        #pragma warning disable 0169
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", "3.0.0.2602")]
        private bool _contentLoaded;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", "3.0.0.2602")]
        private SolroTo_XamlTypeInfo.XamlMetaDataProvider __appProvider;
        #pragma warning restore 0169

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        private static extern int MessageBox(IntPtr hWnd, string text, string caption, uint type);

        public App()
        {
            // App.xaml is loaded before the handlers below are attached, so a failure while
            // loading it reaches neither handler.
            this.InitializeComponent();
            
            // Setup absolute last-resort exception catcher
            this.UnhandledException += App_UnhandledException;
            // This is a static event. Each App instance adds another subscription, and each one
            // would show its own dialog.
            global::System.Threading.Tasks.TaskScheduler.UnobservedTaskException += TaskScheduler_UnobservedTaskException;
        }

        private void TaskScheduler_UnobservedTaskException(object sender, global::System.Threading.Tasks.UnobservedTaskExceptionEventArgs e)
        {
            // Marks the exception as observed, so the runtime's escalation policy for unobserved
            // task exceptions does not apply to it. The dialog below is only for reporting.
            e.SetObserved();
            // Task faults arrive wrapped in an AggregateException. Only the first inner exception
            // is shown. The aggregate itself is used only when it has no inner exception.
            var ex = e.Exception.InnerException ?? e.Exception;
            // A zero owner handle leaves the box unparented from the main window. 0x00000010 adds
            // the error icon to a single OK button. This event is raised when a faulted task is
            // collected, and the call blocks that thread until the user dismisses the box.
            MessageBox(IntPtr.Zero, "An unexpected background error occurred:\n\n" + ex.Message + "\n\n" + ex.StackTrace, "IxsaVel Admin Tools - Error", 0x00000010);
        }

        private void App_UnhandledException(object sender, Microsoft.UI.Xaml.UnhandledExceptionEventArgs e)
        {
            // The app keeps running after the dialog closes. Whatever the failed operation left
            // half-done stays that way.
            e.Handled = true; // Try to prevent fatal crash
            // A null Exception makes the stack-trace part an empty string rather than throwing, so
            // e.Message is the only detail always present.
            MessageBox(IntPtr.Zero, "An unexpected error occurred:\n\n" + e.Message + "\n\n" + e.Exception?.StackTrace, "IxsaVel Admin Tools - Error", 0x00000010);
        }
        

        /// <summary>
        /// InitializeComponent()
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", "3.0.0.2602")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent()
        {
            if (_contentLoaded)
                return;

            _contentLoaded = true;

            var resourceLocator = new global::System.Uri("ms-appx:///App.xaml");

            global::Microsoft.UI.Xaml.Application.LoadComponent(this, resourceLocator);
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", "3.0.0.2602")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private SolroTo_XamlTypeInfo.XamlMetaDataProvider _AppProvider
        {
            get
            {
                // The provider is created on first use. There is no locking, so the first call is
                // expected on the UI thread.
                if(__appProvider == null)
                {
                    __appProvider = new SolroTo_XamlTypeInfo.XamlMetaDataProvider();
                }
                return __appProvider;
            }
        }


        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", "3.0.0.2602")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::Microsoft.UI.Xaml.Markup.IXamlType GetXamlType(global::System.Type type)
        {
            return _AppProvider.GetXamlType(type);
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", "3.0.0.2602")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::Microsoft.UI.Xaml.Markup.IXamlType GetXamlType(string fullName)
        {
            return _AppProvider.GetXamlType(fullName);
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", "3.0.0.2602")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::Microsoft.UI.Xaml.Markup.XmlnsDefinition[] GetXmlnsDefinitions()
        {
            return _AppProvider.GetXmlnsDefinitions();
        }
    }

    /// <summary>
    /// Only UserName raises PropertyChanged. Changes to any other property after the row is bound
    /// do not reach the UI until the row is rebound.
    /// </summary>
    public class TaskItem : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged(string propertyName) => 
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        /// <summary>
        /// Text properties start as empty strings so bindings never receive null.
        /// </summary>
        public string ProcessName { get; set; } = "";
        public string PID { get; set; } = "";
        private string _userName = "";
        public string UserName { get => _userName; set { _userName = value; NotifyPropertyChanged(nameof(UserName)); } }
        public string MemUsage { get; set; } = "";
        public string SessionName { get; set; } = "";
        public string SessionId { get; set; } = "";
        public string ExePath { get; set; } = "";
        public string OSName { get; set; } = "";
        public string CPU { get; set; } = "";
        public string Disk { get; set; } = "";
        public string Network { get; set; } = "";
        
        /// <summary>
        /// The per-row visibility flags drive column hiding. Their default value is Visible, so
        /// every column shows until a flag is set.
        /// </summary>
        public Microsoft.UI.Xaml.Visibility NameVis { get; set; }
        public Microsoft.UI.Xaml.Visibility PIDVis { get; set; }
        public Microsoft.UI.Xaml.Visibility UserVis { get; set; }
        public Microsoft.UI.Xaml.Visibility CPUVis { get; set; }
        public Microsoft.UI.Xaml.Visibility MemVis { get; set; }
        public Microsoft.UI.Xaml.Visibility DiskVis { get; set; }
        public Microsoft.UI.Xaml.Visibility NetVis { get; set; }
        public bool IsSelected { get; set; }
    }

    public class SoftwareItem
    {
        public string Index { get; set; } = "";
        public string Name { get; set; } = "";
        public string Version { get; set; } = "";
        public string Manufacturer { get; set; } = "";
        public string Compatibility { get; set; } = "";
        public string InstalledLocation { get; set; } = "";
        public string Source { get; set; } = "";
        public string InstalledOn { get; set; } = "";
        public string InstallDate { get; set; } = "";
        /// <summary>
        /// A value of 0 is indistinguishable from an unknown size.
        /// </summary>
        public long EstimatedSizeKB { get; set; }
        public string UninstallString { get; set; } = "";
        /// <summary>
        /// New rows report INSTALLED until a status is assigned.
        /// </summary>
        public string Status { get; set; } = "INSTALLED";
        
        public Microsoft.UI.Xaml.Visibility NameVis { get; set; }
        public Microsoft.UI.Xaml.Visibility VersionVis { get; set; }
        public Microsoft.UI.Xaml.Visibility ManVis { get; set; }
        public Microsoft.UI.Xaml.Visibility CompVis { get; set; }
        public Microsoft.UI.Xaml.Visibility LocVis { get; set; }
        public Microsoft.UI.Xaml.Visibility SrcVis { get; set; }
        public Microsoft.UI.Xaml.Visibility InstVis { get; set; }
        public Microsoft.UI.Xaml.Visibility UninstVis { get; set; }
        public Microsoft.UI.Xaml.Visibility StatVis { get; set; }
    }

    /// <summary>Per-process figures from the WMI perf query, merged into a task row by PID.</summary>
    public class PerfData
    {
        public ulong CpuPercent { get; set; }
        public ulong MemoryBytes { get; set; }
        public ulong DiskBytesPerSec { get; set; }
        public ulong NetworkBytesPerSec { get; set; }
    }

    /// <summary>One entry of the command prompt's template commands flyout.</summary>
    public class TemplateCmd
    {
        public string Category { get; set; } = "";
        public string DisplayName { get; set; } = "";
        public string Command { get; set; } = "";
    }

    public class ServiceItem
    {
        public string DisplayName { get; set; } = "";
        public string ServiceName { get; set; } = "";
        public string Description { get; set; } = "";
        public string Status { get; set; } = "";
        public string StartupType { get; set; } = "";
        public string LogOnAs { get; set; } = "";
        
        /// <summary>
        /// Only "Running", in any letter case, gives green (29,158,117). Every other value,
        /// including an empty string, gives red (226,75,74). Status must not be null, or this
        /// getter throws. A new brush is created on every read.
        /// </summary>
        public Microsoft.UI.Xaml.Media.SolidColorBrush StatusColor => 
            Status.Equals("Running", System.StringComparison.OrdinalIgnoreCase) ? 
            new Microsoft.UI.Xaml.Media.SolidColorBrush(Windows.UI.Color.FromArgb(255, 29, 158, 117)) : 
            new Microsoft.UI.Xaml.Media.SolidColorBrush(Windows.UI.Color.FromArgb(255, 226, 75, 74));

        /// <summary>
        /// Uses the same test as StatusColor, with light green (234,243,222) or light pink
        /// (252,235,235). Neither colour raises change notification, so a status change shows only
        /// after the row is rebound.
        /// </summary>
        public Microsoft.UI.Xaml.Media.SolidColorBrush StatusBgColor => 
            Status.Equals("Running", System.StringComparison.OrdinalIgnoreCase) ? 
            new Microsoft.UI.Xaml.Media.SolidColorBrush(Windows.UI.Color.FromArgb(255, 234, 243, 222)) : 
            new Microsoft.UI.Xaml.Media.SolidColorBrush(Windows.UI.Color.FromArgb(255, 252, 235, 235));
    }
}
