/*
 * Drives the whole game screen from one MonoBehaviour, as a state machine that OnGUI steps through
 * once per GUI event. Awake sets up and loads the game systems. The first OnGUI calls build every
 * widget in Init, fade two logos in and out, and then run the loading screen, which loads tasks
 * and services and waits for a tap. After that the selected screen renders each call, pop-ups draw
 * on top, and a one-second tick updates the game systems. Static fields hold the shared widgets,
 * the window stack that blocks main-menu input, a pop-up list and a queue of level, task and
 * achievement notices.
 */
using UnityEngine;
using System.Collections.Generic;

public class Gui : MonoBehaviour
{
    /// <summary>
    /// GUI transform. It stays identity until Init replaces it with a uniform scale of mRatio, so
    /// widgets are laid out in unscaled units.
    /// </summary>
    private Matrix4x4 mMatrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, Vector3.one);

    /// <summary>
    /// Selects what OnGUI draws. Init, Logos and Loading run once in that order, and the remaining
    /// states are the main screen or one full-screen window.
    /// </summary>
    public static EGuiState mState = EGuiState.Init;
    /// <summary>
    /// Whole seconds of play counted by UpdateTime, one per tick.
    /// </summary>
    public static int mTime = 0;
    /// <summary>
    /// Seconds since the previous OnGUI call. Time.time does not change within a frame, so a second
    /// OnGUI call in the same frame sees zero here.
    /// </summary>
    public static float mDeltaTime = 0;
    public static float mLastTime = 0;

    public static Vector2 mCenter;

    public static GuiMain mMain = null;

    public static GuiButton mButtonWorkshop = null;
    public static GuiButton mButtonTasks = null;
    public static GuiButton mButtonOptions = null;
    public static GuiButton mButtonOrders = null;
    public static GuiButton mButtonService = null;
    public static GuiText mPartName = null;

    public static GuiOptions mOptions = null;
    public static GuiWorkshop mWorkshop = null;
    public static GuiTasks mTasks = null;
    public static GuiOrders mOrders = null;

    /// <summary>
    /// The full-screen window picked from the menu. ShowWorkshop hides it before switching.
    /// </summary>
    public static GuiWindow mWindowShowed = null;

    public static GuiCar mCar = null;
    public static GuiCarTime mCarTime = null;

    /// <summary>
    /// Open pop-ups, newest at index 0. OnGUI draws from the end backward, so the newest draws last
    /// and on top, and it drops entries once they reach Disabled.
    /// </summary>
    public static List<GuiWindow> mPopups = new List<GuiWindow>();
    public static GuiMessage mMessage = null;

    /// <summary>
    /// Notices waiting behind mPopupInfo, shown first in, first out by HidePopupInfo.
    /// </summary>
    public static List<GuiInfo> mPopupsInfo = new List<GuiInfo>();
    public static GuiInfo mPopupInfo = null;

    public static GuiTutorial mTutorial = null;
    public static GuiOrderInfo mOrderInfo = null;
    public static GuiPartBuy mPartBuy = null;
    public static GuiPartClientBuy mPartClientBuy = null;
    public static GuiServiceComplete mServiceComplete = null;
    public static GuiDiagnostics mDiagnostics = null;

    public static GuiCoins mCoins = null;
    public static GuiTaskComplete mTaskComplete = null;
    public static GuiStatistics mStatistics = null;
    public static GuiServiceInfo mServiceInfo = null;

    public static GuiCareer mCareer = null;
    public static GuiLevel mLevel = null;
    public static GuiAchievement mAchievement = null;

    /// <summary>
    /// Top of mInputWindows, or null when no window is open. While it is set, MainGui passes no
    /// input to the main-menu widgets.
    /// </summary>
    public static GuiWindow mInput = null;
    public static List<GuiWindow> mInputWindows = new List<GuiWindow>();

    public static int mMainHeight = 54;
    public static int mBackHeight = 52;

    /// <summary>
    /// Fraction of a second carried between calls until UpdateTime has a full second.
    /// </summary>
    private static float mTimeProgress = 0;
    /// <summary>
    /// Layout scale. Init computes it from the screen size; it stays 1 for screens between 800x480
    /// and 1280x800.
    /// </summary>
    public static float mRatio = 1;
    /// <summary>
    /// Screen size in layout units plus one. Awake uses the raw pixel size until Init recomputes it
    /// with mRatio.
    /// </summary>
    public static int mWidth = 1;
    public static int mHeight = 1;

    public static Transform mCameraPivot = null;
    public static Vector3 mCameraPosition;

#region Loading
    public static GuiImage mLogo = null;
    public static float mLogoShowtime = 0;
    /// <summary>
    /// Counts SetLogo calls, so it reads 1 while the first logo shows and 2 while the second shows.
    /// </summary>
    public static int mLogoIndex = 0;
    /// <summary>
    /// Logo phase: 0 fades in, 1 holds, 2 fades out.
    /// </summary>
    public static int mLogoState = 0;

    public static GuiImage mLoading = null;
    public static GuiImage mBackground = null;
    public static GuiText mLoadingInfo = null;
    /// <summary>
    /// Loading phase, 0 to 5, stepped by Loading. It waits in 2 until set to 3 from outside this
    /// method.
    /// </summary>
    public static int mLoadingState = 0;

    public static GuiButton mGameCMS2014 = null;
    public static GuiButton mGameTruckFIX = null;
#endregion

    public static List<string> mConsole = new List<string>();

    void Awake()
    {
        // Placeholder size for use before Init runs on the first OnGUI call.
        mWidth = Screen.width + 1;
        mHeight = Screen.height + 1;

        mCameraPosition = Camera.main.transform.position;
        mCameraPivot = GameObject.Find("/Pivot").transform;

        Application.runInBackground = false;

        // All Init calls run before any Load call. Task, Service and Tractor data load later, in
        // Loading state 3.
        Data.Init();
        AdMob.Init();
        GameCenter.Init();
        Payment.Init();

        Localization.Init();
        Content.Init();

        Achievement.Init();
        Player.Init();

        Part.Init();
        Unit.Init();
        UnitRepair.Init();
        TractorData.Init();

        Career.Init();
        TaskData.Init();
        Task.Init();

        ServiceData.Init();
        Service.Init();

        Player.Load();
        Achievement.Load();
        Statistics.Load();

        Part.Load();
        Career.Load();
        TaskData.Load();
        
        // Player.mMusic is treated as a percentage: 100 gives full volume 1.0 and 50 gives 0.5.
        Camera.main.audio.volume = Player.mMusic * 0.01f;
    }

    void Start()
    {
        mLastTime = Time.time;
    }

    void OnApplicationPause(bool pause)
    {
        // Saves when the app goes to the background. The call with pause false, on resume, does
        // nothing.
        if (pause)
            Save();
    }

    void OnApplicationQuit()
    {
        Save();
    }

    public static void Save()
    {
        // Nothing is written until Player.mTutorial is set, so progress from a first run that has
        // not finished the tutorial is not stored.
        if (!Player.mTutorial) return;
        Player.Save();
        Achievement.Save();
        Statistics.Save();
        Part.Save();
        Career.Save();
        TaskData.Save();
        Task.Save();
        Service.Save();
        Tractor.Save();
    }

    void OnGUI()
    {
        mDeltaTime = Time.time - mLastTime;
        mLastTime = Time.time;

        // Input is read before the state switch, so every state sees this call's touch.
        GuiInput.Process();

        GUI.matrix = mMatrix;

        switch (mState)
        {
            // The intro states return early, so no clock ticks, pop-ups or tutorial run before the
            // main screen.
            case EGuiState.Init: Init(); return;
            case EGuiState.Logos: Logos(); return;
            case EGuiState.Loading: Loading(); return;

            case EGuiState.Main: MainGui(); break;
            case EGuiState.Options: mOptions.Render(); break;
            case EGuiState.Workshop: mWorkshop.Render(); break;
            case EGuiState.Tasks: mTasks.Render(); break;
            case EGuiState.Orders: mOrders.Render(); break;
            case EGuiState.Statistics: mStatistics.Render(); break;
            case EGuiState.ServiceInfo: mServiceInfo.Render(); break;
        }

        // The clock runs only in the main and window states, after the screen has drawn.
        UpdateTime();

        // Walks backward so RemoveAt does not shift the entries still to be visited.
        for (int n = mPopups.Count - 1; n >= 0; --n)
        {
            if (mPopups[n].mWindowState != EWindowState.Disabled)
            {
                mPopups[n].Render();
            }
            else
            {
                mPopups.RemoveAt(n);
            }
        }
        // Drawn after the pop-ups, so the tutorial stays on top of everything.
        mTutorial.Render();
    }

    private void Init()
    {
        // Small screens shrink by the tighter axis. For example, 640x400 gives x 0.8 and y 0.833,
        // so mRatio is 0.8, mWidth is ceil(800)+1 = 801 and mHeight is 501.
        if (Screen.width < 800 || Screen.height < 480)
        {
            float x = (float)Screen.width / 800;
            float y = (float)Screen.height / 480;
            mRatio = ((x < y) ? x : y);
        }
        else if (Screen.width > 1280 || Screen.height > 800)
        {
            float x = (float)Screen.width / 1280;
            float y = (float)Screen.height / 800;
            mRatio = ((x < y) ? x : y);
        }
        mWidth = Mathf.CeilToInt(Screen.width / mRatio) + 1;
        mHeight = Mathf.CeilToInt(Screen.height / mRatio) + 1;

        mMatrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(mRatio, mRatio, 1));

        Debug.Log("Resolution " + mWidth + " | " + mHeight + " || " + mRatio);

        mCenter = new Vector2(mWidth * 0.5f, mHeight * 0.5f);

        mMain = new GuiMain();
        mOptions = new GuiOptions();
        mWorkshop = new GuiWorkshop();
        mTasks = new GuiTasks();
        mOrders = new GuiOrders();

        // The frame arguments pick images from the main-menu atlas. The icons added after each
        // button draw on top of it.
        mButtonOptions = new GuiButton(Content.mTextureMainMenu, 28, 72);
        mButtonOptions.onClick += onClickOptions;
        mButtonOptions.AddIcon(Content.mTextureMainMenu, 38, 6, -6, EAlign.Center);
        mButtonWorkshop = new GuiButton(Content.mTextureMainMenu, 29, 73);
        mButtonWorkshop.onClick += onClickWorkshop;
        mButtonWorkshop.AddIcon(Content.mTextureMainMenu, 36, 0, -6, EAlign.Center);
        mButtonTasks = new GuiButton(Content.mTextureMainMenu, 29, 73);
        mButtonTasks.onClick += onClickTasks;
        mButtonTasks.AddIcon(Content.mTextureMainMenu, 39, 0, -6, EAlign.Center, 1);
        mButtonOrders = new GuiButton(Content.mTextureMainMenu, 29, 73);
        mButtonOrders.onClick += onClickOrders;
        mButtonOrders.AddIcon(Content.mTextureMainMenu, 35, 0, -6, EAlign.Center, 1);
        mButtonService = new GuiButton(Content.mTextureMainMenu, 30, 74, 30);
        mButtonService.onClick += onClickService;
        mButtonService.AddIcon(Content.mTextureMainMenu, 126, -6, -6, EAlign.Center, 1);
        mButtonService.SetActive(false);

        // Tasks is centred using the Workshop width, which matches because both use the same
        // frames. Workshop sits right-aligned against Tasks' left edge and Options against
        // Workshop's, while Orders and Service chain to the right.
        mButtonTasks.SetPosition((int)(mWidth * 0.5f) - (int)(mButtonWorkshop.GetWidth() * 0.5f), mMainHeight);
        mButtonWorkshop.SetPosition(mButtonTasks.GetX(), mMainHeight, EAlign.RightUp);
        mButtonOptions.SetPosition(mButtonWorkshop.GetX(), mMainHeight, EAlign.RightUp);
        mButtonOrders.SetPosition(mButtonTasks.GetRight(), mMainHeight);
        mButtonService.SetPosition(mButtonOrders.GetRight(), mMainHeight);

        mPartName = new GuiText(Content.mFontSmall, TextAnchor.UpperCenter, mWidth, 30, Content.mColorText, "");
        // Full-width caption placed 6 units above the bottom of the service button.
        mPartName.SetPosition(0, mButtonService.GetDown() - 6);

        mCar = new GuiCar();

        // Built with mButtonService, the button it is given.
        mCarTime = new GuiCarTime(mButtonService);

        mMessage = new GuiMessage();

        mTutorial = new GuiTutorial();
        mOrderInfo = new GuiOrderInfo();
        mPartBuy = new GuiPartBuy();
        mPartClientBuy = new GuiPartClientBuy();
        mServiceComplete = new GuiServiceComplete();
        mDiagnostics = new GuiDiagnostics();

        mCoins = new GuiCoins();
        mTaskComplete = new GuiTaskComplete();
        mStatistics = new GuiStatistics();
        mServiceInfo = new GuiServiceInfo();

        mCareer = new GuiCareer();
        mLevel = new GuiLevel();
        mAchievement = new GuiAchievement();

        // These handlers close their pop-ups and act on them.
        mLevel.mButtonOk.onClick += onClickLevel;
        mTaskComplete.mButtonOk.onClick += onClickTaskComplete;
        mAchievement.mButtonOk.onClick += onClickAchievementComplete;

        mLogo = new GuiImage();
        // Shows logo frame 0 and sets mLogoIndex to 1.
        SetLogo(0);

        mLoading = new GuiImage(Content.mTextureLogos, 2);
        // Starts invisible, so Loading state 0 can fade it in.
        mLoading.mColor.a = 0;
        mLoading.SetPosition((int)(mWidth * 0.5f), (int)(mHeight * 0.5f), EAlign.Center);

        mLoadingInfo = new GuiText(Content.mFontMedium, TextAnchor.MiddleCenter, 800, 40, Content.mColorText, Localization.Get(ETranslate.Loading));
        mLoadingInfo.SetPosition((int)(mWidth * 0.5f), mHeight - 40, EAlign.Center);

        mBackground = new GuiImage();
        mBackground.SetData((Texture2D)Resources.Load("Textures/Background", typeof(Texture2D)), 0, 0);
        mBackground.SetSize(mWidth, mHeight);

        // Two store buttons at the left and right edges, mid-height, shown only in Loading state
        // 4.
        mGameCMS2014 = new GuiButton(Content.mTextureGames, 0, 0);
        mGameCMS2014.SetPosition(20, (int)(mHeight * 0.5f), EAlign.Left);
        mGameCMS2014.onClick += onClickCMS2014;
        mGameTruckFIX = new GuiButton(Content.mTextureGames, 1, 1);
        mGameTruckFIX.SetPosition(mWidth - 20, (int)(mHeight * 0.5f), EAlign.Right);
        mGameTruckFIX.onClick += onClickTruckFIX;

        // Init runs once, because OnGUI never sets Init again.
        mState = EGuiState.Logos;
    }

    void Logos()
    {
        switch (mLogoState)
        {
            case 0:
                // Fading at 2 per second takes half a second, and alpha is clamped to 1 before the
                // hold starts.
                mLogo.mColor.a += mDeltaTime * 2;
                if (mLogo.mColor.a >= 1)
                {
                    mLogo.mColor.a = 1;
                    mLogoState = 1;
                }
                break;

            case 1:
                {
                    mLogoShowtime += mDeltaTime;
                    // Holds for 3 seconds, or less if the player taps.
                    if (mLogoShowtime >= 3 || GuiInput.mDown)
                        mLogoState = 2;
                }
                break;

            case 2:
                mLogo.mColor.a -= mDeltaTime * 2;
                if (mLogo.mColor.a <= 0)
                {
                    mLogo.mColor.a = 0;
                    // After logo 0 fades out, mLogoIndex is 1, so frame 1 is shown and the index
                    // becomes 2. When that logo fades out, the index is 2 and loading begins.
                    if (mLogoIndex == 1)
                        SetLogo(1);
                    else
                        mState = EGuiState.Loading;
                }
                break;
        }

        // The background draws under the logo in every phase.
        mBackground.Render();
        mLogo.Render();
    }

    /// <summary>
    /// Resets alpha, phase and hold time, so the new logo starts its own fade-in.
    /// </summary>
    void SetLogo(int index)
    {
        mLogo.SetImage(Content.mTextureLogos, index);
        mLogo.SetPosition((int)(mWidth * 0.5f), (int)(mHeight * 0.5f), EAlign.Center);
        mLogo.mColor.a = 0;
        ++mLogoIndex;
        mLogoState = 0;
        mLogoShowtime = 0;
    }

    void Loading()
    {
        switch (mLoadingState)
        {
            case 0:
                {
                    // Fades the loading image in over half a second before anything else happens.
                    mLoading.mColor.a += mDeltaTime * 2;
                    if (mLoading.mColor.a >= 1)
                    {
                        mLoading.mColor.a = 1;
                        mLoadingState = 1;
                    }
                    mBackground.Render();
                    mLoading.Render();
                }
                break;

            case 1:
                {
                    mBackground.Render();
                    mLoading.Render();
                    mLoadingInfo.Render();
                    // A scene object named Loading is enabled if one exists, active or not. This step
                    // and the full-screen ad run once, because the state moves straight to 2.
                    foreach (GameObject loadingObject in Resources.FindObjectsOfTypeAll(typeof(GameObject)))
                        if (loadingObject.name == "Loading")
                            loadingObject.SetActive(true);
                    AdMob.ShowFull();
                    mLoadingState = 2;
                }
                break;

            case 2:
                {
                    mBackground.Render();
                    mLoading.Render();
                    mLoadingInfo.Render();
                }
                break;

            case 3:
                {
                    // Runs in a single call. It loads saved tasks, services and the tractor, and
                    // makes sure at least one task exists.
                    Achievement.ShowDone();
                    Task.Load();
                    Service.Load();
                    Tractor.Load();
                    if (Task.mAvailable.Count == 0) 
                        Task.Add();
                    // A player without the tutorial flag gets a tutorial service, two more
                    // services and the tutorial. Otherwise three services are added, but only when
                    // none are available.
                    if (!Player.mTutorial)
                    {
                        Service.AddTutorial();
                        Service.Add(2);
                        mTutorial.Start();
                    }
                    else if (Service.mAvailable.Count == 0) 
                        Service.Add(3);
                    mBackground.Render();
                    mLoading.Render();
                    mLoadingInfo.Render();
                    mLoadingInfo.SetText(Localization.Get(ETranslate.Continue));
                    // The Workshop component is disabled here and enabled again in state 4, so it
                    // is off for the call that loads data.
                    Player.mWorkshop.enabled = false;
                    mLoadingState = 4;
                }
                break;

            case 4:
                {
                    mBackground.Render();
                    mLoading.Render();
                    mLoadingInfo.Render();
                    mGameCMS2014.Input(GuiInput.mPosition);
                    mGameCMS2014.Render();
                    mGameTruckFIX.Input(GuiInput.mPosition);
                    mGameTruckFIX.Render();
                    // Only a tap outside every control continues, so tapping a store button opens
                    // the store and stays on this screen. Clearing input keeps the tap from
                    // reaching the main screen.
                    if (GuiInput.mDown && GuiInput.mOver == null)
                    {
                        mLoadingState = 5;
                        GuiInput.Clear();
                    }
                    Player.mWorkshop.enabled = true;
                }
                break;

            case 5:
                {
                    // During the half-second fade-out, Render draws the main menu beneath the
                    // fading overlay. The background alpha follows the logo, so the menu shows
                    // through.
                    mLoading.mColor.a -= mDeltaTime * 2;
                    if (mLoading.mColor.a <= 0)
                    {
                        mLoading.mColor.a = 0;
                        mState = EGuiState.Main;
                        AdMob.ShowSmall();
                        Payment.Restore();
                    }
                    mBackground.mColor.a = mLoading.mColor.a;
                    Render();
                    mBackground.Render();
                    mLoading.Render();
                    // Once Main is reached, the logo texture reference is dropped because the
                    // intro no longer uses it.
                    if (mState != EGuiState.Loading)
                        Content.mTextureLogos.mTexture = null;
                }
                break;
        }
    }

    void UpdateTime()
    {
        // At most one tick per call. A 0.9 carry plus 0.3 ticks once and keeps 0.2, and a long
        // 2.5-second stall catches up one tick per call.
        mTimeProgress += mDeltaTime;
        if (mTimeProgress >= 1)
        {
            ++mTime;
            --mTimeProgress;

            Player.UpdateTime();
            Part.UpdateTime();
            Task.UpdateTime();
            Service.UpdateTime();
            Career.UpdateTime();

            // The tractor's service time advances only when there is a tractor and no tutorial is
            // running.
            if ((Player.mTractor != null) && !mTutorial.mActive)
                Player.mTractor.mService.UpdateServiceTime();
        }
    }    

    private static void MainGui()
    {
        // Main-menu widgets take input only when no window is on the input stack.
        if (mInput == null)
        {
            mMain.Input(GuiInput.mPosition);
            mButtonOptions.Input(GuiInput.mPosition);
            mButtonWorkshop.Input(GuiInput.mPosition);
            mButtonTasks.Input(GuiInput.mPosition);
            mButtonOrders.Input(GuiInput.mPosition);
            mButtonService.Input(GuiInput.mPosition);
            mCar.Input(GuiInput.mPosition);
        }
        Render();
    }

    /// <summary>
    /// Draws the main-menu layer without input. Loading state 5 also calls it to show the menu
    /// under the fade.
    /// </summary>
    public static void Render()
    {
        mCarTime.Render();
        mButtonOptions.Render();
        mButtonWorkshop.Render();
        mButtonTasks.Render();
        mButtonOrders.Render();
        mButtonService.Render();
        mPartName.Render();
        mMain.Render();
        mCar.Render();
    }

    private static void RenderConsole()
    {
        int y = 80;
        for (int n = mConsole.Count - 1; n >= 0; --n)
        {
            GUI.Label(new Rect(20, y, Screen.width - 40, 30), mConsole[n]);
            y += 15;
            if (y + 15 > Screen.height) break;
        }
        if (mConsole.Count > 20)
        {
            mConsole.RemoveRange(0, mConsole.Count - 20);
        }
    }

    public static void ShowWorkshopCoins()
    {
        // Selects the tab first, so the workshop opens on coins even if it is already shown.
        mWorkshop.mState = EGuiWorkshopState.Coins;
        ShowWorkshop();
    }

    private static void ShowWorkshop()
    {
        // Does nothing when the workshop is already shown. Otherwise the current window is hidden
        // and marked hidden at once, and the workshop is shown fully, without a transition.
        if (mWindowShowed != mWorkshop)
        {
            if (mWindowShowed != null)
            {
                mWindowShowed.Hide();
                mWindowShowed.SetHided();
            }
            mState = EGuiState.Workshop;
            mWorkshop.Show();
            mWorkshop.SetShowed();
            mWindowShowed = mWorkshop;
        }
    }

    public static void ShowWindow(GuiWindow window)
    {
        // The window stack keeps its top at index 0. Showing a window pushes it there and gives it
        // input.
        mInput = window;
        mInputWindows.Insert(0, window);
    }

    public static void HideWindow(GuiWindow window)
    {
        // Removing a window gives input back to the next window on the stack, or to the main menu
        // when the stack is empty.
        mInputWindows.Remove(window);
        mInput = (mInputWindows.Count > 0) ? mInputWindows[0] : null;
    }

    public static void ShowMessage()
    {
        ShowPopup(mMessage);
    }

    public static void ShowPopup(GuiWindow popup)
    {
        // A pop-up both takes input and joins the drawn list, and it stays in the list until its
        // window state reaches Disabled.
        ShowWindow(popup);
        popup.Show();
        // One shown again as it ends (the next level notice) is listed, and drawn, once.
        mPopups.Remove(popup);
        mPopups.Insert(0, popup);
    }

    public static void HideMessage()
    {
        HidePopup(mMessage);
    }

    public static void HidePopup(GuiWindow popup)
    {
        HideWindow(popup);
        popup.Hide();
        // Clears input so the tap that closed the pop-up does not reach what lies beneath.
        GuiInput.Clear();
    }

    //-----Info-----
    public static void ShowPopupInfo(EGuiInfoState state, object data = null)
    {
        GuiInfo info = new GuiInfo(state, data);
        // Every notice is queued. It shows at once only when no notice is open, and later ones
        // wait for HidePopupInfo.
        mPopupsInfo.Add(info);
        if (mPopupInfo == null) ShowPopupInfo(info);
    }

    public static void ShowPopupInfo(GuiInfo info)
    {
        mPopupInfo = info;
        // Takes the notice out of the queue, so each one shows only once.
        mPopupsInfo.Remove(info);

        switch (info.mState)
        {
            case EGuiInfoState.Player: mLevel.ShowPlayer(); break;
            case EGuiInfoState.Workshop: mLevel.ShowWorkshop(); break;
            case EGuiInfoState.Task: mTaskComplete.Show((Task)info.mTag); break;
            case EGuiInfoState.Achievement: mAchievement.Show((Achievement)info.mTag); break;
        }
    }

    public static void HidePopupInfo()
    {
        mPopupInfo = null;
        // Shows the oldest waiting notice, if there is one.
        if (mPopupsInfo.Count > 0)
            ShowPopupInfo(mPopupsInfo[0]);
    }

    //-----Events-----
    private static void onClickLevel(GuiButton sender, object tag)
    {
        HidePopup(mLevel);
        // For a workshop level-up, the first listed career item's code letter chooses the workshop
        // tab. T and V both open Equipment, and R and A both open Office.
        if (mLevel.mWorkshop)
        {
            GuiLevelItem item = (GuiLevelItem)mLevel.mItems.mList[0];

            switch (((Career)item.mTag).mCode[0])
            {
                case 'L': mWorkshop.mState = EGuiWorkshopState.Licences; break;
                case 'B': mWorkshop.mState = EGuiWorkshopState.Building; break;
                case 'T': mWorkshop.mState = EGuiWorkshopState.Equipment; break;
                case 'V': mWorkshop.mState = EGuiWorkshopState.Equipment; break;
                case 'R': mWorkshop.mState = EGuiWorkshopState.Office; break;
                case 'A': mWorkshop.mState = EGuiWorkshopState.Office; break;
            }
            ShowWorkshop();
        }
    }

    private static void onClickTaskComplete(GuiButton sender, object tag)
    {
        // Completes the task before closing the pop-up that refers to it.
        mTaskComplete.mTask.Done();
        HidePopup(mTaskComplete);
    }

    private static void onClickAchievementComplete(GuiButton sender, object tag)
    {
        mAchievement.mAchievement.Showed();
        HidePopup(mAchievement);
    }

    private void onClickWorkshop(GuiButton button, object tag)
    {
        // During the tutorial, opening a screen reports its name so the tutorial can advance.
        if (mTutorial.mActive)
            mTutorial.SetNext("Workshop");
        mState = EGuiState.Workshop;
        mWindowShowed = mWorkshop;
        mWorkshop.Show();
    }

    private void onClickTasks(GuiButton button, object tag)
    {
        if (mTutorial.mActive)
            mTutorial.SetNext("Tasks");
        mState = EGuiState.Tasks;
        mWindowShowed = mTasks;
        mTasks.Show();
    }

    private void onClickOptions(GuiButton button, object tag)
    {
        mState = EGuiState.Options;
        mWindowShowed = mOptions;
        mOptions.Show();
    }

    private void onClickOrders(GuiButton button, object tag)
    {
        if (mTutorial.mActive)
            mTutorial.SetNext("Orders");
        mState = EGuiState.Orders;
        mWindowShowed = mOrders;
        mOrders.Show();
    }

    private void onClickService(GuiButton button, object tag)
    {
        if (mTutorial.mActive)
            mTutorial.SetNext("Service");
        mState = EGuiState.ServiceInfo;
        mWindowShowed = mServiceInfo;
        mServiceInfo.Show();
    }

    public static void ShowStatistics()
    {
        if (mTutorial.mActive)
            mTutorial.SetNext("Statistics");
        mState = EGuiState.Statistics;
        mWindowShowed = mStatistics;
        mStatistics.Show();
    }

    public static void SetButtonService(bool active)
    {
        mButtonService.SetActive(active);
        // Icon slot 1 shows frame 125 when active and 126, the frame set at creation, when
        // inactive.
        mButtonService.SetIcon(1, Content.mTextureMainMenu, active ? 125 : 126);
    }

    public static void SetPartName(string name)
    {
        mPartName.SetText(name);
    }

    public static void SetNewOrder(bool value)
    {
        // Tints the icon with the highlight colour while there is a new order, and white
        // otherwise.
        mButtonOrders.SetIcon(value ? Content.mColorNew : Color.white);
    }

    public static void SetNewTask(bool value)
    {
        mButtonTasks.SetIcon(value ? Content.mColorNew : Color.white);
    }

    public static void SetInput(bool input)
    {
        // Turns input on or off for the main button and the five menu buttons together.
        mMain.mButton.mInput = input;

        mButtonWorkshop.mInput = input;
        mButtonTasks.mInput = input;
        mButtonOptions.mInput = input;
        mButtonOrders.mInput = input;
        mButtonService.mInput = input;
    }

    private static void onClickCMS2014(GuiButton button, object tag)
    {
        // Opens the matching store page on iOS and Android, and does nothing on other platforms.
        if (Application.platform == RuntimePlatform.IPhonePlayer)
            Application.OpenURL("https://itunes.apple.com/us/app/car-mechanic-simulator-2014/id880054307");
        else if (Application.platform == RuntimePlatform.Android)
            Application.OpenURL("market://details?id=com.belrora.cms2014");
    }

    private static void onClickTruckFIX(GuiButton button, object tag)
    {
        // Same platform check for the second store button.
        if (Application.platform == RuntimePlatform.IPhonePlayer)
            Application.OpenURL("https://itunes.apple.com/us/app/truck-fix-simulator-2014/id910078091");
        else if (Application.platform == RuntimePlatform.Android)
            Application.OpenURL("market://details?id=com.belrora.truckfix");
    }
}
