// TEMPORARY: placeholders so the build runs while this issue is written; this file is deleted by the issue.
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
namespace SolroTo;
public sealed partial class MainWindow
{
    private void ConnectButton_Click(object sender, RoutedEventArgs e) => throw new System.NotImplementedException();
    private void NetworkType_Checked(object sender, RoutedEventArgs e) => throw new System.NotImplementedException();
    private void DisconnectButton_Click(object sender, RoutedEventArgs e) => throw new System.NotImplementedException();
    private void Cleanup() => throw new System.NotImplementedException();
    private Task<string> RunViaDataShell(string command) => throw new System.NotImplementedException();
    private Task<string> RunRemoteCommandFast(string command) => throw new System.NotImplementedException();
    private Task SendCtrlCAsync() => throw new System.NotImplementedException();
    private void TerminalBox_PreviewKeyDown(object sender, KeyRoutedEventArgs e) => throw new System.NotImplementedException();
    private void SystemUserBtn_Click(object sender, RoutedEventArgs e) => throw new System.NotImplementedException();
    private void SignupButton_Click(object sender, RoutedEventArgs e) => throw new System.NotImplementedException();
}
