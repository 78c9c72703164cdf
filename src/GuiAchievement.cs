/*
 * Shows a centred card announcing a completed achievement, with the achievement's localized title
 * and description. Show(achievement) stores the achievement, fills both texts and hands the window
 * to Gui.ShowPopup. The Show() override restarts the scale at 0.01 and plays the popup sound. Each
 * Render grows or shrinks the card around Gui.mCenter through GUI.matrix, draws every widget
 * inside a group at mRect, then restores the matrix. When the shrink finishes, SetHided also calls
 * Gui.HidePopupInfo.
 */
using UnityEngine;

public class GuiAchievement : GuiWindow
{
    private GuiPopup mPopup;
    private GuiText mCongratulations;
    private GuiImage mIcon;
    private GuiText mTitle;
    private GuiText mInfo;
    public Achievement mAchievement;
    public GuiButton mButtonOk;
    private float mScale = 1.0f;

    public GuiAchievement()
    {
        SetPosition(400, 360, EAlign.Center);

        mPopup = new GuiPopup(EPopup.Full, Content.mTextureMainMenu, new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8 }, mRect.width, mRect.height);

        mCongratulations = new GuiText(Content.mFontMedium, TextAnchor.UpperCenter, 0, 20, (int)mRect.width, 70, Content.mColorText, Localization.Get(ETranslate.AchComplete));

        mIcon = new GuiImage(Content.mTextureMainMenu, 138);
        mIcon.SetPosition(mRect, 0, 70, EAlign.Up);

        mTitle = new GuiText(Content.mFontMedium, TextAnchor.UpperCenter, 0, 150, (int)mRect.width, 70, Content.mColorText, string.Empty);

        mInfo = new GuiText(Content.mFontSmall, TextAnchor.UpperCenter, 0, 190, (int)mRect.width, 80, Content.mColorText, string.Empty);

        mButtonOk = new GuiButton(Content.mTextureMainMenu, 31, 56);
        mButtonOk.SetPosition(mRect, 20, -24, EAlign.LeftDown);
        mButtonOk.AddIcon(Content.mTextureMainMenu, 57, 0, -6, EAlign.Center);
    }

    public void Show(Achievement achievement)
    {
        mAchievement = achievement;

        mTitle.SetText(Localization.Get(achievement.mTitle));
        mInfo.SetText(Localization.Get(achievement.mInfo));

        Gui.ShowPopup(this);
    }

    public override void Render()
    {
        if (Gui.mInput == this)
        {
            Input(GuiInput.mPosition);
        }

        // GUIUtility.ScaleAroundPivot changes GUI.matrix, so this copy is restored at the end to
        // keep the scale from applying to anything drawn after this popup.
        Matrix4x4 backup = GUI.matrix;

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

        mCongratulations.Render();
        mTitle.Render();

        mIcon.Render();

        mInfo.Render();

        mButtonOk.Render();

        GUI.EndGroup();

        GUI.matrix = backup;
    }

    public override void Input(Vector2 input)
    {
        // Clicks are ignored while the card is still growing or shrinking.
        if (mWindowState != EWindowState.Normal)
        {
            return;
        }

        // The button is placed relative to mRect and drawn inside BeginGroup, so the pointer is
        // shifted into the same window-local coordinates.
        input.x -= mRect.x;
        input.y -= mRect.y;

        mButtonOk.Input(input);
    }

    public void Showing()
    {
        // Scale rises at 5 per second, so growing from 0.01 takes about 0.2 s. At mDeltaTime 0.05
        // it runs 0.26, 0.51, 0.76, 1.01 and is clamped to 1 on that fourth frame.
        mScale += Gui.mDeltaTime * 5.0f;
        if (mScale >= 1.0f)
        {
            SetShowed();
            mScale = 1.0f;
        }
        GUIUtility.ScaleAroundPivot(new Vector2(mScale, mScale), Gui.mCenter);
    }

    public void Hiding()
    {
        mScale -= Gui.mDeltaTime * 5.0f;
        if (mScale <= 0.01f)
        {
            SetHided();
            mScale = 0.01f;
        }
        GUIUtility.ScaleAroundPivot(new Vector2(mScale, mScale), Gui.mCenter);
    }

    public override void Show()
    {
        base.Show();
        mScale = 0.01f;
        Sound.mPopup.Play();
    }

    public override void Hide()
    {
        base.Hide();
        mScale = 1.0f;
    }

    public override void SetHided()
    {
        base.SetHided();
        Gui.HidePopupInfo();
    }
}
