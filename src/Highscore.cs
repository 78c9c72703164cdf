/*
 * Combines statistics into one score and reports it only when it beats the stored best.
 */
using UnityEngine;

public class Highscore 
{
    public static int mCount = 0;


	public static void Set()
	{
		int count = 
			Statistics.mPlayerPoints + 
			Statistics.mWorkshopPoints * 10 +
			Statistics.mTasks * 20;
		if (count > mCount)
		{
			mCount = count;
			GameCenter.SetScore(count);
		}
	}
}
