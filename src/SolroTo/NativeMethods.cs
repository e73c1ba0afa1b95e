using System.Runtime.InteropServices;

namespace SolroTo;

/// <summary>Windows calls that WinUI does not wrap.</summary>
internal static class NativeMethods
{
    // uxtheme exports SetPreferredAppMode by ordinal only.
    [DllImport("uxtheme.dll", EntryPoint = "#135")]
    private static extern int SetPreferredAppMode(int appMode);

    private const int ForceDark = 2;

    /// <summary>Makes the app's native parts, such as context menus, draw in the dark theme.</summary>
    public static void EnableDarkModeForApp() => SetPreferredAppMode(ForceDark);
}
