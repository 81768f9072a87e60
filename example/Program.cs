// The host's part, as the Unity player plays it for this game: it sets the data folder, registers
// the two scenes with the objects they hold, loads the first one and runs the frame loop. The
// scripts do the rest: Loading fills its bar and loads "Game", where PreLoadData asks the server
// (the address in Resources/ServerURLConfig.txt) for the banner carousel and the dragon-boat event.
using System;
using System.IO;
using UnityEngine;

public static class Program
{
    /// <summary>The "Loading" scene: an object carrying Loading (its bar and art are blank).</summary>
    public static void BuildLoading()
    {
        new GameObject("Loading").AddComponent<Loading>();
    }

    /// <summary>The "Game" scene: PreLoadData with its loaders as children, and the SDK controller.</summary>
    public static void BuildGame()
    {
        GameObject preload = new GameObject("PreLoadData");
        preload.AddComponent<PreLoadData>();
        AddChild<CarouselDataMgr>(preload);
        AddChild<DragonBoatServerMgr>(preload);
        new GameObject("SkyNetSDKController").AddComponent<SkyNetSDKController>();
    }

    static void AddChild<T>(GameObject parent) where T : Component
    {
        GameObject go = new GameObject(typeof(T).Name);
        go.transform.parent = parent.transform;
        go.AddComponent<T>();
    }

    static int Main(string[] args)
    {
        Host.SetPersistentDataPath(Path.Combine(Path.GetTempPath(), "runner-example"));
        Host.RegisterScene("Loading", BuildLoading);
        Host.RegisterScene("Game", BuildGame);
        Application.LoadLevel("Loading");

        Material bar = UnityEngine.Object.FindObjectOfType<Loading>().mProgressMat;
        float shown = -1f;
        Host.StepUntil(delegate
        {
            float progress = bar.GetFloat("_node_4040");
            if (progress - shown >= 0.25f || (progress >= 1f && shown < 1f))
            {
                Console.WriteLine("Loading: {0:P0}", progress);
                shown = progress;
            }
            return Application.loadedLevelName == "Game";
        });
        Console.WriteLine("Scene: " + Application.loadedLevelName);

        bool loaded = Host.StepUntil(() => CarouselDataMgr.Instance.m_CarouselDataList != null && DragonBoatData.m_arrTaskInfo != null, 1000);
        if (!loaded)
        {
            Console.WriteLine("No answer from the server at " + ServerURLConfig.ServerURL);
            return 1;
        }
        foreach (CarouselData notice in CarouselDataMgr.Instance.m_CarouselDataList)
        {
            Console.WriteLine("Carousel: {0} (goods {1}) from {2}", notice.goodsname, notice.goodsid, Utils.GetTime(notice.displaystarttime.ToString()));
        }
        Console.WriteLine("Dragon boat: activity {0}, collect {1}, {2} stages, {3} to {4}", DragonBoatData.m_iActivityId,
            DragonBoatData.getCollectItemName(), DragonBoatData.m_arrTaskInfo.Count,
            Utils.GetTime(DragonBoatData.m_iStartTimeStamp.ToString()), Utils.GetTime(DragonBoatData.m_iEndTimeStamp.ToString()));
        return 0;
    }
}
