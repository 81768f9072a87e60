using System;
using UnityEngine;

/// <summary>
/// A timed power-up that runs down by distance traveled. It is active while the remaining distance
/// is above zero and fires OnChange on start and on expiry.
/// </summary>
public class ItemEffect
{
    public Action<bool> OnChange;

    public Action OnTipCallBack;

    // item id , contain Item Type and Value
    private int itemId;

    public int ItemId
    {
        get { return itemId; }
    }

    public bool HasEffect { get { return _Distance > 0; } }

    private VarFloat _maxDistance = new VarFloat();
    public VarFloat EnhanceEffectRatio = new VarFloat();


    public int Value
    {
        get
        {
            ConfigItem data = ConfigItem.GetByKey(itemId);
            if (data == null)
            {
                return 0;
            }
            return data.ItemValue;
        }
    }

    // time to mine
    private float _noticeTime;

    // Distance to mine
    private float _Distance;

    public void SetExpireTime(int itemId)
    {
        // record it to put value when update distance.
        this.itemId = itemId;
        _Distance = GetDistance(itemId);
        _maxDistance.Value = _Distance;
        _noticeTime = GetNoticeTime(itemId);
        if (OnChange != null)
        {
            OnChange(true);
        }
        // OnChange(true) fires before the enhancement is applied. The enhancement stretches both
        // the remaining and the maximum distance, so a ratio of 0.5 turns 300 into 450.
        if (EnhanceEffectRatio.Value > 0)
        {
            _Distance = (1 + EnhanceEffectRatio.Value) * _Distance;
            _maxDistance.Value = _Distance;
        }
        m_bPreWarProp = false;
    }

    //dis <= 0 means the distance is taken from the item config
    //dis > 0 means the given distance is used
    public void AdjustExpireTime(int itemId, float distance = 0, bool isAddUp = false)
    {
        // record it to put value when update distance.
        this.itemId = itemId;
        if (distance <= 0)
            distance = GetDistance(itemId);
        _noticeTime = GetNoticeTime(itemId);

        if (isAddUp)
        {
            // When stacking, the maximum grows only if the new distance is larger, and the
            // remaining distance is capped at that maximum. For example, 100 left plus 300 with a
            // max of 300 gives 300, not 400.
            _maxDistance.Value = distance > _maxDistance.Value ? distance : _maxDistance.Value;
            float temp = _Distance + distance;
            temp = temp > _maxDistance.Value ? _maxDistance.Value : temp;
            _Distance = temp;
        }
        else
        {
            _Distance = distance;
            _maxDistance.Value =distance;
        }
        
        if (OnChange != null)
        {
            OnChange(true);
        }
    }

    public void SetLastDistance(int itemId, float distance, bool bPreWarProp = false)
    {
        m_bPreWarProp = bPreWarProp;
        // record it to put value when update distance.
        this.itemId = itemId;
        _Distance = distance;
        _maxDistance.Value = distance;
        // A fixed warning threshold of 50 replaces the config-derived one.
        _noticeTime = 50f;
        if (OnChange != null)
        {
            OnChange(true);
        }
    }

    public float MaxDistacne
    {
        get { return _maxDistance.Value; }
    }

    public float GetDistance(int itemId)
    {
        ConfigItem data = ConfigItem.GetByKey(itemId);
        if (data == null)
        {
            return 0;
        }
        //设定磁铁为秒转换为米
        if (itemId == 41001 || itemId == 41003 || itemId == 41002)
        {
            // For these ids, the config distance is in seconds and is converted to meters using
            // the maximum move speed.
            return data.ItemDistance * GameControl.Instance.mPlayerProperty.mMaxMoveSpeed.Value;
        }
        return data.ItemDistance;
    }

    private float GetNoticeTime(int itemId)
    {
        ConfigItem data = ConfigItem.GetByKey(itemId);
        if (data == null)
        {
            return 0;
        }
        // The warning point is a fraction (NoticeTime) of the full distance, in meters as
        // GetDistance gives it. For example, 500 × 0.2 gives a tip when 100 remains.
        return GetDistance(itemId) * data.NoticeTime;
    }

    public void Reset()
    {
        _Distance = 0;
        itemId = 0;
        EnhanceEffectRatio.Value = 0f;
    }

    public float Process
    {
        get
        {
            // Divides by zero once expired or reset, because the maximum is then 0.
            return _Distance / _maxDistance.Value;
        }
    }

    // update distance.
    public void Update(float distance)
    {
        // An effect that has expired or was never started ignores distance updates.
        if (itemId <= 0)
        {
            return;
        }
        _Distance -= distance;
        if (_Distance < 0)
        {
            _Distance = 0;
            _maxDistance.Value = 0;
            
            if (OnChange != null)
            {
                OnChange(false);
            }
            itemId = 0;
        }
        // The tip fires once, because _noticeTime is zeroed. A start shorter than the notice
        // distance triggers it on the next update.
        if (_noticeTime > 0 && _Distance <= _noticeTime)
        {
            if (OnTipCallBack != null)
            {
                OnTipCallBack();
            }
            _noticeTime = 0f;
        }
    }

    public void Clear()
    {
        _Distance = 0f;
    }
    public bool m_bPreWarProp;
}
