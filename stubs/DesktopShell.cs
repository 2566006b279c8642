// Opening an address or a folder through the desktop shell, for RalviDor's link handlers.
// On Windows (.NET Framework) this is exactly System.Diagnostics.Process.Start(...).
// Under Mono (6.8, Debian) Process.Start(url) with shell execution looks up xdg-open,
// gnome-open and kfmclient on PATH but never runs the one it finds: it throws
// Win32Exception "Cannot find the specified file". And Mono splits Process.Start's argument
// string like a POSIX shell, so the backslash of a Windows path ("...\log") is lost.
// So under Mono this runs the opener itself: Start(target) runs "xdg-open target" and
// Start(program, argument) runs the program from PATH with the argument as one quoted word.
// Here both openers are the stand-ins stubs/xdg-open and stubs/explorer.exe (see README).
using System.Diagnostics;

internal static class DesktopShell
{
    private static readonly bool OnMono = System.Type.GetType("Mono.Runtime") != null;

    public static Process Start(string target)
    {
        if (!OnMono)
        {
            return Process.Start(target);
        }
        return Run("xdg-open", Quote(target));
    }

    public static Process Start(string program, string argument)
    {
        if (!OnMono)
        {
            return Process.Start(program, argument);
        }
        return Run(program, Quote(argument));
    }

    private static Process Run(string program, string arguments)
    {
        ProcessStartInfo info = new ProcessStartInfo(program, arguments);
        info.UseShellExecute = false;
        return Process.Start(info);
    }

    // One word for Mono's command-line parser (double quotes; \ " $ ` escaped).
    private static string Quote(string text)
    {
        return "\"" + text.Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("$", "\\$").Replace("`", "\\`") + "\"";
    }
}
