using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Animation;
using Microsoft.UI.Xaml.Navigation;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using Windows.Storage;
using Windows.Storage.Pickers;

namespace SolroTo;

/// <summary>
/// Represents the main application window for the SolroTo.
/// </summary>
/// <remarks>MainWindow provides the primary user interface for managing and launching
/// administrative tools. It is typically instantiated at application startup and
/// remains active for the duration of the user session. All user interactions with
/// toolkit features are routed through this window.</remarks>
public sealed partial class MainWindow : Window
{
    /// <summary>
    /// The remote prompt process and its stdin writer are both null until a session starts.
    /// </summary>
    private Process? paexecProcess;
    private StreamWriter? cmdInput;
    /// <summary>
    /// -1 means no protected index has been recorded yet.
    /// </summary>
    private int lastProtectedIndex = -1;
    /// <summary>
    /// All of these flags start false, so no connection, load or background refresh is in progress
    /// at startup.
    /// </summary>
    private bool isConnected = false;
    private bool isServicesRefreshingInBackground = false;
    private bool isLoadingServices = false;
    private bool isLoadingSoftware = false;
    private bool isSoftRefreshingInBackground = false;
    /// <summary>
    /// Null until a task list has been cached.
    /// </summary>
    private List<TaskItem>? cachedTaskList = null;

    /// <summary>Retains the reference to the persistent data process across method calls.</summary>
    private Process? dataProcess = null;

    /// <summary>Persistent <see cref="StreamWriter"/> for the data process stdin.</summary>
    private StreamWriter? dataInput = null;

    /// <summary>Persistent <see cref="StreamReader"/> for the data process stdout.</summary>
    private StreamReader? dataOutput = null;

    /// <summary>Cached credentials captured during the initial remote CMD connect.</summary>
    private string? _cachedIp;
    private string? _cachedUser;
    private string? _cachedPass;

    private DispatcherTimer? _softwareFilterDebounceTimer;
    private bool _softwareFilterPending;

    /// <summary>Timer that flushes accumulated CMD output.</summary>
    private DispatcherTimer? flushTimer;

    /// <summary>
    /// WMIC command for per-process performance data across the entire device.
    /// </summary>
    private const string WmiPerfCommand =
        "wmic path Win32_PerfFormattedData_PerfProc_Process where " +
        "\"Name!='_Total' and Name!='Idle'\" " +
        "get Name,IDProcess,PercentProcessorTime,WorkingSetPrivate,IOReadBytesPersec,IOWriteBytesPersec,IOOtherBytesPersec /format:csv";

    /// <summary>True while a task filter box holds text, so the task list pages over filteredTaskResults.</summary>
    private bool isTaskSearchActive = false;

    // ── Auto-update ──
    private const string UpdateManifestUrl =
        "https://downloads.example/free-tools/freetools_upgrade_1.xml";
    /// <summary>
    /// Identifies this tool's entry in the shared update manifest.
    /// </summary>
    private const string CurrentToolId = "admin-tool";

    /// <summary>
    /// Both are null while no newer version is known.
    /// </summary>
    private string? _updateDownloadUrl = null;
    private string? _updateLatestVersion = null;

    /// <summary>The root grid, whose theme App sets before the window is activated.</summary>
    public Grid RootGridRef => RootGrid;
}
