/*
 * Formats durations and money for display. Time is shown as minutes:seconds, or as
 * hours:minutes:seconds when there is a full hour, and money gets a dot between each group of
 * three digits.
 */
using UnityEngine;

public class Helper 
{	
	
	public static string ToTime(int timeInSeconds)
	{
		int minutes = timeInSeconds / 60;
		int seconds = timeInSeconds % 60;
		// Only seconds are zero-padded, so 125 becomes "2:05".
		return minutes.ToString() + ":" +  (seconds >= 10 ? seconds.ToString() : "0" + seconds.ToString());
	}


	public static string ToMinutesTime(int timeInSeconds)
	{
		int minutes = timeInSeconds / 60;
		int seconds = timeInSeconds % 60;
		return (minutes > 0 ? minutes.ToString() : "0") + ":" +  (seconds > 9 ? seconds.ToString() : "0" + seconds.ToString());
	}


    /// <summary>
    /// Below one hour this falls back to the minutes format; 3725 becomes "1:02:05".
    /// </summary>
    public static string ToHoursTime(int timeInSeconds)
    {
        int hours = timeInSeconds / 3600;
        if (hours == 0)
        {
            return ToMinutesTime(timeInSeconds);
        }
        timeInSeconds -= hours * 3600;
        int minutes = timeInSeconds / 60;
        int seconds = timeInSeconds % 60;
        return hours.ToString() + ":" + (minutes >= 10 ? minutes.ToString() : "0" + minutes.ToString()) + ":" + (seconds >= 10 ? seconds.ToString() : "0" + seconds.ToString());
    }


	/// <summary>
	/// Each inserted dot makes the string one longer, so the step is 4. For 1234567: a dot goes in
	/// at index 4 to give "1234.567", then at index 1 to give "1.234.567".
	/// </summary>
	public static string ToCash(int cash)
	{
		string s = cash.ToString();
		for (int w = 3; w < s.Length; w += 4)
		{
            s = s.Insert(s.Length - w, ".");
		}
		return s;
	}

	public static string ToCashSign(int cash)
	{
		return "$" + ToCash(cash);
	}
}
