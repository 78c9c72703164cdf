/// <summary>
/// Popup layouts: Full, Horizontal or Vertical; Full is the default value.
/// </summary>
public enum EPopup
{
	Full,
	Horizontal,
	Vertical
}
