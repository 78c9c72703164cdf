// Stand-in for the plug-ins' SA_Singleton<T>: one shared object per type.

public static class SA_Singleton<T> where T : class, new()
{
	private static readonly T theInstance = new T();

	// The same object every time.
	public static T instance
	{
		get { return theInstance; }
	}
}
