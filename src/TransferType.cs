/// <summary>
/// FTP 传输模式（FtpClient.SetTransferType 用）
/// </summary>
internal enum TransferType
{
    BINARY,
    ASCII
}
