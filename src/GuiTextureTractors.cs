/// <summary>
/// Loads the tractor texture on Init and defines four same-sized frames whose first two numbers are
/// 0 or 137 and 0 or 87, each one more than 136 and 86.
/// </summary>
public class GuiTextureTractors : GuiTexture
{
	public GuiTextureTractors()
	{
	}
	
	public override void Init() 
	{
		this.mTexture = (UnityEngine.Texture2D)UnityEngine.Resources.Load("Textures/Tractors", typeof(UnityEngine.Texture2D));
		this.mFrames = new GuiFrame[4];
		this.mFrames[0] = new GuiFrame(this.mTexture, 0f, 0f, 136f, 86f);
		this.mFrames[1] = new GuiFrame(this.mTexture, 137f, 0f, 136f, 86f);
		this.mFrames[2] = new GuiFrame(this.mTexture, 0f, 87f, 136f, 86f);
		this.mFrames[3] = new GuiFrame(this.mTexture, 137f, 87f, 136f, 86f);
	}
}
