/// <summary>
/// Alignment choices for layout; None is last and Left the default.
/// </summary>
public enum EAlign
{
    Left,
    Right,
    Up,
    Down,
    Center,
    CenterH,
    CenterV,
    LeftUp,
    RightUp,
	LeftDown,
    RightDown,
    None
}
