/// <summary>
/// Builds the shop sprite sheet when Init runs: it loads one texture from Resources and fills a
/// 34-slot frame table, each frame taking that texture plus four numbers. The texture is assigned
/// first because every frame constructor is handed this.mTexture.
/// </summary>
public class GuiTextureShop : GuiTexture
{
	public GuiTextureShop()
	{
	}

	public override void Init() 
	{
		// Resources.Load returns null when nothing exists at this path, and the cast then passes
		// that null on to mTexture and to every frame built below.
		this.mTexture = (UnityEngine.Texture2D)UnityEngine.Resources.Load("Textures/Shop", typeof(UnityEngine.Texture2D));
		// The table is sized for the highest index used, 33, but only 28 slots are filled; indices
		// 12, 13 and 16 to 19 stay null, so reading one of them yields null.
		this.mFrames = new GuiFrame[34];
		this.mFrames[0] = new GuiFrame(this.mTexture, 0f, 0f, 118f, 102f);
		this.mFrames[1] = new GuiFrame(this.mTexture, 0f, 103f, 134f, 104f);
		this.mFrames[2] = new GuiFrame(this.mTexture, 0f, 208f, 134f, 104f);
		this.mFrames[3] = new GuiFrame(this.mTexture, 827f, 117f, 196f, 116f);
		this.mFrames[4] = new GuiFrame(this.mTexture, 826f, 0f, 196f, 116f);
		this.mFrames[5] = new GuiFrame(this.mTexture, 135f, 0f, 98f, 84f);
		this.mFrames[6] = new GuiFrame(this.mTexture, 465f, 0f, 118f, 94f);
		this.mFrames[7] = new GuiFrame(this.mTexture, 0f, 449f, 108f, 62f);
		this.mFrames[8] = new GuiFrame(this.mTexture, 109f, 437f, 126f, 74f);
		this.mFrames[9] = new GuiFrame(this.mTexture, 0f, 350f, 144f, 86f);
		this.mFrames[10] = new GuiFrame(this.mTexture, 145f, 350f, 144f, 86f);
		this.mFrames[11] = new GuiFrame(this.mTexture, 827f, 234f, 196f, 116f);
		this.mFrames[14] = new GuiFrame(this.mTexture, 236f, 449f, 108f, 62f);
		this.mFrames[15] = new GuiFrame(this.mTexture, 290f, 374f, 126f, 74f);
		this.mFrames[20] = new GuiFrame(this.mTexture, 234f, 0f, 98f, 84f);
		this.mFrames[21] = new GuiFrame(this.mTexture, 262f, 85f, 98f, 84f);
		this.mFrames[22] = new GuiFrame(this.mTexture, 333f, 0f, 98f, 84f);
		this.mFrames[23] = new GuiFrame(this.mTexture, 361f, 85f, 98f, 84f);
		this.mFrames[24] = new GuiFrame(this.mTexture, 584f, 0f, 120f, 94f);
		this.mFrames[25] = new GuiFrame(this.mTexture, 509f, 95f, 120f, 94f);
		this.mFrames[26] = new GuiFrame(this.mTexture, 705f, 0f, 120f, 94f);
		this.mFrames[27] = new GuiFrame(this.mTexture, 509f, 190f, 120f, 94f);
		this.mFrames[28] = new GuiFrame(this.mTexture, 345f, 449f, 110f, 62f);
		this.mFrames[29] = new GuiFrame(this.mTexture, 456f, 449f, 110f, 62f);
		this.mFrames[30] = new GuiFrame(this.mTexture, 564f, 362f, 130f, 74f);
		this.mFrames[31] = new GuiFrame(this.mTexture, 567f, 437f, 130f, 74f);
		this.mFrames[32] = new GuiFrame(this.mTexture, 417f, 362f, 146f, 86f);
		this.mFrames[33] = new GuiFrame(this.mTexture, 306f, 275f, 146f, 86f);
	}
}
