/*
 * Places RoadItems along z and moves the runner's transform, stepping the host so pickups, the
 * magnet and item swaps run as they do in a run.
 */
using UnityEngine;
using Xunit;

public class PickupTests : HostTest
{
    /// <summary>
    /// Each pickup is a bare GameObject with only RoadItem, at x and y 0, so only z sets its
    /// distance from the runner.
    /// </summary>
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
        RoadItem gem = Item(RoadItemType.Diamond, 12001, 20f);
        RoadItem beyond = Item(RoadItemType.Bean, 11001, 40f);
        // With the runner not yet moved, one step picks nothing, so pickup depends on the runner's
        // position.
        Host.Step();
        Assert.True(bean.gameObject.activeSelf && diamond.gameObject.activeSelf && magnet.gameObject.activeSelf);

        Transform runner = game.mPlayerView.transform;
        runner.position = new Vector3(0, 0, 5);
        Host.Step();
        // The runner at the bean's z picks it: 1 point.
        Assert.False(bean.gameObject.activeSelf);
        Assert.Equal(1, player.Point.Value);
        Assert.True(diamond.gameObject.activeSelf);

        runner.position = new Vector3(0, 0, 10);
        Host.Step();
        Assert.Equal(1, player.Damond.Value);

        runner.position = new Vector3(0, 0, 15);
        Host.Step();
        // The magnet pickup also adds 100 points, from 1 to 101.
        Assert.True(player.Magnet.HasEffect);
        Assert.Equal(101, player.Point.Value);

        // 12 ahead, within the magnet's reach: the bean flies in and is picked. A diamond 5 ahead is
        // not pulled, nor a bean 25 ahead.
        Assert.True(Host.StepUntil(() => !far.gameObject.activeSelf, 30));
        Assert.Equal(102, player.Point.Value);
        // Exact positions show these two were not moved at all, not merely left unpicked.
        Assert.Equal(new Vector3(0, 0, 20), gem.transform.position);
        Assert.Equal(new Vector3(0, 0, 40), beyond.transform.position);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void LetterBox_ShowsTheNextLetter_AndGivesItBackWhenPassedUnpicked()
    {
        new GameObject("GameControl").AddComponent<GameControl>();
        // The letter model starts as a child of the box loaded from the Letter prefab.
        RoadItem box = (Object.Instantiate(Resources.Load("Prefabs/Item/Letter")) as GameObject).GetComponent<RoadItem>();
        LetterModelController letter = box.GetComponentInChildren<LetterModelController>();
        Assert.Same(box.transform, letter.transform.parent);

        // Disabling the box hands its letter back to LetterModelPool, reparented and hidden.
        box.gameObject.SetActive(false);
        Assert.Same(LetterModelPool.Instance.transform, letter.transform.parent);
        Assert.False(letter.gameObject.activeSelf);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void FiveTimesItem_SwapsForTheMysteryCard_WhileTheCardIsDue()
    {
        new GameObject("GameControl").AddComponent<GameControl>();
        // The fixed seed makes the swap happen; another seed could leave the five-times item in
        // place.
        UnityEngine.Random.InitState(14); // the draw falls within the card's 0.2 chance
        RoadItem five = Item(RoadItemType.PointMulti, 20003, 40f);
        Host.Step(10);
        Assert.False(five.gameObject.activeSelf);
        // FindObjectOfType skips inactive objects, so with the five-times item hidden it finds the
        // card, placed where the item stood.
        RoadItem card = Object.FindObjectOfType<RoadItem>();
        Assert.Equal(35001, card.ItemId);
        Assert.Equal(new Vector3(0, 0, 40), card.transform.position);

        // Picked up or passed, the card is not pooled: it goes for good.
        card.gameObject.SetActive(false);
        Host.Step();
        // A destroyed Unity object compares equal to null through its overloaded ==, so this
        // checks the card was destroyed, not only hidden.
        Assert.True(card == null);
        Assert.Empty(Host.Errors);
    }
}
