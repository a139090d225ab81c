/// <summary>
/// Paths under Resources/ for Resources.Load.
/// </summary>
public static class ResourcePath
{
	/// <summary>
	/// Ends with a slash, so a clip name from the sound file can be appended straight after it.
	/// </summary>
	public const string SoundPath = "Sound/";
	/// <summary>
	/// Like Resources.Load paths, these have no Resources/ prefix and no file extension.
	/// </summary>
	public const string ShopBodyObject = "UI/ShopBody";
	public const string StorageBodyObject = "UI/StorageBody";
	public const string ItemDialogShopObject = "UI/ItemDialogShop";
	public const string ItemDialogTomeObject = "UI/ItemDialogTome";
}
