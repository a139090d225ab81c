/// <summary>
/// Holds only OnUICloseDelegate, a callback with no arguments or result.
/// </summary>
public class Camp
{
	public delegate void OnUICloseDelegate();
}
