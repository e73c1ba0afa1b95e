/*
 * Runs the software inventory, process list, remote terminal, logged-on user and update parts of
 * the main window. Software rows flow from EnsureSoftwareLoaded or RefreshSoftware_Click into
 * LoadSoftware, which runs SoftwareInventoryCommand through RunViaDataShell, parses the output
 * with ParseSoftwareInventory into allSoftware, refills the year and publisher combos, and calls
 * ApplySoftwareFilter; that method narrows allSoftware into allFilteredSoftware and copies one
 * page into filteredSoftware. The isLoadingSoftware and isSoftRefreshingInBackground flags keep to
 * one fetch at a time, and currentSoftwarePage with softwarePageSize picks the page shown.
 * Terminal key handlers end in ExecuteCommandFromInput, which writes to cmdInput while
 * paexecProcess is set, and SendCtrlCAsync replaces that session. CheckForUpdatesAsync stores
 * _updateDownloadUrl for UpdateNow_Click.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Text.Json;
using System.Threading.Tasks;
using Microsoft.UI;
using Microsoft.UI.Input;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Windows.ApplicationModel.DataTransfer;
using Windows.System;
using Windows.UI.Core;

namespace SolroTo
{
    public sealed partial class MainWindow : Window
    {
        #region Software list column toggles

        /// <summary>
        /// Shows or hides a software list column, its header text and its search box.
        /// </summary>
        private void ColumnVisibility_Changed(object sender, RoutedEventArgs e)
        {
            // The column check boxes share this handler and the column is picked by the check box
            // text; a string label that matches no case below changes nothing but still leads to
            // the rebind at the end.
            if (sender is not CheckBox box || box.Content is not string label)
                return;

            // IsChecked is a bool?, so an indeterminate (null) box counts as hidden.
            bool visible = box.IsChecked ?? false;
            Visibility vis = visible ? Visibility.Visible : Visibility.Collapsed;

            switch (label)
            {
                case "App Name":
                    // Hiding sets the header column to 0 px. Showing sets it back to the fixed
                    // width written in each case, 180 px here, not to any width dragged earlier
                    // with ColumnThumb_DragDelta.
                    HdrCol0.Width = new GridLength(visible ? 180 : 0);
                    HdrText0.Visibility = vis;
                    SearchName.Visibility = vis;
                    // Only rows on the current page (filteredSoftware) get the flag here. Rows
                    // paged in later copy it from the HdrText visibility in ApplySoftwareFilter,
                    // which is why the header text is switched in step with the row flag.
                    foreach (SoftwareItem item in filteredSoftware) item.NameVis = vis;
                    break;
                case "Version":
                    HdrCol1.Width = new GridLength(visible ? 100 : 0);
                    HdrText1.Visibility = vis;
                    SearchVersion.Visibility = vis;
                    foreach (SoftwareItem item in filteredSoftware) item.VersionVis = vis;
                    break;
                case "Manufacturer":
                    HdrCol2.Width = new GridLength(visible ? 150 : 0);
                    HdrText2.Visibility = vis;
                    SearchManufacturer.Visibility = vis;
                    foreach (SoftwareItem item in filteredSoftware) item.ManVis = vis;
                    break;
                case "Compatibility":
                    HdrCol3.Width = new GridLength(visible ? 100 : 0);
                    HdrText3.Visibility = vis;
                    SearchCompatibility.Visibility = vis;
                    foreach (SoftwareItem item in filteredSoftware) item.CompVis = vis;
                    break;
                case "Installed Location":
                    HdrCol7.Width = new GridLength(visible ? 200 : 0);
                    HdrText7.Visibility = vis;
                    SearchLocation.Visibility = vis;
                    foreach (SoftwareItem item in filteredSoftware) item.LocVis = vis;
                    break;
                case "Source":
                    HdrCol8.Width = new GridLength(visible ? 130 : 0);
                    HdrText8.Visibility = vis;
                    SearchSource.Visibility = vis;
                    foreach (SoftwareItem item in filteredSoftware) item.SrcVis = vis;
                    break;
                case "Installed On":
                    HdrCol9.Width = new GridLength(visible ? 100 : 0);
                    HdrText9.Visibility = vis;
                    SearchInstalledOn.Visibility = vis;
                    foreach (SoftwareItem item in filteredSoftware) item.InstVis = vis;
                    break;
                case "Uninstall String":
                    HdrCol10.Width = new GridLength(visible ? 250 : 0);
                    HdrText10.Visibility = vis;
                    SearchUninstall.Visibility = vis;
                    foreach (SoftwareItem item in filteredSoftware) item.UninstVis = vis;
                    break;
                case "Status":
                    HdrCol11.Width = new GridLength(visible ? 100 : 0);
                    HdrText11.Visibility = vis;
                    SearchStatus.Visibility = vis;
                    foreach (SoftwareItem item in filteredSoftware) item.StatVis = vis;
                    break;
            }

            // Rebind so the row templates pick up the new column visibility.
            if (SoftwareListView != null)
            {
                var source = SoftwareListView.ItemsSource;
                SoftwareListView.ItemsSource = null;
                SoftwareListView.ItemsSource = source;
            }
        }

        #endregion

        #region Software inventory

        /// <summary>
        /// Reads both uninstall keys in one PowerShell call; Hive is 32 for entries under WOW6432Node
        /// and 64 otherwise. The whole -Command sits in double quotes for cmd, so PowerShell strings
        /// use single quotes.
        /// </summary>
        private const string SoftwareInventoryCommand =
            "powershell -NoProfile -NonInteractive -ExecutionPolicy Bypass -Command \"" +
            "Get-ItemProperty 'HKLM:\\SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\*'," +
            "'HKLM:\\SOFTWARE\\WOW6432Node\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\*' -ErrorAction SilentlyContinue" +
            " | Select-Object DisplayName,DisplayVersion,Publisher,InstallLocation,InstallSource,InstallDate,EstimatedSize,UninstallString," +
            "@{n='Hive';e={if ($_.PSPath -like '*WOW6432Node*') {'32'} else {'64'}}}" +
            " | ConvertTo-Json -Compress\"";

        /// <summary>The nine column search boxes, in the order FilterSoftware expects.</summary>
        private TextBox[] SoftwareSearchBoxes => new[]
        {
            SearchName, SearchVersion, SearchManufacturer, SearchCompatibility, SearchLocation,
            SearchSource, SearchInstalledOn, SearchUninstall, SearchStatus
        };

        /// <summary>
        /// Same pattern as LoadTaskManager: data younger than softwareCacheExpirySeconds is shown
        /// at once, older data is shown and then refreshed in the background, no data is loaded.
        /// </summary>
        private void EnsureSoftwareLoaded()
        {
            // Dropping the list on disconnect sends the next connected call through the cold load.
            if (!isConnected)
            {
                // All three panels are set here, so whether the tab was loading or showing rows,
                // only the not-connected message remains.
                SoftwareLoading.Visibility = Visibility.Collapsed;
                SoftwareListView.Visibility = Visibility.Collapsed;
                SoftwareNotConnected.Visibility = Visibility.Visible;
                allSoftware.Clear();
                return;
            }

            SoftwareNotConnected.Visibility = Visibility.Collapsed;

            // An empty allSoftware counts as never loaded. A fetch that succeeded with zero
            // entries therefore leads to a fresh cold load on each visit.
            if (allSoftware.Count == 0)
            {
                // The task is discarded because LoadSoftware updates the controls itself when the
                // fetch ends.
                _ = LoadSoftware(false);
                return;
            }

            // Cached path: rows from the last fetch appear at once, and ApplySoftwareFilter
            // reapplies the current boxes, combos and page.
            SoftwareLoading.Visibility = Visibility.Collapsed;
            SoftwareListView.Visibility = Visibility.Visible;
            SoftwareToolbarIcons.Visibility = Visibility.Visible;
            ApplySoftwareFilter();

            // Age is measured from the last successful fetch, because LoadSoftware sets
            // softwareCacheTimestamp only when parsing worked. After a failed refresh the data
            // stays old, so the next visit tries again.
            if ((DateTime.Now - softwareCacheTimestamp).TotalSeconds >= softwareCacheExpirySeconds)
            {
                // ApplySoftwareFilter has already run above, so this text stays until the
                // background fetch ends and writes its own status.
                SoftwareStatusBar.Text = $"Showing cached data ({allSoftware.Count}). Refreshing...";
                _ = LoadSoftware(true);
            }
        }

        private void RefreshSoftware_Click(object sender, RoutedEventArgs e)
        {
            // The button always asks for a cold load, which hides the list behind SoftwareLoading;
            // while any fetch is running the call returns at once and does nothing.
            _ = LoadSoftware(false);
        }

        /// <summary>
        /// Fetches the inventory through the data shell. A cold load shows SoftwareLoading; a
        /// background refresh keeps the current rows on screen until the new list lands. A failed
        /// fetch keeps whatever was shown.
        /// </summary>
        private async Task LoadSoftware(bool background)
        {
            // One fetch at a time, cold or background.
            if (!isConnected || isLoadingSoftware || isSoftRefreshingInBackground) return;

            // The flag only changes what is shown while fetching; both flags block a second fetch
            // through the guard above.
            if (background)
            {
                isSoftRefreshingInBackground = true;
            }
            else
            {
                isLoadingSoftware = true;
                // A cold load hides the rows so stale entries are not shown next to the loading
                // message.
                SoftwareListView.Visibility = Visibility.Collapsed;
                SoftwareLoading.Visibility = Visibility.Visible;
                SoftwareLoadingText.Text = "Fetching installed software...";
                SoftwareStatusBar.Text = "Fetching installed software...";
            }

            // ParseSoftwareInventory returns null for text holding no readable JSON, so an error
            // message printed by the shell ends in the failure branch below.
            var items = ParseSoftwareInventory(await RunViaDataShell(SoftwareInventoryCommand));

            // Both flags are cleared before the result is checked, so a failed fetch does not
            // block later ones.
            isLoadingSoftware = false;
            isSoftRefreshingInBackground = false;
            // Both kinds of fetch end with the list shown; after a failed cold load the list is
            // visible again with its previous rows.
            SoftwareLoading.Visibility = Visibility.Collapsed;
            SoftwareListView.Visibility = Visibility.Visible;

            if (items == null)
            {
                SoftwareStatusBar.Text = "Could not read the installed software list.";
                return;
            }

            // The new list holds new SoftwareItem objects, so a Status set on an old row, such as
            // the "COMPLETED" from UninstallSoftware_Click, is gone once this runs.
            allSoftware = items;
            softwareCacheTimestamp = DateTime.Now;
            // Years come from InstalledOn values in yyyy-MM-dd form, blanks dropped, newest first;
            // for four-digit years string order equals number order, so "2024" comes before
            // "2019".
            FillFilterCombo(YearFilterCombo, "All years", items.Select(s => SoftwareInstallYear(s.InstalledOn))
                .Where(y => y != "").Distinct().OrderByDescending(y => y));
            // Publishers are deduplicated ignoring case; Distinct keeps the first spelling met,
            // and items are already sorted by name, so the spelling used by the alphabetically
            // first app wins.
            FillFilterCombo(PublisherFilterCombo, "All publishers", items.Select(s => s.Manufacturer)
                .Where(p => p != "").Distinct(StringComparer.OrdinalIgnoreCase).OrderBy(p => p, StringComparer.OrdinalIgnoreCase));
            SoftwareToolbarIcons.Visibility = Visibility.Visible;
            // New data starts at page 1, since the old page number may lie beyond the new list.
            currentSoftwarePage = 1;
            ApplySoftwareFilter();
        }

        /// <summary>
        /// Refills a filter combo with its "All" entry and the values, keeping the chosen value
        /// when it is still listed.
        /// </summary>
        private static void FillFilterCombo(ComboBox combo, string all, IEnumerable<string> values)
        {
            // Only a real value (index above 0) is remembered; "All" or no selection restores
            // index 0 after the refill.
            string? chosen = combo.SelectedIndex > 0 ? combo.SelectedItem as string : null;
            combo.Items.Clear();
            combo.Items.Add(all);
            foreach (string value in values) combo.Items.Add(value);
            // IndexOf compares strings exactly and returns -1 when the old value is gone; Math.Max
            // turns that into 0. For example a chosen "2019" that no longer appears falls back to
            // "All years".
            combo.SelectedIndex = chosen == null ? 0 : Math.Max(0, combo.Items.Select(i => i as string).ToList().IndexOf(chosen));
        }

        /// <summary>
        /// Parses the JSON of SoftwareInventoryCommand (one object or an array) into rows sorted by
        /// name and numbered from 1. Prompt lines, lines before the first one that opens with [ or {
        /// and text after the last ] or } are ignored. Entries without a display name are left out
        /// and null values become "". InstallDate 20240131 gives InstalledOn 2024-01-31; any other
        /// date is kept as given. Returns null when the text holds no readable JSON.
        /// </summary>
        private static List<SoftwareItem>? ParseSoftwareInventory(string output)
        {
            // Splitting on '\n' leaves '\r' at the end of lines, which JSON parsing treats as
            // whitespace. Prompt lines are removed first, then everything up to the first line
            // opening with [ or {.
            string json = string.Join("\n", (output ?? "").Split('\n')
                .Where(l => !PromptLineRegex.IsMatch(l))
                .SkipWhile(l => !l.TrimStart().StartsWith('[') && !l.TrimStart().StartsWith('{')));
            // Cutting after the last ] or } drops a trailing prompt or other text; with no bracket
            // at all there is nothing to parse.
            int end = json.LastIndexOfAny(new[] { ']', '}' });
            if (end < 0) return null;

            try
            {
                // A malformed document makes Parse throw JsonException, which the catch below
                // turns into null.
                using var doc = JsonDocument.Parse(json.Substring(0, end + 1));
                var root = doc.RootElement;
                // ConvertTo-Json writes a bare object when only one entry was found and an array
                // otherwise; wrapping the single object lets both go through the same path.
                var entries = root.ValueKind == JsonValueKind.Array ? root.EnumerateArray().ToArray() : new[] { root };

                var items = entries
                    .Where(e => e.ValueKind == JsonValueKind.Object && Text(e, "DisplayName").Trim() != "")
                    .Select(e =>
                    {
                        // The raw date is kept in InstallDate while InstalledOn gets the display
                        // form built from it below.
                        string date = Text(e, "InstallDate");
                        // A missing or non-numeric EstimatedSize leaves sizeKB at 0, since
                        // TryParse sets its out value to 0 on failure.
                        long.TryParse(Text(e, "EstimatedSize"), out long sizeKB);
                        // Any Hive other than "32", including a missing one, gives "64-bit".
                        return new SoftwareItem
                        {
                            Name = Text(e, "DisplayName"),
                            Version = Text(e, "DisplayVersion"),
                            Manufacturer = Text(e, "Publisher"),
                            Compatibility = Text(e, "Hive") == "32" ? "32-bit" : "64-bit",
                            InstalledLocation = Text(e, "InstallLocation"),
                            Source = Text(e, "InstallSource"),
                            InstallDate = date,
                            InstalledOn = DateTime.TryParseExact(date, "yyyyMMdd", CultureInfo.InvariantCulture,
                                DateTimeStyles.None, out DateTime d)
                                ? d.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) : date,
                            EstimatedSizeKB = sizeKB,
                            UninstallString = Text(e, "UninstallString")
                        };
                    })
                    .OrderBy(s => s.Name, StringComparer.OrdinalIgnoreCase).ToList();

                // Index is the 1-based position in the full name-sorted list and is set before
                // filtering, so filtered rows keep their numbers, for example 5, 12 and 40.
                for (int i = 0; i < items.Count; i++) items[i].Index = (i + 1).ToString();
                return items;
            }
            catch (JsonException)
            {
                return null;
            }

            // Strings as given, numbers as written, null or missing as "".
            static string Text(JsonElement e, string name) =>
                !e.TryGetProperty(name, out var v) || v.ValueKind == JsonValueKind.Null ? ""
                : v.ValueKind == JsonValueKind.String ? v.GetString() ?? "" : v.GetRawText();
        }

        /// <summary>The year of a yyyy-MM-dd InstalledOn, or "" for any other date.</summary>
        private static string SoftwareInstallYear(string installedOn) =>
            DateTime.TryParseExact(installedOn, "yyyy-MM-dd", CultureInfo.InvariantCulture,
                DateTimeStyles.None, out DateTime d) ? d.Year.ToString() : "";

        /// <summary>
        /// texts are the nine box texts in SoftwareSearchBoxes order (name, version, manufacturer,
        /// compatibility, location, source, installed on, uninstall string, status). Each non-blank
        /// text is a case-insensitive substring test and an item must pass all of them. A year
        /// must equal the InstalledOn year and a publisher the whole manufacturer, ignoring case;
        /// null or "" for either lets everything through.
        /// </summary>
        private static List<SoftwareItem> FilterSoftware(
            IEnumerable<SoftwareItem> items, string[] texts, string? year, string? publisher)
        {
            // texts must hold at least nine entries, one per value below, since the loop indexes
            // texts by the same position.
            return items.Where(s =>
            {
                string[] values = { s.Name, s.Version, s.Manufacturer, s.Compatibility, s.InstalledLocation,
                    s.Source, s.InstalledOn, s.UninstallString, s.Status };
                for (int i = 0; i < values.Length; i++)
                {
                    // Whitespace-only text counts as blank. Other text is used untrimmed, so
                    // "micro" matches "Microsoft Corporation" but " micro" needs the leading space
                    // in the value.
                    if (!string.IsNullOrWhiteSpace(texts[i]) && !values[i].Contains(texts[i], StringComparison.OrdinalIgnoreCase)) return false;
                }
                // SoftwareInstallYear gives "" for a date not in yyyy-MM-dd form, so such rows
                // drop out whenever a year is chosen.
                if (!string.IsNullOrEmpty(year) && SoftwareInstallYear(s.InstalledOn) != year) return false;
                // Publisher must equal the whole manufacturer ignoring case, matching how the
                // combo was deduplicated.
                if (!string.IsNullOrEmpty(publisher) && !string.Equals(s.Manufacturer, publisher, StringComparison.OrdinalIgnoreCase)) return false;
                return true;
            }).ToList();
        }

        /// <summary>
        /// Filters allSoftware into allFilteredSoftware and shows the current page in
        /// filteredSoftware. Callers that change a filter set currentSoftwarePage to 1 first.
        /// </summary>
        private void ApplySoftwareFilter()
        {
            // The handlers that call this can fire before every named element is assigned; until
            // then the call does nothing.
            if (SoftwareSearchBoxes.Any(b => b == null) || YearFilterCombo == null || PublisherFilterCombo == null
                || SoftwareStatusBar == null || SoftwarePaginationText == null || SoftwareTotalApps == null) return;

            // Index 0 is "All years" / "All publishers".
            string? year = YearFilterCombo.SelectedIndex > 0 ? YearFilterCombo.SelectedItem as string : null;
            string? publisher = PublisherFilterCombo.SelectedIndex > 0 ? PublisherFilterCombo.SelectedItem as string : null;
            // SoftwareSearchBoxes builds a fresh array on each read; its order lines the texts up
            // with the values in FilterSoftware.
            allFilteredSoftware = FilterSoftware(allSoftware, SoftwareSearchBoxes.Select(b => b.Text).ToArray(), year, publisher);

            // filteredSoftware holds the same objects as allSoftware, so flags and Status set on a
            // row are seen through both lists.
            filteredSoftware.Clear();
            // Page 3 at 50 rows per page gives skip 100 and shows rows 101 to 150.
            int skip = (currentSoftwarePage - 1) * softwarePageSize;
            foreach (SoftwareItem item in allFilteredSoftware.Skip(skip).Take(softwarePageSize))
            {
                // New rows take the column flags from the headers, so hidden columns stay hidden.
                item.NameVis = HdrText0.Visibility;
                item.VersionVis = HdrText1.Visibility;
                item.ManVis = HdrText2.Visibility;
                item.CompVis = HdrText3.Visibility;
                item.LocVis = HdrText7.Visibility;
                item.SrcVis = HdrText8.Visibility;
                item.InstVis = HdrText9.Visibility;
                item.UninstVis = HdrText10.Visibility;
                item.StatVis = HdrText11.Visibility;
                filteredSoftware.Add(item);
            }

            int total = allFilteredSoftware.Count;
            // With 120 matches on page 3 of size 50 the text reads "101 - 120 of 120"; Math.Min
            // caps the upper number at the total.
            SoftwarePaginationText.Text = total == 0 ? "0 - 0 of 0" : $"{skip + 1} - {Math.Min(skip + softwarePageSize, total)} of {total}";
            SoftwareTotalApps.Text = $"Total apps: {total}";
            // This overwrites any earlier status text, including the "Refreshing..." notice once
            // the background fetch calls back here.
            SoftwareStatusBar.Text = $"Loaded {total} applications.";
        }

        private void ColSearch_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Each keystroke restarts the timer, so the list is filtered once typing pauses.
            if (_softwareFilterDebounceTimer == null)
            {
                // The timer is created on the first keystroke and reused; a DispatcherTimer ticks
                // on the UI thread, so the tick can touch the controls.
                _softwareFilterDebounceTimer = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(300) };
                _softwareFilterDebounceTimer.Tick += (s, args) =>
                {
                    // Stopping inside the tick makes the timer fire once per pause instead of
                    // every 300 ms.
                    _softwareFilterDebounceTimer.Stop();
                    // The pending flag is set by keystrokes and cleared here, so a tick with no
                    // new text does no work.
                    if (!_softwareFilterPending) return;
                    _softwareFilterPending = false;
                    currentSoftwarePage = 1;
                    ApplySoftwareFilter();
                };
            }
            // Stop then Start restarts the 300 ms wait: keys at 0, 100 and 250 ms give one filter
            // pass near 550 ms.
            _softwareFilterPending = true;
            _softwareFilterDebounceTimer.Stop();
            _softwareFilterDebounceTimer.Start();
        }

        private void YearFilter_Changed(object sender, SelectionChangedEventArgs e)
        {
            currentSoftwarePage = 1;
            ApplySoftwareFilter();
        }

        private void PublisherFilter_Changed(object sender, SelectionChangedEventArgs e)
        {
            currentSoftwarePage = 1;
            ApplySoftwareFilter();
        }

        private void ClearSoftwareFilters_Click(object sender, RoutedEventArgs e)
        {
            // Setting Text raises TextChanged on each box whose text changes, which arms the
            // debounce timer; the direct call below applies the cleared filters at once and the
            // later tick repeats the same pass.
            foreach (TextBox box in SoftwareSearchBoxes) box.Text = "";
            // The combos are filled only after a successful load, so before that they can be empty
            // and index 0 would not exist.
            if (YearFilterCombo.Items.Count > 0) YearFilterCombo.SelectedIndex = 0;
            if (PublisherFilterCombo.Items.Count > 0) PublisherFilterCombo.SelectedIndex = 0;
            currentSoftwarePage = 1;
            ApplySoftwareFilter();
        }

        private void SoftwarePrevPage_Click(object sender, RoutedEventArgs e)
        {
            // Page 1 is the floor; nothing is redrawn when already there.
            if (currentSoftwarePage > 1)
            {
                currentSoftwarePage--;
                ApplySoftwareFilter();
            }
        }

        private void SoftwareNextPage_Click(object sender, RoutedEventArgs e)
        {
            // Advances only when rows exist beyond this page.
            if (currentSoftwarePage * softwarePageSize < allFilteredSoftware.Count)
            {
                currentSoftwarePage++;
                ApplySoftwareFilter();
            }
        }

        private void SoftwarePageSize_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The size is read from the chosen item's text; an item whose text is not a whole
            // number is ignored and the old size stays.
            if (SoftwarePageSizeCombo?.SelectedItem is ComboBoxItem item && int.TryParse(item.Content?.ToString(), out int size))
            {
                softwarePageSize = size;
                // Back to page 1, since the old page may lie past the end at the new size.
                currentSoftwarePage = 1;
                ApplySoftwareFilter();
            }
        }

        private void ToggleSearchBox_Click(object sender, RoutedEventArgs e)
        {
            SearchBarPanel.Visibility = SearchBarPanel.Visibility == Visibility.Visible ? Visibility.Collapsed : Visibility.Visible;
            if (SearchBarPanel.Visibility == Visibility.Visible)
            {
                // Opening the panel puts the caret in the name box so typing starts a search at
                // once.
                SearchName.Focus(FocusState.Programmatic);
            }
            else
            {
                // Hiding the panel clears the boxes, so no hidden criteria keep narrowing the list.
                foreach (TextBox box in SoftwareSearchBoxes) box.Text = "";
                currentSoftwarePage = 1;
                ApplySoftwareFilter();
            }
        }

        private void ToggleExportPanel_Click(object sender, RoutedEventArgs e)
        {
            // Only toggles the panel; its contents are not touched.
            ExportPanel.Visibility = ExportPanel.Visibility == Visibility.Visible ? Visibility.Collapsed : Visibility.Visible;
        }

        /// <summary>
        /// An MSI uninstall string (MsiExec with a {product code}, /I or /X) becomes a quiet removal,
        /// start "" /wait MsiExec.exe /X{code} /qn /norestart, so cmd waits for it. Any other
        /// uninstall string runs as given.
        /// </summary>
        private static string BuildUninstallCommand(string uninstallString)
        {
            // Matches the first braced 36-character hex-and-dash product code anywhere in the
            // string, and MsiExec is found ignoring case, so "msiexec /I{code}" becomes
            // "/X{code}", turning an install or repair call into a removal.
            var code = System.Text.RegularExpressions.Regex.Match(uninstallString, @"\{[0-9A-Fa-f-]{36}\}");
            if (code.Success && uninstallString.Contains("MsiExec", StringComparison.OrdinalIgnoreCase))
                return $"start \"\" /wait MsiExec.exe /X{code.Value} /qn /norestart";
            // Without both a product code and MsiExec, the string is passed on exactly as stored.
            return uninstallString;
        }

        private async void UninstallSoftware_Click(object sender, RoutedEventArgs e)
        {
            // The button sits inside a row template, so its DataContext is the row's SoftwareItem.
            if (sender is not Button btn || btn.DataContext is not SoftwareItem item) return;

            if (string.IsNullOrWhiteSpace(item.UninstallString))
            {
                SoftwareStatusBar.Text = $"'{item.Name}' has no uninstall command.";
                return;
            }

            // Status is set on the shared row object, and the rebind redraws it in the current
            // page.
            item.Status = "UNINSTALLING...";
            RebindSoftwareList();
            SoftwareStatusBar.Text = $"Uninstalling '{item.Name}'...";
            // The command's output is not inspected; the status below is set as soon as the call
            // returns.
            await RunViaDataShell(BuildUninstallCommand(item.UninstallString));

            // Finishing here and refreshing in the background keeps the "COMPLETED" row visible
            // until LoadSoftware replaces the list; if a fetch is already running, that call
            // returns without refreshing.
            item.Status = "COMPLETED";
            RebindSoftwareList();
            SoftwareStatusBar.Text = $"Uninstall of '{item.Name}' completed. Refreshing the list...";
            // A background fetch keeps the row and its status on screen until the new list lands.
            await LoadSoftware(true);
        }

        /// <summary>
        /// SoftwareItem has no change notification, so rows show a new Status only after the list
        /// rebuilds them.
        /// </summary>
        private void RebindSoftwareList()
        {
            // Setting ItemsSource to null and back makes the list recreate every row from the
            // current objects.
            var source = SoftwareListView.ItemsSource;
            SoftwareListView.ItemsSource = null;
            SoftwareListView.ItemsSource = source;
        }

        #endregion

        #region Task list

        /// <summary>
        /// Shows or hides a process list column, its header text and its filter box.
        /// </summary>
        private void TaskColumnVisibility_Changed(object sender, RoutedEventArgs e)
        {
            // Same scheme as the software columns, keyed on the check box text of the process
            // list.
            if (sender is not CheckBox box || box.Content is not string label)
                return;

            bool visible = box.IsChecked ?? false;
            Visibility vis = visible ? Visibility.Visible : Visibility.Collapsed;

            switch (label)
            {
                case "Process Name":
                    TC_Name.Width = new GridLength(visible ? 250 : 0);
                    TH_Name.Visibility = vis;
                    FilterTaskName.Visibility = vis;
                    // Unlike the software list, every task in allTasks gets the flag, not only the
                    // rows on screen.
                    foreach (TaskItem task in allTasks) task.NameVis = vis;
                    break;
                case "Process ID":
                    TC_PID.Width = new GridLength(visible ? 100 : 0);
                    TH_PID.Visibility = vis;
                    FilterTaskPID.Visibility = vis;
                    foreach (TaskItem task in allTasks) task.PIDVis = vis;
                    break;
                case "User Name":
                    TC_User.Width = new GridLength(visible ? 150 : 0);
                    TH_User.Visibility = vis;
                    FilterTaskUser.Visibility = vis;
                    foreach (TaskItem task in allTasks) task.UserVis = vis;
                    break;
                case "CPU":
                    TC_CPU.Width = new GridLength(visible ? 100 : 0);
                    TH_CPU.Visibility = vis;
                    FilterTaskCPU.Visibility = vis;
                    foreach (TaskItem task in allTasks) task.CPUVis = vis;
                    break;
                case "Memory":
                    TC_Mem.Width = new GridLength(visible ? 100 : 0);
                    TH_Mem.Visibility = vis;
                    FilterTaskMemory.Visibility = vis;
                    foreach (TaskItem task in allTasks) task.MemVis = vis;
                    break;
                case "Disk":
                    TC_Disk.Width = new GridLength(visible ? 100 : 0);
                    TH_Disk.Visibility = vis;
                    FilterTaskDisk.Visibility = vis;
                    foreach (TaskItem task in allTasks) task.DiskVis = vis;
                    break;
                case "Network":
                    TC_Net.Width = new GridLength(visible ? 100 : 0);
                    TH_Net.Visibility = vis;
                    FilterTaskNetwork.Visibility = vis;
                    foreach (TaskItem task in allTasks) task.NetVis = vis;
                    break;
            }

            // Rebinding makes existing rows read their new flags.
            if (TasksListView != null)
            {
                var source = TasksListView.ItemsSource;
                TasksListView.ItemsSource = null;
                TasksListView.ItemsSource = source;
            }
        }

        /// <summary>Keeps the select-all box in sync with the row check boxes.</summary>
        private void TaskRowCheck_Click(object sender, RoutedEventArgs e)
        {
            // An empty list leaves the select-all box unchecked, even though All would return true
            // for no items.
            bool allSelected = allTasks.Count > 0 && allTasks.All(t => t.IsSelected);
            TaskSelectAllCheck.IsChecked = allSelected;
        }

        private void TaskSelectAll_Click(object sender, RoutedEventArgs e)
        {
            // An indeterminate (null) select-all box clears every row.
            bool select = TaskSelectAllCheck.IsChecked ?? false;
            foreach (TaskItem task in allTasks)
                task.IsSelected = select;

            // This binds allTasks explicitly instead of restoring the previous ItemsSource.
            TasksListView.ItemsSource = null;
            TasksListView.ItemsSource = allTasks;
        }

        private void TaskFilter_TextChanged(object sender, TextChangedEventArgs e)
        {
            // ToLower uses the current culture on both the filter and the value in Matches below,
            // so both sides are lowered the same way; filters are not trimmed, so a lone space is
            // a real search.
            string nameFilter = FilterTaskName.Text.ToLower();
            string pidFilter = FilterTaskPID.Text.ToLower();
            string userFilter = FilterTaskUser.Text.ToLower();
            string cpuFilter = FilterTaskCPU.Text.ToLower();
            string memFilter = FilterTaskMemory.Text.ToLower();
            string diskFilter = FilterTaskDisk.Text.ToLower();
            string netFilter = FilterTaskNetwork.Text.ToLower();

            // Any non-empty box, whitespace included, counts as an active search.
            isTaskSearchActive = !string.IsNullOrEmpty(nameFilter) || !string.IsNullOrEmpty(pidFilter)
                || !string.IsNullOrEmpty(userFilter) || !string.IsNullOrEmpty(cpuFilter)
                || !string.IsNullOrEmpty(memFilter) || !string.IsNullOrEmpty(diskFilter)
                || !string.IsNullOrEmpty(netFilter);

            if (!isTaskSearchActive)
            {
                // With every box empty, earlier results are dropped and the count falls back to
                // all fetched processes.
                filteredTaskResults.Clear();
                currentTaskPage = 1;
                UpdateTaskPagination();
                TotalProcessCountText.Text = $"Total process: {allFetchedTasks.Count}";
                return;
            }

            // An empty filter matches any value; otherwise the lowered value must contain the
            // filter.
            static bool Matches(string value, string filter) =>
                string.IsNullOrEmpty(filter) || value.ToLower().Contains(filter);

            // Searches allFetchedTasks, and a row must match every filled box: name "chrome" plus
            // user "admin" keeps only rows matching both.
            filteredTaskResults = allFetchedTasks.Where(t =>
                Matches(t.ProcessName, nameFilter) &&
                Matches(t.PID, pidFilter) &&
                Matches(t.UserName, userFilter) &&
                Matches(t.CPU, cpuFilter) &&
                Matches(t.MemUsage, memFilter) &&
                Matches(t.Disk, diskFilter) &&
                Matches(t.Network, netFilter)).ToList();

            // Results start at page 1 whenever the filters change.
            currentTaskPage = 1;
            UpdateTaskPagination();
            TotalProcessCountText.Text = $"Total process: {filteredTaskResults.Count}";
        }

        #endregion

        #region Remote terminal

        private void CommandInput_PreviewKeyDown(object sender, KeyRoutedEventArgs e)
        {
            // While disconnected every key, Enter included, keeps the text box's default handling.
            if (!isConnected)
                return;

            // The key event gives only the key, so the Ctrl state is read from the keyboard of the
            // current thread.
            bool ctrlDown = InputKeyboardSource.GetKeyStateForCurrentThread(VirtualKey.Control)
                .HasFlag(CoreVirtualKeyStates.Down);

            if (ctrlDown && e.Key == VirtualKey.C)
            {
                // With a selection, let the text box copy it; otherwise send Ctrl+C to the remote side.
                if (CommandInputBox.SelectionLength > 0)
                    return;
                e.Handled = true;
                // Started without waiting so the key handler returns at once with the key marked
                // handled.
                SendCtrlCAsync();
                return;
            }

            // Ctrl+V is left to the text box for pasting.
            if (ctrlDown && e.Key == VirtualKey.V)
                return;

            switch (e.Key)
            {
                case VirtualKey.Up:
                    e.Handled = true;
                    if (commandHistory.Count == 0)
                        return;
                    // The first Up saves the half-typed line and jumps to the newest entry; later
                    // presses walk back and stop at index 0. With history [a, b, c]: Up gives c,
                    // then b, then a, then a again.
                    if (historyIndex == -1)
                    {
                        currentInput = CommandInputBox.Text;
                        historyIndex = commandHistory.Count - 1;
                    }
                    else if (historyIndex > 0)
                    {
                        historyIndex--;
                    }
                    CommandInputBox.Text = commandHistory[historyIndex];
                    // Puts the caret at the end of the recalled command.
                    CommandInputBox.SelectionStart = CommandInputBox.Text.Length;
                    break;

                case VirtualKey.Down:
                    e.Handled = true;
                    // Down does nothing unless history is being browsed.
                    if (historyIndex == -1)
                        return;
                    // Down past the newest entry leaves browsing and brings back the line saved by
                    // the first Up.
                    if (historyIndex < commandHistory.Count - 1)
                    {
                        historyIndex++;
                        CommandInputBox.Text = commandHistory[historyIndex];
                    }
                    else
                    {
                        historyIndex = -1;
                        CommandInputBox.Text = currentInput;
                    }
                    CommandInputBox.SelectionStart = CommandInputBox.Text.Length;
                    break;

                case VirtualKey.Tab:
                    // Tab is swallowed so focus stays in the input box.
                    e.Handled = true;
                    break;

                case VirtualKey.Escape:
                    // Escape clears the line and also drops browsing and the saved draft.
                    e.Handled = true;
                    CommandInputBox.Text = "";
                    historyIndex = -1;
                    currentInput = "";
                    break;

                case VirtualKey.Enter:
                    e.Handled = true;
                    // Enter sends the current line; Shift+Enter and similar are handled the same
                    // way.
                    ExecuteCommandFromInput();
                    break;
            }
        }

        /// <summary>
        /// cmd.exe behind PAExec cannot be sent a real Ctrl+C, so the running command is ended by
        /// ending the interactive session and opening a new one with the cached credentials.
        /// </summary>
        private async Task SendCtrlCAsync()
        {
            // Credentials are read once before any await; if any is missing there is no session to
            // rebuild and nothing happens.
            string? host = _cachedIp, user = _cachedUser, pass = _cachedPass;
            if (host == null || user == null || pass == null)
                return;

            // Echoes ^C and moves lastProtectedIndex to the new end, as after every line this code
            // writes to the output box.
            TerminalBox.Text += "^C\r\n";
            lastProtectedIndex = TerminalBox.Text.Length;
            TerminalBox.Select(TerminalBox.Text.Length, 0);

            // The fields are cleared before the await, so ExecuteCommandFromInput stops writing to
            // the old session and the check after the await can see whether a new session was
            // started meanwhile.
            var oldProcess = paexecProcess;
            var oldInput = cmdInput;
            paexecProcess = null;
            cmdInput = null;
            // Killing the whole process tree can take a moment, so it runs off the UI thread.
            await Task.Run(() =>
            {
                // An error while disposing the input stream is ignored so EndProcess still runs on
                // the old process.
                try { oldInput?.Dispose(); } catch { }
                EndProcess(oldProcess);
            });

            // Nothing to reopen after a disconnect meanwhile, or when another Ctrl+C already did.
            if (!isConnected || paexecProcess != null)
                return;
            try
            {
                // The reopened session uses the credentials read at the start; a failure to start
                // is reported in StatusText instead of being thrown.
                StartInteractiveSession(host, user, pass);
            }
            catch (Exception ex)
            {
                StatusText.Text = "Could not reopen the remote session: " + ex.Message;
            }
        }

        /// <summary>
        /// The output box is read-only: Ctrl+C copies a selection or, without one, stops the
        /// remote command, and typing moves to the command input box, which then gets the key.
        /// </summary>
        private void TerminalBox_PreviewKeyDown(object sender, KeyRoutedEventArgs e)
        {
            // While disconnected the output box keeps its default key handling.
            if (!isConnected)
                return;

            bool ctrlDown = InputKeyboardSource.GetKeyStateForCurrentThread(VirtualKey.Control)
                .HasFlag(CoreVirtualKeyStates.Down);

            if (ctrlDown && e.Key == VirtualKey.C)
            {
                // A selection is left to the box's own copy; only Ctrl+C with nothing selected
                // stops the remote command.
                if (TerminalBox.SelectionLength > 0)
                    return;
                e.Handled = true;
                // The task is discarded so the key handler returns at once.
                _ = SendCtrlCAsync();
                return;
            }

            // Other shortcuts, modifiers and moving around stay with the output box.
            if (ctrlDown || e.Key is VirtualKey.Shift or VirtualKey.Control or VirtualKey.Menu
                or VirtualKey.LeftShift or VirtualKey.RightShift or VirtualKey.LeftControl or VirtualKey.RightControl
                or VirtualKey.LeftMenu or VirtualKey.RightMenu or VirtualKey.LeftWindows or VirtualKey.RightWindows
                or VirtualKey.Left or VirtualKey.Right or VirtualKey.Up or VirtualKey.Down
                or VirtualKey.PageUp or VirtualKey.PageDown or VirtualKey.Home or VirtualKey.End
                or VirtualKey.Tab or VirtualKey.Escape or VirtualKey.CapitalLock)
                return;

            // Not handled: focus moves before the typed character is delivered, so the character
            // lands in the input box.
            CommandInputBox.Focus(FocusState.Programmatic);
            // The caret goes to the end so the typed character is appended, not inserted mid-line.
            CommandInputBox.Select(CommandInputBox.Text.Length, 0);
        }

        private void ExecuteCommandFromInput()
        {
            // Leading and trailing spaces are trimmed before the command is stored or sent.
            string command = CommandInputBox.Text.Trim();
            // Only a command different from the newest entry is added: "dir", "dir" stores one
            // entry, while "dir", "cd", "dir" stores three. An empty line is not stored but is
            // still echoed and sent below.
            if (!string.IsNullOrEmpty(command)
                && (commandHistory.Count == 0 || commandHistory[commandHistory.Count - 1] != command))
            {
                commandHistory.Add(command);
            }
            historyIndex = -1;
            currentInput = "";

            // cls and clear are handled here and never reach the remote shell as text; the output
            // box, lastProtectedIndex and outputBuffer are all reset.
            if (command.Equals("cls", StringComparison.OrdinalIgnoreCase)
                || command.Equals("clear", StringComparison.OrdinalIgnoreCase))
            {
                TerminalBox.Text = "";
                lastProtectedIndex = 0;
                // outputBuffer is shared under bufferLock with whatever code fills it, so it is
                // cleared inside the same lock.
                lock (bufferLock)
                {
                    outputBuffer.Clear();
                }
                // An empty line makes the remote cmd print a fresh prompt into the emptied box.
                if (paexecProcess != null)
                    cmdInput?.WriteLine("");
                CommandInputBox.Text = "";
                return;
            }

            // The command is echoed locally, then lastProtectedIndex moves past it.
            TerminalBox.Text += command + "\r\n";
            lastProtectedIndex = TerminalBox.Text.Length;
            TerminalBox.Select(TerminalBox.Text.Length, 0);
            // Without a session process the command is only echoed, not sent.
            if (paexecProcess != null)
                cmdInput?.WriteLine(command);
            CommandInputBox.Text = "";
        }

        /// <summary>
        /// Fills the template command flyout, grouped by category and optionally filtered.
        /// </summary>
        private void PopulateTemplateCommands(string filter = "")
        {
            // The flyout list may not exist yet when this runs; nothing is built then.
            if (TemplateCommandList == null)
                return;

            TemplateCommandList.Children.Clear();

            // A blank filter keeps all commands; otherwise a command stays when its display name
            // or its command text contains the filter, ignoring case.
            var commands = allTemplateCommands.AsEnumerable();
            if (!string.IsNullOrWhiteSpace(filter))
            {
                commands = commands.Where(c =>
                    c.DisplayName.IndexOf(filter, StringComparison.OrdinalIgnoreCase) >= 0
                    || c.Command.IndexOf(filter, StringComparison.OrdinalIgnoreCase) >= 0);
            }

            // GroupBy keeps categories in the order they first appear, and commands in their
            // original order within each group.
            foreach (var group in commands.GroupBy(c => c.Category))
            {
                // Each category gets a small header line above its buttons.
                TemplateCommandList.Children.Add(new TextBlock
                {
                    Text = group.Key,
                    Foreground = new SolidColorBrush(ColorHelper.FromArgb(255, 170, 175, 185)),
                    FontSize = 11,
                    CharacterSpacing = 50,
                    FontWeight = Microsoft.UI.Text.FontWeights.SemiBold,
                    Padding = new Thickness(12, 12, 12, 4)
                });

                foreach (var cmd in group)
                {
                    var button = new Button
                    {
                        Content = cmd.DisplayName,
                        BorderThickness = new Thickness(0),
                        HorizontalAlignment = HorizontalAlignment.Stretch,
                        HorizontalContentAlignment = HorizontalAlignment.Left,
                        Foreground = new SolidColorBrush(ColorHelper.FromArgb(255, 40, 45, 60)),
                        FontSize = 13,
                        Padding = new Thickness(12, 8, 12, 8),
                        CornerRadius = new CornerRadius(4)
                    };
                    // Overriding these theme brushes makes the button flat, with light shades only
                    // on hover and press.
                    button.Resources["ButtonBackground"] = new SolidColorBrush(Colors.Transparent);
                    button.Resources["ButtonBorderBrush"] = new SolidColorBrush(Colors.Transparent);
                    button.Resources["ButtonBackgroundPointerOver"] = new SolidColorBrush(ColorHelper.FromArgb(255, 240, 243, 247));
                    button.Resources["ButtonBackgroundPressed"] = new SolidColorBrush(ColorHelper.FromArgb(255, 225, 228, 232));
                    button.Resources["ButtonBorderBrushPointerOver"] = new SolidColorBrush(Colors.Transparent);
                    button.Resources["ButtonBorderBrushPressed"] = new SolidColorBrush(Colors.Transparent);

                    // A fresh cmd is captured on each pass of the foreach, so each button inserts
                    // its own command.
                    button.Click += (s, args) =>
                    {
                        if (CommandInputBox != null)
                        {
                            // Clicking only fills and focuses the input box, enabling it if
                            // needed; the command runs when the user presses Enter or Send.
                            CommandInputBox.IsEnabled = true;
                            CommandInputBox.Text = cmd.Command;
                            TemplateCommandsFlyout?.Hide();
                            CommandInputBox.Focus(FocusState.Programmatic);
                            CommandInputBox.Select(CommandInputBox.Text.Length, 0);
                        }
                    };

                    TemplateCommandList.Children.Add(button);
                }
            }

            // Every group adds at least a header, so an empty panel means no command matched.
            if (TemplateCommandList.Children.Count == 0)
            {
                TemplateCommandList.Children.Add(new TextBlock
                {
                    Text = "No matching commands found.",
                    Foreground = new SolidColorBrush(ColorHelper.FromArgb(255, 170, 170, 170)),
                    FontSize = 12,
                    Padding = new Thickness(12)
                });
            }
        }

        private void TemplateCommandSearch_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Rebuilds the list on every keystroke with the current search text.
            if (TemplateCommandSearch != null)
                PopulateTemplateCommands(TemplateCommandSearch.Text);
        }

        private void SendCommand_Click(object sender, RoutedEventArgs e)
        {
            // Without a connection the button does nothing.
            if (!isConnected)
                return;
            ExecuteCommandFromInput();
            // Focus returns to the input box so the next command can be typed at once.
            CommandInputBox.Focus(FocusState.Programmatic);
        }

        private void CopyOutput_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // An empty output leaves the clipboard untouched; clipboard errors are ignored
                // without any message.
                if (!string.IsNullOrEmpty(TerminalBox.Text))
                {
                    var package = new DataPackage();
                    package.SetText(TerminalBox.Text);
                    Clipboard.SetContent(package);
                }
            }
            catch { }
        }

        private void ClearTerminal_Click(object sender, RoutedEventArgs e)
        {
            // Same reset as the cls command, with the remote prompt refreshed below.
            TerminalBox.Text = "";
            lastProtectedIndex = 0;
            lock (bufferLock)
            {
                outputBuffer.Clear();
            }
            // Unlike the cls path, this also checks that the process has not exited before
            // writing.
            if (paexecProcess != null && !paexecProcess.HasExited)
                cmdInput?.WriteLine("");
        }

        /// <summary>
        /// Lists the users logged on to the workstation in the flyout and shows the active one
        /// on the button.
        /// </summary>
        private async void SystemUserBtn_Click(object sender, RoutedEventArgs e)
        {
            if (!isConnected)
                return;

            // Old entries are removed and the loading indicator shown before the query starts.
            SysUserList.Children.Clear();
            SysUserEmpty.Visibility = Visibility.Collapsed;
            SysUserLoading.Visibility = Visibility.Visible;

            // The remote query runs through the data shell; its raw text goes to
            // ParseQueryUserOutput.
            string output = await RunViaDataShell("query user");
            var users = ParseQueryUserOutput(output);

            SysUserLoading.Visibility = Visibility.Collapsed;
            foreach (var user in users)
            {
                // A disconnected session has no session name and is shown as "no session".
                string session = user.SessionName.Length > 0 ? user.SessionName : "no session";
                SysUserList.Children.Add(new TextBlock
                {
                    Text = $"{user.UserName} - {session} ({user.State})",
                    Foreground = new SolidColorBrush(ColorHelper.FromArgb(255, 40, 45, 60)),
                    FontSize = 13,
                    Padding = new Thickness(12, 4, 12, 4)
                });
            }
            // The empty notice appears only when no row could be parsed.
            SysUserEmpty.Visibility = users.Count == 0 ? Visibility.Visible : Visibility.Collapsed;

            // The session marked ">" is the current one; otherwise the first active session.
            int active = users.FindIndex(u => u.Current);
            // Falls back to the first session whose state is Active when no row carries the >
            // mark.
            if (active < 0)
                active = users.FindIndex(u => u.State.Equals("Active", StringComparison.OrdinalIgnoreCase));
            // For a row "> admin console 1 Active" the button reads "admin"; with no match it
            // shows "No active user".
            SystemUserLabel.Text = active >= 0 ? users[active].UserName : "No active user";
        }

        /// <summary>
        /// Parses "query user" output. Each row is USERNAME SESSIONNAME ID STATE IDLE TIME
        /// LOGON TIME; the current session starts with "&gt;", and a disconnected session has
        /// no session name, so its ID comes straight after the user name. The header, prompt
        /// lines and anything without a numeric ID in its place are skipped.
        /// </summary>
        private static List<(string UserName, string SessionName, string Id, string State, bool Current)> ParseQueryUserOutput(string output)
        {
            var users = new List<(string UserName, string SessionName, string Id, string State, bool Current)>();
            foreach (string rawLine in (output ?? "").Split('\n'))
            {
                if (string.IsNullOrWhiteSpace(rawLine) || PromptLineRegex.IsMatch(rawLine))
                    continue;

                // The > mark is read before it is stripped so the user name does not include it.
                string line = rawLine.Trim();
                bool current = line.StartsWith(">");
                // A null separator splits on any whitespace, and empty entries are dropped, so
                // runs of spaces act as one gap.
                string[] parts = line.TrimStart('>').Split((char[]?)null, StringSplitOptions.RemoveEmptyEntries);
                // Fewer than three tokens cannot hold a user name, an ID and a state.
                if (parts.Length < 3)
                    continue;

                // The header row is skipped because neither "SESSIONNAME" nor "ID" is all digits.
                // "userA rdp-tcp#3 2 Active" fills all four fields; "userB 3 Disc" has its ID
                // second and gets an empty session name.
                if (parts[1].All(char.IsDigit))
                    users.Add((parts[0], "", parts[1], parts[2], current));
                else if (parts.Length >= 4 && parts[2].All(char.IsDigit))
                    users.Add((parts[0], parts[1], parts[2], parts[3], current));
            }
            return users;
        }

        #endregion

        #region Column resize

        private void ColumnThumb_DragDelta(object sender, DragDeltaEventArgs e)
        {
            if (sender is not Thumb thumb || thumb.Parent is not Grid grid)
                return;

            // The thumb sits in the column it resizes, so its Grid.Column picks the definition.
            int column = Grid.GetColumn(thumb);
            if (column >= 0 && column < grid.ColumnDefinitions.Count)
            {
                var definition = grid.ColumnDefinitions[column];
                double minWidth = 40;
                // New width is the current rendered width plus the drag distance, never below 40
                // px: a 100 px column dragged 80 px left ends at 40 px.
                double newWidth = Math.Max(minWidth, definition.ActualWidth + e.HorizontalChange);
                // The column becomes a fixed pixel width from here on.
                definition.Width = new GridLength(newWidth);
            }
        }

        #endregion

        #region Updates

        /// <summary>
        /// Reads the update manifest and shows the update banner when a newer version exists.
        /// </summary>
        private async Task CheckForUpdatesAsync()
        {
            try
            {
                // Waits two seconds before the request; any failure, including the 10 s timeout, a
                // network error or bad XML, is swallowed by the catch below and no banner appears.
                await Task.Delay(2000);
                using var httpClient = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
                string manifest = await httpClient.GetStringAsync(UpdateManifestUrl);

                // With XmlResolver set to null, external resources referenced by the manifest are
                // not fetched while loading.
                var doc = new System.Xml.XmlDocument { XmlResolver = null };
                doc.LoadXml(manifest);
                // Only tool elements under product/tools are read.
                var tools = doc.SelectNodes("//product/tools/tool");
                if (tools == null)
                    return;

                foreach (System.Xml.XmlNode tool in tools)
                {
                    // A tool is matched on its id attribute, ignoring case; one without an id
                    // never matches.
                    if (!string.Equals(tool.Attributes?["id"]?.Value, CurrentToolId, StringComparison.OrdinalIgnoreCase))
                        continue;

                    string latestVersion = tool.SelectSingleNode("latestVersion")?.InnerText?.Trim() ?? "";
                    string downloadUrl = tool.SelectSingleNode("downloadUrl")?.InnerText?.Trim() ?? "";
                    // The first matching tool decides; if it lacks a version or download link the
                    // check ends with no banner.
                    if (string.IsNullOrEmpty(latestVersion) || string.IsNullOrEmpty(downloadUrl))
                        return;

                    string appVersion = GetAppVersion();
                    // A version that is not newer, or cannot be compared, ends the check quietly.
                    if (!IsNewerVersion(latestVersion, appVersion))
                        return;

                    // Kept for UpdateNow_Click, which downloads from this link.
                    _updateDownloadUrl = downloadUrl;
                    _updateLatestVersion = latestVersion;
                    // Controls are updated through the window's DispatcherQueue so this works
                    // whichever thread the method continues on.
                    DispatcherQueue.TryEnqueue(() =>
                    {
                        UpdateTitleText.Text = "Update available!";
                        UpdateVersionText.Text = "v" + latestVersion;
                        UpdateDescText.Text = $"SolroTo v{latestVersion} is ready. You are on v{appVersion}.";
                        UpdateBanner.Visibility = Visibility.Visible;
                    });
                    return;
                }
            }
            catch (Exception) { }
        }

        private static string GetAppVersion()
        {
            try
            {
                var version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
                if (version != null)
                    return $"{version.Major}.{version.Minor}.{version.Build}";
            }
            catch { }
            // Used when the assembly has no version or reading it fails.
            return "1.0.0";
        }

        private static bool IsNewerVersion(string latest, string current)
        {
            try
            {
                // Compares part by part, so "2.10.0" is newer than "2.9.0". A missing part counts
                // as lower, so manifest "1.2" is not newer than app "1.2.0". Text such as "v2.0"
                // throws and gives false.
                return new Version(latest) > new Version(current);
            }
            catch
            {
                return false;
            }
        }

        private async void UpdateNow_Click(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrEmpty(_updateDownloadUrl))
                return;

            try
            {
                // The button is disabled so a second click cannot start another download.
                UpdateNowBtn.IsEnabled = false;
                UpdateNowBtn.Content = "Downloading...";
                UpdateDescText.Text = "Downloading update, please wait...";

                // A fixed folder and file name in the temp directory; an earlier download there is
                // overwritten.
                string folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "SolroToUpdate");
                System.IO.Directory.CreateDirectory(folder);
                string msiPath = System.IO.Path.Combine(folder, "SolroTo_Update.msi");

                using var httpClient = new HttpClient { Timeout = TimeSpan.FromMinutes(5) };
                // The whole installer is held in memory and then written in one step.
                byte[] data = await httpClient.GetByteArrayAsync(_updateDownloadUrl);
                await System.IO.File.WriteAllBytesAsync(msiPath, data);

                // The installer runs only when its Authenticode signature is valid.
                var signatureCheck = new System.Diagnostics.ProcessStartInfo("powershell",
                    "-NoProfile -NonInteractive -Command \"if ((Get-AuthenticodeSignature -LiteralPath $env:SOLROTO_UPDATE_MSI).Status -ne 'Valid') { exit 1 }\"")
                { UseShellExecute = false, CreateNoWindow = true };
                // The path reaches PowerShell through an environment variable, so it needs no
                // quoting inside the command text.
                signatureCheck.Environment["SOLROTO_UPDATE_MSI"] = msiPath;
                // Process.Start can return null; that is turned into an error shown by the catch.
                using (var checker = System.Diagnostics.Process.Start(signatureCheck) ?? throw new InvalidOperationException("powershell did not start."))
                {
                    await checker.WaitForExitAsync();
                    // A nonzero exit from the signature check throws, so the installer is never
                    // launched and the catch offers a retry.
                    if (checker.ExitCode != 0)
                        throw new InvalidOperationException("the installer's signature is not valid.");
                }

                UpdateDescText.Text = "Download complete! Launching installer...";
                // msiexec /i runs through the shell with the path quoted, so spaces in the temp
                // path are kept.
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo
                {
                    FileName = "msiexec",
                    Arguments = "/i \"" + msiPath + "\"",
                    UseShellExecute = true
                });
                // A one-second pause before the window closes.
                await Task.Delay(1000);
                Close();
            }
            catch (Exception ex)
            {
                // Any failure in download, write, check or launch ends here, and the button
                // becomes Retry for another attempt.
                UpdateDescText.Text = "Update failed: " + ex.Message;
                UpdateNowBtn.Content = "Retry";
                UpdateNowBtn.IsEnabled = true;
            }
        }

        private void DismissUpdate_Click(object sender, RoutedEventArgs e)
        {
            // Only hides the banner; the stored download link and version stay set.
            UpdateBanner.Visibility = Visibility.Collapsed;
        }

        /// <summary>Opens the sign-up page of the site the update manifest comes from.</summary>
        private void SignupButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // GetLeftPart(UriPartial.Authority) keeps scheme, host and port and drops the
                // manifest's path, so "/signup" is added to the site root.
                string site = new Uri(UpdateManifestUrl).GetLeftPart(UriPartial.Authority);
                // UseShellExecute hands the link to the system's default handler; any error is
                // ignored.
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo
                {
                    FileName = site + "/signup",
                    UseShellExecute = true
                });
            }
            catch (Exception) { }
        }

        #endregion
    }
}
