/*
 * Runs the in-game HUD page. While the page is enabled it listens to player property change events
 * and sends them to the label and slider refresh, to the score task manager, and to the red packet
 * and dragon boat managers. Open resets the page for a run: it starts those sub-panels unless this
 * is a new game, reports statistics and applies the pre-war items. At Start, one progress icon is
 * spawned from a template for each of five timed effects, and a five-slot occupancy array hands
 * out icon positions. Distance changes show a label at each multiple of 500 and close the pre-war
 * offer after 81.
 */
using System.Collections;
using UnityEngine;

public class GamePlayPage : MonoBehaviour {

    /// <summary>
    /// Looks up BaseInGameUI through UIMgr on every access instead of caching it, so it returns
    /// whatever page that UI currently holds.
    /// </summary>
    public static GamePlayPage Instance {
        get {
            BaseInGameUI baseInGameUI = UIMgr.Get<BaseInGameUI>(UIPage.BaseInGameUI);
            return baseInGameUI.mGamePlayPage;
        }
    }
    public UILabel pointLabel;

    /// <summary>
    /// 距离
    /// </summary>
    public UILabel distanceLabel;

    /// <summary>
    /// 倍率
    /// </summary>
    public UILabel pointRatioLabel;

    public GameObject poolRoot;

    public WaterBall poolSlider;

    /// <summary>
    /// 滑动条
    /// </summary>
    public UISlider timeSlider;

    /// <summary>
    /// 背景条
    /// </summary>
    [SerializeField]
    UISprite mShineSprite;

    public GameObject itemProcessTemplete;

    /// <summary>
    /// 条目根节点
    /// </summary>
    public GameObject itemProcessRoot;

    ItemProcessIcon magnet;
    ItemProcessIcon MagicShoes;
    ItemProcessIcon Shield;
    ItemProcessIcon BeanMulti;
    ItemProcessIcon SuperSpeed;

    /// <summary>
    /// Slot table for icon positions: 0 means free and 1 means taken. InitItemProcess sizes it to
    /// five entries.
    /// </summary>
    public int[] isEmptyItemPos;

    public SpeedUpTips speedUpTips;

    void Start() {
        InitItemProcess();
    }

    /// <summary>
    /// Every handler added here is removed in OnDisable. The two lists must stay in step, or each
    /// re-enable would stack another handler on the same event.
    /// </summary>
    private void OnEnable() {
        if (null == GameControl.Instance) {
            return;
        }
        GameControl.Instance.mPlayerProperty.pointRatioMgr.ratioLv.OnChange += OnChange;
        GameControl.Instance.mPlayerProperty.pointRatioMgr.curTime.OnChange += OnChange;
        GameControl.Instance.mPlayerProperty.pointRatioMgr.poolCur.OnChange += OnChange;
        GameControl.Instance.mPlayerProperty.mRunDistance.OnChange += OnChangeDistance;
        GameControl.Instance.mPlayerProperty.RedPocketItemCount.OnChange += OnChangeRedPocket;
        GameControl.Instance.mPlayerProperty.DragonBoatItemCount.OnChange += OnChangeDragonBoat;
        GameControl.Instance.mPlayerProperty.Point.OnChange += OnChangeScore;
    }

    private void OnDisable() {
        if (null == GameControl.Instance) {
            return;
        }
        GameControl.Instance.mPlayerProperty.pointRatioMgr.ratioLv.OnChange -= OnChange;
        GameControl.Instance.mPlayerProperty.pointRatioMgr.curTime.OnChange -= OnChange;
        GameControl.Instance.mPlayerProperty.pointRatioMgr.poolCur.OnChange -= OnChange;
        GameControl.Instance.mPlayerProperty.mRunDistance.OnChange -= OnChangeDistance;
        GameControl.Instance.mPlayerProperty.RedPocketItemCount.OnChange -= OnChangeRedPocket;
        GameControl.Instance.mPlayerProperty.DragonBoatItemCount.OnChange -= OnChangeDragonBoat;
        GameControl.Instance.mPlayerProperty.Point.OnChange -= OnChangeScore;
    }

    /// <summary>
    /// There are two overloads so that both int and float change events can share the handler. Each
    /// one redraws the whole HUD from current values.
    /// </summary>
    protected void OnChange(int newValue) {
        UpdateUI();
    }

    protected void OnChange(float newValue) {
        UpdateUI();
    }

    /// <summary>
    /// Forwards the new point total to the task manager, which decides whether the current score
    /// task is complete.
    /// </summary>
    public void OnChangeScore(int newScore)
    {
      if(mGamingTask!=null)
      {
        mGamingTask.UpdateScore(newScore);
      }
    }
        public void OnChangeRedPocket(int newScore)
    {
            if (mRedPacket != null)
            {
              mRedPacket.UpdateScore(newScore);
            }
    }

    public void OnChangeDragonBoat(int newScore)
    {
        if (mDragonBoat != null)
      {
        mDragonBoat.UpdateScore(newScore);
      }
    }

    public void OnBossShow()
    {
      NGUITools.SetActive(mBossShowObj.gameObject,true);
      mBossShowTween.ResetToBeginning();
      mBossShowTween.PlayForward();
    }

    public void CloseBossShow()
    {
      NGUITools.SetActive(mBossShowObj.gameObject,false);
    }


    /// <summary>
    /// Creates one progress icon per timed effect. Each icon is parented under itemProcessRoot at
    /// unit scale and bound to its effect.
    /// </summary>
    void InitItemProcess() {
        PlayerProperty player = GameControl.Instance.mPlayerProperty;

        NewItemProcess(player.Magnet);
        NewItemProcess(player.MagicShoes);
        NewItemProcess(player.Shield);
        NewItemProcess(player.BeanMulti);
        NewItemProcess(player.SuperSpeed);

        isEmptyItemPos = new int[5];
    }

    /// <summary>
    /// First-fit allocation. Returns the lowest free slot and marks it taken, or -1 when all five
    /// are taken. For example, [1,0,1,0,0] returns 1 and becomes [1,1,1,0,0].
    /// </summary>
    public int GetItemPos() {
        for (int i = 0; i < isEmptyItemPos.Length; i++) {
            if (isEmptyItemPos[i] == 0) {
                isEmptyItemPos[i] = 1;
                return i;
            }
        }
        return -1;
    }

    /// <summary>
    /// A negative index is ignored, so the -1 from GetItemPos can be passed back without a check.
    /// </summary>
    public void ReturnItemPos(int index) {
        if (index < 0)
            return;
        isEmptyItemPos[index] = 0;
    }

    /// <summary>
    /// bStartGame restarts the task, red packet, dragon boat and prop panels, each hidden for a new
    /// game. usePreWarItem applies three pre-war item types. Their offer panel opens only if the
    /// player has not already seen it and this is not a new game.
    /// </summary>
    public void Open(bool usePreWarItem, bool bStartGame) {
        NGUITools.SetActive(gameObject, true);
        // The shine overlay starts invisible until StartShineScreen plays its alpha tween.
        mShineSprite.alpha = 0.0f;
        distanceLabel.gameObject.SetActive(false);
        if (bStartGame)//runWith new Item
        {
            mGamingTask.SetActive(!GDM.GameData.mIsNewGame);
            mGamingTask.OnStartGame();

            mRedPacket.gameObject.SetActive(!GDM.GameData.mIsNewGame);
            mRedPacket.OnStartGame();

            mDragonBoat.gameObject.SetActive(!GDM.GameData.mIsNewGame);
            mDragonBoat.OnStartGame();

            mInGamePropMgr.gameObject.SetActive(!GDM.GameData.mIsNewGame);
        }
        CloseBossShow();

        if (!GDM.GameData.mIsNewGame)
            mInGamePropMgr.OnShow();

        DataStatisticsMgr.Instance.ReportedData(DataStatisticsType.PlayerLeave, 106);
        
        if (usePreWarItem) {
            if (!PreWarPropManager.StartGameWithSeeingPrewar && !GDM.GameData.mIsNewGame)
                mGamePlayPreWar.Open();
            PreWarPropManager.UsePreWarItem(PRE_WAR_TYPE.HEAD_DOUBLE_COIN);
            PreWarPropManager.UsePreWarItem(PRE_WAR_TYPE.HEAD_SCORE);
            PreWarPropManager.UsePreWarItem(PRE_WAR_TYPE.HEAD_START);
        }
    }

    ItemProcessIcon NewItemProcess(ItemEffect effect) {
        GameObject go = Instantiate(itemProcessTemplete) as GameObject;
        go.name = effect.ItemId.ToString();
        go.transform.parent = itemProcessRoot.transform;
        go.transform.localScale = Vector3.one;
        go.transform.localPosition = Vector3.zero;
        go.SetActive(true);
        ItemProcessIcon script = go.GetComponent<ItemProcessIcon>();
        script.effect = effect;
        return script;
    }

    public void UpdateUI() {
        if (null == GameControl.Instance) {
            return;
        }

        pointLabel.text = GameControl.Instance.mPlayerProperty.Point.Value.ToString();
        // For example, ratio level 3 shows as "X3".
        pointRatioLabel.text = "X" + GameControl.Instance.mPlayerProperty.pointRatioMgr.RatioLv;
        poolSlider.value = GameControl.Instance.mPlayerProperty.pointRatioMgr.GetPoolValue();
        timeSlider.value = GameControl.Instance.mPlayerProperty.pointRatioMgr.GetTimeValue();
        int mysteryCardCount = GameControl.Instance.mPlayerProperty.MysteryCardCount;
    }

    /// <summary>
    /// The integer distance of the last change, so a 500 multiple that lasts several frames shows
    /// its label once.
    /// </summary>
    int mLastDistance;

    /// <summary>
    /// The float distance is truncated before the check. For example, 499.7 becomes 499 and shows
    /// nothing. 500.2 becomes 500 and shows "500M". On the next frame 500.8 also becomes 500,
    /// equals mLastDistance, and does not show again. Every value of 81 or more calls the pre-war
    /// Close, which does nothing after the first time.
    /// </summary>
    private void OnChangeDistance(float newValue)
    {
        int dis = (int)newValue;
        if (dis > 0 && dis%500==0 && dis != mLastDistance) {
            ShowDistanceLabel(dis);
        }
        mLastDistance = dis;
        if(dis>=81)
        {
            mGamePlayPreWar.Close();
        }
    }

    /// <summary>
    /// Restarts the label's transform tween from its start each time, so a new multiple replays the
    /// full animation.
    /// </summary>
    public void ShowDistanceLabel(int dis) {
        distanceLabel.gameObject.SetActive(true);

        TweenTransform tweenTransform = distanceLabel.GetComponent<TweenTransform>() ;
        tweenTransform.ResetToBeginning() ;
        tweenTransform.Play() ;
        distanceLabel.text = (dis + "M");
    }

    /// <summary>
    /// Hides the distance label after two seconds. Each call starts its own coroutine.
    /// </summary>
    public void HideDistanceLabel() {
        StartCoroutine(delayHide());
    }

    IEnumerator delayHide() {
        yield return new WaitForSeconds(2.0f);
        distanceLabel.gameObject.SetActive(false);
    }

    public void StartShineScreen() {
        TweenAlpha tweenAlpha = mShineSprite.GetComponent<TweenAlpha>();
        if (tweenAlpha != null) {
            tweenAlpha.ResetToBeginning();
            tweenAlpha.PlayForward();
        }

    }

    /// <summary>
    /// Tips play only when the tips object is itself active. Otherwise the call does nothing.
    /// </summary>
    public void ShowSpeedUpTips() {
        if (this.speedUpTips.gameObject.activeSelf) {
            this.speedUpTips.ShowTips();
        }
    }

    public void Close() {
        if (mGamePlayPreWar != null)
            mGamePlayPreWar.Close();
        NGUITools.SetActive(gameObject, false);
    }

    [SerializeField]
    GamePlayPreWarMgr mGamePlayPreWar;
    [SerializeField]
    GameObject mBossShowObj;
    [SerializeField]
    TweenScale mBossShowTween;
    [SerializeField]
    NewGamingTaskUIMgr mGamingTask;

    [SerializeField]
    RedPacketUIMgr mRedPacket;

    [SerializeField]
    DragonBoatUIMgr mDragonBoat;
    [SerializeField]
    InGamePropMgr mInGamePropMgr;
}
