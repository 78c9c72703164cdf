/*
 * Runs the part-repair minigame. Init attaches this component to every repair model under the
 * scene holder, and Set opens the model for a given unit, moving the camera to a fixed pivot and
 * saving what Back later restores. All session state is static, so only one repair runs at a time.
 * Update either lets the player turn and zoom the model while mReposition is on, or turns presses
 * on the model into progress; when the unit's status reaches Green, the message box's OK handler
 * hands the unit back to the tractor.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UnitRepair : MonoBehaviour
{
    public static Unit mUnit = null;
    public static UnitRepair mRepair = null;
    public static bool mReposition = false;

    private static RaycastHit mHit = new RaycastHit();
    private static Transform mCameraPivot = null;
    private static bool mTouch = false;
    private static float mX = 0f;
    private static float mY = 0f;
    private static float mProgress = 0f;
    /// <summary>
    /// 0 means progress grows while the pointer moves over the model, 1 means one point per press;
    /// Set picks one at random.
    /// </summary>
    private static int mRepairType = 0;
    /// <summary>
    /// Latch for type 1 so a held press counts once; Update clears it when the pointer is released.
    /// </summary>
    private static bool mRepairPoint = false;

    private static Vector3 mPivot;
    private static float mCameraDistance = 1.0f;
    private static float mCameraDistanceMin = 0.4f;
    private static float mCameraDistanceMax = 2.0f;
    private static Vector3 mCameraPosition;
    private static Quaternion mCameraRotation;
    private static Quaternion mObjectRotation;

    /// <summary>
    /// Last pointer position counted in type 0, so a motionless press adds nothing.
    /// </summary>
    private static Vector2 mPosition;

    private static List<UnitRepair> mUnits = new List<UnitRepair>();

    public static void Init()
    {
        mPivot = GameObject.Find("Repair").transform.position;
        mCameraPivot = GameObject.Find("RepairPivot").transform;
        // Zoom starts from the pivot's height, since Update moves the camera only along world y.
        mCameraDistance = mCameraPivot.position.y;

        GameObject holder = GameObject.Find("RepairUnits");
        foreach (Transform category in holder.transform)
        {
            foreach (Transform unit in category.transform)
            {
                // Each grandchild of the holder becomes a repair model, later matched to parts by
                // its GameObject name.
                mUnits.Add((UnitRepair) unit.gameObject.AddComponent(typeof(UnitRepair)));
                foreach (Transform collider in unit.transform)
                {
                    if (collider.name == "Kolizja")
                    {
                        // Children named Kolizja become invisible hit shapes for the raycast in
                        // Update.
                        collider.gameObject.AddComponent(typeof(MeshCollider));
                        collider.gameObject.renderer.enabled = false;
                    }
                }
            }
        }
        if (mUnits.Count == 0)
        {
            Debug.Log("Units for repair not found!");
        }
        // Checks every known part against the model names and only logs the parts that have none.
        foreach (var part in Part.mParts)
        {
            bool found = false;
            foreach (var unit in mUnits)
            {
                if (unit.name == part.mName)
                {
                    found = true;
                    break;
                }
            }
            if (!found)
            {
                Debug.Log("UnitRepair not found: " + part.mName);
            }
        }
    }

    public static void Set(Unit unit)
    {
        mRepairPoint = false;
        // Random.Range with int bounds excludes the upper bound, so the type is 0 or 1.
        mRepairType = UnityEngine.Random.Range(0, 2);
        // The camera pose is saved before the model lookup so Back can restore it.
        mCameraPosition = Camera.main.transform.position;
        Camera.main.transform.position = mCameraPivot.position;
        mCameraRotation = Camera.main.transform.rotation;
        Camera.main.transform.rotation = mCameraPivot.rotation;
        foreach (UnitRepair part in mUnits)
        {
            if (part.name == unit.mService.mData.mPart.mName)
            {
                part.enabled = true;
                part.gameObject.SetActive(true);
                mObjectRotation = part.transform.rotation;
                mUnit = unit;
                mRepair = part;
                mProgress = mUnit.mStatus;
                Gui.mCar.mUnitRepair.SetType(mRepairType);
                Gui.mCar.mUnitRepair.SetStatus(mUnit);
                Gui.mCar.mUnitRepair.ShowSilent();
                if (!Player.mTutorialRepair)
                {
                    Gui.mTutorial.StartRepair();
                }
                return;
            }
        }
    }

    public void Back()
    {
        enabled = false;
        gameObject.SetActive(false);
        Camera.main.transform.position = mCameraPosition;
        Camera.main.transform.rotation = mCameraRotation;
        // Also undoes any turning done while repositioning, using the rotation that Set recorded.
        transform.rotation = mObjectRotation;
        Gui.mCar.mUnitRepair.HideSilent();
    }

    void Update()
    {
        if (mReposition)
        {
            if (!mTouch && GuiInput.mIsDown && GuiInput.mOver == null)
            {
                mTouch = true;
                mX = GuiInput.mPosition.x;
                mY = GuiInput.mPosition.y;
            }
            else if (mTouch && !GuiInput.mIsDown)
            {
                mTouch = false;
            }
            if (mTouch)
            {
                // The per-frame drag delta in pixels, times this factor, gives degrees; horizontal
                // movement turns the model about the camera's up axis and vertical movement about
                // its right axis, both around the Repair point.
                float speed = Time.deltaTime *
                              (Player.mSpeedRotation + Player.mFasterRotation * Player.mSpeedRotationFaster);
                transform.RotateAround(mPivot, Camera.main.transform.up, -(GuiInput.mPosition.x - mX) * speed);
                transform.RotateAround(mPivot, Camera.main.transform.right, -(GuiInput.mPosition.y - mY) * speed);
                mX = GuiInput.mPosition.x;
                mY = GuiInput.mPosition.y;
            }
            if (GuiInput.mZoom)
            {
                float zspeed = Time.deltaTime * Player.mSpeedZoom + Time.deltaTime * Player.mFasterZoom * Player.mSpeedZoomFaster;
                if (GuiInput.mZoomOffset < 0 && mCameraDistance < mCameraDistanceMax)
                {
                    // A negative offset moves the camera up: with offset -0.1, zspeed 0.02 and
                    // distance 1.0, the distance becomes 1.12; it is clamped at 2.0.
                    mCameraDistance -= GuiInput.mZoomOffset - zspeed;
                    if (mCameraDistance > mCameraDistanceMax)
                    {
                        mCameraDistance = mCameraDistanceMax;
                    }
                }
                else if (GuiInput.mZoomOffset > 0 && mCameraDistance > mCameraDistanceMin)
                {
                    // A positive offset moves the camera down by offset plus zspeed, clamped at
                    // 0.4; the range checks run before the change, so one step can overshoot and
                    // then be clamped.
                    mCameraDistance -= GuiInput.mZoomOffset + zspeed;
                    if (mCameraDistance < mCameraDistanceMin)
                    {
                        mCameraDistance = mCameraDistanceMin;
                    }
                }
                Camera.main.transform.position = new Vector3(mCameraPivot.position.x, mCameraDistance,
                    mCameraPivot.position.z);
            }
        }
        else
        {
            if (GuiInput.mIsDown && Physics.Raycast(Camera.main.ScreenPointToRay(GuiInput.mPositionWorld), out mHit))
            {
                if (mHit.collider == null)
                    return;
                if (mRepairType == 0)
                {
                    if (mPosition == GuiInput.mPositionWorld)
                        return;

                    // Five status points per second of moving the pointer on the model; two
                    // seconds of rubbing adds ten.
                    mProgress += Time.deltaTime * 5;
                    mPosition = GuiInput.mPositionWorld;
                    if (!Sound.mRepair_1.isPlaying)
                    {
                        Sound.mRepair_1.Play();
                    }
                }
                else
                {
                    if (mRepairPoint) return;
                    mProgress += 1;
                    mRepairPoint = true;
                    Sound.mRepair_2.Play();
                }
                // The cast truncates, so fractional type 0 progress shows only once it passes a
                // whole number.
                mUnit.SetStatus((int) mProgress);
                Gui.mCar.mUnitRepair.SetStatus(mUnit);

                if (mUnit.mStatusType == EUnitStatus.Green)
                {
                    enabled = false;
                    if (Gui.mTutorial.mActive)
                    {
                        Gui.mTutorial.SetNext("Repaired");
                    }
                    Gui.mMessage.SetInfo(Localization.Get(ETranslate.CarUnitRepaired));
                    Gui.mMessage.mButtonOk.onClick += onClickRepaired;
                    Gui.ShowMessage();
                }
            }
            if (mRepairPoint && !GuiInput.mIsDown)
            {
                mRepairPoint = false;
            }
        }
    }

    private void onClickRepaired(GuiButton button, object tag)
    {
        // Unsubscribed first so a later repair does not run this handler twice.
        Gui.mMessage.mButtonOk.onClick -= onClickRepaired;
        Gui.HideMessage();
        Player.mTractor.SetRepaired(mUnit);
        Player.mTractor.ShowBack();
    }
}
