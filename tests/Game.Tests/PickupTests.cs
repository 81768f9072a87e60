using UnityEngine;
using Xunit;

public class PickupTests : HostTest
{
    static RoadItem Item(RoadItemType type, int itemId, float z)
    {
        RoadItem item = new GameObject(type.ToString()).AddComponent<RoadItem>();
        item.roadItemType = type;
        item.ItemId = itemId;
        item.transform.position = new Vector3(0, 0, z);
        return item;
    }

    [Fact]
    public void Pickups_ArePickedNearThePlayer_AndTheMagnetPullsBeansIn()
    {
        GameControl game = new GameObject("GameControl").AddComponent<GameControl>();
        game.IsStartGame = true;
        PlayerProperty player = game.mPlayerProperty;
        player.mMaxMoveSpeed.Value = 20f;
        RoadItem bean = Item(RoadItemType.Bean, 11001, 5f);
        RoadItem diamond = Item(RoadItemType.Diamond, 12001, 10f);
        RoadItem magnet = Item(RoadItemType.Magnet, 41001, 15f);
        RoadItem far = Item(RoadItemType.Bean, 11001, 27f);
        Host.Step();
        Assert.True(bean.gameObject.activeSelf && diamond.gameObject.activeSelf && magnet.gameObject.activeSelf);

        Transform runner = game.mPlayerView.transform;
        runner.position = new Vector3(0, 0, 5);
        Host.Step();
        Assert.False(bean.gameObject.activeSelf);
        Assert.Equal(1, player.Point.Value);
        Assert.True(diamond.gameObject.activeSelf);

        runner.position = new Vector3(0, 0, 10);
        Host.Step();
        Assert.Equal(1, player.Damond.Value);

        runner.position = new Vector3(0, 0, 15);
        Host.Step();
        Assert.True(player.Magnet.HasEffect);
        Assert.Equal(101, player.Point.Value);

        // 12 ahead, within the magnet's reach: the bean flies in and is picked.
        Assert.True(Host.StepUntil(() => !far.gameObject.activeSelf, 30));
        Assert.Equal(102, player.Point.Value);
        Assert.Empty(Host.Errors);
    }
}
