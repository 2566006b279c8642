using System.Drawing;

/// <summary>
/// 程式圖片。原圖未隨原始碼提供，各圖為與其控制項同尺寸的空白佔位圖（缺少的美術資源）。
/// </summary>
internal static class ImageResources
{
	private static Bitmap blank(int width, int height)
	{
		return new Bitmap(width, height);
	}
	// 遠端檔案清單：檔案、資料夾、上一層
	public static Bitmap File() { return blank(16, 16); }
	public static Bitmap Folder() { return blank(16, 16); }
	public static Bitmap ParentFolder() { return blank(16, 16); }
	// 選單圖示
	public static Bitmap About() { return blank(16, 16); }
	public static Bitmap Add() { return blank(16, 16); }
	public static Bitmap Copy() { return blank(16, 16); }
	public static Bitmap Delete() { return blank(16, 16); }
	public static Bitmap Exit() { return blank(16, 16); }
	public static Bitmap Others() { return blank(16, 16); }
	public static Bitmap Run() { return blank(16, 16); }
	public static Bitmap Edit() { return blank(16, 16); }
	public static Bitmap Config() { return blank(16, 16); }
	public static Bitmap Stop() { return blank(16, 16); }
	// 新版本圖片
	public static Bitmap NewVersion() { return blank(71, 28); }
	// 分享圖示與說明圖示
	public static Bitmap ShareMail() { return blank(19, 19); }
	public static Bitmap Share4() { return blank(19, 19); }
	public static Bitmap Share3() { return blank(19, 19); }
	public static Bitmap Share2() { return blank(19, 19); }
	public static Bitmap Share1() { return blank(19, 19); }
	public static Bitmap Info() { return blank(19, 19); }
	// 說明圖片
	public static Bitmap Help() { return blank(234, 285); }
	// 啟動畫面
	public static Bitmap Splash() { return blank(600, 153); }
}
