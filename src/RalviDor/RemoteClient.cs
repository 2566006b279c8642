using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

// 基于 FtpWebRequest 的 FTP 客户端：列表、浏览文件夹、取大小、下载与续传
public sealed class RemoteClient
{
    private string _Server;
    private string _CurrentDirectory;
    private NetworkCredential _Credential;
    private Uri _LastListUri;

    // uri 例：ftp://host:port/path/
    public RemoteClient(Uri uri, string user, string password)
    {
        _Server = uri.GetLeftPart(UriPartial.Authority);
        _CurrentDirectory = Uri.UnescapeDataString(uri.AbsolutePath);
        if (!_CurrentDirectory.EndsWith("/"))
        {
            _CurrentDirectory += "/";
        }
        _Credential = new NetworkCredential(user, password);
        _LastListUri = uri;
    }

    // 登录并列出起始文件夹，成功返回 true
    public bool Connect()
    {
        return TryList(_CurrentDirectory);
    }

    public string GetCurrentDirectory()
    {
        return _CurrentDirectory;
    }

    // 转义路径中的每一段，保留 "/"
    public string EncodePath(string path)
    {
        string[] _Parts = path.Split('/');
        for (int _i = 0; _i < _Parts.Length; _i++)
        {
            _Parts[_i] = Uri.EscapeDataString(_Parts[_i]);
        }
        return string.Join("/", _Parts);
    }

    // 进入子文件夹（能列出才算成功）
    public bool ChangeDirectory(string name)
    {
        string _Path = _CurrentDirectory + name + "/";
        if (!TryList(_Path))
        {
            return false;
        }
        _CurrentDirectory = _Path;
        return true;
    }

    // 回到上一层，已在根目录时返回 false
    public bool GoUp()
    {
        if (_CurrentDirectory == "/")
        {
            return false;
        }
        string _Path = _CurrentDirectory.Substring(0, _CurrentDirectory.TrimEnd('/').LastIndexOf('/') + 1);
        if (!TryList(_Path))
        {
            return false;
        }
        _CurrentDirectory = _Path;
        return true;
    }

    // 列出文件夹（LIST），失败时返回空数组；记住该文件夹供按文件名调用
    public FileEntry[] ListDirectory(Uri uri)
    {
        _LastListUri = uri;
        List<FileEntry> _Entries = ReadList(uri);
        return _Entries == null ? new FileEntry[0] : _Entries.ToArray();
    }

    public FileEntry[] GetDirectories(FileEntry[] entries)
    {
        return Array.FindAll(entries, delegate (FileEntry _Entry) { return _Entry.IsDirectory; });
    }

    public FileEntry[] GetFiles(FileEntry[] entries)
    {
        return Array.FindAll(entries, delegate (FileEntry _Entry) { return !_Entry.IsDirectory; });
    }

    // 上次列出的文件夹中该文件的大小，失败返回 -1
    public int GetFileSize(string name)
    {
        return GetFileSize(FileUri(name));
    }

    // 先用 SIZE；服务器在 ASCII 模式下拒绝 SIZE 时（Mono 发 SIZE 前不切换 TYPE I），改从该文件的 LIST 行取大小
    public int GetFileSize(Uri uri)
    {
        try
        {
            FtpWebRequest _Request = CreateRequest(uri, WebRequestMethods.Ftp.GetFileSize);
            using (FtpWebResponse _Response = (FtpWebResponse)_Request.GetResponse())
            {
                return (int)Math.Min(_Response.ContentLength, int.MaxValue);
            }
        }
        catch (Exception)
        {
        }
        string _Name = Uri.UnescapeDataString(uri.AbsolutePath.Substring(uri.AbsolutePath.LastIndexOf('/') + 1));
        List<FileEntry> _Entries = ReadList(uri);
        if (_Entries == null || _Entries.Count != 1 || _Entries[0].IsDirectory || _Entries[0].Name != _Name)
        {
            return -1;
        }
        return (int)Math.Min(_Entries[0].Size, int.MaxValue);
    }

    // 下载到 localDir + localName（覆盖）
    public bool Download(Uri uri, string localDir, string localName)
    {
        return Transfer(uri, localDir + localName, 0L);
    }

    // 续传：从本地文件长度处接着下载上次列出文件夹中的文件
    public bool ResumeDownload(string name, string localDir, string localName)
    {
        string _LocalFile = localDir + localName;
        long _Offset = File.Exists(_LocalFile) ? new FileInfo(_LocalFile).Length : 0L;
        return Transfer(FileUri(name), _LocalFile, _Offset);
    }

    private bool Transfer(Uri uri, string localFile, long offset)
    {
        try
        {
            FtpWebRequest _Request = CreateRequest(uri, WebRequestMethods.Ftp.DownloadFile);
            _Request.ContentOffset = offset;
            using (FtpWebResponse _Response = (FtpWebResponse)_Request.GetResponse())
            using (Stream _Input = _Response.GetResponseStream())
            using (FileStream _Output = new FileStream(localFile, offset > 0 ? FileMode.Append : FileMode.Create, FileAccess.Write))
            {
                _Input.CopyTo(_Output);
            }
            return true;
        }
        catch (Exception)
        {
            return false;
        }
    }

    private bool TryList(string path)
    {
        return ReadList(new Uri(_Server + EncodePath(path))) != null;
    }

    // 读取 LIST 并解析，失败返回 null
    private List<FileEntry> ReadList(Uri uri)
    {
        List<FileEntry> _Entries = new List<FileEntry>();
        try
        {
            FtpWebRequest _Request = CreateRequest(uri, WebRequestMethods.Ftp.ListDirectoryDetails);
            using (FtpWebResponse _Response = (FtpWebResponse)_Request.GetResponse())
            using (StreamReader _Reader = new StreamReader(_Response.GetResponseStream(), Encoding.UTF8))
            {
                string _Line;
                while ((_Line = _Reader.ReadLine()) != null)
                {
                    FileEntry _Entry = FileEntry.Parse(_Line);
                    if (_Entry != null)
                    {
                        _Entries.Add(_Entry);
                    }
                }
            }
        }
        catch (Exception)
        {
            return null;
        }
        return _Entries;
    }

    private Uri FileUri(string name)
    {
        string _Folder = _LastListUri.AbsoluteUri;
        if (!_Folder.EndsWith("/"))
        {
            _Folder += "/";
        }
        return new Uri(_Folder + Uri.EscapeDataString(name));
    }

    private FtpWebRequest CreateRequest(Uri uri, string method)
    {
        FtpWebRequest _Request = (FtpWebRequest)WebRequest.Create(uri);
        _Request.Method = method;
        _Request.Credentials = _Credential;
        _Request.UsePassive = true;
        _Request.UseBinary = true;
        _Request.KeepAlive = false;
        return _Request;
    }
}
