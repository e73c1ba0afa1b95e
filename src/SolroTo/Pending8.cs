// TEMPORARY: placeholders so the build runs while this issue is written; this file is deleted by the issue.
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
namespace SolroTo;
public sealed partial class MainWindow
{
    private Task ExportTaskManager(string format) => throw new System.NotImplementedException();
    private void ExportCSV_Click(object sender, RoutedEventArgs e) => throw new System.NotImplementedException();
    private void ExportExcel_Click(object sender, RoutedEventArgs e) => throw new System.NotImplementedException();
    private void ExportPDF_Click(object sender, RoutedEventArgs e) => throw new System.NotImplementedException();
}
