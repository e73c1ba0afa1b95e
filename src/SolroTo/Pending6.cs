// TEMPORARY: placeholders so the build runs while this issue is written; this file is deleted by the issue.
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
namespace SolroTo;
public sealed partial class MainWindow
{
    private void EnsureSoftwareLoaded() => throw new System.NotImplementedException();
    private void RefreshSoftware_Click(object sender, RoutedEventArgs e) => throw new System.NotImplementedException();
    private void ColSearch_TextChanged(object sender, TextChangedEventArgs e) => throw new System.NotImplementedException();
    private void YearFilter_Changed(object sender, SelectionChangedEventArgs e) => throw new System.NotImplementedException();
    private void PublisherFilter_Changed(object sender, SelectionChangedEventArgs e) => throw new System.NotImplementedException();
    private void ClearSoftwareFilters_Click(object sender, RoutedEventArgs e) => throw new System.NotImplementedException();
    private void SoftwarePrevPage_Click(object sender, RoutedEventArgs e) => throw new System.NotImplementedException();
    private void SoftwareNextPage_Click(object sender, RoutedEventArgs e) => throw new System.NotImplementedException();
    private void SoftwarePageSize_SelectionChanged(object sender, SelectionChangedEventArgs e) => throw new System.NotImplementedException();
    private void ToggleSearchBox_Click(object sender, RoutedEventArgs e) => throw new System.NotImplementedException();
    private void ToggleExportPanel_Click(object sender, RoutedEventArgs e) => throw new System.NotImplementedException();
    private void UninstallSoftware_Click(object sender, RoutedEventArgs e) => throw new System.NotImplementedException();
}
