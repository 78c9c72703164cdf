/// <summary>
/// Tractor models; Count equals 2, the number of models before it.
/// </summary>
public enum ETractor
{
	WT25,
	BisonDynamic,
	Count
}
