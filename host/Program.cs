/*
 * The program's start. It plays Unity's part for the game's scripts: it builds the scene the game
 * looks up by name, runs frames of 1/30 s and reads commands from standard input, one a line:
 *   wait S | tap X Y | drag X1 Y1 X2 Y2 S | touch PATH X Y [X2 Y2 S] | zoom D | screen
 *   pause | resume | quit          (# starts a comment; the end of input quits too)
 * Options: --width W --height H (800x480), --save DIR (save), --seed N (0).
 * `screen` prints what the last frame drew; nothing else goes to standard output.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using UnityEngine;

public static class Program
{
	const float Step = 1f / 30f;

	/// <summary>
	/// Content's atlases by texture name, kept once seen so a dropped texture is still known.
	/// </summary>
	static Dictionary<string, GuiTexture> mAtlases = new Dictionary<string, GuiTexture>();
	static Dictionary<string, Vector2> mSizes = new Dictionary<string, Vector2>();

	public static int Main(string[] args)
	{
		int width = 800, height = 480, seed = 0;
		string save = "save";
		for (int i = 0; i + 1 < args.Length; i += 2)
		{
			switch (args[i])
			{
				case "--width": width = int.Parse(args[i + 1]); break;
				case "--height": height = int.Parse(args[i + 1]); break;
				case "--save": save = args[i + 1]; break;
				case "--seed": seed = int.Parse(args[i + 1]); break;
				default: Console.Error.WriteLine("unknown option " + args[i]); return 2;
			}
		}
		Directory.CreateDirectory(save);
		Application.persistentDataPath = Path.GetFullPath(save);
		Screen.SetResolution(width, height, false);
		UnityEngine.Random.InitState(seed);

		BuildScene();

		string line;
		while ((line = Console.In.ReadLine()) != null)
		{
			int comment = line.IndexOf('#');
			if (comment >= 0) line = line.Substring(0, comment);
			string[] words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0) continue;
			if (words[0] == "quit") break;
			try
			{
				Run(words);
			}
			catch (FormatException)
			{
				Console.Error.WriteLine("bad command: " + line.Trim());
			}
		}
		EngineHost.Quit();
		return 0;
	}

	static float Number(string s)
	{
		return float.Parse(s, CultureInfo.InvariantCulture);
	}

	static void Run(string[] words)
	{
		switch (words[0])
		{
			case "wait": Frames(Number(words[1])); break;
			case "tap": Press(Number(words[1]), Number(words[2]), Number(words[1]), Number(words[2]), 0); break;
			case "drag": Press(Number(words[1]), Number(words[2]), Number(words[3]), Number(words[4]), Number(words[5])); break;
			case "touch":
				Physics.pointed = FindCollider(words[1]);
				if (words.Length >= 7) Press(Number(words[2]), Number(words[3]), Number(words[4]), Number(words[5]), Number(words[6]));
				else Press(Number(words[2]), Number(words[3]), Number(words[2]), Number(words[3]), 0);
				// The game casts its ray in the frame after the release.
				EngineHost.Frame(Step);
				Physics.pointed = null;
				break;
			case "zoom":
				Input.mouseScrollWheel = Number(words[1]);
				EngineHost.Frame(Step);
				Input.mouseScrollWheel = 0;
				break;
			case "screen": PrintScreen(); break;
			case "pause": EngineHost.Pause(true); break;
			case "resume": EngineHost.Pause(false); break;
			default: Console.Error.WriteLine("unknown command: " + words[0]); break;
		}
	}

	static void Frames(float seconds)
	{
		for (int n = (int)Math.Round(seconds / Step); n > 0; n--)
			EngineHost.Frame(Step);
	}

	/// <summary>
	/// Presses at the first point, moves to the second over the given seconds and releases on the
	/// next frame. Points are screen pixels from the top-left corner.
	/// </summary>
	static void Press(float x1, float y1, float x2, float y2, float seconds)
	{
		int steps = Math.Max(1, (int)Math.Round(seconds / Step));
		Input.mouseButton = true;
		for (int n = 0; n < steps; n++)
		{
			float t = steps == 1 ? 1 : (float)n / (steps - 1);
			if (seconds <= 0) t = 0;
			Input.mousePosition = new Vector3(x1 + (x2 - x1) * t, Screen.height - (y1 + (y2 - y1) * t), 0);
			EngineHost.Frame(Step);
		}
		Input.mouseButton = false;
		EngineHost.Frame(Step);
	}

	static void PrintScreen()
	{
		foreach (FieldInfo field in typeof(Content).GetFields(BindingFlags.Public | BindingFlags.Static))
		{
			GuiTexture atlas = field.GetValue(null) as GuiTexture;
			if (atlas == null || atlas.mTexture == null) continue;
			mAtlases[atlas.mTexture.name] = atlas;
			mSizes[atlas.mTexture.name] = new Vector2(atlas.mTexture.width, atlas.mTexture.height);
		}
		foreach (GUIDraw draw in GUI.draws)
		{
			if (draw.color.a <= 0) continue;
			string where = string.Format(CultureInfo.InvariantCulture, "{0} {1} {2} {3}", Math.Round(draw.screen.x), Math.Round(draw.screen.y), Math.Round(draw.screen.width), Math.Round(draw.screen.height));
			if (draw.text != null)
				Console.WriteLine("text \"" + draw.text.Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("\n", "\\n") + "\" " + where);
			else
				Console.WriteLine("image " + draw.texture + " " + FrameOf(draw) + " " + where);
		}
		Console.Out.Flush();
	}

	/// <summary>
	/// The atlas frame whose pixel rectangle is the draw's source, or - for a raw texture.
	/// </summary>
	static string FrameOf(GUIDraw draw)
	{
		GuiTexture atlas;
		if (!mAtlases.TryGetValue(draw.texture, out atlas)) return "-";
		Vector2 size = mSizes[draw.texture];
		for (int i = 0; i < atlas.mFrames.Length; i++)
		{
			GuiFrame frame = atlas.mFrames[i];
			if (frame == null) continue;
			float x = frame.mCoords.x * size.x, y = (1f - frame.mCoords.y - frame.mCoords.height) * size.y;
			if (Math.Abs(x - draw.source.x) < 0.5f && Math.Abs(y - draw.source.y) < 0.5f && Math.Abs(frame.mWidth - draw.source.width) < 0.5f && Math.Abs(frame.mHeight - draw.source.height) < 0.5f)
				return i.ToString();
		}
		return "-";
	}

	/// <summary>
	/// The collider of the scene object at a path of names from a root, active or not.
	/// </summary>
	static Collider FindCollider(string path)
	{
		string[] names = path.Trim('/').Split('/');
		foreach (GameObject root in EngineHost.Roots())
		{
			if (root.name != names[0]) continue;
			Transform t = root.transform;
			for (int i = 1; i < names.Length && t != null; i++) t = t.Find(names[i]);
			if (t != null) return t.collider;
		}
		Console.Error.WriteLine("no object " + path);
		return null;
	}

	static GameObject Add(string name, Transform parent, Vector3 position)
	{
		GameObject go = new GameObject(name);
		if (parent != null) go.transform.parent = parent;
		go.transform.position = position;
		return go;
	}

	/// <summary>
	/// A node the game colours or hides: it has a renderer, and a Kolizja child with a collider.
	/// </summary>
	static GameObject AddUnit(string name, Transform parent)
	{
		GameObject unit = Add(name, parent, parent.position);
		unit.AddComponent(typeof(MeshRenderer));
		GameObject collision = Add("Kolizja", unit.transform, parent.position);
		collision.AddComponent(typeof(MeshRenderer));
		collision.AddComponent(typeof(Collider));
		return unit;
	}

	/// <summary>
	/// The scene the game finds by name. Per-part and per-unit names come from the game's tables.
	/// </summary>
	static void BuildScene()
	{
		GameObject camera = Add("Main Camera", null, new Vector3(0, 2, -6));
		camera.AddComponent(typeof(Camera));
		camera.AddComponent(typeof(AudioSource));
		Add("Pivot", null, new Vector3(0, 1.5f, 0));
		camera.transform.LookAt(new Vector3(0, 1.5f, 0));
		Add("Repair", null, new Vector3(0, -20, 0));
		Add("RepairPivot", null, new Vector3(0, 1, -21));

		// Part.Init fills the part tables; they are emptied again because Gui.Awake builds them.
		Part.Init();
		List<Part>[] groups = { Part.mChassis, Part.mEngine, Part.mWheel };
		GameObject repairUnits = Add("RepairUnits", null, new Vector3(0, -20, 0));
		for (int g = 0; g < groups.Length; g++)
		{
			GameObject group = Add(((EPartGroup)g).ToString(), repairUnits.transform, repairUnits.transform.position);
			foreach (Part part in groups[g])
				AddUnit(part.mName, group.transform).SetActive(false);
		}
		List<Part> wrenches = Part.mParts.FindAll(part => part.mWrench != EPartWrench.None);
		Part.mParts.Clear();
		foreach (List<Part> list in groups) list.Clear();

		Add("Loading", null, Vector3.zero).AddComponent(typeof(Loading));
		Add("Light1", null, new Vector3(0, 4, 0));

		// The camera takes PivotUp's pose looking at the rim on the changer, then moves to PivotSide
		// with the same rotation, where the balancer's wheel stands as far in front of it.
		GameObject vulcanization = Add("Vulcanization", null, new Vector3(3, 0, 0));
		GameObject pivotUp = Add("PivotUp", vulcanization.transform, new Vector3(3, 2, -1));
		Add("PivotSide", vulcanization.transform, new Vector3(4, 2, -1));
		GameObject wheelUp = Add("WheelUp", vulcanization.transform, new Vector3(3, 1, 0));
		pivotUp.transform.LookAt(wheelUp.transform.position);
		AddUnit("Tire", wheelUp.transform);
		AddUnit("WheelSide", vulcanization.transform).transform.position = new Vector3(4, 1, 0);
		vulcanization.AddComponent(typeof(Vulcanization));

		// The tool cabinet with the camera's pose before it, and one wrench for each the parts name,
		// the normal ones in the upper drawer and the socket ones in the middle drawer.
		GameObject toolbox = Add("Toolbox", null, new Vector3(-3, 0, 0));
		Add("Pivot", toolbox.transform, new Vector3(-3, 1, -1.5f)).transform.LookAt(new Vector3(-3, 1, 0));
		Transform[] drawers = { Add("Upper", toolbox.transform, new Vector3(-3, 1.2f, 0)).transform, Add("Middle", toolbox.transform, new Vector3(-3, 0.8f, 0)).transform };
		foreach (Part part in wrenches)
		{
			Transform drawer = drawers[part.mWrench == EPartWrench.Normal ? 0 : 1];
			string name = part.mWrench.ToString() + part.mWrenchSize;
			if (drawer.Find(name) != null) continue;
			GameObject wrench = Add(name, drawer, drawer.position + Vector3.right * 0.1f * drawer.childCount);
			wrench.AddComponent(typeof(MeshRenderer));
			wrench.AddComponent(typeof(Collider));
			Tool tool = (Tool)wrench.AddComponent(typeof(Tool));
			tool.mWrench = part.mWrench;
			tool.mSize = part.mWrenchSize;
		}
		toolbox.AddComponent(typeof(Toolbox));
		Add("ToolScrew", null, Vector3.zero).AddComponent(typeof(ToolScrew));

		GameObject tractors = Add("Tractors", null, Vector3.zero);
		TractorData[] models = { TractorWT25.mData, TractorBisonDynamic.mData };
		for (int m = 0; m < models.Length; m++)
		{
			GameObject model = Add(((ETractor)m).ToString(), tractors.transform, Vector3.zero);
			// The body the tractor paints.
			model.AddComponent(typeof(MeshRenderer));
			foreach (UnitData unit in models[m].mUnits)
				AddUnit(unit.mName, model.transform);
			model.SetActive(false);
		}

		GameObject game = Add("Game", null, Vector3.zero);
		game.AddComponent(typeof(Sound));
		game.AddComponent(typeof(Gui));
	}
}
