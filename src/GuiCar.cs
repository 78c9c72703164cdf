/*
 * Runs the right-hand action panel during a service. SetService and EndService only start the
 * slide in or out, and Render moves the panel at 500 px per second until SetShowed or SetHided
 * snap it into place. Which buttons respond depends on static Tractor state. Diagnostics and
 * resignation borrow the shared Gui.mCoins and Gui.mMessage dialogs, adding handlers when they
 * open and removing them when they close. The unit, repair, vulcanization and screw windows are
 * owned here and drawn after the panel.
 */
using UnityEngine;

public class GuiCar : GuiWindow
{
    private GuiPopup mPopup;
    public GuiButton mButtonBack;
    public GuiButton mButtonResignation;
    public GuiButton mButtonDiagnostics;
    public GuiButton mButtonDetached;
    public GuiUnit mUnit;
    public GuiUnitRepair mUnitRepair;
    public GuiDetached mDetached;
    public GuiVulcanization mVulcanization;
    public GuiVulcanizationAir mVulcanizationAir;
    public GuiScrew mScrew;
    public bool mDisableDiagnostic;
    public bool mDisableDetached;

    public GuiCar()
    {
        SetPosition(0, 20, 98, 300, EAlign.Right);
        // Starts off-screen at Gui.mWidth in the Disabled state, so Render draws nothing until the
        // panel is shown.
        SetHided();

        mPopup = new GuiPopup(EPopup.Vertical, Content.mTextureMainMenu, new int[] { 91, 89, 90 }, mRect.width, mRect.height);

        mUnit = new GuiUnit();
        mUnitRepair = new GuiUnitRepair();
        mDetached = new GuiDetached();
        mVulcanization = new GuiVulcanization();
        mVulcanizationAir = new GuiVulcanizationAir();
        mScrew = new GuiScrew();

        mButtonBack = new GuiButton(Content.mTextureMainMenu, 31, 56);
        // Back and resignation share one slot, one button height plus 6 above the centre, and only
        // one of them is drawn and given input at a time. Diagnostics sits at the centre and
        // detached the same distance below.
        mButtonBack.SetPosition(mRect, 4, -mButtonBack.GetHeight() - 6, EAlign.Center);
        mButtonBack.AddIcon(Content.mTextureMainMenu, 42, 0, -6, EAlign.Center);
        mButtonBack.onClick += onClickBack;

        mButtonResignation = new GuiButton(Content.mTextureMainMenu, 31, 56);
        mButtonResignation.SetPosition(mRect, 4, -mButtonResignation.GetHeight() - 6, EAlign.Center);
        mButtonResignation.AddIcon(Content.mTextureMainMenu, 101, 0, -6, EAlign.Center);
        mButtonResignation.onClick += onClickResignation;

        mButtonDiagnostics = new GuiButton(Content.mTextureMainMenu, 31, 56);
        mButtonDiagnostics.SetPosition(mRect, 4, 0, EAlign.Center);
        mButtonDiagnostics.AddIcon(Content.mTextureMainMenu, 40, 0, -6, EAlign.Center);
        mButtonDiagnostics.onClick += onClickDiagnostics;

        mButtonDetached = new GuiButton(Content.mTextureMainMenu, 31, 56);
        mButtonDetached.SetPosition(mRect, 4, mButtonDetached.GetHeight() + 6, EAlign.Center);
        mButtonDetached.AddIcon(Content.mTextureMainMenu, 52, 0, -6, EAlign.Center);
        mButtonDetached.onClick += onClickDetached;
    }

    public void SetService(Service service)
    {
        ShowSilent();
    }

    public void EndService()
    {
        HideSilent();
    }

    public override void Input(Vector2 input)
    {
        if (mWindowState != EWindowState.Normal)
        {
            return;
        }

        // The sub-windows get screen coordinates; only the panel buttons below are shifted into
        // the panel-local space used by BeginGroup.
        mUnit.Input(input);
        mUnitRepair.Input(input);
        mVulcanization.Input(input);
        mVulcanizationAir.Input(input);
        input.x -= mRect.x;
        input.y -= mRect.y;

        if (Tractor.mPlace != EPlace.Groups)
            mButtonBack.Input(input);
        else
            mButtonResignation.Input(input);
        // A button takes input only when its disable flag is off and the tractor reports a nonzero
        // count. Render uses the same test to choose between the normal and the inactive colour.
        if (!mDisableDiagnostic && Tractor.mUnitsDiagnostics != 0)
            mButtonDiagnostics.Input(input);
        if (!mDisableDetached && Tractor.mUnitsDetached != 0)
            mButtonDetached.Input(input);
    }

    public override void Render()
    {
        if (mWindowState == EWindowState.Disabled)
        {
            return;
        }

        switch (mWindowState)
        {
            case EWindowState.Hide:
                Hiding();
                break;
            case EWindowState.Show:
                Showing();
                break;
        }

        GUI.BeginGroup(mRect);

        mPopup.Render();

        if (Tractor.mPlace != EPlace.Groups)
            mButtonBack.Render();
        else
            mButtonResignation.Render();
        if (!mDisableDiagnostic && Tractor.mUnitsDiagnostics != 0)
            mButtonDiagnostics.Render();
        else
            mButtonDiagnostics.Render(Content.mColorInactive);
        if (!mDisableDetached && Tractor.mUnitsDetached != 0)
            mButtonDetached.Render();
        else
            mButtonDetached.Render(Content.mColorInactive);

        GUI.EndGroup();

        // These are drawn after EndGroup, so these windows use screen coordinates rather than the
        // panel's.
        mUnit.Render();
        mUnitRepair.Render();
        mVulcanization.Render();
        mVulcanizationAir.Render();
        mScrew.Render();
    }

    void onClickBack(GuiButton button, object tag)
    {
        Player.mTractor.ShowBack();
    }

    void onClickDetached(GuiButton button, object tag)
    {
        ShowDetached();

        if (Gui.mTutorial.mActive)
        {
            Gui.mTutorial.SetNext("Detached");
        }
    }

    public void ShowDetached()
    {
        // Nothing opens when no parts are detached; otherwise the list is refreshed before the
        // popup shows it.
        if (Tractor.mUnitsDetached == 0)
            return;

        mDetached.Refresh();
        Gui.ShowPopup(mDetached);
    }

    void onClickDiagnostics(GuiButton button, object tag)
    {
        // With no group selected, the full-diagnostics price and text go into the coins dialog;
        // otherwise the per-group price does. mCoins.mCount later decides what is charged.
        if (Tractor.mSelectedGroup == null)
        {
            Gui.mCoins.Set(Player.mCoinsCarDiagnosticsFull);
            Gui.mCoins.SetText(Localization.Get(ETranslate.CarDiagnosticFull, Player.mCoinsCarDiagnosticsFull));
        }
        else
        {
            Gui.mCoins.Set(Player.mCoinsCarDiagnosticsGroup);
            Gui.mCoins.SetText(Localization.Get(ETranslate.CarDiagnosticGroup, Player.mCoinsCarDiagnosticsGroup));
        }

        DiagnosticsShow();
    }

    void onDiagnosticsCoins()
    {
        // Handlers are removed before the dialog hides, so an onHide raised while hiding no longer
        // reaches this panel. The player is then charged the count that onClickDiagnostics set.
        DiagnosticsHide();

        Player.SetCoins(-Gui.mCoins.mCount);
        Player.mTractor.Diagnostics();
    }

    void onDiagnosticsHide()
    {
        DiagnosticsHide();
    }

    void DiagnosticsShow()
    {
        Gui.mCoins.onCoins += onDiagnosticsCoins;
        Gui.mCoins.onHide += onDiagnosticsHide;
        Gui.ShowPopup(Gui.mCoins);
    }

    void DiagnosticsHide()
    {
        Gui.mCoins.onCoins -= onDiagnosticsCoins;
        Gui.mCoins.onHide -= onDiagnosticsHide;
        Gui.HidePopup(Gui.mCoins);
    }

    void onClickResignation(GuiButton button, object tag)
    {
        ResignationShow();
    }

    void onClickResignationOk(GuiButton button, object tag)
    {
        // The service is resigned first; then the message is closed and the OK and cancel handlers
        // are removed from the shared message.
        Player.mTractor.ServiceResignation();
        ResignationHide();
    }

    void onClickResignationCancel(GuiButton button, object tag)
    {
        ResignationHide();
    }

    void ResignationShow()
    {
        Gui.mMessage.SetText(Localization.Get(ETranslate.Resignation));
        Gui.mMessage.mButtonOk.onClick += onClickResignationOk;
        Gui.mMessage.mButtonCancel.onClick += onClickResignationCancel;
        Gui.ShowMessage();
    }

    void ResignationHide()
    {
        Gui.mMessage.mButtonOk.onClick -= onClickResignationOk;
        Gui.mMessage.mButtonCancel.onClick -= onClickResignationCancel;
        Gui.HideMessage();
    }

    public void SetInput(bool input)
    {
        mButtonBack.mInput = input;
        mButtonResignation.mInput = input;
        mButtonDiagnostics.mInput = input;
        mButtonDetached.mInput = input;
    }

    public void Showing()
    {
        // The panel slides left until its right edge meets the screen edge. A 98-wide panel at
        // mDeltaTime 0.02 moves 10 px per frame and arrives after about ten frames.
        mRect.x -= 500.0f * Gui.mDeltaTime;

        if (mRect.x <= Gui.mWidth - mRect.width)
        {
            SetShowed();
        }
    }

    public void Hiding()
    {
        mRect.x += 500.0f * Gui.mDeltaTime;
        // Once the panel is fully past the right edge it is snapped into place and disabled, so
        // Render and Input stop acting on it.
        if (mRect.x > Gui.mWidth)
        {
            SetHided();
        }
    }

    public override void SetShowed()
    {
        // Snaps to the exact resting position, since the slide can overshoot it by up to one
        // frame's step.
        mRect.x = Gui.mWidth - mRect.width;
        mWindowState = EWindowState.Normal;
    }

    public override void SetHided()
    {
        mRect.x = Gui.mWidth;
        mWindowState = EWindowState.Disabled;
    }
}
