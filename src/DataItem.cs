/// <summary>
/// Wraps one parsed record: element 0 is the name and later elements are values. The getters shift
/// the index past the name and return empty, 0 or false when it runs past the end.
/// </summary>
public class DataItem 
{
	public string[] mData;


	public DataItem(string[] data)
	{
		mData = data;
	}


	public string GetName()
	{
		return mData[0];
	}


	public int GetCount()
	{
		return mData.Length - 1;
	}


	public string GetString(int index)
	{
		index++;
		if (index >= mData.Length)
		{
			return string.Empty;
		}
		return mData[index];
	}


	public int GetInt(int index)
	{
		index++;
		if (index >= mData.Length)
		{
			return 0;
		}
		int i = 0;
		// If the text does not parse, TryParse leaves 0.
		int.TryParse(mData[index], out i);
		return i;
	}


	public float GetFloat(int index)
	{
		index++;
		if (index >= mData.Length)
		{
			return 0.0f;
		}
		float f = 0;
		float.TryParse(mData[index], out f);
		return f;
	}


	public bool GetBool(int index)
	{
		index++;
		return index < mData.Length && mData[index] == "1" ? true : false;
	}
}
