/// <summary>
/// Init loads Textures/Games and cuts two 180-pixel square frames side by side, at x 0 and 180;
/// nothing loads before Init.
/// </summary>
public class GuiTextureGames : GuiTexture
{
	public GuiTextureGames()
	{
	}

	public override void Init()
	{
		this.mTexture = (UnityEngine.Texture2D)UnityEngine.Resources.Load("Textures/Games", typeof(UnityEngine.Texture2D));
		this.mFrames = new GuiFrame[2];
		this.mFrames[0] = new GuiFrame(this.mTexture, 0f, 0f, 180f, 180f);
		this.mFrames[1] = new GuiFrame(this.mTexture, 180f, 0f, 180f, 180f);
	}
}
