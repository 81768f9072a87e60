/// <summary>
/// The score ratio of a run: picked beans fill the pool, a full pool raises the level by one and
/// empties, and a level above 1 lasts LV_TIME seconds of the run before it falls back to 1.
/// </summary>
public class PointRatioMgr
{
    public const float POOL_MAX = 100f;
    public const float LV_TIME = 10f;

    public VarInt ratioLv = new VarInt();
    public VarFloat curTime = new VarFloat();
    public VarFloat poolCur = new VarFloat();

    public PointRatioMgr()
    {
        ratioLv.Value = 1;
    }

    public int RatioLv
    {
        get { return ratioLv.Value; }
    }

    public void SetLv(int lv)
    {
        ratioLv.Value = lv;
        curTime.Value = LV_TIME;
    }

    public void AddPool(float value)
    {
        if (poolCur.Value + value >= POOL_MAX)
        {
            poolCur.Value = 0f;
            SetLv(RatioLv + 1);
        }
        else
        {
            poolCur.Value += value;
        }
    }

    public void Update(float deltaTime)
    {
        if (RatioLv <= 1)
        {
            return;
        }
        if (curTime.Value - deltaTime > 0f)
        {
            curTime.Value -= deltaTime;
        }
        else
        {
            curTime.Value = 0f;
            ratioLv.Value = 1;
        }
    }

    public float GetPoolValue()
    {
        return poolCur.Value / POOL_MAX;
    }

    public float GetTimeValue()
    {
        return curTime.Value / LV_TIME;
    }
}
