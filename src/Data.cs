/*
 * Provides a small text save format shared by the Achievement and Career stores. Writing goes
 * through one static StringBuilder: Prepare clears it, AddGroup and AddData append "|group",
 * "^name" and ":value" tokens, and Save closes with an "X" group and writes it as one line. Load
 * reads that first line back and splits it on '|', '^' and ':' into DataGroup objects in mGroups.
 * Because the buffer and mGroups are shared statics, each Prepare-to-Save sequence and each Load
 * must finish before the next starts, and Init must run first to set the folder.
 */
using UnityEngine;
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;

public class Data
{
	/// <summary>
	/// Replaced on every Load; holds only the groups of the most recently loaded file.
	/// </summary>
	public static List<DataGroup> mGroups = new List<DataGroup>();
	
	static StringBuilder mData = new StringBuilder();	// do zapisu odczytu z/do pliku tekstowego
	static string mPath = string.Empty;

	public static void Init ()
	{
		if(Application.platform == RuntimePlatform.Android)
		{
			using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer")) 
			{
				// droga do katalogu zasobów
				AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
				// On Android the folder is the activity's internal files directory, fetched
				// through JNI from the current activity.
				mPath = jo.Call<AndroidJavaObject>("getFilesDir").Call<string>("getAbsolutePath");
			}
		}
		// Used when the Android branch did not run or produced an empty path.
		if(mPath == string.Empty) mPath = Application.persistentDataPath;	// wszystkie inne systemy
	}
	public static void Prepare ()
	{
		// do zapisu/odczytu pliku
		mData = new StringBuilder();
	}
	/// <summary>
	/// Returns false when the file is missing or has no lines, leaving mGroups empty. Only the
	/// first line is read, since Save writes everything on one line.
	/// </summary>
	public static bool Load (string filename)
	{
		filename = mPath + "/" + filename;
		mGroups.Clear();
		
		if(File.Exists(filename))
		{
			string s_line;
			using(StreamReader o_reader = new StreamReader(filename)) s_line = o_reader.ReadLine();
			if(s_line == null) return false;	// an empty file
			// RemoveEmptyEntries drops the empty piece before the leading '|'. For example
			// "|Ach^T:1:50:0|X" splits into "Ach^T:1:50:0" and "X".
			string[] s_groups = s_line.Split(new char[] {'|'}, StringSplitOptions.RemoveEmptyEntries);
			
			// grupy
			foreach(string s_group in s_groups)
			{
				// dane w grupie
				string[] s_items = s_group.Split(new char[] {'^'}, StringSplitOptions.RemoveEmptyEntries);
				
				if(s_items.Length > 0)
				{
					mGroups.Add(new DataGroup(s_items));
				}
			}
			return true;
		}
		return false;
	}
	public static void Save (string filename)
	{
		// File.CreateText overwrites any existing file of that name.
		StreamWriter o_writer = File.CreateText(mPath + "/" + filename);
		
		if(o_writer != null)
		{
			// Every saved file therefore ends with an empty group named "X".
			AddGroup("X");
			o_writer.WriteLine(mData.ToString());
			o_writer.Close();
		}
		else Debug.LogWarning("Data opening file: " + filename + ", for writing failed");
	}
	public static void AddGroup (string name)
	{
		// Starts a new group; the name becomes the first '^'-separated piece, read back as
		// DataGroup.mName.
		mData.Append("|" + name);
	}
	public static void AddData (string name)
	{
		mData.Append("^" + name);
	}
	public static void AddData (string name, string value)
	{
		mData.Append("^" + name + ":" + value);
	}
	public static void AddData (string name, int value)
	{
		mData.Append("^" + name + ":" + value.ToString());
	}
	public static void AddData (string name, int value1, int value2)
	{
		mData.Append("^" + name + ":" + value1.ToString() + ":" + value2.ToString());
	}
	public static void AddData (string name, string value1, int value2)
	{
		mData.Append("^" + name + ":" + value1 + ":" + value2.ToString());
	}
	public static void AddData (string name, int value1, int value2, int value3)
	{
		mData.Append("^" + name + ":" + value1.ToString() + ":" + value2.ToString() + ":" + value3.ToString());
	}
	public static void AddData (string name, float value)
	{
		mData.Append("^" + name + ":" + value.ToString());
	}
	/// <summary>
	/// Booleans are stored as "1" or "0".
	/// </summary>
	public static void AddData (string name, bool value)
	{
		mData.Append("^" + name + ":" + (value ? "1" : "0"));
	}
	public static void AddData (string name, bool value1, bool value2)
	{
		mData.Append("^" + name + ":" + (value1 ? "1" : "0") + ":" + (value2 ? "1" : "0"));
	}
	public static void AddData (string name, bool value1, bool value2, bool value3)
	{
		mData.Append("^" + name + ":" + (value1 ? "1" : "0") + ":" + (value2 ? "1" : "0") + ":" + (value3 ? "1" : "0"));
	}
	/// <summary>
	/// Appends one more ":value" to the item most recently added, extending it beyond the fixed
	/// AddData overloads.
	/// </summary>
	public static void AddValue (int value)
	{
		mData.Append(":" + value.ToString());
	}
	public static void AddValue (bool value)
	{
		mData.Append(":" + (value ? "1" : "0"));
	}
}

/// <summary>
/// One '|'-separated group from a loaded file: the first '^' piece is its name and each later piece
/// becomes a DataItem.
/// </summary>
public class DataGroup
{
	public string mName;
	public List<DataItem> mItems = new List<DataItem>();

	public DataGroup (string[] group)
	{
		mName = group[0];
	
		for(int i = 1; i < group.Length; i++)
		{
			// Splitting "T:1:50:0" gives the name "T" and values "1", "50", "0".
			// RemoveEmptyEntries drops empty fields, so a value that was written empty shifts the
			// positions of the values after it.
			string[] parts = group[i].Split(new char[] {':'}, StringSplitOptions.RemoveEmptyEntries);
							
			if(parts.Length > 0)
			{
				mItems.Add(new DataItem(parts));
			}
		}
	}
}
