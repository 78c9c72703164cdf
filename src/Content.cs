/*
 * Central holder of shared assets: three fonts, the tractor, toolbox and vulcanization materials,
 * the GUI texture atlases and the colour palette used by the GUI and unit display. The atlases are
 * created when the class is first used, but their Init and all resource loads happen in Init,
 * which must run before any GUI code reads these fields. Resources.Load returns null for a missing
 * path, so a wrong path leaves the field null rather than failing here.
 */
using UnityEngine;

public class Content
{
	public static Font mFontBig = null;
	public static Font mFontMedium = null;
	public static Font mFontSmall = null;
	public static Material mMaterialTractor = null;
	public static Material mMaterialTractorW1 = null;
	public static Material mMaterialTractorW2 = null;
	public static Material mMaterialUnitDetaching = null;
	public static Material mMaterialToolbox = null;
	public static Material mMaterialVulcanization = null;
	
	public static GuiTexture mTextureMainMenu = new GuiTextureMainMenu();
	public static GuiTexture mTextureShop = new GuiTextureShop();
	public static GuiTexture mTextureParts = new GuiTextureParts();
	public static GuiTexture mTextureTractors = new GuiTextureTractors();
	public static GuiTexture mTextureClients = new GuiTextureClients();
	public static GuiTexture mTextureLogos = new GuiTextureLogos();
	public static GuiTexture mTextureGames = new GuiTextureGames();
	
	/// <summary>
	/// Colours are given as 0-255 channel values divided by 255; for example 53 / 255 is about
	/// 0.208.
	/// </summary>
	public static Color mColorCash = new Color(53.0f / 255.0f, 248.0f / 255.0f, 67.0f / 255.0f);
	public static Color mColorCoins = new Color(245.0f / 255.0f, 208.0f / 255.0f, 82.0f / 255.0f);
	public static Color mColorText = new Color(148.0f / 255.0f, 196.0f / 255.0f, 230.0f / 255.0f);
	public static Color mColorParts = new Color(1.0f, 1.0f, 1.0f);
	public static Color mColorBonus = new Color(245.0f / 255.0f, 245.0f / 255.0f, 30.0f / 255.0f);
	public static Color mColorNew = new Color(140.0f / 255.0f, 255.0f / 255.0f, 140.0f / 255.0f);
	public static Color mColorGray = new Color(220.0f / 255.0f, 220.0f / 255.0f, 220.0f / 255.0f);
	
	/// <summary>
	/// Each unit colour has an inactive twin with the same RGB at half alpha (0.5).
	/// </summary>
	public static Color mColorUnitNormal = new Color(1.0f, 1.0f, 1.0f, 1.0f);
	public static Color mColorUnitNormalInactive = new Color(1.0f, 1.0f, 1.0f, 0.5f);
	public static Color mColorUnitRed = new Color(1.0f, 0.0f, 0.0f, 1.0f);
	public static Color mColorUnitRedInactive = new Color(1.0f, 0.0f, 0.0f, 0.5f);
	public static Color mColorUnitYellow = new Color(1.0f, 200.0f / 255.0f, 0.0f, 1.0f);
	public static Color mColorUnitYellowInactive = new Color(1.0f, 200.0f / 255.0f, 0.0f, 0.5f);
	public static Color mColorUnitGreen = new Color(0.0f, 1.0f, 0.0f, 1.0f);
	public static Color mColorUnitGreenInactive = new Color(0.0f, 1.0f, 0.0f, 0.5f);
	
	/// <summary>
	/// A mostly transparent white, alpha 0.2.
	/// </summary>
	public static Color mColorInactive = new Color(1.0f, 1.0f, 1.0f, 0.2f);

	public static void Init ()
	{
		// Paths are relative to a Resources folder and omit the file extension, as Resources.Load
		// requires.
		mFontBig = (Font)Resources.Load("Fonts/Big", typeof(Font));
		mFontMedium = (Font)Resources.Load("Fonts/Medium", typeof(Font));
		mFontSmall = (Font)Resources.Load("Fonts/Small", typeof(Font));
		mMaterialTractor = (Material)Resources.Load("Objects/Materials/Lakier", typeof(Material));
		mMaterialTractorW1 = (Material)Resources.Load("Objects/Materials/LakierReflectivityW1", typeof(Material));
		mMaterialTractorW2 = (Material)Resources.Load("Objects/Materials/LakierReflectivityW2", typeof(Material));
		mMaterialUnitDetaching = (Material)Resources.Load("Objects/Materials/UnitDetaching", typeof(Material));
		mMaterialToolbox = (Material)Resources.Load("Objects/Materials/Narzedzia", typeof(Material));
		mMaterialVulcanization = (Material)Resources.Load("Objects/Materials/Wulkanizacja", typeof(Material));
		
		// Each atlas is initialised after the fonts and materials load; their own Init methods do
		// the atlas setup.
		mTextureMainMenu.Init();
		mTextureShop.Init();
		mTextureParts.Init();
		mTextureTractors.Init();
		mTextureClients.Init();
		mTextureLogos.Init();
		mTextureGames.Init();
	}
}
