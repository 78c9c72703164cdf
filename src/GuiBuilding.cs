/*
 * Fills the parent window with two career building buttons placed side by side. Input and Render
 * pass straight to both buttons, and availability is applied only to the second button through
 * Career.SetAvailable.
 */
using UnityEngine;

public class GuiBuilding : GuiWindow
{
    GuiButton mButtonBuilding1;
    GuiButton mButtonBuilding2;

    public GuiBuilding(GuiWindow window)
    {
        SetPosition(0, 0, (int)window.mRect.width, (int)window.mRect.height);

        mButtonBuilding1 = Career.CreateButton(Career.mList[(int)ECareer.Building1]);
        mButtonBuilding2 = Career.CreateButton(Career.mList[(int)ECareer.Building2]);

        // Each button moves half its width plus 10 from the centre, so a 200-wide button gives
        // offsets of ±110 and a 20 px gap. Both buttons rise by half of Gui.mBackHeight.
        int offset = (int)(mButtonBuilding1.GetWidth() * 0.5f) + 10;
        int offsetY = -(int)(Gui.mBackHeight * 0.5f);
        mButtonBuilding1.SetPosition(mRect, -offset, offsetY, EAlign.Center);
        mButtonBuilding2.SetPosition(mRect, offset, offsetY, EAlign.Center);

        SetWorkshopAvailable(true);
    }

    public override void Input(Vector2 input)
    {
        mButtonBuilding1.Input(input);
        mButtonBuilding2.Input(input);
    }

    public override void Render()
    {
        mButtonBuilding1.Render();
        mButtonBuilding2.Render();
    }


    public void SetWorkshopAvailable(bool init)
    {
        Career.SetAvailable(init, mButtonBuilding2, ECareer.Building2);
    }
}
