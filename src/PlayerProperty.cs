using UnityEngine;

/// <summary>
/// What the player has in a run: the power-ups running on it, what it has picked, its speed and
/// distance, and the score ratio.
/// </summary>
public class PlayerProperty : MonoBehaviour
{
    public ItemEffect Magnet = new ItemEffect();
    public ItemEffect PropMagnet = new ItemEffect();
    public ItemEffect BeanMulti = new ItemEffect();
    public ItemEffect MagicShoes = new ItemEffect();
    public ItemEffect Shield = new ItemEffect();
    public ItemEffect SuperSpeed = new ItemEffect();
    public ItemEffect PropShield = new ItemEffect();
    public ItemEffect PropPointRatio = new ItemEffect();

    public VarInt Point = new VarInt();
    public VarInt Damond = new VarInt();
    public VarInt Spar = new VarInt();
    public VarInt Box = new VarInt();
    public VarInt RedPocketItemCount = new VarInt();
    public VarInt DragonBoatItemCount = new VarInt();
    /// <summary>
    /// Mystery cards picked in this run.
    /// </summary>
    public VarInt MysteryCard = new VarInt();

    public VarFloat mMoveSpeed = new VarFloat();
    public VarFloat mMaxMoveSpeed = new VarFloat();
    public VarFloat mRunDistance = new VarFloat();

    public PointRatioMgr pointRatioMgr = new PointRatioMgr();

    public int MysteryCardCount
    {
        get { return MysteryCard.Value; }
    }

    /// <summary>
    /// Beans score their value times the ratio level, and fill the ratio pool.
    /// </summary>
    public void AddBean(int value)
    {
        Point.Value += value * pointRatioMgr.RatioLv;
        pointRatioMgr.AddPool(value);
    }

    void Update()
    {
        GameControl game = GameControl.Instance;
        if (game == null || !game.IsStartGame || game.IsPaused)
        {
            return;
        }
        pointRatioMgr.Update(Time.deltaTime);
        float distance = mMoveSpeed.Value * Time.deltaTime;
        mRunDistance.Value += distance;
        DragonBoatData.AddiveRunDistance += distance;
        CollectLetterSaveData.AddiveRunDistance += distance;
        foreach (ItemEffect effect in new ItemEffect[] { Magnet, PropMagnet, BeanMulti, MagicShoes, Shield, SuperSpeed, PropShield, PropPointRatio })
        {
            effect.Update(distance);
        }
    }
}
