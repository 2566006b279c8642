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
	public static Bitmap GetBitmap04() { return blank(16, 16); }
	public static Bitmap GetBitmap05() { return blank(16, 16); }
	public static Bitmap GetBitmap06() { return blank(16, 16); }
	// 選單圖示
	public static Bitmap GetBitmap07() { return blank(16, 16); }
	public static Bitmap GetBitmap08() { return blank(16, 16); }
	public static Bitmap GetBitmap09() { return blank(16, 16); }
	public static Bitmap GetBitmap10() { return blank(16, 16); }
	public static Bitmap GetBitmap11() { return blank(16, 16); }
	public static Bitmap GetBitmap12() { return blank(16, 16); }
	public static Bitmap GetBitmap13() { return blank(16, 16); }
	public static Bitmap GetBitmap14() { return blank(16, 16); }
	public static Bitmap GetBitmap15() { return blank(16, 16); }
	public static Bitmap GetBitmap16() { return blank(16, 16); }
	// 新版本圖片
	public static Bitmap GetBitmap19() { return blank(71, 28); }
	// 分享圖示與說明圖示
	public static Bitmap GetBitmap20() { return blank(19, 19); }
	public static Bitmap GetBitmap21() { return blank(19, 19); }
	public static Bitmap GetBitmap23() { return blank(19, 19); }
	public static Bitmap GetBitmap24() { return blank(19, 19); }
	public static Bitmap GetBitmap26() { return blank(19, 19); }
	public static Bitmap GetBitmap27() { return blank(19, 19); }
	// 說明圖片
	public static Bitmap GetBitmap28() { return blank(234, 285); }
	// 啟動畫面
	public static Bitmap GetBitmap29() { return blank(600, 153); }
}
