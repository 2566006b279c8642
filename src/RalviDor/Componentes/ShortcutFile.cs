using System;
using System.Windows.Forms;

public sealed class ShortcutFile
{
    private ShellLinkInterop.IShellLinkW _shellLink;

    public ShortcutFile()
    {
        _shellLink = ShellLinkInterop.CreateShellLink();
    }

    public ShortcutFile(string linkPath) : this()
    {
        System.Runtime.InteropServices.Marshal.ThrowExceptionForHR(GetPersistFile().Load(linkPath, 0));
    }

    //=======================================================
    public string GetPath()
    {
        ShellLinkInterop.WIN32_FIND_DATAW findData = new ShellLinkInterop.WIN32_FIND_DATAW();

        System.Text.StringBuilder sb = new System.Text.StringBuilder(512, 512);

        System.Runtime.InteropServices.Marshal.ThrowExceptionForHR(
            _shellLink.GetPath(sb, sb.MaxCapacity, ref findData, 2u));
        return sb.ToString();
    }

    public void SetPath(string path)
    {
        System.Runtime.InteropServices.Marshal.ThrowExceptionForHR(_shellLink.SetPath(path));
    }

    //=======================================================
    public string GetDescription()
    {
        System.Text.StringBuilder sb = new System.Text.StringBuilder(512, 512);
        System.Runtime.InteropServices.Marshal.ThrowExceptionForHR(
            _shellLink.GetDescription(sb, sb.MaxCapacity));
        return sb.ToString();
    }

    public void SetDescription(string description)
    {
        System.Runtime.InteropServices.Marshal.ThrowExceptionForHR(
            _shellLink.SetDescription(description));
    }

    //=======================================================
    public void SetRelativePath(string path)
    {
        System.Runtime.InteropServices.Marshal.ThrowExceptionForHR(_shellLink.SetRelativePath(path, 0));
    }

    //=======================================================
    public string GetWorkingDirectory()
    {
        System.Text.StringBuilder sb = new System.Text.StringBuilder(512, 512);
        System.Runtime.InteropServices.Marshal.ThrowExceptionForHR(
            _shellLink.GetWorkingDirectory(sb, sb.MaxCapacity));
        return sb.ToString();
    }

    public void SetWorkingDirectory(string path)
    {
        System.Runtime.InteropServices.Marshal.ThrowExceptionForHR(
            _shellLink.SetWorkingDirectory(path));
    }

    //=======================================================
    public string GetArguments()
    {
        System.Text.StringBuilder sb = new System.Text.StringBuilder(512, 512);
        System.Runtime.InteropServices.Marshal.ThrowExceptionForHR(
            _shellLink.GetArguments(sb, sb.MaxCapacity));
        return sb.ToString();
    }

    public void SetArguments(string arguments)
    {
        System.Runtime.InteropServices.Marshal.ThrowExceptionForHR(
            _shellLink.SetArguments(arguments));
    }

    //=======================================================
    public ushort GetHotkey()
    {
        ushort returnValue = 0;
        System.Runtime.InteropServices.Marshal.ThrowExceptionForHR(
            _shellLink.GetHotkey(out returnValue));
        return returnValue;
    }

    public void SetHotkey(ushort hotkey)
    {
        System.Runtime.InteropServices.Marshal.ThrowExceptionForHR(_shellLink.SetHotkey(hotkey));
    }

    /// <summary>Resolve the shell link</summary>
    public void Resolve(IntPtr Reserved, uint Flags)
    {
        System.Runtime.InteropServices.Marshal.ThrowExceptionForHR(_shellLink.Resolve(Reserved, Flags));
    }

    /// <summary>Resolve the shell link (With flags = NULL)</summary>
    /// <param name="Handle">[in] A handle to the parent window that the Shell 
    /// can use to display a UI to the user, if necessary.
    /// </param>
    public void Resolve(IWin32Window Handle)
    {
        Resolve(Handle.Handle, 0);
    }

    /// <summary>Resolve the shell link (With handle = NULL)</summary>
    /// Flags = SLR_NO_UI i.e. resolving silently without prompting to the 
    /// end user.
    public void ResolveSilently()
    {
        Resolve(IntPtr.Zero, 1);
    }

    #region IPersistFile casting

    private ShellLinkInterop.IPersistFile GetPersistFile()
    {
        return (ShellLinkInterop.IPersistFile)_shellLink;
    }

    #endregion

    /// <summary>Save the shell-link into a file</summary>
    /// <param name="path">[in] absolute path where to save the shell link</param>
    public void Save(string path)
    {
        System.Runtime.InteropServices.Marshal.ThrowExceptionForHR(GetPersistFile().Save(path, true));
    }

    /// <summary>Load a shell-link from a file</summary>
    /// <param name="path">[in] absolute path from where to load the shell link</param>
    public void Load(string path)
    {
        System.Runtime.InteropServices.Marshal.ThrowExceptionForHR(GetPersistFile().Load(path, 0));
    }
}
