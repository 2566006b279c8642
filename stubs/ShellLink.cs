// STAND-IN: this is not the product's code. It stands in for the Windows shell's ShellLink COM object
// (CLSID 00021401-0000-0000-C000-000000000046), because Mono has no COM: ShellLinkInterop.CreateShellLink() hands it out
// where the shell's object cannot be had. It keeps what is set on it and saves/loads the link as a small
// text file of its own (one "Name=value" line per field), not as the Windows .lnk format.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

public sealed class ShellLink : ShellLinkInterop.IShellLinkW, ShellLinkInterop.IPersistFile
{
    private const int S_OK = 0, S_FALSE = 1;
    private const int E_INVALIDARG = unchecked((int)0x80070057), E_FAIL = unchecked((int)0x80004005);
    private const string Header = "[ShellLink stand-in]";

    private readonly Dictionary<string, string> _fields = new Dictionary<string, string>();
    private string _curFile;
    private bool _dirty;

    private string Get(string name)
    {
        string value;
        return _fields.TryGetValue(name, out value) ? value : "";
    }

    private int Set(string name, string value)
    {
        _fields[name] = (value ?? "").Replace("\r", "").Replace("\n", " ");
        _dirty = true;
        return S_OK;
    }

    private static int Copy(string value, StringBuilder sb, int cch)
    {
        if (sb == null || cch <= 0) return E_INVALIDARG;
        sb.Length = 0;
        sb.Append(value.Length < cch ? value : value.Substring(0, cch - 1));
        return S_OK;
    }

    public int GetPath(StringBuilder pszFile, int cch, ref ShellLinkInterop.WIN32_FIND_DATAW pfd, uint fFlags)
    {
        string path = Get("Path");
        pfd = new ShellLinkInterop.WIN32_FIND_DATAW();
        pfd.cFileName = Path.GetFileName(path);
        int hr = Copy(path, pszFile, cch);
        return hr == S_OK && path.Length == 0 ? S_FALSE : hr;
    }

    public int GetIDList(out IntPtr ppidl) { ppidl = IntPtr.Zero; return E_FAIL; }
    public int SetIDList(IntPtr pidl) { return E_FAIL; }
    public int GetDescription(StringBuilder pszName, int cch) { return Copy(Get("Description"), pszName, cch); }
    public int SetDescription(string pszName) { return Set("Description", pszName); }
    public int GetWorkingDirectory(StringBuilder pszDir, int cch) { return Copy(Get("WorkingDirectory"), pszDir, cch); }
    public int SetWorkingDirectory(string pszDir) { return Set("WorkingDirectory", pszDir); }
    public int GetArguments(StringBuilder pszArgs, int cch) { return Copy(Get("Arguments"), pszArgs, cch); }
    public int SetArguments(string pszArgs) { return Set("Arguments", pszArgs); }
    public int GetHotkey(out ushort pwHotkey) { ushort.TryParse(Get("Hotkey"), out pwHotkey); return S_OK; }
    public int SetHotkey(ushort wHotkey) { return Set("Hotkey", wHotkey.ToString()); }
    public int GetShowCmd(out int piShowCmd) { if (!int.TryParse(Get("ShowCmd"), out piShowCmd)) piShowCmd = 1; return S_OK; }
    public int SetShowCmd(int iShowCmd) { return Set("ShowCmd", iShowCmd.ToString()); }

    public int GetIconLocation(StringBuilder pszIconPath, int cch, out int piIcon)
    {
        if (!int.TryParse(Get("IconIndex"), out piIcon)) piIcon = 0;
        return Copy(Get("IconLocation"), pszIconPath, cch);
    }

    public int SetIconLocation(string pszIconPath, int iIcon)
    {
        Set("IconIndex", iIcon.ToString());
        return Set("IconLocation", pszIconPath);
    }

    public int SetRelativePath(string pszPathRel, uint dwReserved) { return Set("RelativePath", pszPathRel); }
    public int Resolve(IntPtr hwnd, uint fFlags) { return S_OK; }
    public int SetPath(string pszFile) { return pszFile == null ? E_INVALIDARG : Set("Path", pszFile); }

    public int GetClassID(out Guid pClassID)
    {
        pClassID = new Guid("00021401-0000-0000-C000-000000000046");
        return S_OK;
    }

    public int IsDirty() { return _dirty ? S_OK : S_FALSE; }

    public int Load(string pszFileName, uint dwMode)
    {
        try
        {
            string[] lines = File.ReadAllLines(pszFileName, Encoding.UTF8);
            if (lines.Length == 0 || lines[0] != Header) return E_FAIL;
            _fields.Clear();
            for (int i = 1; i < lines.Length; i++)
            {
                int eq = lines[i].IndexOf('=');
                if (eq > 0) _fields[lines[i].Substring(0, eq)] = lines[i].Substring(eq + 1);
            }
            _curFile = pszFileName;
            _dirty = false;
            return S_OK;
        }
        catch (Exception ex)
        {
            return Marshal.GetHRForException(ex);
        }
    }

    public int Save(string pszFileName, bool fRemember)
    {
        string path = pszFileName ?? _curFile;
        if (string.IsNullOrEmpty(path)) return E_INVALIDARG;
        try
        {
            StringBuilder text = new StringBuilder(Header).Append("\r\n");
            foreach (KeyValuePair<string, string> field in _fields)
                text.Append(field.Key).Append('=').Append(field.Value).Append("\r\n");
            File.WriteAllText(path, text.ToString(), Encoding.UTF8);
            if (fRemember || pszFileName == null)
            {
                _curFile = path;
                _dirty = false;
            }
            return S_OK;
        }
        catch (Exception ex)
        {
            return Marshal.GetHRForException(ex);
        }
    }
}
