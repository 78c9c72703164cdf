/*
 * Drives the tire-change minigame as a state machine held in mState. State 0 turns the wheel one
 * way by circular drags, 1 and 2 fade the tire out and back in, 3 turns the wheel the other way, 4
 * waits for AirDone, 5 slides the camera to the side view, 6 spins the wheel with upward flicks up
 * to the balancing angle, and 7 follows Done. Start leaves the component disabled, so nothing
 * happens until Show saves the camera and resets every counter. Hide restores the camera, and Done
 * marks the unit repaired and returns to the tractor.
 */
using System;
using UnityEngine;

public class Vulcanization : MonoBehaviour
{
    private bool mRotating;
    private float mAngle;
    private float mAngleProcess;
    private float mRotation;
    private float mRotationProcess;
    private float mTime;

    RaycastHit mHit = new RaycastHit();
    Vector3 mCenter;

    /// <summary>
    /// Opaque and fully transparent white; states 1 and 2 blend the tire's material color between
    /// them to fade it out and back in.
    /// </summary>
    public static Color mColorFrom = new Color(1f, 1f, 1f, 1f);
    public static Color mColorTo = new Color(1f, 1f, 1f, 0f);

    Vector2 mDown;
    Vector2 mBegin;
    Vector2 mEnd;
    private int mState;

    private Vector3 mCameraPosition;
    private Quaternion mCameraRotation;

    private Transform PivotUp;
    private Transform PivotSide;
    private Transform WheelUp;
    private Transform WheelSide;
    private Transform Tire;
    private Unit mUnit;
    /// <summary>
    /// Degrees the side wheel must turn in state 6; Show sets 1800 when mVulcanizationSet is 1 and
    /// 900 otherwise.
    /// </summary>
    private float mBalancingAngle = 1800f;
    private Vector3 mTirePosition = new Vector3();


    void Awake()
    {
        Player.mVulcanization = this;
    }

    void Start()
    {
        // Starts disabled so Update stays idle until Show. The children below are found by exact
        // name; WheelUp, WheelSide and a Tire under WheelUp must exist, or the lines after the
        // loop throw.
        enabled = false;
        foreach (Transform child in gameObject.transform)
        {
            switch (child.name)
            {
                case "PivotUp":
                    PivotUp = child;
                    break;
                case "PivotSide":
                    PivotSide = child;
                    break;
                case "WheelUp":
                    WheelUp = child;
                    foreach (Transform tire in child.transform)
                    {
                        if (tire.name == "Tire")
                        {
                            Tire = tire;
                        }
                    }
                    break;
                case "WheelSide":
                    WheelSide = child;
                    break;
            }
        }
        WheelUp.gameObject.SetActive(false);
        WheelSide.gameObject.SetActive(false);
        // Saved so Show can put the tire back after Translate moved it in an earlier run.
        mTirePosition = Tire.transform.localPosition;
    }

    public void Show(Unit unit)
    {
        mUnit = unit;
        enabled = true;
        mCameraPosition = Camera.main.transform.position;
        Camera.main.transform.position = PivotUp.position;
        mCameraRotation = Camera.main.transform.rotation;
        Camera.main.transform.rotation = PivotUp.rotation;

        Player.mWorkshop.gameObject.SetActive(true);
        WheelUp.gameObject.SetActive(true);
        WheelSide.gameObject.SetActive(false);
        mRotating = false;
        mAngle = 0;
        mAngleProcess = 0;
        mRotation = 0;
        mRotationProcess = 0;
        mBalancingAngle = Player.mVulcanizationSet == 1 ? 1800f : 900f;
        mTime = 0;
        mState = 0;
        WheelSide.localEulerAngles = new Vector3(0, 90, 0);
        WheelUp.Rotate(Vector3.left, 0);
        Tire.transform.localPosition = mTirePosition;
        Gui.mCar.mVulcanization.ShowSilent();
        Gui.mCar.mVulcanization.SetInfo("0%");
        Gui.mCar.mVulcanization.ShowIcon(131);
        Gui.mCar.mDisableDiagnostic = true;
        Gui.mCar.mDisableDetached = true;
        if (!Player.mTutorialVulcanization)
        {
            Gui.mTutorial.StartVulcanization();
        }
    }

    public void Hide()
    {
        enabled = false;
        Player.mWorkshop.gameObject.SetActive(false);
        WheelUp.gameObject.SetActive(false);
        WheelSide.gameObject.SetActive(false);
        Camera.main.transform.position = mCameraPosition;
        Camera.main.transform.rotation = mCameraRotation;
        GuiInput.Clear();
        Gui.mCar.mVulcanization.HideSilent();
        Gui.mCar.mVulcanizationAir.HideSilent();
        Gui.mCar.mDisableDiagnostic = false;
        Gui.mCar.mDisableDetached = false;
    }

    void Update()
    {
        // No timers advance and no input is taken while Gui.mInput is set.
        if (Gui.mInput != null)
        {
            return;
        }
        if (mState == 1)
        {
            // mTime grows by 2 per second, so each fade and the camera move last half a second.
            mTime += Time.deltaTime * 2;
            Tire.renderer.material.color = Color.Lerp(mColorFrom, mColorTo, mTime);
            if (mTime >= 1)
            {
                mState = 2;
                mTime = 0;
            }
            return;
        }
        else if (mState == 2)
        {
            mTime += Time.deltaTime * 2;
            Tire.renderer.material.color = Color.Lerp(mColorTo, mColorFrom, mTime);
            if (mTime >= 1)
            {
                mState = 3;
                mTime = 0;
                mAngle = 0;
                Gui.mCar.mVulcanization.SetInfo("0%");
                Gui.mCar.mVulcanization.ShowIcon(132);
                if (Gui.mTutorial.mActive)
                {
                    Gui.mTutorial.SetNext("TireIn");
                }
            }
            return;
        }
        else if (mState == 5)
        {
            mTime += Time.deltaTime * 2;
            // Both wheels are toggled on every frame of the move, so the side wheel is visible
            // from the first frame.
            Camera.main.transform.position = Vector3.Slerp(PivotUp.position, PivotSide.position, mTime);
            WheelUp.gameObject.SetActive(false);
            WheelSide.gameObject.SetActive(true);
            if (mTime >= 1)
            {
                mState = 6;
                mTime = 0;
                mAngle = 0;
                Gui.mCar.mVulcanization.SetInfo("0%");
                Gui.mCar.mVulcanization.ShowIcon(133);
                if (Gui.mTutorial.mActive)
                {
                    Gui.mTutorial.SetNext("Balancing");
                }
            }
            return;
        }
        else if (mState == 6)
        {
            if (mRotation > 0)
            {
                if (!Sound.mVulcanizationBalansing.isPlaying)
                {
                    Sound.mVulcanizationBalansing.Play();
                }
                // The spin speed decays by 40 degrees per second each second; from the 400 cap it
                // lasts 10 seconds and covers 400*10/2 = 2000 degrees, enough for either balancing
                // angle.
                mAngle += mRotation * Time.deltaTime;
                mRotation -= 40 * Time.deltaTime;
                if (mRotation < 0)
                    mRotation = 0;
                WheelSide.localEulerAngles = new Vector3(-mAngle, 90, 0);
                // Reaching the angle ends the minigame through Done; with no return here, the
                // input code below still runs this frame.
                if (mAngle >= mBalancingAngle)
                {
                    if (Gui.mTutorial.mActive)
                    {
                        Gui.mTutorial.SetNext("Balanced");
                    }
                    Done();
                }
                else
                {
                    // Example: 450 of 900 degrees shows 50%.
                    Gui.mCar.mVulcanization.SetInfo((int) (mAngle*100/mBalancingAngle) + "%");
                }
            }
        }
        if (GuiInput.mIsDown)
        {
            // A drag starts only on a press whose ray hits a collider; pointer vectors are then
            // measured from WheelUp's screen position, taken once here.
            if (!mRotating)
            {
                Physics.Raycast(Camera.main.ScreenPointToRay(GuiInput.mPositionWorld), out mHit);
                if (mHit.collider != null)
                {
                    mCenter = Camera.main.WorldToScreenPoint(WheelUp.position);
                    mBegin.x = GuiInput.mPositionWorld.x - mCenter.x;
                    mBegin.y = GuiInput.mPositionWorld.y - mCenter.y;
                    mDown = GuiInput.mPosition;
                    mRotating = true;
                    mRotationProcess = 0;
                }
            }
            else
            {
                // mBegin is replaced by mEnd at the end of each frame, so the angles below are
                // per-frame increments.
                mEnd.x = GuiInput.mPositionWorld.x - mCenter.x;
                mEnd.y = GuiInput.mPositionWorld.y - mCenter.y;
                if (mState == 0)
                {
                    // The z of the cross product is begin.x*end.y - begin.y*end.x, which is
                    // negative for a clockwise turn on screen; state 0 counts only that direction
                    // or zero, and state 3 only the opposite.
                    if ((Vector3.Cross(mBegin, mEnd)).z <= 0)
                    {
                        if (!Sound.mVulcanizationTire.isPlaying)
                        {
                            Sound.mVulcanizationTire.Play();
                        }
                        // Vector2.Angle is unsigned, 0 to 180. Each full turn moves the tire 0.1
                        // units along its local x, so a 90 degree drag moves it 0.025 and adds
                        // 25%.
                        mAngleProcess = Vector2.Angle(mBegin, mEnd);
                        WheelUp.Rotate(Vector3.right, mAngleProcess);
                        Tire.Translate(mAngleProcess / 360 * 0.1f, 0, 0);
                        mAngle += mAngleProcess;
                        if (mAngle >= 360)
                        {
                            mState = 1;
                            mTime = 0;
                            Gui.mCar.mVulcanization.SetInfo(String.Empty);
                            Gui.mCar.mVulcanization.HideIcon();
                        }
                        else
                        {
                            Gui.mCar.mVulcanization.SetInfo((int) (mAngle*100/360) + "%");
                        }
                    }
                }
                else if (mState == 3)
                {
                    if ((Vector3.Cross(mBegin, mEnd)).z >= 0)
                    {
                        if (!Sound.mVulcanizationTire.isPlaying)
                        {
                            Sound.mVulcanizationTire.Play();
                        }
                        mAngleProcess = Vector2.Angle(mBegin, mEnd);
                        WheelUp.Rotate(Vector3.left, mAngleProcess);
                        Tire.Translate(-(mAngleProcess / 360 * 0.1f), 0, 0);
                        mAngle += mAngleProcess;
                        if (mAngle >= 360)
                        {
                            // State 4 has no branch in Update; only a call to AirDone moves on
                            // from it.
                            mState = 4;
                            mTime = 0;
                            Gui.mCar.mVulcanization.SetInfo(String.Empty);
                            Gui.mCar.mVulcanization.ShowIcon(142);
                            Gui.mCar.mVulcanizationAir.ShowSilent();
                            if (Gui.mTutorial.mActive)
                            {
                                Gui.mTutorial.SetNext("Air");
                            }
                        }
                        else
                        {
                            Gui.mCar.mVulcanization.SetInfo((int) (mAngle*100/360) + "%");
                        }
                    }
                }
                else if (mState == 6)
                {
                    if (mDown.y < GuiInput.mPosition.y)
                    {
                        // Only upward movement since the press counts, and dragging the full
                        // screen height gives 180. Adding just the difference from last frame's
                        // value stops a long drag from being counted again each frame; the speed
                        // is capped at 400.
                        float rot = ((GuiInput.mPosition.y - mDown.y) / Gui.mHeight) * 180f;
                        mRotation += rot - mRotationProcess;
                        if (mRotation > 400)
                        {
                            mRotation = 400;
                        }
                        mRotationProcess = rot;
                    }
                }
                mBegin = mEnd;
            }
        }
        else
        {
            // Release ends the drag, so the next press raycasts again and restarts
            // mRotationProcess from zero.
            mRotating = false;
        }
    }

    /// <summary>
    /// With mVulcanizationSet 3, balancing is skipped: Done runs at once and leaves mState at 7,
    /// and the tutorial step is still sent.
    /// </summary>
    public void AirDone()
    {
        mState = 5;
        if (Player.mVulcanizationSet == 3)
        {
            Done();
        }
        if (Gui.mTutorial.mActive)
        {
            Gui.mTutorial.SetNext("AirDone");
        }
    }

    /// <summary>
    /// Sets status 100, hands the unit back to the tractor, then calls Hide. State 7 has no branch
    /// in Update, which Hide has disabled anyway.
    /// </summary>
    public void Done()
    {
        Gui.mCar.mVulcanization.SetInfo(String.Empty);
        Gui.mCar.mVulcanization.HideIcon();
        Gui.mCar.mVulcanization.HideSilent();
        mUnit.SetStatus(100);
        Player.mTractor.SetVulcanized(mUnit);
        Player.mTractor.ShowBack();
        Hide();
        mState = 7;
    }
}
