using UnityEngine;
using System.Collections.Generic;

public class CarSubUnit
{
    public Transform mObject;
    public Material mMaterial;

    public CarSubUnit(Transform obj)
    {
        mObject = obj;
        mMaterial = obj.renderer.material;
    }
}

public class Unit : MonoBehaviour
{
    #region Variables

    //reference to other objects in unit's hierarchy
    [HideInInspector] public Transform mGroup;
    [HideInInspector] public Transform mCollider;

    //detailed unit info
    [HideInInspector] public ServiceUnit mService;

    //true if unit is currently selected by player
    [HideInInspector] public bool mSelected;

    //unit's current status
    [HideInInspector] public int mStatus;
    [HideInInspector] public EUnitStatus mStatusType;
    [HideInInspector] public EUnitStatus mStatusBaseType;

    //for protection unit is bought by client, and can't be delete by player
    [HideInInspector] public int mBoughtByClient;

    //can unit be attached or detached? depends on hierarchy relations
    [HideInInspector] public bool mCanBeAttached;
    [HideInInspector] public bool mCanBeDetached;
    [HideInInspector] public bool mDetachingAttaching;
    
    //static unit never esplodes in graph
    [HideInInspector] public bool mStatic;
    [HideInInspector] public bool mStaticHide;

    //unit detached with screw or tool?
    [HideInInspector] public bool mDetachByScrew;

    //child units, necesarry for calculating if unit can be detached (see CanBeDetached method)
    [HideInInspector] public List<Unit> mChilds = new List<Unit>();

    //parent units, necesarry for calculating if unit can be attached (see CanBeAttached method)
    [HideInInspector] public List<Unit> mParents = new List<Unit>();

    //true if unit is attached at the moment (on the diagram and tractor model)
    [HideInInspector] public bool mAttached = true;
    
    private bool mSetDetachByScrew;
    private bool mWasDetached;


    //local references for second unit components (if exists)
    private CarSubUnit mSubUnit;
    
    //original material and position
    private Material mMaterial;
    private Vector3 mPosition;

    //Selection
    private static float mColorTime = 0;
    private static bool mColorState = false;
    private static float mColorFade = 1;
    private static Color mColorFrom = Color.white;
    private static Color mColorTo = Color.white;

    //Detached position
    private Vector3 mDetachedPosition;

    //DetachAttach
    private static float mDetachTime;
    private static float mDetachDuration = 0.75f;
    private static Vector3 mPositionFrom;
    private static Vector3 mPositionTo;
    private static Color mColorDetachAttachFrom = Color.white;
    private static Color mColorDetachAttachTo = Color.white;

    //Colors
    private static Color mColorUnitSelected = new Color(0, 0.8627451f, 1, 1);
    private static Color mColorUnitNeedDetached = new Color(1, 0, 1, 1);
    private static Color mColorUnitDetached = new Color(0, 0, 1, 0.5f);

    private static Color mColorUnitStatusGreen = new Color(0, 1, 0, 1);
    private static Color mColorUnitStatusYellow = new Color(1, 1, 0, 1);
    private static Color mColorUnitStatusRed = new Color(1, 0, 0, 1);

    private static Color mColorGreenLighter = new Color(0.7058824f, 1, 0.7058824f, 0.39215687f);
    private static Color mColorGreenDarker  = new Color(0, 0.47058824f, 0, 0.39215687f);

    private static Color mColorYellowLighter = new Color(1, 1, 0.7058824f, 0.39215687f);
    private static Color mColorYellowDarker  = new Color(0.47058824f, 0.47058824f, 0, 0.39215687f);

    private static Color mColorRedLighter   = new Color(1, 0.7058824f, 0.7058824f, 0.39215687f);
    private static Color mColorRedDarker    = new Color(0.47058824f, 0, 0, 0.39215687f);


    //how many units is possible to unscrew without wrench
    private static int mDetachWithoutScrew;

    public EPartGroup Group
    {
        get { return mService.mData.mPart.mGroup; }
    }

    #endregion



    #region Main

    public static void Init()
    {
        SetDetachWithoutScrew();
    }

    private static void SetDetachWithoutScrew()
    {
        mDetachWithoutScrew = Random.Range(6, 16);
    }

    private void Start()
    {
        enabled = false;
    }

    private void Update()
    {
        if(mSelected && mStatusType != EUnitStatus.Unknown)
            ColorSelection();

        if(mDetachingAttaching)
        {
            renderer.material.color = Color.Lerp(mColorDetachAttachFrom, mColorDetachAttachTo, mDetachTime);

            if(mSubUnit != null)
                mSubUnit.mObject.renderer.material.color = renderer.material.color;

            transform.localPosition = Vector3.Lerp(mPositionFrom, mPositionTo, mDetachTime);    
    
            if(mDetachTime < 1)
                mDetachTime += Time.deltaTime / mDetachDuration;
            else
                SetAttachedDetached();
        }
    }

    public void Set(Transform group)
    {
        //transform
        mGroup = group;

        //save original material and local position
        mMaterial = renderer.material;
        mPosition = transform.localPosition;

        foreach(Unit child in mChilds)
        {
            child.mParents.Add(this);
        }

        if(transform.childCount > 1)
        {
            mSubUnit = new CarSubUnit(transform.GetChild(0));
        }
    }

    private void ColorSelection()
    {
        renderer.material.color = Color.Lerp(mColorFrom, mColorTo, mColorTime);

        if(mSubUnit != null)
            mSubUnit.mMaterial.color = renderer.material.color;

        if(mColorTime < 1)
        {
            mColorTime += Time.deltaTime / mColorFade;
        }
        else
        {
            SetColorSelection(!mColorState); //swap
        }
    }

    private void SetColorSelection(bool state)
    {
        mColorTime = 0;
        mColorState = state;
        
        switch(mStatusType)
        {
            case EUnitStatus.Red:
                mColorFrom = mColorState ? mColorRedDarker : mColorRedLighter;
                mColorTo = mColorState ? mColorRedLighter : mColorRedDarker;
                break;
            case EUnitStatus.Yellow:
                mColorFrom = mColorState ? mColorYellowDarker : mColorYellowLighter;
                mColorTo = mColorState ? mColorYellowLighter : mColorYellowDarker;
                break;
            case EUnitStatus.Green:
                mColorFrom = mColorState ? mColorGreenDarker : mColorGreenLighter;
                mColorTo = mColorState ? mColorGreenLighter : mColorGreenDarker;
                break;
        }
    }

    public void SetService(ServiceUnit service)
    {
        //set unit service object
        mService = service;

        //set unit visperties
        mSelected = false;

        //set unit status
        mStatus = service.mStatus;
        mStatusType = EUnitStatus.Unknown;
        mStatusBaseType = GetStatusType(mStatus);

        //set unit depending on it's parents
        mCanBeAttached = false;
        mCanBeDetached = false;
        mAttached = true;
        mDetachingAttaching = false;

        //set which tool is better for unit
        mDetachByScrew = false;
        mSetDetachByScrew = false;
        mWasDetached = false;

        mBoughtByClient = 0;

        //unit's detached pos
        switch(service.mData.mDetachDir)
        {
            case "X":
                mDetachedPosition = transform.localPosition + transform.right * 0.05f;
                break;
            case "-X":
                mDetachedPosition = transform.localPosition - transform.right * 0.05f;
                break;
            case "Y":
                mDetachedPosition = transform.localPosition + transform.up * 0.05f;
                break;
            case "-Y":
                mDetachedPosition = transform.localPosition - transform.up * 0.05f;
                break;
            case "Z":
                mDetachedPosition = transform.localPosition + transform.forward * 0.05f;
                break;
            case "-Z":
                mDetachedPosition = transform.localPosition - transform.forward * 0.05f;
                break;
        }

        //set color depending on status
        SetMaterial();
        SetColor();
    }

    //different status points - diagnose will be randomized every time
    public void SetStatus(int status)
    {
        mStatus = status;
        mStatusType = GetStatusType(mStatus);
    }

    //change material, depending on new status
    public void SetDiagnosed()
    {
        mStatusType = mStatusBaseType;

        if(!mAttached)
        {
            Gui.mCar.mDetached.SetStatus(this);
        }
        else
        {
            SetColor();

            if(mSelected)
                SetColorSelection(false);
        }
    }

    //after attached detatched - variables and object's visibility
    public void SetAttachedDetached()
    {
        mDetachingAttaching = false;

        if(mAttached)
        {
            SetAttached();

            //notify player obj, that unit was attached
            Player.mTractor.AttachedUnit(this);
        }
        else
        {
            enabled = false;
            SetVisibility(false);
        }

        if(Gui.mTutorial.mActive)
        {
            Gui.mTutorial.SetNext("AttachedDetached");
        }
    }

    public void SetAttached()
    {
        transform.localPosition = mPosition;
        SetMaterial();
        SetColor();
        SetVisibility(true);
    }

    public void SetDetachedByScrew()
    {
        //set detached by random tool type, but only once
        if(mSetDetachByScrew)
            return;

        mSetDetachByScrew = true;

        if(mService.mData.mPart.mWrench == 0 || mDetachWithoutScrew > 0)
        {
            mDetachByScrew = false;
        }
        else
        {
            SetDetachWithoutScrew();
            mDetachByScrew = true;
        }
    }

    //on/off visibility depending on group
    public void ShowGroups()
    {
        if(mStaticHide)
        {
            SetVisibility(false);
            return;
        }

        if(mDetachingAttaching)
            SetAttachedDetached();

        SetVisibility(true);

        gameObject.transform.localPosition = mPosition;

        if(mAttached)
            SetColor();
        else
            SetColorDetached();
    }

    //visibility of unit and collider
    public void SetVisibility(bool visibility)
    {
        SetVisibility(visibility, visibility);
    }

    //visibility of unit and collider
    public void SetVisibility(bool active, bool collider)
    {
        gameObject.SetActive(active);
        mCollider.collider.enabled = collider;
    }

    //set color depending on part's status
    public void SetColor()
    {
        //choose color depending on unit's status point
        switch(mStatusType)
        {
            case EUnitStatus.Unknown:
                SetColor(Color.white);
                break;
            case EUnitStatus.Red:
                SetColor(mColorUnitStatusRed);
                break;
            case EUnitStatus.Yellow:
                SetColor(mColorUnitStatusYellow);
                break;
            case EUnitStatus.Green:
                SetColor(mColorUnitStatusGreen);
                break;
        }
    }

    public void SetMaterial()
    {
        //set original color
        renderer.material = mMaterial;

        if(mSubUnit != null)
        {
            mSubUnit.mObject.renderer.material = mSubUnit.mMaterial;
        }
    }

    public void SetColor(Color color)
    {
        renderer.material.color = color;

        if(mSubUnit != null)
        {
            mSubUnit.mObject.renderer.material.color = color;
        }
    }

    public void SetColorDetached()
    {
        renderer.material.color = mColorUnitDetached;

        if(mSubUnit != null)
        {
            mSubUnit.mObject.renderer.material.color = mColorUnitDetached;
        }
    }

    public void SetMaterialDetached()
    {
        Material colorMaterial = renderer.material;

        renderer.material = Content.mMaterialUnitDetaching;
        renderer.material.color = colorMaterial.color;
        renderer.material.mainTexture = colorMaterial.mainTexture;

        if(mSubUnit != null)
        {
            Material subColorMaterial = mSubUnit.mObject.renderer.material;
            mSubUnit.mObject.renderer.material = Content.mMaterialUnitDetaching;
            mSubUnit.mObject.renderer.material.color = colorMaterial.color;
            mSubUnit.mObject.renderer.material.mainTexture = subColorMaterial.mainTexture;
        }
    }

    public void SetPosition()
    {
        gameObject.transform.localPosition = mAttached ? mPosition : mDetachedPosition;
    }

    //Select/Deselect
    public void Select()
    {
        mSelected = true;
        enabled = true;
        renderer.material.color = mColorUnitSelected;

        if(mSubUnit != null)
            mSubUnit.mObject.renderer.material.color = mColorUnitSelected;

        SetCanBeDetached();

        //blink
        SetColorSelection(false);
    }

    public void Deselect()
    {
        mSelected = false;
        enabled = false;
        SetColor();
        
        //deselect all childs, in case user wanted to detach child unit first
        foreach(Unit child in mChilds)
        {
            child.Deselect();
        }
    }

    //get parents of unit, and determine can parent part be attached or not
    public Unit GetFirstAttached()
    {
        foreach(Unit parent in mParents)
        {
            //doesn't need to check more detached parents, it's own parents will do that
            if(!parent.mAttached && parent.mCanBeAttached)
                return parent;
        }

        Unit unit = null;

        foreach(Unit parent in mParents)
        {
            unit = parent.GetFirstAttached();

            if(unit != null)
                return unit;
        }

        return null;
    }

    public void SetCanBeAttached()
    {
        mCanBeAttached = true;

        foreach(Unit parent in mParents)
        {
            //canBeAttached only if all parents are attached
            if(!parent.mAttached)
                mCanBeAttached = false;
        }
    }

    public Unit GetFirstDetached()
    {
        foreach(Unit child in mChilds)
        {
            child.SetCanBeDetached();
            
            if(child.mAttached && child.mCanBeDetached)
                return child;
        }

        Unit unit = null;

        foreach(Unit child in mChilds)
        {
            unit = child.GetFirstDetached();

            if(unit != null)
                return unit;
        }

        return null;
    }

    public void SetCanBeDetached()
    {
        mCanBeDetached = true;

        foreach(Unit child in mChilds)
        {
            if(child.mAttached)
            {
                child.SetColor(mColorUnitNeedDetached);
                mCanBeDetached = false;
            }
        }
    }

    public void Detach()
    {
        if(!mWasDetached)
        {
            mDetachWithoutScrew--;
            mWasDetached = true;
        }

        SetAttachDetach(false);

        mSelected = false;
        mAttached = false;
        mDetachByScrew = false;

        //set 2D and 3D visibility
        SetVisibility(true, false);

        //updates object's current state after detach
        SetCanBeAttached();
        SetDetachedChilds();
    }

    //detach all childs - because unit can't be detached first
    public void SetDetachedChilds()
    {
        foreach(Unit child in mChilds)
        {
            child.mCanBeAttached = false;
        }
    }

    public void Attach()
    {
        //show attached unit on 3D car model and 2D device graph
        enabled = true;
        mAttached = true;
        SetVisibility(true, false);

        SetAttachDetach(true);

        foreach(Unit child in mChilds)
        {
            child.SetCanBeAttached();
        }
    }

    public void SetAttachDetach(bool attach)
    {
        SetColor();

        Material colorMaterial = renderer.material;

        mDetachTime = 0;
        mDetachingAttaching = true;

        mPositionFrom = attach ? mDetachedPosition : mPosition;
        mPositionTo = attach ? mPosition : mDetachedPosition;

        mColorDetachAttachFrom = colorMaterial.color;
        mColorDetachAttachFrom.a = attach ? 0 : 1;

        mColorDetachAttachTo = colorMaterial.color;
        mColorDetachAttachTo.a = attach ? 1 : 0;

        if(!attach)
            SetMaterialDetached();
    }

    #endregion



    #region Data saving and loading

    public void SaveData()
    {
        //save each active component data
        if(mService == null)
            return;

        //save only useful info, while other info are constant
        Data.AddGroup("Unit");
        Data.AddData("C", mService.mData.mCode);
        Data.AddData("S", mStatus);
        //a part still going back on is saved off, so that its attach can end the service after a restart
        Data.AddData("A", mAttached && !mDetachingAttaching);
        Data.AddData("B", mBoughtByClient);
        Data.AddData("D", mSetDetachByScrew, mDetachByScrew, mWasDetached);
        Data.AddData("T", mStatusType == EUnitStatus.Unknown ? false : true);
    }

    //load unit's saved data
    public void LoadData(DataGroup group)
    {
        //refresh every property
        foreach(DataItem item in group.mItems)
        {
            switch(item.GetName())
            {
                case "S":
                    mStatus = item.GetInt(0);
                    break;
                case "A":
                    mAttached = item.GetBool(0);
                    break;
                case "B":
                    mBoughtByClient = item.GetInt(0);
                    break;
                case "D":
                    mSetDetachByScrew = item.GetBool(0);
                    mDetachByScrew = item.GetBool(1);
                    mWasDetached = item.GetBool(2);
                    break;
                case "T":
                    if(item.GetBool(0))
                        SetStatus(mStatus);
                    break;
            }
        }

        //update color
        SetColor();

        //update material
        if(!mAttached)
        {
            SetMaterialDetached();
            SetDetachedChilds();
        }
    }

    #endregion



    #region Support methods

    public static EUnitStatus GetStatusType(int value)
    {
        if(value < Service.mRed)
            return EUnitStatus.Red;
        else if(value < Service.mYellow)
            return EUnitStatus.Yellow;

        return EUnitStatus.Green;
    }

    #endregion
}
