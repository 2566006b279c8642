/*
 * Drives an FTP session over raw sockets. One control socket carries GB2312-encoded commands and
 * replies. A fresh passive-mode data socket is opened for each listing or transfer. Every command
 * goes through SendCommand, which leaves the parsed reply in REPLYSTR and REPLYCODE; an unexpected
 * code raises IOException with the reply text. Public operations log in again through Connect
 * whenever Logined is false, and Cleanup is what clears it. Transfers keep a fixed order: PASV
 * data socket, command, bytes until the socket closes, then the completion reply if it has not yet
 * arrived.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms; 

internal sealed partial class FtpClient
{
    private const int BLOCK_SIZE = 512;
    /// <summary>
    /// One 512-byte buffer is reused for control replies, listings and file data alike, so its
    /// contents are only meaningful until the next receive or read.
    /// </summary>
    Byte[] buffer = new Byte[BLOCK_SIZE];
    /// <summary>
    /// Decodes every reply and listing; SendCommand encodes outgoing commands in the same code
    /// page, so non-ASCII file names travel in GB2312 both ways.
    /// </summary>
    Encoding GB2312 = Encoding.GetEncoding("GB2312");

    /// <summary>
    /// Leaves the client unconnected; Host must be set to an IPv4 address before any operation,
    /// since Connect passes it to IPAddress.Parse.
    /// </summary>
    public FtpClient()
	{
	    Host = String.Empty;
        Remote_Dir = String.Empty;
        FTP_Username = String.Empty;
        FTP_Password = String.Empty;
        FTP_Port = 21; //Default to port 21
        Logined = false;
	}


    /// <summary>
    /// 配置的FTP并登陆
    /// </summary>
    /// <param name="HostName">FTP IP地址</param>
    /// <param name="RemoteDir">远程目录</param>
    /// <param name="HostUserName">用户名</param>
    /// <param name="HostPassword">密码</param>
    /// <param name="HostPort">FTP端口</param>
    public FtpClient(string HostName, string RemoteDir, 
        string HostUserName, string HostPassword, int HostPort)
    {
        this.Host = HostName;
        this.Remote_Dir = RemoteDir;
        this.FTP_Username = HostUserName;
        this.FTP_Password = HostPassword;
        this.FTP_Port = HostPort;
        // Logs in immediately, so this constructor throws IOException if the server cannot be
        // reached or rejects the credentials.
        Connect();
    }

    private string Host;
    public string GetHost()
    {
        return Host;
    }

    public void SetHost(string value)
    {
        Host = value;
    }

    private int FTP_Port;
    public int GetPort()
    {
        return FTP_Port;
    }

    public void SetPort(int value)
    {
        FTP_Port = value;
    }

    private string Remote_Dir;
    public string GetInitialDirectory()
    {
        return Remote_Dir;
    }

    public void SetInitialDirectory(string value)
    {
        Remote_Dir = value;
    }

    private string FTP_Username;
    public void SetUser(string value)
    {
        FTP_Username = value;
    }

    private string FTP_Password;
    public void SetPassword(string value)
    {
        FTP_Password = value;
    }

    //Signals that states whether the control socket
    //has logged in to the host
    private bool Logined;
    /// <summary>
    /// Reports only the login flag and does not probe the socket, so a dropped connection still
    /// reads true until Cleanup runs.
    /// </summary>
    public bool IsConnected()
    {
        return Logined;
    }

    private TransferType MODE;

    public void SetTransferType(TransferType value)
    {
        if (value == TransferType.BINARY)
        {
            SendCommand("TYPE I");
        }
        else
        {
            SendCommand("TYPE A");
        }
        if (REPLYCODE != 200)
        {
            throw new IOException(REPLYSTR.Substring(4));
        }
        MODE = value;
    }

    public TransferType GetTransferType()
    {
        return MODE;
    }

    //Will store the reply string from the host for each 
    //received reply
    private string REPLYSTR;

    //Will store the status code contained in the replystr
    private int REPLYCODE;
    
    //Client Socket used to exchange control info with the host
    private Socket clientSocket;

    /// <summary>
    /// Scratch text that RecvStringReply appends received chunks to; ReadReply empties it first,
    /// and ListDirectory reuses it for the listing text.
    /// </summary>
    private string reply;

    /// <summary>
    /// 登陆ftp服务器
    /// </summary>
    public void Connect()
    {
        // Login sequence: TCP connect, the 220 greeting, USER answered by 331 (password needed) or
        // 230 (already in), then PASS answered by 230 or 202.
        clientSocket = new Socket(AddressFamily.InterNetwork,
                                   SocketType.Stream, ProtocolType.Tcp);

        // IPAddress.Parse needs a literal address; a host name throws FormatException here,
        // outside the try block.
        IPEndPoint ep = new IPEndPoint(IPAddress.Parse(this.GetHost()), FTP_Port);
        try
        {
            clientSocket.Connect(ep);
        }
        catch (Exception)
        {
            Cleanup();
            throw new IOException("不能连接到远程计算机");
        }

        ReadReply();
        if (REPLYCODE != 220)
        {
            // The server answered but not with 220, so Quit sends its closing command before
            // Cleanup closes the socket.
            Quit();
            throw new IOException(REPLYSTR.Substring(4));
        }

        SendCommand("USER " + this.FTP_Username);

        if (!(REPLYCODE == 331 || REPLYCODE == 230))
        {
            Cleanup();
            throw new IOException(REPLYSTR.Substring(4));
        }

        // A 230 reply to USER means no password is required, so PASS is skipped.
        if (REPLYCODE != 230)
        {
            SendCommand("PASS " + this.FTP_Password);
            if (!(REPLYCODE == 230 || REPLYCODE == 202))
            {
                Cleanup();
                throw new IOException(REPLYSTR.Substring(4));
            }
        }

        // Set before ChangeDirectory, which would otherwise call Connect again because it
        // reconnects whenever Logined is false.
        Logined = true;

        if (!string.IsNullOrEmpty(this.Remote_Dir))
        {
            ChangeDirectory(this.Remote_Dir);
        }
    }

    /// <summary>
    /// Sends a final command only when a control socket exists, then Cleanup closes it and clears
    /// Logined; with no socket it just resets the flag.
    /// </summary>
    public void Quit()
    {
        if (clientSocket != null)
        {
            SendCommand(StringResources.gs(518076371));
        }
        Cleanup();
    }

    /// <summary>
    /// 获取目录列表
    /// </summary>
    /// <param name="strDir">目录名称</param>
    /// <returns>目录列表</returns>
    public string[] ListDirectory(string strDir)
    {
        if (!Logined)
        {
            Connect();
        }

        // The passive data connection must be open before LIST is sent, because the server
        // delivers the listing over it.
        Socket socketData = createDataSocket();

        SendCommand("LIST " + strDir);

        // 150 and 125 mean the transfer is starting; 226 means completion was already reported, so
        // no second reply is read below.
        if (!(REPLYCODE == 150 || REPLYCODE == 125 || REPLYCODE == 226))
        {
            socketData.Close();
            throw new IOException(REPLYSTR.Substring(4));
        }

        reply = string.Empty;

        int bytes;
        // Receive returns 0 once the server closes the data connection, which marks the end of the
        // listing.
        do
        {
            bytes = socketData.Receive(buffer, buffer.Length, 0);
            reply += GB2312.GetString(buffer, 0, bytes);
        } while (bytes > 0);
        char[] seperator = new char[] { '\n' };
        // Splitting on '\n' keeps each line's trailing '\r' and usually leaves an empty last
        // element; DownloadDirectory and SyncDirectory strip the '\r' themselves.
        string[] msg = reply.Split(seperator);
        
        socketData.Close();

        // After only a start reply, the completion reply is still waiting on the control socket
        // and must be consumed here, or the next command would read it instead of its own reply.
        if (REPLYCODE != 226)
        {
            ReadReply();
            if (REPLYCODE != 226)
            {    	
                throw new IOException(REPLYSTR.Substring(4));
            }
        }

        return msg;
    }

    // GET THE SIZE OF A FILE ON THE FTP SERVER
    public long GetFileSize(string fileName)
    {
        if (!Logined)
        {
            Connect();
        }

        // Only the last path segment is sent, so the size is looked up in the current remote
        // directory; a reply such as '213 20480' yields 20480.
        SendCommand("SIZE " + Path.GetFileName(fileName));
        long size = 0;
        if (REPLYCODE == 213)
        {
            size = long.Parse(REPLYSTR.Substring(4));
        }
        else
        {
            throw new IOException(REPLYSTR.Substring(4));
        }
        return size;
    }

    public void DeleteFile(string fileName)
    {
        if (!Logined)
        {
            Connect();
        }
        SendCommand("DELE " + fileName);
        if (REPLYCODE != 250)
        {
            throw new IOException(REPLYSTR.Substring(4));
        }
    }

    public void RenameFile(string oldFileName, string newFileName)
    {
        if (!Logined)
        {
            Connect();
        }
        // RNFR must be accepted with 350 before RNTO is sent; a refused RNFR throws without
        // sending RNTO.
        SendCommand("RNFR " + oldFileName);
        if (REPLYCODE != 350)
        {
            throw new IOException(REPLYSTR.Substring(4));
        }
        //  sending rename to
        SendCommand("RNTO " + newFileName);
        if (REPLYCODE != 250)
        {
            throw new IOException(REPLYSTR.Substring(4));
        }
    }

    /// <summary>
    /// 下载远程目录列表中的文件
    /// </summary>
    /// <param name="remoteDir">服务器的目录</param>
    /// <param name="localDir">本地目录</param>
    public void DownloadDirectory(string remoteDir, string localDir)
    {
        if (!Logined)
        {
            Connect();
        }
        string[] entries = ListDirectory(remoteDir);
        foreach (string entry in entries)
        {
            // Only non-empty lines containing a dot are passed on, with '\r' removed;
            // DownloadEntry further restricts them to plain-file lines.
            if (!entry.Equals(string.Empty) && entry.LastIndexOf(".") > -1)
            {
                DownloadEntry(entry.Replace("\r", string.Empty), localDir, entry.Replace("\r", string.Empty));
            }
        }
    }

    /// <summary>
    /// 下载目录列表项所指的文件，以-开头的列表项才是文件
    /// </summary>
    /// <param name="localFileName">本地文件名</param>
    /// <param name="strDir">本地目录</param>
    /// <param name="currtentFileName">目录列表项</param>
    public void DownloadEntry(string localFileName, string strDir, string currtentFileName)
    {
        // Only listing lines beginning with '-' are downloaded; any other line returns without
        // network traffic.
        if (currtentFileName.StartsWith("-"))
        {
            FileEntry currtentEntry = FileEntry.Parse(currtentFileName);
            // Both the local and remote name become the name FileEntry.Parse extracts from the
            // listing line, or empty when it returns null; the incoming localFileName is
            // discarded.
            localFileName = currtentFileName = currtentEntry == null ? string.Empty : currtentEntry.Name;
            // A name rejected by IsPlainFileName ends the call before any connection or transfer.
            if (!IsPlainFileName(currtentFileName))
            {
                return;
            }

            if (!Logined)
            {
                Connect();
            }
            SetTransferType(TransferType.BINARY);
            if (currtentFileName.Equals(string.Empty))
            {
                currtentFileName = localFileName;
            }
            Stream strm;
            if (!File.Exists(strDir + "\\" + currtentFileName))
            {
                strm = File.Create(strDir + "\\" + currtentFileName);
                strm.Close();
            }
            // FileMode.Create truncates an existing local file, so a download always replaces it
            // in full.
            FileStream output = new FileStream(strDir + "\\" + currtentFileName, FileMode.Create);

            Socket socketData = createDataSocket();
            //发送RET命令到服务端
            //RET命令实质上是文件下载命令 
            SendCommand("RETR " + localFileName);
            // If RETR is refused, the local file has already been created and is left behind
            // empty.
            if (!(REPLYCODE == 150 || REPLYCODE == 125
                || REPLYCODE == 226 || REPLYCODE == 250))
            {
                output.Close();
                socketData.Close();
                throw new IOException(REPLYSTR.Substring(4));
            }

            int bytes;
            do
            {
                bytes = socketData.Receive(buffer, buffer.Length, 0);
                output.Write(buffer, 0, bytes);
            } while (bytes > 0);
            output.Close();

            if (socketData.Connected)
            {
                socketData.Close();
            }
            // Same completion check as ListDirectory: after a start reply, the 226 or 250 reply is
            // still queued on the control socket.
            if (REPLYCODE != 226 && REPLYCODE != 250)
            {
                ReadReply();
                if (REPLYCODE != 226 && REPLYCODE != 250)
                {
                    throw new IOException(REPLYSTR.Substring(4));
                }
            }
        }
    }

    public void DownloadFile(string fileName, string strDir, string localFileName)
    {
        if (!Logined)
        {
            Connect();
        }

        SetTransferType(TransferType.BINARY);
        // An empty localFileName saves under the remote name; the file goes to strDir joined with
        // a backslash.
        if (localFileName.Equals(string.Empty))
        {
            localFileName = fileName;
        }
        Stream strm;
        if (!File.Exists(strDir + "\\" + localFileName))
        {
            strm = File.Create(strDir + "\\" + localFileName);
            strm.Close();
        }
        FileStream output = new FileStream(strDir + "\\" + localFileName, FileMode.Create);

        Socket socketData = createDataSocket();
        //发送RET命令到服务端
       SendCommand("RETR " + fileName);
        if (!(REPLYCODE == 150 || REPLYCODE == 125
            || REPLYCODE == 226 || REPLYCODE == 250))
        {
            output.Close();
            socketData.Close();
            throw new IOException(REPLYSTR.Substring(4));
        }

        int bytes;
        do
        {
            bytes = socketData.Receive(buffer, buffer.Length, 0);
            output.Write(buffer, 0, bytes);
        } while (bytes > 0);
        output.Close();

        if (socketData.Connected)
        {
            socketData.Close();
        }
        if (REPLYCODE != 226 && REPLYCODE != 250)
        {
            ReadReply();
            if (REPLYCODE != 226 && REPLYCODE != 250)
            {
                throw new IOException(REPLYSTR.Substring(4));
            }
        }
    }

    public void ResumeDownload(string fileName, string strDir,
        string localFileName, long offset)
    {
        if (!Logined)
        {
            Connect();
        }
        SetTransferType(TransferType.BINARY);
        // Append mode keeps the bytes already on disk, and the server's data is added after them.
        FileStream output = new FileStream(strDir + "\\" + localFileName,
            FileMode.Append);

        Socket socketData = createDataSocket();

        // REST must follow PASV and precede RETR and needs 350; with a local file of 3000 bytes,
        // the server starts sending from byte 3000 of the remote file.
        SendCommand("REST " + offset.ToString());
        if (REPLYCODE != 350)
        {
            output.Close();
            socketData.Close();
            throw new IOException(REPLYSTR.Substring(4));
        }
        SendCommand("RETR " + fileName);
        if (!(REPLYCODE == 150 || REPLYCODE == 125 || REPLYCODE == 226 || REPLYCODE == 250))
        {
            output.Close();
            socketData.Close();
            throw new IOException(REPLYSTR.Substring(4));
        }

        int bytes;
        do
        {
            bytes = socketData.Receive(buffer, buffer.Length, 0);
            output.Write(buffer, 0, bytes);
        } while (bytes > 0);

        output.Close();
        if (socketData.Connected)
        {
            socketData.Close();
        }

        if (REPLYCODE != 226 && REPLYCODE != 250)
        {
            ReadReply();
            if (REPLYCODE != 226 && REPLYCODE != 250)
            {
                throw new IOException(REPLYSTR.Substring(4));
            }
        }
    }

    //UPLOAD A FILE
    public void UploadFiles(string strDir, string searchPattern)
    {
        // Directory.GetFiles matches only the top level of strDir; files upload one after another
        // and the first failure stops the rest.
        string[] files = Directory.GetFiles(strDir, searchPattern);
        foreach (string file in files)
        {
            UploadFile(file);
        }

    }

    public void UploadFile(string strFile)
    {
        if (!Logined)
        {
            Connect();
        }

        Socket socketData = createDataSocket();
        // STOR sends only the file name, so each file lands in the current remote directory; 125
        // or 150 must come back before any data is sent.
        SendCommand("STOR " + Path.GetFileName(strFile));
        if (!(REPLYCODE == 125 || REPLYCODE == 150))
        {
            socketData.Close();
            throw new IOException(REPLYSTR.Substring(4));
        }

        FileStream input = new FileStream(strFile, FileMode.Open);

        int bytes = 0;
        while ((bytes = input.Read(buffer, 0, buffer.Length)) > 0)
        {
            socketData.Send(buffer, bytes, 0);
        }
        input.Close();

        // Closing the data socket marks end of file for the server, which then sends 226 or 250 on
        // the control socket.
        if (socketData.Connected)
        {
            socketData.Close();
        }
        if (!(REPLYCODE == 226 || REPLYCODE == 250))
        {
            ReadReply();
            if (!(REPLYCODE == 226 || REPLYCODE == 250))
            {
                throw new IOException(REPLYSTR.Substring(4));
            }
        }
    }

    public void CreateRemoteDirectory(string DIR_NAME)
    {
        if (!Logined)
        {
            Connect();
        }
        SendCommand("MKD " + DIR_NAME);
        if (REPLYCODE != 257)
        {
            throw new IOException(REPLYSTR.Substring(4));
        }
    }

    public void RemoveRemoteDirectory(string DIR_NAME)
    {
        if (!Logined)
        {
            Connect();
        }
        SendCommand(StringResources.gs(518076609) + DIR_NAME);
        if (REPLYCODE != 250)
        {
            throw new IOException(REPLYSTR.Substring(4));
        }
    }

    public void ChangeDirectory(string strDir)
    {
        // '.' and empty mean staying put, so no connection or command is made.
        if (strDir == "." || strDir == string.Empty)
        {
            return;
        }
        if (!Logined)
        {
            Connect();
        }

        SendCommand("CWD " + strDir);
        if (REPLYCODE != 250)
        {
            throw new IOException(REPLYSTR.Substring(4));
        }
        else
        {
            // Records the argument as given, relative or absolute, and Connect sends it again with
            // CWD after a reconnect.
            Remote_Dir = strDir;
        }
    }

    private void ReadReply()
    {
        reply = String.Empty;
        REPLYSTR = RecvStringReply();
        // The first three characters are the code and everything from index 4 on is the message:
        // '550 No such file' gives 550 and 'No such file', which callers pass to IOException.
        REPLYCODE = Int32.Parse(REPLYSTR.Substring(0, 3));
    }

    private Socket createDataSocket()
    {
        // The 227 reply carries six comma-separated numbers in parentheses, four for the IPv4
        // address and two for the port.
        SendCommand("PASV");
        if (REPLYCODE != 227)
        {
            throw new IOException(REPLYSTR.Substring(4));
        }
        int index1 = REPLYSTR.IndexOf('(');
        int index2 = REPLYSTR.IndexOf(')');
        string ipData =
            REPLYSTR.Substring(index1 + 1, index2 - index1 - 1);
        int[] parts = new int[6];

        int len = ipData.Length;
        int partCount = 0;
        string buf = String.Empty;

        // Digits accumulate in buf; each comma or the final character flushes buf into the next
        // slot of parts, and any other character aborts.
        for (int i = 0; i < len && partCount <= 6; i++)
        {
            char ch = char.Parse(ipData.Substring(i, 1));
            if (char.IsDigit(ch))
                buf += ch;
            else if (ch != ',')
            {
                throw new IOException("Malformed PASV strReply: " + REPLYSTR);
            }
            if (ch == ',' || i + 1 == len)
            {
                try
                {
                    parts[partCount++] = int.Parse(buf);
                    buf = String.Empty;
                }
                catch (Exception)
                {
                    throw new IOException("Malformed PASV strReply: " +
                        REPLYSTR);
                }
            }
        }

        string ipAddress = parts[0] + "." + parts[1] + "." +
            parts[2] + "." + parts[3];

        int port = (parts[4] << 8) + parts[5];

        Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
        IPEndPoint ep = new IPEndPoint(IPAddress.Parse(ipAddress), port);

        try
        {
            socket.Connect(ep);
        }
        catch (Exception)
        {
            throw new IOException("不能连接到远程服务器");
        }

        return socket;
    }

    private void Cleanup()
    {
        // Clearing Logined makes the next public operation log in again through Connect.
        if (clientSocket != null)
        {
            clientSocket.Close();
            clientSocket = null;
        }
        Logined = false;
    }

    private string RecvStringReply()
    {
        int bytes;
        do
        {
            // Keeps reading until the accumulated text ends in a newline or the server closes the
            // connection.
            bytes = clientSocket.Receive(buffer, buffer.Length, 0);
            reply += GB2312.GetString(buffer, 0, bytes);
        } while (bytes > 0 && !reply.EndsWith("\n"));

        char[] seperator = new char[] { '\n' };
        string[] msg = reply.Split(seperator);
        // The last complete line is taken: '230-Hi\r\n230 OK\r\n' splits into three parts whose
        // second-to-last is '230 OK\r'.
        if (reply.Length > 2)
            reply = msg[msg.Length - 2];
        else
            reply = msg[0];

        // A fourth character other than a space marks a continuation line such as '230-Hi', so
        // reading restarts until a line with a space after the code arrives.
        if (!reply.Substring(3, 1).Equals(" "))
        {
            reply = String.Empty;
            return RecvStringReply(); //to extract the correct message in case of a multiple strReply message
        }
        return reply;
    }

    /// <summary>
    /// 发送命令并读取服务器返回的信息
    /// </summary>
    /// <param name="command"></param>
    private void SendCommand(String command)
    {
        // Every command ends with CRLF, and ReadReply runs right after sending, so each call
        // leaves its own reply in REPLYSTR and REPLYCODE.
        byte[] sendReplyBytes =
            Encoding.GetEncoding("GB2312").GetBytes((command + "\r\n").ToCharArray());
        clientSocket.Send(sendReplyBytes, sendReplyBytes.Length, SocketFlags.None);
        ReadReply();
    }

    private static bool IsPlainFileName(string name)
    {
        // Accepts only non-empty names other than '.' and '..' that contain none of the characters
        // Path.GetInvalidFileNameChars returns.
        return !string.IsNullOrEmpty(name) && name != "." && name != ".."
            && name.IndexOfAny(Path.GetInvalidFileNameChars()) < 0;
    }

    /// <summary>
    /// Creates dir when missing and returns the same string so the call can sit inside a path
    /// expression.
    /// </summary>
    public static string EnsureDirectory(string dir)
    {
        if (!Directory.Exists(dir))
        {
            Directory.CreateDirectory(dir);
        }
        return dir;
    }

    public static void DeleteEmptyFiles()
    {
        // Looks only at the top level of the process's current directory and deletes every
        // zero-length file there.
        string strDir = Environment.CurrentDirectory;
        string[] files = Directory.GetFiles(strDir);
        foreach (string item in files)
        {
            FileInfo fi = new FileInfo(item);
            if (fi.Length == 0)
            {
                File.Delete(item);
            }
        }
    }

    /// <summary>
    /// Lists ftpServerDir before entering it, then works with names relative to it; each
    /// subdirectory is mirrored by a recursive call that lists and enters the child, after which
    /// CWD '..' returns here so the remaining names still resolve.
    /// </summary>
    public static void SyncDirectory(string curDir, string ftpServerDir,
        FtpClient ftpClient, string localDir)
    {
        string[] ftpFiles = ftpClient.ListDirectory(ftpServerDir);
        FileEntry fileEntry;
        string sLocalFileName;
        string serverFileName;
        long ftpFileSize, localFileSize;
        FileInfo fileInfo;
        ftpClient.ChangeDirectory(ftpServerDir);
        foreach (string ftpFile in ftpFiles)
        {
            fileEntry = FileEntry.Parse(ftpFile.Replace("\r", string.Empty));
            serverFileName = fileEntry == null ? string.Empty : fileEntry.Name;
            if (ftpFile.StartsWith("d") && !string.IsNullOrEmpty(ftpFile))
            {
                //子目录
                if ((!serverFileName.EndsWith(".")) && (!serverFileName.EndsWith("..")) && IsPlainFileName(serverFileName))
                {
                    // Names ending in a dot are skipped, which covers '.' and '..' as well as any
                    // directory whose name ends in '.'.
                    Directory.CreateDirectory(localDir + "\\" + serverFileName);
                    SyncDirectory(curDir, serverFileName, ftpClient, localDir + "\\" + serverFileName);
                    ftpClient.ChangeDirectory("..");
                }
            }
            else if (ftpFile.StartsWith("-") && IsPlainFileName(serverFileName))
            {
                //文件
                sLocalFileName = localDir + "\\" + serverFileName;
                //检测文件版本
                if (File.Exists(sLocalFileName))
                {
                    // An existing local file is compared only by size; remote 5000 bytes against
                    // local 3000 resumes at offset 3000 and appends the last 2000 bytes.
                    ftpFileSize = ftpClient.GetFileSize(serverFileName);
                    fileInfo = new FileInfo(sLocalFileName);
                    localFileSize = fileInfo.Length;
                    if (ftpFileSize != localFileSize)
                    {
                        ftpClient.ResumeDownload(serverFileName, localDir, 
                            serverFileName, localFileSize);
                    }
                }
                else
                {
                    // A missing local file is downloaded whole under the same name.
                    ftpClient.DownloadFile(serverFileName, localDir, serverFileName);
                    Console.WriteLine("下载并建立文件" + localDir + serverFileName + "成功！");
                }
            }
        }
    }
}
