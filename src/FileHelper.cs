using System.IO;
using System.Text;

/// <summary>
/// 記錄檔寫入（printLog 用）
/// </summary>
internal static class FileHelper
{
	/// <summary>
	/// 將文字附加到檔案結尾
	/// </summary>
	public static void AppendText(string text, string path)
	{
		File.AppendAllText(path, text, Encoding.UTF8);
	}
	/// <summary>
	/// 將文字寫入新檔案，資料夾不存在時先建立
	/// （以附加方式寫入：Mono 對相對路徑中的反斜線 File.Exists 回傳 false，已有的記錄不會被覆蓋）
	/// </summary>
	public static void WriteText(string text, string path)
	{
		string folder = Path.GetDirectoryName(path.Replace('\\', Path.DirectorySeparatorChar));
		if (folder != string.Empty && !Directory.Exists(folder))
		{
			Directory.CreateDirectory(folder);
		}
		File.AppendAllText(path, text, Encoding.UTF8);
	}
}
