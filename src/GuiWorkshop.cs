using UnityEngine;

/// <summary>
/// The workshop screen (the shop) with its tabs. The tab pages exist from the start, sized to the
/// window, because level-ups update them; the screen itself is written with the workshop job.
/// </summary>
public class GuiWorkshop : GuiWindow
{
	public EGuiWorkshopState mState = EGuiWorkshopState.Main;
	public GuiOffice mOffice;
	public GuiBuilding mBuilding;
	public GuiEquipment mEquipment;
	public GuiLicences mLicences;
	public GuiWarehouse mWarehouse;

	public GuiWorkshop()
	{
		SetPosition(0, Gui.mMainHeight, Gui.mWidth, Gui.mHeight - Gui.mMainHeight);

		mOffice = new GuiOffice(this);
		mBuilding = new GuiBuilding(this);
		mEquipment = new GuiEquipment(this);
		mLicences = new GuiLicences(this);
		mWarehouse = new GuiWarehouse(this);
	}
}
