/*
 * Base of the atlases: a texture and its frames. Init loads the texture and lists the frames; the
 * constructor touches no resources, since the atlases are built in static initialisers.
 */
using UnityEngine;

public class GuiTexture
{
	public Texture2D mTexture;
	public GuiFrame[] mFrames;

	public virtual void Init()
	{
	}

	/// <summary>
	/// Draws one frame stretched over rect, tinted by color. Empty slots and a dropped texture
	/// draw nothing.
	/// </summary>
	public void Draw(int frame, Rect rect, Color color)
	{
		if (mTexture == null || frame < 0 || frame >= mFrames.Length || mFrames[frame] == null) return;
		Color old = GUI.color;
		GUI.color = color;
		GUI.DrawTextureWithTexCoords(rect, mTexture, mFrames[frame].mCoords);
		GUI.color = old;
	}

	public GuiFrame GetFrame(int frame)
	{
		return (frame >= 0 && frame < mFrames.Length) ? mFrames[frame] : null;
	}
}
