/*
 * Runs the services tab and the task manager tab of the main window, and the CSV, Excel and PDF
 * exports that they share with the software inventory. Each tab fetches text from the connected
 * machine through RunViaDataShell, or RunRemoteCommandFast for a cold task load, and parses it
 * into item lists. The full list is kept in fields with a timestamp (allServices, or
 * cachedTaskList and allFetchedTasks), and one page of it is copied into the bound collection
 * filteredServices or allTasks. Service and process actions run a remote command and then reload
 * the list. Exports build string rows from the in-memory lists, ask for a path with a save picker,
 * and write the file off the UI thread.
 */
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Windowing;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Threading.Tasks;
using Windows.Storage.Pickers;
using WinRT.Interop;

namespace SolroTo
{
    public sealed partial class MainWindow : Window
    {
        // --- Services Tab: Helper Methods ---
        private void ApplyServicesFilter()
        {
            // Calls made while these named controls are still null do nothing. Only these two are
            // checked, and the other four filter boxes are read right after.
            if (FilterSvcName == null || ServicesStatusBar == null) return;
            
            // Each query is lowercased once here, and each field is lowercased in the predicate,
            // so every match is a case-insensitive substring test. A blank or whitespace-only box
            // is not used as a filter.
            var qName = FilterSvcName.Text.ToLowerInvariant();
            var qDesc = FilterSvcDesc.Text.ToLowerInvariant();
            var qStatus = FilterSvcStatus.Text.ToLowerInvariant();
            var qStartup = FilterSvcStartup.Text.ToLowerInvariant();
            var qLogOn = FilterSvcLogOn.Text.ToLowerInvariant();

            // A service is kept only if it matches every non-blank box. For example, name "spool"
            // with status "run" keeps a running "Print Spooler" and drops it when it is stopped.
            // The name box also matches the short service name.
            var filtered = this.allServices.Where(s => {
                bool pass = true;
                // ParseServicesJson turns missing or null JSON values into "", so these fields are
                // never null for items it built.
                if (!string.IsNullOrWhiteSpace(qName) && !(s.DisplayName.ToLowerInvariant().Contains(qName) || s.ServiceName.ToLowerInvariant().Contains(qName))) pass = false;
                if (!string.IsNullOrWhiteSpace(qDesc) && !s.Description.ToLowerInvariant().Contains(qDesc)) pass = false;
                if (!string.IsNullOrWhiteSpace(qStatus) && !s.Status.ToLowerInvariant().Contains(qStatus)) pass = false;
                if (!string.IsNullOrWhiteSpace(qStartup) && !s.StartupType.ToLowerInvariant().Contains(qStartup)) pass = false;
                if (!string.IsNullOrWhiteSpace(qLogOn) && !s.LogOnAs.ToLowerInvariant().Contains(qLogOn)) pass = false;
                return pass;
            }).ToList();

            // filteredServices holds only the current page. With page 3 and a page size of 50,
            // skip is 100 and items 100 to 149 are copied, or fewer on the last page. A page past
            // the end copies nothing.
            this.filteredServices.Clear();
            int skip = (currentServicesPage - 1) * servicesPageSize;
            for (int i = skip; i < Math.Min(skip + servicesPageSize, filtered.Count); i++)
            {
                this.filteredServices.Add(filtered[i]);
            }

            // The label and the status bar count every service that passes the filter, not just
            // the rows on this page.
            UpdateServicesPagination(filtered.Count);
            ServicesStatusBar.Text = $"Loaded {filtered.Count} services.";
        }

        /// <summary>
        /// Shows a 1-based, inclusive range for the current page, taken from the filtered total
        /// that is passed in.
        /// </summary>
        private void UpdateServicesPagination(int totalCount)
        {
            if (ServicesPaginationText == null) return;
            if (totalCount == 0)
            {
                ServicesPaginationText.Text = "0 - 0 of 0";
                return;
            }
            // With a page size of 50 and 120 matches, page 2 gives "51 - 100 of 120" and page 3
            // gives "101 - 120 of 120".
            int start = (currentServicesPage - 1) * servicesPageSize + 1;
            int end = Math.Min(currentServicesPage * servicesPageSize, totalCount);
            ServicesPaginationText.Text = $"{start} - {end} of {totalCount}";
        }

        // --- Services Tab: Data Loading ---
        /// <summary>
        /// Same pattern as LoadTaskManager: services younger than servicesCacheExpirySeconds show
        /// at once, older ones show and are then refreshed in the background, and with none the
        /// list is loaded from the remote machine.
        /// </summary>
        private void EnsureServicesLoaded()
        {
            // Unlike the task tab, losing the connection keeps allServices, so the old list is
            // shown again on the next connected visit until it is refreshed.
            if (!isConnected)
            {
                ServicesLoading.Visibility = Visibility.Collapsed;
                ServicesListView.Visibility = Visibility.Collapsed;
                ServicesNotConnected.Visibility = Visibility.Visible;
                return;
            }

            ServicesNotConnected.Visibility = Visibility.Collapsed;
            // An empty list means nothing has loaded yet, or the last fetch returned nothing, so a
            // full load with the spinner runs instead of showing the cache.
            if (allServices.Count == 0)
            {
                LoadServices();
                return;
            }

            ServicesListView.Visibility = Visibility.Visible;
            // The cached list is filtered and shown before any refresh starts, so the tab never
            // waits on the remote machine when a list exists.
            ApplyServicesFilter();
            // A stale list is replaced by one background fetch at a time, and none while a load
            // is already running.
            if ((DateTime.Now - servicesCacheTimestamp).TotalSeconds >= servicesCacheExpirySeconds
                && !isServicesRefreshingInBackground && !isLoadingServices)
            {
                ServicesStatusBar.Text = $"Showing cached data ({allServices.Count}). Refreshing...";
                // The task is discarded. FetchServices catches its own errors, so nothing escapes
                // from this call.
                _ = RefreshServicesInBackground();
            }
        }

        /// <summary>
        /// The flag covers the whole fetch, so EnsureServicesLoaded won't start a second background
        /// refresh while this one runs. It does not block LoadServices.
        /// </summary>
        private async Task RefreshServicesInBackground()
        {
            isServicesRefreshingInBackground = true;
            await FetchServices();
            isServicesRefreshingInBackground = false;
        }

        /// <summary>
        /// Always fetches, so the service actions and Refresh show the current state.
        /// </summary>
        private async void LoadServices()
        {
            // A second call while a load is running returns at once. The action handlers below
            // rely on this call, so a start, stop or restart that finishes during a load does not
            // trigger a second reload.
            if (!isConnected || isLoadingServices) return;
            isLoadingServices = true;
            ServicesListView.Visibility = Visibility.Collapsed;
            ServicesLoadingText.Text = "Loading services...";
            ServicesLoading.Visibility = Visibility.Visible;

            await FetchServices();

            ServicesLoading.Visibility = Visibility.Collapsed;
            ServicesListView.Visibility = Visibility.Visible;
            isLoadingServices = false;
        }

        /// <summary>
        /// Fetches every service through the data shell, stamps the cache and shows page 1. A
        /// failed fetch (no services or an error) is reported and the list shown stays as it was.
        /// </summary>
        private async Task FetchServices()
        {
            try
            {
                // Six properties of every Win32_Service instance are fetched as compressed JSON.
                // ParseServicesJson maps State, StartMode and StartName to Status, StartupType and
                // LogOnAs.
                string raw = await RunViaDataShell("powershell -NoProfile -NonInteractive -ExecutionPolicy Bypass -Command \"Get-CimInstance Win32_Service | Select-Object Name,DisplayName,Description,State,StartMode,StartName | ConvertTo-Json -Compress\"");
                var items = ParseServicesJson(raw);
                // The old list and its timestamp are kept, so a stale cache stays stale and the
                // next EnsureServicesLoaded tries again.
                if (items.Count == 0)
                {
                    ServicesStatusBar.Text = "Could not load services: no data returned.";
                    return;
                }
                // The list is replaced as a whole and the page goes back to 1, while the filter
                // text is kept and applied again to the new data.
                allServices = items;
                servicesCacheTimestamp = DateTime.Now;
                currentServicesPage = 1;
                ApplyServicesFilter();
                ServicesToolbarIcons.Visibility = Visibility.Visible;
                TotalServicesCountText.Text = $"Total services: {allServices.Count}";
            }
            catch (Exception ex)
            {
                ServicesStatusBar.Text = $"Could not load services: {ex.Message}";
            }
        }

        /// <summary>
        /// Parses ConvertTo-Json output of Win32_Service: an array, or one object for a single
        /// service. Prompt lines are dropped first, then only the text from the first [ or { to
        /// the last ] or } is read. Null values become "", and no JSON gives an empty list.
        /// </summary>
        private static List<ServiceItem> ParseServicesJson(string output)
        {
            var list = new List<ServiceItem>();
            // Also reached when the shell returns nothing. FetchServices then reports "no data
            // returned".
            if (string.IsNullOrWhiteSpace(output)) return list;

            // Prompt lines are removed before the brackets are searched for, so brackets in a
            // prompt line don't move the start or end of the JSON.
            var text = string.Join("\n", output.Split('\n').Where(l => !PromptLineRegex.IsMatch(l)));
            // For "x [{...},{...}] y" this keeps "[{...},{...}]". JSON that is still malformed
            // makes JsonDocument.Parse throw, and FetchServices reports that exception.
            int start = text.IndexOfAny(new[] { '[', '{' });
            int end = text.LastIndexOfAny(new[] { ']', '}' });
            if (start < 0 || end < start) return list;

            using var doc = JsonDocument.Parse(text.Substring(start, end - start + 1));
            var root = doc.RootElement;
            // With one service, ConvertTo-Json writes a bare object instead of an array, so the
            // object is wrapped to give a one-row list.
            var rows = root.ValueKind == JsonValueKind.Array ? root.EnumerateArray().ToArray() : new[] { root };
            // A missing or null property becomes "". A string gives its text, and any other JSON
            // value gives its raw JSON text.
            static string Get(JsonElement e, string name) =>
                e.TryGetProperty(name, out var v) && v.ValueKind != JsonValueKind.Null ? v.ToString() : "";
            foreach (var row in rows)
            {
                list.Add(new ServiceItem
                {
                    DisplayName = Get(row, "DisplayName"),
                    ServiceName = Get(row, "Name"),
                    Description = Get(row, "Description"),
                    Status = Get(row, "State"),
                    StartupType = Get(row, "StartMode"),
                    LogOnAs = Get(row, "StartName")
                });
            }

            // Sorted by display name, as the tasks are by image name.
            return list.OrderBy(s => s.DisplayName).ToList();
        }

        /// <summary>
        /// Doubles each single quote, so a name can sit inside the single-quoted -Name argument.
        /// For example, a'b becomes a''b. Null becomes "".
        /// </summary>
        private static string EscapeServiceNameForPs(string name)
        {
            return (name ?? "").Replace("'", "''");
        }

        // --- Services Tab: UI Event Handlers ---
        private void ServicesPageSize_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Returns while the pagination text is still null, before the page has been set up.
            if (ServicesPaginationText == null) return;
            // The page size comes from the selected item's text. An item whose text is not a whole
            // number changes nothing.
            if (ServicesPageSizeCombo?.SelectedItem is ComboBoxItem item)
            {
                if (int.TryParse(item.Content?.ToString(), out int size))
                {
                    // The page goes back to 1 because the old page number may lie past the end at
                    // the new size.
                    this.servicesPageSize = size;
                    this.currentServicesPage = 1;
                    ApplyServicesFilter();
                }
            }
        }

        private void ServicesPrevPage_Click(object sender, RoutedEventArgs e)
        {
            if (currentServicesPage > 1)
            {
                currentServicesPage--;
                ApplyServicesFilter();
            }
        }

        private void ServicesNextPage_Click(object sender, RoutedEventArgs e)
        {
            // Counts matches with the same rules as ApplyServicesFilter. The two must stay in
            // step, or Next could go past the last page or stop one page early. Unlike that
            // method, a null box counts as empty here.
            var qName = FilterSvcName?.Text.ToLowerInvariant() ?? "";
            var qDesc = FilterSvcDesc?.Text.ToLowerInvariant() ?? "";
            var qStatus = FilterSvcStatus?.Text.ToLowerInvariant() ?? "";
            var qStartup = FilterSvcStartup?.Text.ToLowerInvariant() ?? "";
            var qLogOn = FilterSvcLogOn?.Text.ToLowerInvariant() ?? "";

            var totalCount = this.allServices.Count(s => {
                bool pass = true;
                if (!string.IsNullOrWhiteSpace(qName) && !(s.DisplayName.ToLowerInvariant().Contains(qName) || s.ServiceName.ToLowerInvariant().Contains(qName))) pass = false;
                if (!string.IsNullOrWhiteSpace(qDesc) && !s.Description.ToLowerInvariant().Contains(qDesc)) pass = false;
                if (!string.IsNullOrWhiteSpace(qStatus) && !s.Status.ToLowerInvariant().Contains(qStatus)) pass = false;
                if (!string.IsNullOrWhiteSpace(qStartup) && !s.StartupType.ToLowerInvariant().Contains(qStartup)) pass = false;
                if (!string.IsNullOrWhiteSpace(qLogOn) && !s.LogOnAs.ToLowerInvariant().Contains(qLogOn)) pass = false;
                return pass;
            });

            // With a page size of 50 and 101 matches, page 2 moves on to page 3, which shows one
            // row. With exactly 100 matches it stays on page 2.
            if ((currentServicesPage * servicesPageSize) < totalCount)
            {
                currentServicesPage++;
                ApplyServicesFilter();
            }
        }

        private void ServicesSearchBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Any change to the filter text goes back to page 1, so a narrower filter never leaves
            // the view on an empty page.
            currentServicesPage = 1;
            ApplyServicesFilter();
        }

        private void ServicesSearchToggle_Click(object sender, RoutedEventArgs e)
        {
            // Hiding the search area clears all five boxes and refilters, so no filter stays in
            // effect while its box is hidden.
            ServicesSearchArea.Visibility = ServicesSearchArea.Visibility == Visibility.Visible ? Visibility.Collapsed : Visibility.Visible;
            if (ServicesSearchArea.Visibility == Visibility.Visible)
            {
                FilterSvcName.Focus(FocusState.Programmatic);
            }
            else
            {
                FilterSvcName.Text = "";
                FilterSvcDesc.Text = "";
                FilterSvcStatus.Text = "";
                FilterSvcStartup.Text = "";
                FilterSvcLogOn.Text = "";
                ApplyServicesFilter();
            }
        }

        private void ServicesRefreshBtn_Click(object sender, RoutedEventArgs e)
        {
            // Always fetches, ignoring the cache age.
            LoadServices();
        }

        private async void ServiceActionStart_Click(object sender, RoutedEventArgs e)
        {
            // The flyout item inherits the row's DataContext, so the clicked row's ServiceItem
            // comes with the click.
            if (sender is MenuFlyoutItem item && item.DataContext is ServiceItem svc)
            {
                ServicesStatusBar.Text = $"Starting '{svc.DisplayName}'...";
                // The command's output is not read. The result shows only in the reloaded list,
                // and a failure shows as an unchanged status.
                await RunViaDataShell($"powershell -NoProfile -NonInteractive -ExecutionPolicy Bypass -Command \"Start-Service -Name '{EscapeServiceNameForPs(svc.ServiceName)}'\"");
                LoadServices();
            }
        }

        private async void ServiceActionStop_Click(object sender, RoutedEventArgs e)
        {
            if (sender is MenuFlyoutItem item && item.DataContext is ServiceItem svc)
            {
                ServicesStatusBar.Text = $"Stopping '{svc.DisplayName}'...";
                await RunViaDataShell($"powershell -NoProfile -NonInteractive -ExecutionPolicy Bypass -Command \"Stop-Service -Name '{EscapeServiceNameForPs(svc.ServiceName)}' -Force\"");
                LoadServices();
            }
        }

        private async void ServiceActionRestart_Click(object sender, RoutedEventArgs e)
        {
            if (sender is MenuFlyoutItem item && item.DataContext is ServiceItem svc)
            {
                ServicesStatusBar.Text = $"Restarting '{svc.DisplayName}'...";
                await RunViaDataShell($"powershell -NoProfile -NonInteractive -ExecutionPolicy Bypass -Command \"Restart-Service -Name '{EscapeServiceNameForPs(svc.ServiceName)}' -Force\"");
                LoadServices();
            }
        }
        
        private async void ServicesExportPDF_Click(object sender, RoutedEventArgs e) { await ExportServices("pdf"); }
        private async void ServicesExportCSV_Click(object sender, RoutedEventArgs e) { await ExportServices("csv"); }

        /// <summary>
        /// Each checkbox's text picks a column. Hiding it sets the grid column width to 0 and
        /// collapses its header, and showing it restores the fixed star or pixel width. Text that
        /// matches no case changes no column.
        /// </summary>
        private void ServicesColumnVisibility_Changed(object sender, RoutedEventArgs e)
        {
            if (sender is CheckBox cb)
            {
                string? header = cb.Content as string;
                if (header == null) return;

                bool isVisible = cb.IsChecked == true;
                Visibility vis = isVisible ? Visibility.Visible : Visibility.Collapsed;
                
                switch(header) 
                {
                    case "Name": 
                        SvcCol0.Width = isVisible ? new GridLength(2.5, GridUnitType.Star) : new GridLength(0); 
                        SvcH_Name.Visibility = vis; 
                        break;
                    case "Description": 
                        SvcCol1.Width = isVisible ? new GridLength(3, GridUnitType.Star) : new GridLength(0); 
                        SvcH_Desc.Visibility = vis; 
                        break;
                    case "Status": 
                        SvcCol2.Width = isVisible ? new GridLength(1, GridUnitType.Star) : new GridLength(0); 
                        SvcH_Status.Visibility = vis; 
                        break;
                    case "Startup Type": 
                        SvcCol3.Width = isVisible ? new GridLength(1, GridUnitType.Star) : new GridLength(0); 
                        SvcH_Startup.Visibility = vis; 
                        break;
                    case "Log On As": 
                        SvcCol4.Width = isVisible ? new GridLength(1.5, GridUnitType.Star) : new GridLength(0); 
                        SvcH_LogOn.Visibility = vis; 
                        break;
                    case "Action": 
                        SvcCol5.Width = isVisible ? new GridLength(80) : new GridLength(0); 
                        SvcH_Action.Visibility = vis; 
                        break;
                }
                if (ServicesListView != null)
                {
                    // Setting ItemsSource to null and back makes the list view build its rows
                    // again, so they are laid out with the new column widths.
                    var s = ServicesListView.ItemsSource;
                    ServicesListView.ItemsSource = null;
                    ServicesListView.ItemsSource = s;
                }
            }
        }

        // --- Task Manager Tab: Data Loading ---
        private void RefreshTasks_Click(object sender, RoutedEventArgs e)
        {
            LoadTaskManager();
        }

        private void TerminateTask_Click(object sender, RoutedEventArgs e)
        {
            // The checked rows of the list being shown, as in UpdateTaskPagination.
            var sourceList = isTaskSearchActive ? filteredTaskResults : allFetchedTasks;
            // Only rows with IsSelected set are ended. The check state is kept on each TaskItem in
            // the source list, not only on the current page.
            var pids = sourceList.Where(t => t.IsSelected).Select(t => t.PID).ToList();
            if (pids.Count == 0)
            {
                TaskStatusBar.Text = "No process selected. Check the processes to end first.";
                return;
            }
            TerminateProcesses(pids);
        }

        private void TaskActionTerminate_Click(object sender, RoutedEventArgs e)
        {
            if (sender is MenuFlyoutItem item && item.DataContext is TaskItem task)
            {
                // Ends just the process of the row whose menu was opened, whatever is checked.
                TerminateProcesses(new List<string> { task.PID });
            }
        }

        /// <summary>
        /// Ends the processes with one `taskkill /F /PID a /PID b ...`, then drops the cache so
        /// the list is fetched again instead of showing the ended processes for 30 seconds.
        /// </summary>
        private async void TerminateProcesses(List<string> pids)
        {
            TaskStatusBar.Text = $"Ending {pids.Count} process(es)...";
            // For PIDs 12 and 34, this runs "taskkill /F /PID 12 /PID 34".
            string result = await RunViaDataShell("taskkill /F" + string.Concat(pids.Select(p => $" /PID {p}")));
            // Output lines are trimmed, and blank and prompt lines are dropped. The rest are
            // joined into one status line.
            var lines = result.Split('\n').Select(l => l.Trim()).Where(l => l.Length > 0 && !PromptLineRegex.IsMatch(l)).ToList();
            TaskStatusBar.Text = lines.Count > 0 ? string.Join(" ", lines) : $"taskkill gave no answer for PID {string.Join(", ", pids)}.";
            cachedTaskList = null;
            LoadTaskManager();
        }

        /// <summary>
        /// Smart task manager loading:
        /// 1. If cache exists  → show instantly, refresh in background if stale
        /// 2. If no cache      → load from remote using ONLY 2 batch commands
        /// </summary>
        private void LoadTaskManager()
        {
            // The cache is cleared here, so the next connection fetches a new list and never shows
            // the last machine's processes.
            if (!isConnected)
            {
                TasksLoading.Visibility = Visibility.Collapsed;
                TasksListView.Visibility = Visibility.Collapsed;
                TasksNotConnected.Visibility = Visibility.Visible;
                cachedTaskList = null;
                return;
            }

            TasksNotConnected.Visibility = Visibility.Collapsed;

            bool hasCache = cachedTaskList != null;
            // For example, with an expiry of 30 seconds, a list 12 seconds old is only shown,
            // while one 45 seconds old is shown and then refreshed.
            bool cacheFresh = hasCache && (DateTime.Now - cachedTaskTimestamp).TotalSeconds < taskCacheExpirySeconds;


            if (hasCache)
            {
                var sw = Stopwatch.StartNew();
                // hasCache makes this non-null. allFetchedTasks and cachedTaskList then point to
                // the same list.
                allFetchedTasks = cachedTaskList!;
                // Showing the cache ends any search and goes back to page 1, as a fresh fetch
                // does.
                isTaskSearchActive = false;
                filteredTaskResults.Clear();
                currentTaskPage = 1;
                UpdateTaskPagination();
                TasksLoading.Visibility = Visibility.Collapsed;
                TasksListView.Visibility = Visibility.Visible;
                TaskToolbarIcons.Visibility = Visibility.Visible;
                TotalProcessCountText.Text = $"Total process: {allFetchedTasks.Count}";
                TaskStatusBar.Text = cacheFresh
                    ? $"Ready. Found {allFetchedTasks.Count} processes (cached)."
                    : $"Showing cached data ({allFetchedTasks.Count}). Refreshing...";
                sw.Stop();
                LogTaskPerf("TaskCacheRender", sw.ElapsedMilliseconds, $"count={allFetchedTasks.Count}; fresh={cacheFresh}");

                // The cached list stays on screen until the refresh replaces it in a single UI
                // step.
                if (!cacheFresh)
                {
                    LogTaskPerf("TaskBackgroundRefresh", 0, "started due to stale cache");
                    _ = RefreshTasksInBackground();
                }
            }
            else
            {
                TasksListView.Visibility = Visibility.Collapsed;
                TasksLoading.Visibility = Visibility.Visible;
                TaskStatusBar.Text = "Fetching process list...";
                LogTaskPerf("TaskColdLoad", 0, "no cache available");
                // With no cache, the list is hidden behind the loading panel until LoadProcessList
                // fills it.
                LoadProcessList();
            }
        }

        /// <summary>
        /// Silent background refresh: fetches data using ONLY 2 remote commands:
        /// 1. tasklist /fo csv /nh /v    (proc list, user, mem)
        /// 2. WmiPerfCommand             (CPU/IO per PID)
        /// Both run concurrently.
        /// </summary>
        private async Task RefreshTasksInBackground()
        {
            // Any failure, including one from either command, is only logged. The cache, the list
            // on screen and the "Refreshing..." status stay as they were.
            try
            {
                var fetchSw = Stopwatch.StartNew();
                // Both commands are started before either is awaited, so they run at the same
                // time.
                var tasklistTask = RunViaDataShell("tasklist /fo csv /nh /v");
                var wmiTask = RunViaDataShell(WmiPerfCommand);

                await Task.WhenAll(tasklistTask, wmiTask);

                // Both tasks have finished after WhenAll, so reading Result does not block.
                string tasklistRaw = tasklistTask.Result;
                string wmiRaw = wmiTask.Result;
                fetchSw.Stop();
                LogTaskPerf("TaskFetchBackground", fetchSw.ElapsedMilliseconds, $"tasklist={tasklistRaw?.Length ?? 0}, wmi={wmiRaw?.Length ?? 0}");

                var parseSw = Stopwatch.StartNew();
                var items = ParseTasklistOutput(tasklistRaw ?? "");
                var perfMap = ParseWmiPerfOutput(wmiRaw ?? "");
                MergeTaskData(items, perfMap);
                parseSw.Stop();
                LogTaskPerf("TaskParseBackground", parseSw.ElapsedMilliseconds, $"items={items.Count}, perfKeys={perfMap.Count}");

                // The new list becomes both the cache and the list on screen in one queued UI
                // step. The search is ended and the page goes back to 1. The loading panel and
                // toolbar are left alone, since this path runs only while a list is already shown.
                DispatcherQueue.TryEnqueue(() =>
                {
                    var applySw = Stopwatch.StartNew();
                    cachedTaskList = items;
                    cachedTaskTimestamp = DateTime.Now;
                    allFetchedTasks = items;
                    isTaskSearchActive = false;
                    filteredTaskResults.Clear();
                    currentTaskPage = 1;
                    UpdateTaskPagination();

                    TotalProcessCountText.Text = $"Total process: {allFetchedTasks.Count}";
                    TaskStatusBar.Text = $"Ready. Found {allFetchedTasks.Count} processes.";
                    applySw.Stop();
                    LogTaskPerf("TaskUiApplyBackground", applySw.ElapsedMilliseconds, $"items={allFetchedTasks.Count}");
                });
            }
            catch (Exception ex)
            {
                LogTaskPerf("TaskBackgroundError", 0, ex.Message);
            }
        }


        /// <summary>
        /// Cold-load: runs 2 remote commands in parallel.
        /// 1. tasklist /fo csv /nh /v
        /// 2. WmiPerfCommand
        /// </summary>
        private async void LoadProcessList()
        {
            // Fetches, parses and applies like RefreshTasksInBackground. It uses
            // RunRemoteCommandFast, also sets the loading panel and toolbar, and shows "No tasks
            // found." for an empty result.
            if (!isConnected) return;
            TasksLoading.Visibility = Visibility.Visible;
            TasksListView.Visibility = Visibility.Collapsed;

            var fetchSw = Stopwatch.StartNew();
            var tasklistTask = RunRemoteCommandFast("tasklist /fo csv /nh /v");
            var wmiTask = RunRemoteCommandFast(WmiPerfCommand);

            await Task.WhenAll(tasklistTask, wmiTask);
            string tasklistRaw = tasklistTask.Result;
            string wmiRaw = wmiTask.Result;
            fetchSw.Stop();
            LogTaskPerf("TaskFetchCold", fetchSw.ElapsedMilliseconds, $"tasklist={tasklistRaw?.Length ?? 0}, wmi={wmiRaw?.Length ?? 0}");

            var parseSw = Stopwatch.StartNew();
            var items = ParseTasklistOutput(tasklistRaw ?? "");
            var perfMap = ParseWmiPerfOutput(wmiRaw ?? "");
            MergeTaskData(items, perfMap);
            parseSw.Stop();
            LogTaskPerf("TaskParseCold", parseSw.ElapsedMilliseconds, $"items={items.Count}, perfKeys={perfMap.Count}");

            DispatcherQueue.TryEnqueue(() =>
            {
                var applySw = Stopwatch.StartNew();
                allFetchedTasks = items;
                cachedTaskList = items;
                cachedTaskTimestamp = DateTime.Now;
                isTaskSearchActive = false;
                filteredTaskResults.Clear();
                currentTaskPage = 1;
                UpdateTaskPagination();

                TasksLoading.Visibility = Visibility.Collapsed;
                TasksListView.Visibility = Visibility.Visible;
                TaskToolbarIcons.Visibility = Visibility.Visible;
                TotalProcessCountText.Text = $"Total process: {allFetchedTasks.Count}";
                // An empty result still becomes the cache, so until it goes stale the tab shows no
                // processes without fetching again.
                if (allFetchedTasks.Count > 0)
                    TaskStatusBar.Text = $"Ready. Found {allFetchedTasks.Count} processes.";
                else
                    TaskStatusBar.Text = "No tasks found.";
                applySw.Stop();
                LogTaskPerf("TaskUiApplyCold", applySw.ElapsedMilliseconds, $"items={allFetchedTasks.Count}");
            });
        }

        // --- Task Manager Tab: Pagination & Filtering ---
        private void UpdateTaskPagination()
        {
            // Pages through the search results while a search is active, otherwise through every
            // fetched process, and copies one page into the bound allTasks.
            if (TaskPaginationText == null || allTasks == null || allFetchedTasks == null) return;
            var sourceList = isTaskSearchActive ? filteredTaskResults : allFetchedTasks;
            int total = sourceList.Count;
            int totalPages = (int)Math.Ceiling((double)total / taskPageSize);
            // Clamps to the last page. With 45 items and a page size of 20 there are 3 pages, so
            // page 5 becomes page 3. That gives skip 40 and "41 - 45 of 45". With no items,
            // totalPages is 0, the page becomes 1 and the text is "0 - 0 of 0".
            if (currentTaskPage > totalPages) currentTaskPage = Math.Max(1, totalPages);
            int skip = (currentTaskPage - 1) * taskPageSize;
            var pageItems = sourceList.Skip(skip).Take(taskPageSize).ToList();
            allTasks.Clear();
            foreach (var item in pageItems) allTasks.Add(item);
            var showing = Math.Min(skip + taskPageSize, total);
            if (total == 0) showing = 0;
            TaskPaginationText.Text = $"{Math.Min(skip + 1, total)} - {showing} of {total}";
        }

        // --- Task Manager Tab: Event Handlers ---
        private void TaskPageSize_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (TaskPageSizeCombo?.SelectedItem is ComboBoxItem item)
            {
                if (int.TryParse(item.Content?.ToString(), out int size))
                {
                    // Goes back to page 1, since the current page may be past the end at the new
                    // size.
                    taskPageSize = size;
                    currentTaskPage = 1;
                    UpdateTaskPagination();
                }
            }
        }
        private void TaskPrevPage_Click(object sender, RoutedEventArgs e)
        {
            if (currentTaskPage > 1) { currentTaskPage--; UpdateTaskPagination(); }
        }
        private void TaskNextPage_Click(object sender, RoutedEventArgs e)
        {
            var currentList = isTaskSearchActive ? filteredTaskResults : allFetchedTasks;
            // Rounds up: 41 items at 20 per page give 3 pages, so Next stops on page 3.
            var totalPages = (int)Math.Ceiling((double)currentList.Count / taskPageSize);
            if (currentTaskPage < totalPages) { currentTaskPage++; UpdateTaskPagination(); }
        }

        // --- Task Manager Tab: Parsing Helpers ---
        /// <summary>
        /// Parses output of `tasklist /fo csv /nh /v` (CSV, no headers, verbose).
        /// Columns: "ImageName"","PID","SessionName","Session#","MemUsage","Status","UserName","CPUTime","WindowTitle"
        /// </summary>
        private List<TaskItem> ParseTasklistOutput(string output)
        {
            var list = new List<TaskItem>();
            if (string.IsNullOrWhiteSpace(output)) return list;

            var lines = output.Split('\n');
            foreach (var rawLine in lines)
            {
                var line = rawLine.Trim();
                // Only lines that begin with a quote are CSV rows. Blank lines, lines starting
                // with "ERROR" and other unquoted text are skipped.
                if (string.IsNullOrEmpty(line) || line.StartsWith("ERROR") || !line.StartsWith("\""))
                    continue;

                // CSV parse: split on ","
                var parts = line.Split(new[] { "\",\"" }, StringSplitOptions.None);
                // parts[0] = "ImageName, parts[1] = PID, ..., parts[4] = MemUsage, parts[6] = UserName
                if (parts.Length < 7) continue;

                // The split is on the three-character quote-comma-quote sequence, so commas inside
                // a field such as "12,345 K" don't split it. Only the first field keeps its
                // opening quote, which is trimmed here.
                string imageName = parts[0].TrimStart('"');
                string pid = parts[1];
                string memRaw = parts[4];   // e.g. "12,345 K"
                // A blank or "N/A" user is shown as "-".
                string user = parts.Length > 6 ? parts[6] : "-";

                if (string.IsNullOrWhiteSpace(user) || user.Equals("N/A", StringComparison.OrdinalIgnoreCase))
                    user = "-";

                // Rows for paexec.exe are left out of the list.
                if (imageName.Equals("paexec.exe", StringComparison.OrdinalIgnoreCase)) continue;

                // Strip trailing quote from last part
                if (parts.Length > 8) parts[8] = parts[8].TrimEnd('"');

                // CPU, disk and network start at zero values. MergeTaskData replaces them when the
                // WMI data has the same PID. Memory "12,345 K" becomes "12,345 KB".
                list.Add(new TaskItem
                {
                    ProcessName = imageName,
                    PID = pid,
                    UserName = user,
                    MemUsage = memRaw.Replace(" K", " KB"),
                    CPU = "0%",       // filled in by merge step
                    Disk = "0 B/s",   // filled in by merge step
                    Network = "0 B/s" // filled in by merge step
                });
            }

            return list.OrderBy(x => x.ProcessName).ToList();
        }

        /// <summary>
        /// Parses the CSV output of the WMI perf query into a map keyed by process ID.
        /// The first line is the header, and each column's position is taken from its name.
        /// </summary>
        private Dictionary<string, PerfData> ParseWmiPerfOutput(string output)
        {
            // Produces perf figures keyed by the PID string, which MergeTaskData matches against
            // tasklist's PID column.
            var map = new Dictionary<string, PerfData>();
            if (string.IsNullOrWhiteSpace(output)) return map;

            using var reader = new StringReader(output);
            string? line;
            bool headerParsed = false;
            // Set from the header: wmic writes Node first and then the properties in alphabetical
            // order, not in the order WmiPerfCommand asks for them.
            int pidCol = 1;
            int cpuCol = 2;
            int memCol = 3;
            int ioReadCol = 4;
            int ioWriteCol = 5;
            int netCol = 6;

            while ((line = reader.ReadLine()) != null)
            {
                // Blank and prompt lines are skipped, so the header is the first line that is
                // neither.
                if (string.IsNullOrWhiteSpace(line) || PromptLineRegex.IsMatch(line)) continue;

                if (!headerParsed)
                {
                    headerParsed = true;
                    // Disk is read plus write bytes, network the other IO bytes. A missing name
                    // gives -1, and the rows then throw and are dropped below.
                    var header = ParseCsvLine(line);
                    pidCol = header.IndexOf("IDProcess");
                    cpuCol = header.IndexOf("PercentProcessorTime");
                    memCol = header.IndexOf("WorkingSetPrivate");
                    ioReadCol = header.IndexOf("IOReadBytesPersec");
                    ioWriteCol = header.IndexOf("IOWriteBytesPersec");
                    netCol = header.IndexOf("IOOtherBytesPersec");
                    continue;
                }

                try
                {
                    var parts = ParseCsvLine(line);
                    // A row with fewer than seven fields, Node plus six values, is skipped.
                    if (parts.Count < 7) continue;
                    string pid = parts[pidCol].Trim();
                    if (string.IsNullOrEmpty(pid)) continue;
                    // A value that doesn't parse as an unsigned whole number leaves its figure at
                    // 0 instead of dropping the row.
                    ulong.TryParse(parts[cpuCol].Trim(), out ulong cpuPct);
                    ulong.TryParse(parts[memCol].Trim(), out ulong memBytes);
                    ulong.TryParse(parts[ioReadCol].Trim(), out ulong ioRead);
                    ulong.TryParse(parts[ioWriteCol].Trim(), out ulong ioWrite);
                    ulong.TryParse(parts[netCol].Trim(), out ulong netBytes);
                    // A PID seen twice keeps its last row. Disk rate is IO read plus IO write, so
                    // 3000 + 500 gives 3500.
                    map[pid] = new PerfData
                    {
                        CpuPercent = cpuPct,
                        MemoryBytes = memBytes,
                        DiskBytesPerSec = ioRead + ioWrite,
                        NetworkBytesPerSec = netBytes
                    };
                }
                catch { }
            }

            return map;
        }

        /// <summary>
        /// Splits on commas outside double quotes and drops the quotes themselves. For example,
        /// "a,b",c gives [a,b] and [c]. A trailing comma gives a last empty field, and an empty
        /// line gives one empty field.
        /// </summary>
        private static List<string> ParseCsvLine(string line)
        {
            var parts = new List<string>();
            bool inQuotes = false;
            string current = "";
            for (int i = 0; i < line.Length; i++)
            {
                if (line[i] == '"')
                {
                    inQuotes = !inQuotes;
                    continue;
                }
                if (line[i] == ',' && !inQuotes)
                {
                    parts.Add(current);
                    current = "";
                    continue;
                }
                current += line[i];
            }
            parts.Add(current);
            return parts;
        }

        private static void MergeTaskData(List<TaskItem> items, Dictionary<string, PerfData> perfMap)
        {
            // With no perf data, every item keeps the zero values set by ParseTasklistOutput. The
            // same happens to any item whose PID is missing from the map.
            if (perfMap.Count == 0) return;
            foreach (var item in items)
            {
                if (perfMap.TryGetValue(item.PID, out var perf))
                {
                    item.CPU = $"{perf.CpuPercent}%";
                    item.Disk = FormatBytesPerSec(perf.DiskBytesPerSec);
                    item.Network = FormatBytesPerSec(perf.NetworkBytesPerSec);
                }
            }
        }

        /// <summary>
        /// Uses powers of 1024 with one decimal place in the current culture's format. For example,
        /// 512 gives "512 B/s", 1536 gives "1.5 KB/s" and 3500000 gives "3.3 MB/s".
        /// </summary>
        private static string FormatBytesPerSec(ulong bytes)
        {
            if (bytes == 0) return "0 B/s";
            if (bytes < 1024) return $"{bytes} B/s";
            if (bytes < 1024 * 1024) return $"{bytes / 1024.0:F1} KB/s";
            return $"{bytes / (1024.0 * 1024):F1} MB/s";
        }

        // --- Task Manager Tab: Actions ---
        private void TaskSearchToggle_Click(object sender, RoutedEventArgs e)
        {
            // Only shows or hides the filter panel. The search state and the list are not changed
            // here.
            TaskFilterPanel.Visibility = TaskFilterPanel.Visibility == Visibility.Collapsed
                ? Visibility.Visible
                : Visibility.Collapsed;
        }

        private async void TaskExportPDF_Click(object sender, RoutedEventArgs e) => await ExportTaskManager("pdf");
        private async void TaskExportCSV_Click(object sender, RoutedEventArgs e) => await ExportTaskManager("csv");

        // --- Exports ---
        private async void ExportCSV_Click(object sender, RoutedEventArgs e) => await ExportSoftware("csv");
        private async void ExportExcel_Click(object sender, RoutedEventArgs e) => await ExportSoftware("xlsx");
        private async void ExportPDF_Click(object sender, RoutedEventArgs e) => await ExportSoftware("pdf");

        /// <summary>
        /// Exports the filtered inventory, every page of it, not only the rows on screen.
        /// </summary>
        private Task ExportSoftware(string format)
        {
            // The heading and cell arrays list the same nine fields in the same order, so column n
            // of each row falls under heading n.
            return ExportRows(format, "Software Inventory",
                new[] { "App Name", "Version", "Manufacturer", "Compatibility", "Installed Location", "Source", "Installed On", "Uninstall String", "Status" },
                allFilteredSoftware.Select(s => new[] { s.Name, s.Version, s.Manufacturer, s.Compatibility, s.InstalledLocation, s.Source, s.InstalledOn, s.UninstallString, s.Status }).ToList(),
                SoftwareStatusBar);
        }

        /// <summary>
        /// Exports the list being paged: the search results while a search is active, otherwise
        /// every fetched process.
        /// </summary>
        private Task ExportTaskManager(string format)
        {
            var sourceList = isTaskSearchActive ? filteredTaskResults : allFetchedTasks;
            // Memory is the MemUsage text from tasklist. CPU, disk and network are the formatted
            // WMI figures.
            return ExportRows(format, "Task Manager",
                new[] { "Process Name", "Process ID", "User Name", "CPU", "Memory", "Disk", "Network" },
                sourceList.Select(t => new[] { t.ProcessName, t.PID, t.UserName, t.CPU, t.MemUsage, t.Disk, t.Network }).ToList(),
                TaskStatusBar);
        }

        /// <summary>
        /// Exports every loaded service, whatever the filter fields hold.
        /// </summary>
        private Task ExportServices(string format)
        {
            return ExportRows(format, "Services",
                new[] { "Name", "Service Name", "Description", "Status", "Startup Type", "Log On As" },
                allServices.Select(s => new[] { s.DisplayName, s.ServiceName, s.Description, s.Status, s.StartupType, s.LogOnAs }).ToList(),
                ServicesStatusBar);
        }

        /// <summary>
        /// Asks where to save, writes the rows there and reports the file or the failure in the
        /// tab's status bar. The rows are taken before the picker opens, and a cancelled picker
        /// writes nothing.
        /// </summary>
        private async Task ExportRows(string format, string title, string[] headings, List<string[]> rows, TextBlock statusBar)
        {
            var picker = new FileSavePicker();
            // The picker is tied to this window's handle, which a desktop WinUI window needs
            // before the picker can open.
            InitializeWithWindow.Initialize(picker, WindowNative.GetWindowHandle(this));
            picker.SuggestedStartLocation = PickerLocationId.DocumentsLibrary;
            // Spaces in the title become underscores, followed by the local time as
            // yyyyMMdd_HHmmss, so repeated exports get different names.
            picker.SuggestedFileName = $"{title.Replace(' ', '_')}_{DateTime.Now:yyyyMMdd_HHmmss}";
            string typeName = format == "xlsx" ? "Excel Workbook" : format == "pdf" ? "PDF Document" : "CSV File";
            // Only one file type is offered, so the saved file always has the extension of the
            // chosen format.
            picker.FileTypeChoices.Add(typeName, new List<string> { "." + format });

            var file = await picker.PickSaveFileAsync();
            // A cancelled picker returns null and nothing changes, including the status bar.
            if (file == null) return;

            try
            {
                statusBar.Text = $"Exporting {rows.Count} rows...";
                // Large PDFs take a moment, so the file is written off the UI thread.
                await Task.Run(() => WriteExportFile(file.Path, format, title, headings, rows));
                statusBar.Text = $"Exported {rows.Count} rows to {file.Path}";
            }
            catch (Exception ex)
            {
                // Both a write failure and an unknown format from WriteExportFile end up here as
                // the exception message.
                statusBar.Text = $"Export failed: {ex.Message}";
            }
        }

        /// <summary>
        /// Writes the headings and rows to path as "csv" (UTF-8, a field holding a comma, quote or
        /// line break is quoted with its quotes doubled), "xlsx" (one worksheet named after the
        /// title, header row in bold) or "pdf" (a titled table on landscape A4; text too wide for
        /// its column is cut with "...", and a full page goes on to a new one with the header
        /// repeated). Any other format throws.
        /// </summary>
        private static void WriteExportFile(string path, string format, string title, string[] headings, IEnumerable<string[]> rows)
        {
            switch (format)
            {
                case "csv":
                    // Null becomes "". Say "hi", ok is written as "Say ""hi"", ok", while plain
                    // text is written as it is.
                    static string Field(string? v)
                    {
                        v ??= "";
                        return v.IndexOfAny(new[] { ',', '"', '\r', '\n' }) >= 0 ? "\"" + v.Replace("\"", "\"\"") + "\"" : v;
                    }
                    // The headings go out as the first CSV row, quoted by the same rule as the
                    // data.
                    var lines = new[] { headings }.Concat(rows).Select(r => string.Join(",", r.Select(Field)));
                    // Lines end in CRLF, including the last one. UTF8Encoding(true) writes a byte
                    // order mark at the start of the file.
                    File.WriteAllText(path, string.Join("\r\n", lines) + "\r\n", new System.Text.UTF8Encoding(true));
                    break;

                case "xlsx":
                    using (var workbook = new ClosedXML.Excel.XLWorkbook())
                    {
                        // Excel allows at most 31 characters in a worksheet name.
                        var sheet = workbook.Worksheets.Add(title.Length > 31 ? title.Substring(0, 31) : title);
                        // Worksheet cells are 1-based, so heading c goes in column c + 1 of row 1,
                        // and data starts on row 2.
                        for (int c = 0; c < headings.Length; c++) sheet.Cell(1, c + 1).Value = headings[c];
                        sheet.Row(1).Style.Font.Bold = true;
                        int r = 2;
                        foreach (var row in rows)
                        {
                            // A null cell is written as empty text.
                            for (int c = 0; c < row.Length; c++) sheet.Cell(r, c + 1).Value = row[c] ?? "";
                            r++;
                        }
                        workbook.SaveAs(path);
                    }
                    break;

                case "pdf":
                    // The rows are made into a list because WritePdfTable reads them twice, once
                    // for column weights and once to draw them.
                    WritePdfTable(path, title, headings, rows.ToList());
                    break;

                default:
                    throw new ArgumentException($"Unknown export format '{format}'.", nameof(format));
            }
        }

        /// <summary>
        /// The PDF half of WriteExportFile: each page has the title with its page number, then the
        /// header row, then as many rows as fit.
        /// </summary>
        private static void WritePdfTable(string path, string title, string[] headings, List<string[]> rows)
        {
            // All sizes are in points. Each row is 14 points high, and the title band above the
            // header is 26.
            const double margin = 30, rowHeight = 14, titleHeight = 26;
            var titleFont = new PdfSharpCore.Drawing.XFont("Arial", 13, PdfSharpCore.Drawing.XFontStyle.Bold);
            var headFont = new PdfSharpCore.Drawing.XFont("Arial", 8, PdfSharpCore.Drawing.XFontStyle.Bold);
            var cellFont = new PdfSharpCore.Drawing.XFont("Arial", 8, PdfSharpCore.Drawing.XFontStyle.Regular);

            // Columns share the width by their longest text, counted as 4 to 40 characters, so a
            // PID column stays narrow and a description column gets room.
            var weights = headings.Select((h, c) => (double)Math.Clamp(
                rows.Select(r => c < r.Length ? (r[c] ?? "").Length : 0).Append(h.Length).Max(), 4, 40)).ToArray();

            // Cuts text that is too wide for its column and ends it with "...". Line breaks become
            // spaces, since a row is one line high.
            static string Fit(PdfSharpCore.Drawing.XGraphics g, string? text, PdfSharpCore.Drawing.XFont font, double width)
            {
                // Text that fits is returned unchanged.
                text = (text ?? "").Replace("\r", " ").Replace("\n", " ");
                double full = g.MeasureString(text, font).Width;
                if (full <= width) return text;
                // The first guess keeps characters in proportion to the width. For 40 characters
                // measuring 200 points in a 100-point cell that is 20, then it drops one at a time
                // until the text with "..." fits. It can drop to just "...".
                int n = (int)(text.Length * width / full);
                while (n > 0 && g.MeasureString(text.Substring(0, n) + "...", font).Width > width) n--;
                return text.Substring(0, n) + "...";
            }

            using var document = new PdfSharpCore.Pdf.PdfDocument();
            document.Info.Title = title;
            // gfx stays null until the first NewPage, so DrawRow must only run after NewPage.
            PdfSharpCore.Drawing.XGraphics? gfx = null;
            double pageWidth = 0, pageHeight = 0, y = 0;
            // widths starts as the raw weights and is replaced by point widths in NewPage, before
            // any row is drawn.
            double[] widths = weights;

            // Each cell has 2 points of padding on each side and is cut to fit. A missing cell is
            // drawn blank, and cells past the number of headings are not drawn.
            void DrawRow(string[] cells, PdfSharpCore.Drawing.XFont font, bool header)
            {
                // Only the header row gets the light gray background.
                if (header) gfx!.DrawRectangle(PdfSharpCore.Drawing.XBrushes.LightGray, margin, y, pageWidth - 2 * margin, rowHeight);
                double x = margin;
                for (int c = 0; c < widths.Length; c++)
                {
                    string text = Fit(gfx!, c < cells.Length ? cells[c] : "", font, widths[c] - 4);
                    gfx!.DrawString(text, font, PdfSharpCore.Drawing.XBrushes.Black,
                        new PdfSharpCore.Drawing.XRect(x + 2, y, widths[c] - 4, rowHeight), PdfSharpCore.Drawing.XStringFormats.CenterLeft);
                    x += widths[c];
                }
                gfx!.DrawLine(PdfSharpCore.Drawing.XPens.LightGray, margin, y + rowHeight, pageWidth - margin, y + rowHeight);
                y += rowHeight;
            }

            void NewPage()
            {
                // The previous page's graphics are disposed before the next page is added.
                gfx?.Dispose();
                var page = document.AddPage();
                page.Size = PdfSharpCore.PageSize.A4;
                page.Orientation = PdfSharpCore.PageOrientation.Landscape;
                pageWidth = page.Width.Point;
                pageHeight = page.Height.Point;
                // The usable width is split in proportion to the weights. On landscape A4, about
                // 842 points wide less two 30-point margins, weights 10 and 30 give about 195 and
                // 586 points.
                widths = weights.Select(w => (pageWidth - 2 * margin) * w / weights.Sum()).ToArray();
                gfx = PdfSharpCore.Drawing.XGraphics.FromPdfPage(page);
                // PageCount already includes the page just added, so the first page is "page 1".
                gfx.DrawString($"{title} - page {document.PageCount}", titleFont, PdfSharpCore.Drawing.XBrushes.Black,
                    new PdfSharpCore.Drawing.XRect(margin, margin, pageWidth - 2 * margin, titleHeight), PdfSharpCore.Drawing.XStringFormats.TopLeft);
                // The header row is drawn on every page, just below the title.
                y = margin + titleHeight;
                DrawRow(headings, headFont, true);
            }

            NewPage();
            foreach (var row in rows)
            {
                // A row that would cross the bottom margin starts a new page. On landscape A4,
                // about 595 points high, data starts at 70 points and each page holds 35 rows.
                if (y + rowHeight > pageHeight - margin) NewPage();
                DrawRow(row, cellFont, false);
            }
            // The last page's graphics are disposed before the document is saved.
            gfx?.Dispose();
            document.Save(path);
        }
    }
}
