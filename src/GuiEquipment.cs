/*
 * Lays out six purchase buttons in two rows of three across the parent window's area, then passes
 * input and drawing to each of them. The top row uses Career.mList entries 4 to 6 and the bottom
 * row entries 7 to 9. SetWorkshopAvailable then passes the upgrade buttons through
 * Career.SetAvailable.
 */
using UnityEngine;

public class GuiEquipment : GuiWindow
{
	GuiButton mButtonToolbox1;
	GuiButton mButtonToolbox2;
	GuiButton mButtonToolbox3;
	GuiButton mButtonVulcanization1;
	GuiButton mButtonVulcanization2;
	GuiButton mButtonVulcanization3;

	public GuiEquipment(GuiWindow window)
	{
		// The rect sits at the origin but takes the parent's full size, so every button is centred
		// against that whole area.
		SetPosition(0, 0, (int)window.mRect.width, (int)window.mRect.height);
		
		mButtonToolbox1 = Career.CreateButton(Career.mList[(int)ECareer.Toolbox1]);
		mButtonToolbox2 = Career.CreateButton(Career.mList[(int)ECareer.Toolbox2]);
		mButtonToolbox3 = Career.CreateButton(Career.mList[(int)ECareer.Toolbox3]);
		mButtonVulcanization1 = Career.CreateButton(Career.mList[(int)ECareer.Vulcanization1]);
		mButtonVulcanization2 = Career.CreateButton(Career.mList[(int)ECareer.Vulcanization2]);
		mButtonVulcanization3 = Career.CreateButton(Career.mList[(int)ECareer.Vulcanization3]);

		int width = mButtonToolbox1.GetWidth();
		// Rows are offset by half a button height plus 10, which leaves a 20-pixel gap between the
		// rows. For example, a 100-high button gives height 60, so the rows are centred at -60 and
		// +60 and span -110..-10 and 10..110. Columns are offset by width + 20, which gives the
		// same gap between columns.
		int height = (int)(mButtonToolbox1.GetHeight() * 0.5f) + 10;
		// Both rows are lifted by half of Gui.mBackHeight.
		int backer = (int)(Gui.mBackHeight * 0.5f);

		mButtonToolbox1.SetPosition(mRect, -width - 20, -height - backer, EAlign.Center);
		mButtonToolbox2.SetPosition(mRect, 0, -height - backer, EAlign.Center);
		mButtonToolbox3.SetPosition(mRect, width + 20, -height - backer, EAlign.Center);
		mButtonVulcanization1.SetPosition(mRect, -width - 20, height - backer, EAlign.Center);
		mButtonVulcanization2.SetPosition(mRect, 0, height - backer, EAlign.Center);
		mButtonVulcanization3.SetPosition(mRect, width + 20, height - backer, EAlign.Center);

		SetWorkshopAvailable(true);

	}

	public override void Input(Vector2 input)
	{
		mButtonToolbox1.Input(input);
		mButtonToolbox2.Input(input);
		mButtonToolbox3.Input(input);
		mButtonVulcanization1.Input(input);
		mButtonVulcanization2.Input(input);
		mButtonVulcanization3.Input(input);
	}

	public override void Render()
	{
		mButtonToolbox1.Render();
		mButtonToolbox2.Render();
		mButtonToolbox3.Render();
		mButtonVulcanization1.Render();
		mButtonVulcanization2.Render();
		mButtonVulcanization3.Render();
	}

	public void SetWorkshopAvailable(bool init)
	{
		// Only the second and third tiers go through Career.SetAvailable. Toolbox1 and
		// Vulcanization1 stay as Career.CreateButton made them.
		Career.SetAvailable(init, mButtonToolbox2, ECareer.Toolbox2);
		Career.SetAvailable(init, mButtonToolbox3, ECareer.Toolbox3);
		Career.SetAvailable(init, mButtonVulcanization2, ECareer.Vulcanization2);
		Career.SetAvailable(init, mButtonVulcanization3, ECareer.Vulcanization3);
	}

}
