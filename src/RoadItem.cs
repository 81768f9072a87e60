/*
 * Drives one collectible on the road, either reused from the pool or created as a replacement.
 * While the game is started it spins and bobs each frame and measures its distance to the player,
 * and it is picked once within pickDistance. Farther out it may fly toward the player's pick point
 * under a magnet or in fly-forward mode, and beans change color under an active bean multiplier.
 * Enabling resets the bean and may swap the item for a mystery card, letter or ZongZi prefab.
 * Picking applies the reward for roadItemType and deactivates the object.
 */
using UnityEngine;
using System.Collections;

public class RoadItem : MonoBehaviour
{

    public int ItemId;
    /// <summary>
    /// Score added by most pickups, scaled by pointRatioMgr.RatioLv: at level 3 one pickup adds
    /// 300.
    /// </summary>
    public const int ITEM_POINT = 100;

    public RoadItemType roadItemType = RoadItemType.Bean;

    public float rotaSpeed;
    public float jumpSpeed;
    public float jumpHight = 0.3f;

    public float flyTime = 0.3f;
    public AnimationCurve flyCurve;


    float curFlyTime;
    float defaultYPos;
    /// <summary>
    /// Beans change color once the player is within this many units.
    /// </summary>
    private const float nChangeDistance = 10.0f;
    public bool isFly;
    Vector3 startFlyPos;

    protected SpawnPool mPool;
    private GameControl mGameController;
    private ItemEffect mMagnetEffect;
    private ItemEffect mPropMagnetEffect;
    private Transform mCacheTransform;
    private PlayerView mPlayerView;
    private Transform mPlayerViewTransform;
    private PlayerProperty mPlayerProperty;
    public Transform center;

    /// <summary>
    /// Pick radius, measured to the player view's position.
    /// </summary>
    private float pickDistance = 1.2f;

    /// <summary>
    /// Radius inside which magnets and fly-forward mode start pulling items.
    /// </summary>
    private float magnetDistance =14f;

    //fly speed
    private float flySpeed = 0.2f;

    private ItemEffect mBeanMulti;

    public GameObject beanNormal;
    public GameObject beanSilver;
    public GameObject beanGold;
    public bool isChange;

    private Transform mPickItemPos;

    // for recycle
    public bool isDestroyAble;

    /// <summary>
    /// Marks a bean as eligible for the letter or ZongZi swap; OnSpawned clears it.
    /// </summary>
    public bool m_bRoadRoadItem;

    void Start()
    {
        // Start runs once per instance while OnEnable runs on each reuse, so these cached
        // references persist across reuses.
        mPool = RoadPackage.GetPool();
        mGameController = GameControl.Instance;
        mPlayerView = mGameController.mPlayerView;
        mPlayerViewTransform = mPlayerView.transform;
        mPlayerProperty = mGameController.mPlayerProperty;
        mMagnetEffect = mPlayerProperty.Magnet;
        mPropMagnetEffect = mPlayerProperty.PropMagnet;
        mCacheTransform = transform;
        // The bob height is measured from the spawn height, read here and on each enable.
        defaultYPos = mCacheTransform.position.y;
        mBeanMulti = mPlayerProperty.BeanMulti;
        mPickItemPos = mPlayerView.pickItemPos;

        // Non-bean items get a glow at center with an unlimited lifetime, created once per
        // instance.
        if (roadItemType != RoadItemType.Bean && null != center)
        {
            EffectControl.Instance.CreateEffect(eEffectType.DaoJuFaGuang, center, float.MaxValue);
        }
    }

    void OnEnable()
    {
        // Invoke delays the swap check by 0.1 s and createMysteryCard waits another 0.1 s, so a
        // replacement appears about 0.2 s after enabling.
        reset();
        defaultYPos = transform.position.y;
        Invoke("changeToMysteryCard", 0.1f);
        addLetterModelIfNeed();
    }

    void OnDisable()
    {
        reset();
        // The letter is returned to its pool only while still active itself (its box is going
        // inactive). Pick already returns it and nulls the field, so it is never returned twice.
        if(null != m_kLetterModel && m_kLetterModel.gameObject.activeSelf == true)
        {
            LetterModelPool.Instance.RecycleLetter(m_kLetterModel.transform, m_strLetter);
            m_kLetterModel = null;
        }
        // Replacement objects are destroyed here instead of being kept for reuse.
        destroyMysteryCard();
    }

    public void OnSpawned()
    {
        // Pool spawn callback. Clearing the flag means a reused bean takes part in the swap only
        // if it is flagged again before the delayed check reads it.
        m_bRoadRoadItem = false;
    }

    private LetterModelController m_kLetterModel = null;
    private string m_strLetter;
    private void addLetterModelIfNeed()
    {
        if(roadItemType == RoadItemType.LetterBox)
        {
            // No model is created when no letter is due; m_strLetter keeps the name used to return
            // the model to LetterModelPool.
            string letter = CollectLetterSaveData.CaculateNextLetter();
            if(!string.IsNullOrEmpty(letter))
            {
                m_strLetter = "Letter" + letter;
                m_kLetterModel = LetterModelPool.Instance.CreateLetter(m_strLetter, transform, Vector3.zero, default(Quaternion), Vector3.zero);
                m_kLetterModel.SetMaterial(false);
            }
        }
    }

    void changeToMysteryCard()
    {
        // Item 20003 is replaced by a mystery card only while the mystery-card count is below
        // the config ItemDistance, and then with probability NoticeTime (0..1). For example,
        // NoticeTime 0.2 replaces about one in five.
        if (ItemId == 20003)
        {
            ConfigItem data = ConfigItem.GetByKey(ItemId);
            if (null == GameControl.Instance)
            {
                return;
            }
            int nCardCount = GameControl.Instance.mPlayerProperty.MysteryCard.Value;
            if (nCardCount >= data.ItemDistance)
            {
                return;
            }
            float nRand = Random.Range(0f, 1f);
            if (nRand > data.NoticeTime)
            {
                return;
            }
            GlobalConfig.MyDebugLog("神秘卡替换5倍积分道具", Log_Type.Normal);
            StartCoroutine(createMysteryCard("Prefabs/Item/MysteryCard"));
        }
        else
        {
            // Only flagged id-11001 beans are swapped. The letter check comes first, so when both
            // are due the letter wins and the ZongZi waits for a later bean.
            if (ItemId == 11001 && m_bRoadRoadItem == true)
            {
                if (CollectLetterSaveData.m_dEnoughDistance == true && string.IsNullOrEmpty(CollectLetterSaveData.CaculateNextLetter()) == false && CollectLetterSaveData.ShouldGenerateLetter == true)
                {
                    // Coroutines can't start on an inactive object; when this fails the flags stay
                    // set, so a later bean can take the swap.
                    if (gameObject.activeInHierarchy == true)
                    {
                        // Clearing the flag and the run-distance counter makes the next swap wait
                        // until enough distance builds up again.
                        CollectLetterSaveData.m_dEnoughDistance = false;
                        CollectLetterSaveData.AddiveRunDistance = 0;
                        StartCoroutine(createMysteryCard("Prefabs/Item/Letter"));
                    }
                }
                else if (DragonBoatData.m_dEnoughDistance == true && DragonBoatData.ShouldGenerateSpecialItem == true)
                {
                    if (gameObject.activeInHierarchy == true)
                    {
                        DragonBoatData.m_dEnoughDistance = false;
                        DragonBoatData.AddiveRunDistance = 0.0f;
                        StartCoroutine(createMysteryCard("Prefabs/Item/ZongZi"));
                    }
                }
            }
        }
    }

    void destroyMysteryCard()
    {
        // Only replacements flagged isDestroyAble and of these three kinds are destroyed; ordinary
        // items survive a disable for pool reuse.
        if (ItemId == 35001 && isDestroyAble)
        {
            GlobalConfig.MyDebugLog("神秘卡道具回收", Log_Type.Normal);
            Destroy(gameObject);
        }
        else
        {
            if (roadItemType == RoadItemType.LetterBox && isDestroyAble)
            {
                GlobalConfig.MyDebugLog("回收字母", Log_Type.Normal);
                Destroy(gameObject);
            }
            else
            {
                if (roadItemType == RoadItemType.ZongZi && isDestroyAble)
                {
                    GlobalConfig.MyDebugLog("回收粽子", Log_Type.Normal);
                    Destroy(gameObject);
                }
            }
        }
    }

    IEnumerator createMysteryCard(string prefabPath)
    {
        yield return new WaitForSeconds(0.1f);
        // The copy takes this item's parent and local position, then this item is hidden, which
        // runs OnDisable. Setting isDestroyAble on the copy makes its own later disable destroy
        // it.
        GameObject go = Instantiate(Resources.Load(prefabPath)) as GameObject;
        Transform trans = go.transform;
        trans.parent = transform.parent;
        trans.localPosition = transform.localPosition;
        gameObject.SetActive(false);
        RoadItem item = go.GetComponent<RoadItem>();
        item.isDestroyAble = true;
    }

    // for reuse
    void resetCoin()
    {
        // Beans revert to id 11001 and the normal model, undoing a color change from the previous
        // use.
        if (roadItemType == RoadItemType.Bean)
        {
            ItemId = 11001;
            beanNormal.SetActive(true);
            beanSilver.SetActive(false);
            beanGold.SetActive(false);
        }
    }

    //change the beans color according the value
    void ChangeCoin(int nBeanMultiValue)
    {
        // Multiplier 2 gives silver with id 11002, and 3 or 5 give gold with id 11003. Any other
        // value leaves the bean unchanged and isChange false, so the check repeats each frame.
        if (nBeanMultiValue == 2)
        {
            ItemId = 11002;
            beanNormal.SetActive(false);
            beanSilver.SetActive(true);
            beanGold.SetActive(false);
            isChange = true;
        }
        else
        {
            if (nBeanMultiValue == 3 || nBeanMultiValue == 5)
            {
                ItemId = 11003;
                beanNormal.SetActive(false);
                beanSilver.SetActive(false);
                beanGold.SetActive(true);
                isChange = true;
            }
        }
    }

    //check the distance and change the beans color.
    void WaitChangeCoin()
    {
        // Each bean changes color at most once per enable, and only while the bean multiplier is
        // active.
        if (roadItemType != RoadItemType.Bean || isChange || null == mBeanMulti || !mBeanMulti.HasEffect)
        {
            return;
        }
        int nBeanMultiValue = mBeanMulti.Value;
        float nDistance = Vector3.Distance(mPlayerViewTransform.position, mCacheTransform.position);
        if (nDistance <= nChangeDistance)
        {
            ChangeCoin(nBeanMultiValue);
        }
    }

    //call from on enable to reset
    void reset()
    {
        // Runs from both OnEnable and OnDisable, so a pooled bean starts each use unflown and with
        // the normal color.
        isFly = false;
        isChange = false;
        resetCoin();
    }

    void Update()
    {
        if (!mGameController.IsStartGame)
        {
            return;
        }

        if (rotaSpeed != 0)
        {
            Rota();
        }

        if (jumpSpeed != 0)
        {
            Jump();
        }
        float distance = Distance();

        // Picking takes precedence, so a flying item is picked as soon as it comes within
        // pickDistance of the player.
        if (distance <= pickDistance)
        {
            Pick();
        }
        else
        {
            if (isFly)
            {
                Fly();
            }

            // Magnet pulls only beans. When Magnet is inactive or the item is not a bean,
            // PropMagnet pulls any type within magnetDistance, beans included; neither is read
            // when mMagnetEffect is null.
            if (mMagnetEffect != null)
            {
                // if player has the magnet, fly to the player
                if (mMagnetEffect.HasEffect && roadItemType == RoadItemType.Bean)
                {
                    if (distance <= magnetDistance && !isFly)
                    {
                        StartFly();
                    }
                }
                else if ((mPropMagnetEffect.HasEffect) && distance <= magnetDistance && !isFly)
                {
                    StartFly();
                }
            }

            // Fly-forward mode pulls beans within magnetDistance without any magnet.
            if (GameControl.Instance.CurrentMode == FlyForwardMode.Instance && roadItemType == RoadItemType.Bean)
            {
                if (distance <= magnetDistance && !isFly)
                {
                    StartFly();
                }
            }
            WaitChangeCoin();
        }
    }

    public void StartFly()
    {
        // Resetting curFlyTime restarts the flight fraction. The Transform fallback covers a call
        // made before Start has cached it.
        isFly = true;
        curFlyTime = 0;
        if (mCacheTransform == null)
        {
            mCacheTransform = transform;
        }
        startFlyPos = mCacheTransform.position;
    }

    void Rota()
    {
        mCacheTransform.Rotate(Vector3.up, rotaSpeed * Time.deltaTime);
    }

    void Jump()
    {
        // The direction flips when the item rises more than jumpHight above the spawn height or
        // falls below it. With jumpHight 0.3 it moves between defaultYPos and defaultYPos + 0.3,
        // overshooting by at most one frame's step.
        if (mCacheTransform.position.y - defaultYPos > jumpHight)
        {
            jumpSpeed *= -1;
        }

        if (mCacheTransform.position.y < defaultYPos)
        {
            jumpSpeed *= -1;
        }
        mCacheTransform.Translate(0, jumpSpeed * Time.deltaTime, 0);
    }

    float Distance()
    {
        Vector3 playerPos = mPlayerViewTransform.position;
        Vector3 distance = mCacheTransform.position - playerPos;
        return distance.magnitude;
    }

    void Fly()
    {
        curFlyTime += Time.deltaTime;
        Vector3 targetPos = mPickItemPos.position;
        // startFlyPos becomes the current position each frame, so each step covers curFlyTime /
        // flyTime of the remaining gap to the moving pick point. With flyTime 0.3, a frame at 0.15
        // s closes half the gap, and from 0.3 s Lerp clamps to the target.
        startFlyPos = mCacheTransform.position;
        mCacheTransform.position = Vector3.Lerp(startFlyPos, targetPos, curFlyTime / flyTime);
    }

    /// <summary>
    /// Shared by all items, so bean pickup effects appear at most once per 0.1 s however many beans
    /// are picked together, while the sound plays for each bean.
    /// </summary>
    private static float lastEffectCreateTime = 0;
    void Pick()
    {
        if (roadItemType == RoadItemType.Bean)
        {
            if (lastEffectCreateTime < Time.time)
            {
                lastEffectCreateTime = Time.time + 0.1f;
                Transform linkPoint = LinkPointsMgr.GetLinkPoint(LinkPoints.center);
                EffectControl.Instance.CreateEffect(eEffectType.ShiQuSaiErDou, linkPoint);
            }
            AudioManager.Instance.PlayGameEffectsMusic(Sound.Get_Bean, false);
        }
        else
        {
            if (roadItemType == RoadItemType.SuperGold)
            {
                Transform linkPoint = LinkPointsMgr.GetLinkPoint(LinkPoints.center);
                EffectControl.Instance.CreateEffect(eEffectType.ShiQuDaoJu, linkPoint);
                AudioManager.Instance.PlayGameEffectsMusic(Sound.BigCoin, false);
            }
            else
            {
				Transform player = GameControl.Instance.mPlayerView.transform;
				EffectControl.Instance.CreateEffect(eEffectType.ShiQuDaoJu, player, 1, new Vector3(0,0.84f,0), Quaternion.Euler(new Vector3(-90,0,0)));
                AudioManager.Instance.PlayGameEffectsMusic(Sound.Picking, false);
            }
        }
        PlayerProperty playerProperty = GameControl.Instance.mPlayerProperty;
        switch (roadItemType)
        {
            case RoadItemType.Bean:
                // After a color change ItemId is 11002 or 11003, so the bean's value comes from
                // that config entry.
                int value = GetItemValue(ItemId);
                playerProperty.AddBean(value);
                break;
            case RoadItemType.SuperGold:
                EffectControl.Instance.CreateEffect(eEffectType.BeanExplosion2, null,4f,mCacheTransform.position, playerProperty.transform.rotation);
                EffectControl.Instance.CreateEffect(eEffectType.ShiQvDaJinBi, playerProperty.transform);
                break;
            case RoadItemType.Diamond:
                int diamond = GetItemValue(ItemId);
                playerProperty.Damond.Value += diamond;
                break;
            case RoadItemType.Spar:
                int spar = GetItemValue(ItemId);
                playerProperty.Spar.Value += spar;
                playerProperty.Point.Value += ITEM_POINT * playerProperty.pointRatioMgr.RatioLv;
                break;
            case RoadItemType.Box:
                int mineral = GetItemValue(ItemId);
                playerProperty.Box.Value += mineral;
                playerProperty.Point.Value += ITEM_POINT * playerProperty.pointRatioMgr.RatioLv;
                break;
            case RoadItemType.BeanMulti:
                playerProperty.BeanMulti.SetExpireTime(ItemId);
                playerProperty.Point.Value += ITEM_POINT * playerProperty.pointRatioMgr.RatioLv;
                break;
            case RoadItemType.PointMulti:
                int multi = GetItemValue(ItemId);
                IEnumeratorTool.Instance.FlyItem(gameObject, multi);
                break;
            case RoadItemType.Magnet:
                playerProperty.Magnet.SetExpireTime(ItemId);
                playerProperty.Point.Value += ITEM_POINT * playerProperty.pointRatioMgr.RatioLv;
                break;
            case RoadItemType.MagicShoes:
                playerProperty.MagicShoes.SetExpireTime(ItemId);
                playerProperty.Point.Value += ITEM_POINT * playerProperty.pointRatioMgr.RatioLv;
                break;
            case RoadItemType.Shield:
                playerProperty.Shield.SetExpireTime(ItemId);
                playerProperty.Point.Value += ITEM_POINT * playerProperty.pointRatioMgr.RatioLv;
                break;
            case RoadItemType.SuperSpeed:
                // Subscribing before SetExpireTime lets its OnChange(true) start the sound;
                // PlaySuperSpeedSound removes itself when the effect reports false.
                playerProperty.SuperSpeed.OnChange += PlaySuperSpeedSound;
                playerProperty.SuperSpeed.SetExpireTime(ItemId);
                playerProperty.Point.Value += ITEM_POINT * playerProperty.pointRatioMgr.RatioLv;
                break;
            case RoadItemType.MysteryCard:
                IEnumeratorTool.Instance.FlyCard(gameObject);
                break;
            case RoadItemType.LetterBox:
                if(null != m_kLetterModel)
                {
                    LetterModelPool.Instance.RecycleLetter(m_kLetterModel.transform, m_strLetter);
                    m_kLetterModel = null;
                }
                CollectLetterSaveData.CollectLetter();
                break;
            case RoadItemType.RedPacket:
                playerProperty.RedPocketItemCount.Value++;
                break;
            case RoadItemType.ZongZi:
                playerProperty.DragonBoatItemCount.Value++;
                DragonBoatData.CollectSpecialItem();
                break;
            case RoadItemType.GuideBox:
                // A near-zero time scale plus IsPaused holds the run while the guide dialog is
                // open. Its callback restores both, and on a true result switches the player to
                // the elf sold by that shop entry, using its first skin.
                Time.timeScale = 0.00000000001f;
                GameControl.Instance.IsPaused = true;
                PackageInterface.OpenByShopId(NewGuidePackageDialog.GUIDE_SHOP_ID, obj =>
                {
                    Time.timeScale = 1;
                    GameControl.Instance.IsPaused = false;
                    if (obj)
                    {
                        int elfId = ShopMgr.GetElfIdByShopId(NewGuidePackageDialog.GUIDE_SHOP_ID);
                        ConfigElfInitData data = ConfigElfInitData.GetByKey(elfId);
                        mPlayerView.InitModel(elfId, data.Skin[0]);
                        mPlayerView.UpdateCharacterstate();
                        ElfMgr.SelectElfByElfId(elfId);
                    }
                }, CLICK_SOURCE.GuidePush);
                break;
        }

        // Every pickup except beans and bean multipliers counts toward the daily prop quest.
        if (roadItemType != RoadItemType.Bean && roadItemType != RoadItemType.BeanMulti)
        {
            DailyQuestData.Instance.FinishQuest(DAILY_QUEST_TYPE.Addive_Get_Prop, 1);
        }
        // Deactivating runs OnDisable, which resets the item and destroys it if it is a
        // replacement.
        gameObject.SetActive(false);
    }

    int GetItemValue(int itemId)
    {
        // A missing config entry logs an error and yields 0.
        ConfigItem data = ConfigItem.GetByKey(ItemId);
        if (data == null)
        {
            GlobalConfig.MyDebugLog("Item not exist :" + ItemId, Log_Type.Error);
            return 0;
        }
        return data.ItemValue;
    }

    void PlaySuperSpeedSound(bool isStart)
    {
        // true starts the rush sound; false, sent when the effect runs out, unsubscribes this
        // handler and stops the sound.
        if (isStart)
        {
            AudioManager.Instance.PlayGameEffectsMusic(Sound.Rushing, true);
        }
        else
        {
            PlayerProperty property = GameControl.Instance.mPlayerProperty;
            property.SuperSpeed.OnChange -= PlaySuperSpeedSound;
            AudioManager.Instance.StopMusic(Sound.Rushing, SoundType.GameEffectsMusic);
        }
    }
}
