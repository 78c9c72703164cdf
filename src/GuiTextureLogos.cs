/// <summary>
/// Init loads Textures/Logos and cuts three frames, each 512 wide, stacked at y 0, 256 and 512; the
/// first two are 256 high and the last is 300.
/// </summary>
public class GuiTextureLogos : GuiTexture
{
	public GuiTextureLogos()
	{
	}

	public override void Init()
	{
		this.mTexture = (UnityEngine.Texture2D)UnityEngine.Resources.Load("Textures/Logos", typeof(UnityEngine.Texture2D));
		this.mFrames = new GuiFrame[3];
		this.mFrames[0] = new GuiFrame(this.mTexture, 0f, 0f, 512f, 256f);
		this.mFrames[1] = new GuiFrame(this.mTexture, 0f, 256f, 512f, 256f);
		this.mFrames[2] = new GuiFrame(this.mTexture, 0f, 512f, 512f, 300f);
	}
}
