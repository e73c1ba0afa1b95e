using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Media;

namespace SolroTo;

public partial class App : Application
{
    protected override void OnLaunched(LaunchActivatedEventArgs args)
    {
        m_window = new MainWindow();

        // The theme is applied before Activate so the window never first appears in another theme.
        NativeMethods.EnableDarkModeForApp();
        (m_window as MainWindow)!.RootGridRef.RequestedTheme = Microsoft.UI.Xaml.ElementTheme.Dark;

        m_window.Activate();
    }

    private Window? m_window;
}
