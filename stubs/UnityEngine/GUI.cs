// Part of the engine stand-in: immediate-mode GUI that records each draw instead of drawing it.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
	// One recorded draw, in screen pixels with the origin at the top left.
	public class GUIDraw
	{
		public string text;          // the label's text; null for a texture
		public string texture;       // the texture's name; null for a text
		public Rect source;          // texture pixels, origin top left (textures only)
		public Rect screen;          // after the open groups and GUI.matrix
		public Color color;          // GUI.color (times the style's text colour for a text)

		public override string ToString()
		{
			if (text != null)
				return string.Format(CultureInfo.InvariantCulture, "text \"{0}\" screen {1} color {2}", text, screen, color);
			return string.Format(CultureInfo.InvariantCulture, "texture {0} source {1} screen {2} color {3}", texture, source, screen, color);
		}
	}

	public class GUIStyleState
	{
		public Color textColor = Color.white;
	}

	public class GUIStyle
	{
		public Font font;
		public TextAnchor alignment = TextAnchor.UpperLeft;
		public bool wordWrap;
		public GUIStyleState normal = new GUIStyleState();
	}

	public static class GUI
	{
		static readonly List<Vector2> sGroups = new List<Vector2>();
		static readonly GUIStyle sLabel = new GUIStyle();

		// Every draw of the current frame (cleared by EngineHost.Frame).
		public static List<GUIDraw> draws = new List<GUIDraw>();

		public static Color color { get; set; } = Color.white;
		public static Matrix4x4 matrix { get; set; } = Matrix4x4.identity;

		// Offset of the innermost open group, in GUI coordinates (before the matrix).
		internal static Vector2 groupOffset
		{
			get { return sGroups.Count == 0 ? Vector2.zero : sGroups[sGroups.Count - 1]; }
		}

		// Back to the state Unity has at the start of an OnGUI call.
		internal static void ResetState()
		{
			matrix = Matrix4x4.identity;
			color = Color.white;
			sGroups.Clear();
		}

		// Groups only move their contents (no clipping).
		public static void BeginGroup(Rect position)
		{
			Vector2 o = groupOffset;
			sGroups.Add(new Vector2(o.x + position.x, o.y + position.y));
		}

		public static void EndGroup()
		{
			if (sGroups.Count > 0) sGroups.RemoveAt(sGroups.Count - 1);
		}

		public static void DrawTexture(Rect position, Texture image)
		{
			if (image == null) return;
			Record(position, image, new Rect(0f, 0f, image.width, image.height));
		}

		// texCoords are UVs with the origin at the bottom left.
		public static void DrawTextureWithTexCoords(Rect position, Texture image, Rect texCoords)
		{
			if (image == null) return;
			float w = image.width, h = image.height;
			Rect source = new Rect(texCoords.x * w, (1f - texCoords.y - texCoords.height) * h, texCoords.width * w, texCoords.height * h);
			Record(position, image, source);
		}

		static void Record(Rect position, Texture image, Rect source)
		{
			GUIDraw d = new GUIDraw();
			d.texture = image.name;
			d.source = source;
			d.screen = ToScreen(position);
			d.color = color;
			draws.Add(d);
		}

		public static void Label(Rect position, string text)
		{
			Label(position, text, sLabel);
		}

		public static void Label(Rect position, string text, GUIStyle style)
		{
			if (text == null) return;
			if (style == null) style = sLabel;
			GUIDraw d = new GUIDraw();
			d.text = text;
			d.screen = ToScreen(position);
			d.color = color * (style.normal == null ? Color.white : style.normal.textColor);
			draws.Add(d);
		}

		// GUI rectangle -> screen pixels: add the groups' offset, then apply the matrix.
		internal static Rect ToScreen(Rect r)
		{
			Vector2 o = groupOffset;
			Vector3 a = matrix.MultiplyPoint3x4(new Vector3(r.x + o.x, r.y + o.y, 0f));
			Vector3 b = matrix.MultiplyPoint3x4(new Vector3(r.x + o.x + r.width, r.y + o.y + r.height, 0f));
			float x0 = Math.Min(a.x, b.x), y0 = Math.Min(a.y, b.y);
			return new Rect(x0, y0, Math.Max(a.x, b.x) - x0, Math.Max(a.y, b.y) - y0);
		}
	}

	public static class GUIUtility
	{
		// The pivot is in the current group's coordinates.
		public static void ScaleAroundPivot(Vector2 scale, Vector2 pivotPoint)
		{
			Vector2 o = GUI.groupOffset;
			Vector3 p = new Vector3(pivotPoint.x + o.x, pivotPoint.y + o.y, 0f);
			GUI.matrix = Matrix4x4.TRS(p, Quaternion.identity, new Vector3(scale.x, scale.y, 1f))
				* Matrix4x4.TRS(-p, Quaternion.identity, Vector3.one)
				* GUI.matrix;
		}
	}
}
