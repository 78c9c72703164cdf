/*
 * Keeps one shared list of six fixed colors, filled by Init, from which Get picks an entry at
 * random.
 */
using UnityEngine;
using System.Collections.Generic;

public class TractorColors 
{
    public TractorColors()
    {

    }

    //colors to choose the random color from
    public static List<Color> mColors = new List<Color>();

    /// <summary>
    /// Each call appends the six colors again without clearing the list first.
    /// </summary>
    public static void Init()
    {
        mColors.Add(new Color(0f, 0.3529412f, 0.7058824f));
        mColors.Add(new Color(0f, 0.17254902f, 0.43137255f));
        mColors.Add(new Color(0.78431374f, 0f, 0.09803922f));
        mColors.Add(new Color(0.69411767f, 0f, 0f));
        mColors.Add(new Color(0.015686275f, 0.28235295f, 0.11764706f));
        mColors.Add(new Color(0.05882353f, 0.30588236f, 0f));
    }

    public static Color Get()
    {
        // Integer Random.Range leaves out its upper bound, so the index runs from 0 to Count-1.
        // Before Init runs, indexing 0 throws.
        return mColors[Random.Range(0, mColors.Count)];
    }
}
