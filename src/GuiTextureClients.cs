public class GuiTextureClients : GuiTexture
{
	public GuiTextureClients()
	{
	}

	public override void Init()
	{
		this.mTexture = (UnityEngine.Texture2D)UnityEngine.Resources.Load("Textures/Clients", typeof(UnityEngine.Texture2D));
		this.mFrames = new GuiFrame[16];
		for (int i = 0; i < this.mFrames.Length; i++)
			this.mFrames[i] = new GuiFrame(this.mTexture, (i % 8) * 128f, (i / 8) * 128f, 128f, 128f);
	}
}
