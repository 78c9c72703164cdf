using UnityEngine;

/// <summary>
/// The shared "spend coins?" confirmation; written with the jobs that spend coins.
/// </summary>
public class GuiCoins : GuiWindow
{
	public int mCount;
	public int mIndex;
	public Career mCareer;
	public event EventItem onCoins;
	public event EventItem onHide;
	public event EventItem onDone;

	public void Set(int count)
	{
		mCount = count;
		mCareer = null;
	}

	public void SetCareer(Career career)
	{
		mCareer = career;
		mCount = career.mCoinsFaster;
	}

	public void SetText(string text)
	{
	}
}
