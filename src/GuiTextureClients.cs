/// <summary>
/// Init loads the Textures/Clients texture and cuts it into eight 128-pixel squares in two rows of
/// four: frames 0 to 3 at x 0, 128, 256 and 384 with y 0, and frames 4 to 7 at the same x with y
/// 128. The constructor loads nothing, so Init must run before Draw or GetFrame use the frames.
/// </summary>
public class GuiTextureClients : GuiTexture
{
	public GuiTextureClients()
	{
	}

	public override void Init()
	{
		this.mTexture = (UnityEngine.Texture2D)UnityEngine.Resources.Load("Textures/Clients", typeof(UnityEngine.Texture2D));
		this.mFrames = new GuiFrame[8];
		this.mFrames[0] = new GuiFrame(this.mTexture, 0f, 0f, 128f, 128f);
		this.mFrames[1] = new GuiFrame(this.mTexture, 128f, 0f, 128f, 128f);
		this.mFrames[2] = new GuiFrame(this.mTexture, 256f, 0f, 128f, 128f);
		this.mFrames[3] = new GuiFrame(this.mTexture, 384f, 0f, 128f, 128f);
		this.mFrames[4] = new GuiFrame(this.mTexture, 0f, 128f, 128f, 128f);
		this.mFrames[5] = new GuiFrame(this.mTexture, 128f, 128f, 128f, 128f);
		this.mFrames[6] = new GuiFrame(this.mTexture, 256f, 128f, 128f, 128f);
		this.mFrames[7] = new GuiFrame(this.mTexture, 384f, 128f, 128f, 128f);
	}
}
