using UnityEngine;
using System;

/// <summary>
/// The scope moving item
/// </summary>
public class BossScopeItem : BossPoolItem
{
    /// <summary>
    /// The c n_ hand le_ click_ time.
    /// </summary>
    private const int CAN_HANDLE_CLICK_TIME = 2;

    /// <summary>
    /// The m_ dr current click time.
    /// </summary>
    private int m_dRestClickTime;

    private const float MIN_ROTATE_TIME = 0.3f;
    private const float MAX_ROTATE_TIME = 1.0f;
    private const float MIN_ROTATE_SPEED = -120f;
    private const float MAX_ROTATE_SPEED = 120f;

    /// <summary>
    /// The m k on click off.
    /// </summary>
    private Action<BossScopeItem> m_kOnClickOff;

    /// <summary>
    /// The m_ cracking big.
    /// </summary>
    [SerializeField]
    private GameObject mCrackBig;

    /// <summary>
    /// The m_ cracking small.
    /// </summary>
    [SerializeField]
    private GameObject mCrackSmall;

    /// <summary>  当前的可点击的总数
    /// 
    /// The m p_ current time.
    /// </summary>
    private int m_dCanHandleClickTime;

    /// <summary>
    /// The m d current rotate time.
    /// </summary>
    private float m_dCurRotateTime;

    /// <summary>
    /// The m d rotate speed.
    /// </summary>
    private float m_dRotateSpeed = 10;

    /// <summary>
    /// Update this instance.
    /// </summary>
    void Update()
    {
        // Rotation only runs while the timer is positive. Init always gives it a positive value,
        // and each expiry refills it, so once started the scope keeps spinning.
        if (m_dCurRotateTime > 0)
        {
            m_dCurRotateTime -= Time.deltaTime;

            transform.Rotate(Vector3.forward * m_dRotateSpeed * Time.deltaTime, Space.Self);

            if (m_dCurRotateTime <= 0)
            {
                // Every 0.3 to 1 second the scope picks a new spin direction at random.
                // Random.Range(0, 2) on ints returns only 0 or 1, so the speed is either -120 or
                // +120 degrees per second.
                m_dCurRotateTime = UnityEngine.Random.Range(MIN_ROTATE_TIME, MAX_ROTATE_TIME);
                m_dRotateSpeed = UnityEngine.Random.Range(0, 2) == 0 ? MIN_ROTATE_SPEED : MAX_ROTATE_SPEED;// -120 顺时针
            }
        }
    }

    /// <summary>
    /// Init the specified onClickOff and canHandle_Click_Time.
    /// </summary>
    /// <param name="onClickOff">On click off.</param>
    /// <param name="canHandle_Click_Time">Can handle_ click_ time.</param>
    public void Init(Action<BossScopeItem> onClickOff, int canHandle_Click_Time = CAN_HANDLE_CLICK_TIME)
    {
        m_dCanHandleClickTime = canHandle_Click_Time;
        m_dRestClickTime = canHandle_Click_Time;
        m_kOnClickOff = onClickOff;

        m_dCurRotateTime = UnityEngine.Random.Range(MIN_ROTATE_TIME, MAX_ROTATE_TIME);
        m_dRotateSpeed = UnityEngine.Random.Range(0, 2) == 0 ? MIN_ROTATE_SPEED : MAX_ROTATE_SPEED;// -120 顺时针
        NGUITools.SetActive(mCrackBig.gameObject, false);
        NGUITools.SetActive(mCrackSmall.gameObject, false);

    }

    /// <summary>
    /// Raises the click item event.
    /// </summary>
    public void OnClickItem()
    {
        // Taps after the count reaches zero, or after Reset, are ignored. This means the break
        // callback fires at most once per Init.
        if (m_dRestClickTime > 0)
        {
            m_dRestClickTime--;

            // The callback fires before the crack visuals update, so an owner that recycles the
            // scope here still has the crack shown afterwards.
            if (m_dRestClickTime <= 0 && m_kOnClickOff != null)
            {
                m_kOnClickOff(this);
            }

            // The crack shown depends on taps used so far. With the default of 2, the first and
            // second taps show the small crack. The big crack only appears from the third tap, so
            // it needs a count of at least 3.
            if (m_dCanHandleClickTime - m_dRestClickTime > CAN_HANDLE_CLICK_TIME)
            {
                NGUITools.SetActive(mCrackBig.gameObject, true);
                NGUITools.SetActive(mCrackSmall.gameObject, false);
            }
            else if (m_dCanHandleClickTime - m_dRestClickTime > 0)
            {
                NGUITools.SetActive(mCrackBig.gameObject, false);
                NGUITools.SetActive(mCrackSmall.gameObject, true);
            }
            else
            {
                NGUITools.SetActive(mCrackBig.gameObject, false);
                NGUITools.SetActive(mCrackSmall.gameObject, false);
            }
        }
    }

    /// <summary>
    /// Gets a value indicating whether this instance has rest time.
    /// </summary>
    /// <value><c>true</c> if this instance has rest time; otherwise, <c>false</c>.</value>
    public bool bHasRestTime
    {
        get
        {
            return m_dRestClickTime > 0;
        }
    }

    /// <summary>
    /// Clear this instance.
    /// </summary>
    public override void Clear()
    {
        BossPool.Instance.RecycleBossItem(transform, eBossItemType.BossScope);
        NGUITools.SetActive(mCrackBig.gameObject, false);
        NGUITools.SetActive(mCrackSmall.gameObject, false);
    }

    /// <summary>
    /// Reset this instance.
    /// </summary>
    public override void Reset()
    {
        // Zeroing the remaining taps makes bHasRestTime false and blocks OnClickItem until the
        // next Init.
        m_dRestClickTime = 0;
        m_kOnClickOff = null;
        NGUITools.SetActive(mCrackBig.gameObject, false);
        NGUITools.SetActive(mCrackSmall.gameObject, false);
    }
}
