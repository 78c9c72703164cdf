/*
 * Shows two licence buttons, Career.mList entries 0 and 1, side by side and centred in the
 * parent's area. They are lifted by half of Gui.mBackHeight, and input and drawing are passed to
 * both.
 */
using UnityEngine;

public class GuiLicences : GuiWindow
{
	GuiButton mButtonLicence1;
	GuiButton mButtonLicence2;
	
	public GuiLicences(GuiWindow window)
	{
		SetPosition(0, 0, (int)window.mRect.width, (int)window.mRect.height);
		
		mButtonLicence1 = Career.CreateButton(Career.mList[(int)ECareer.Licence1]);
		mButtonLicence2 = Career.CreateButton(Career.mList[(int)ECareer.Licence2]);
		
		// Each button is offset by half its width plus 10, leaving a 20-pixel gap. For example, a
		// 200-wide button is centred at -110 and +110.
		int width = (int)(mButtonLicence1.GetWidth() * 0.5f) + 10;
		int height = -(int)(Gui.mBackHeight * 0.5f);
		
		mButtonLicence1.SetPosition(mRect, -width, height, EAlign.Center);
		mButtonLicence2.SetPosition(mRect, width, height, EAlign.Center);

		SetWorkshopAvailable(true);
	}

	public override void Input(Vector2 input)
	{
		mButtonLicence1.Input(input);
		mButtonLicence2.Input(input);
	}

	public override void Render()
	{
		mButtonLicence1.Render();
		mButtonLicence2.Render();
	}

	public void SetWorkshopAvailable(bool init)
	{
		// Only the second licence goes through Career.SetAvailable.
		Career.SetAvailable(init, mButtonLicence2, ECareer.Licence2);
	}

}
