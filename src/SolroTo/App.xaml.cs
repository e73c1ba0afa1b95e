/*
 * Creates the main window, requests dark theme for the app and the window's root grid, then shows
 * the window.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Media;

namespace SolroTo;

public partial class App : Application
{
    protected override void OnLaunched(LaunchActivatedEventArgs args)
    {
        _window = new MainWindow();

        NativeMethods.EnableDarkModeForApp();
        _window.RootGridRef.RequestedTheme = Microsoft.UI.Xaml.ElementTheme.Dark;

        // Activation comes last, so the theme is already applied when the window appears.
        _window.Activate();
    }
}
