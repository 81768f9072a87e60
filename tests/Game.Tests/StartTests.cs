/*
 * Runs the start from the Loading scene to the Game scene against the local server. It then checks
 * that the loading bar finished, that the SDK controller exists, and that the carousel and
 * dragon-boat data were preloaded from the server.
 */
using UnityEngine;
using Xunit;

/// <summary>The start, as the example hosts it: Loading's bar, the Game scene, and preload from the server.</summary>
public class StartTests : ServerTest
{
    [Fact]
    public void Start_ReachesTheGameScene_AndPreloadsTheServerData()
    {
        // Resets the statics so the later wait sees freshly loaded data, not leftovers from
        // another test.
        DragonBoatData.m_arrTaskInfo = null;
        SkyNetSDKController.Instance = null;
        Host.RegisterScene("Loading", Program.BuildLoading);
        Host.RegisterScene("Game", Program.BuildGame);
        Application.LoadLevel("Loading");
        Material bar = Object.FindObjectOfType<Loading>().mProgressMat;

        // Steps at most 200 frames for the switch to the Game scene.
        Assert.True(Host.StepUntil(() => Application.loadedLevelName == "Game", 200));
        Assert.Equal(1f, bar.GetFloat("_node_4040"));
        Assert.True(SkyNetSDKController.Instance != null);

        CarouselDataMgr carousel = Object.FindObjectOfType<CarouselDataMgr>();
        // Preloading continues after the scene switch, so the test keeps stepping until both sets
        // of data are filled.
        Assert.True(Host.StepUntil(() => carousel.m_CarouselDataList != null && DragonBoatData.m_arrTaskInfo != null));
        Assert.Equal(new[] { 30006, 30017 }, carousel.m_CarouselDataList.ConvertAll(c => c.goodsid));
        Assert.Equal(36001, DragonBoatData.m_iCollectItemId);
        Assert.Equal(3, DragonBoatData.m_arrTaskInfo.Count);
        // Nothing in the whole run logged an error.
        Assert.Empty(Host.Errors);
    }
}
