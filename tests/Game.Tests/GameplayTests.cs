using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>The track, the coin curve on a road, power-ups, bones and the elf.</summary>
public class GameplayTests : HostTest
{
    static GameControl NewGame()
    {
        return new GameObject("GameControl").AddComponent<GameControl>();
    }

    /// <summary>
    /// A road as the editor bakes it: art whose path_default runs 10 along z in points - 1 equal
    /// steps, its last point turned by turnY; a "left" marker makes it a revive road. Registered
    /// where RoadPackage loads it.
    /// </summary>
    static GameObject Road(string name, float turnY, bool revive, int points = 2)
    {
        GameObject art = Host.CreatePrefab(name + "_prefab");
        Transform path = new GameObject("path_default").transform;
        path.parent = art.transform;
        for (int i = 0; i < points; i++)
        {
            Transform p = new GameObject("p" + i).transform;
            p.parent = path;
            p.localPosition = new Vector3(0, 0, 10f * i / (points - 1));
        }
        path.GetChild(points - 1).localRotation = Quaternion.Euler(0, turnY, 0);
        if (revive)
        {
            new GameObject("left").transform.parent = art.transform;
        }

        GameObject road = Host.CreatePrefab(name);
        road.AddComponent<RoadData>();
        road.AddComponent<TrackPiece>();
        road.AddComponent<TrackpieceDefinedData>().CreateData(art);
        Host.RegisterAsset(RoadPackage.PATH_ROAD + name, road);
        return road;
    }

    static void Near(Vector3 expected, Vector3 actual)
    {
        Assert.True(Vector3.Distance(expected, actual) < 1e-3f, "expected " + expected + ", got " + actual);
    }

    [Fact]
    public void Track_IsBuiltInConfigOrder_FollowedAcrossPieces_AndRecycled()
    {
        // The guide track: start000, then xinshou_new for ever. start000 turns right at its end.
        Road("start000", 90f, false);
        Road("xinshou_new", 0f, true, points: 3);
        TrackPieceControl track = NewGame().mTrackPieceControl;
        Quaternion turn = Quaternion.identity;
        System.IO.StringWriter log = new System.IO.StringWriter();
        System.IO.TextWriter console = System.Console.Error;
        System.Console.SetError(log);
        Assert.Equal(Vector3.zero, track.GetMoveEndPos(1f, Vector3.one, ref turn));
        System.Console.SetError(console);
        Assert.Contains("getMoveDir is error", log.ToString());
        Assert.Equal(0, track.transform.childCount);
        track.InitData(eEndlessState.newGuide);

        TrackPiece t0 = track.mCurrentTrackPiece, t1 = t0.mNextTrackPiece;
        List<string> pieces = new List<string>();
        for (TrackPiece p = t0; p != null; p = p.mNextTrackPiece)
        {
            pieces.Add(p.name + ":" + p.strRoadDataName);
        }
        Assert.Equal(new[] { "T0:start000", "T1:xinshou_new", "T2:xinshou_new", "T3:xinshou_new", "T4:xinshou_new" }, pieces);
        Assert.Same(t0, t1.mPreTrackPiece);
        Near(new Vector3(10, 0, 10), t1.mNextTrackPiece.transform.position);

        // A quarter along T0 the run has turned a quarter of the way to T0's end rotation.
        track.GetMoveEndPos(0f, track.StartPos() + new Vector3(0, 0, 2.5f), ref turn);
        Assert.Equal(22.5f, turn.eulerAngles.y, 2);

        // 12 from the start: 10 along T0, then 2 along T1, which runs along x.
        Vector3 forward = Vector3.zero;
        Near(new Vector3(2, 0, 10), track.GetMoveEndPos(12f, track.StartPos(), ref forward));
        Near(Vector3.right, forward);
        Assert.Same(t1, track.mCurrentTrackPiece);

        // Each step on adds a piece; the piece two behind the one left goes back to the pool.
        track.GoToNextTrack();
        Assert.True(t0.gameObject.activeSelf);
        track.GoToNextTrack();
        Assert.False(t0.gameObject.activeSelf);
        Assert.Same(RoadPackage.GetPool().transform, t0.transform.parent);
        Assert.Equal("T7", track.mCurrentTrackPiece.mNextTrackPiece.mNextTrackPiece.mNextTrackPiece.mNextTrackPiece.name);

        // Revive: the next revive road after the player's (T3, entered at its start).
        Vector3 revivePos = Vector3.zero;
        eTrack_X_State lane = eTrack_X_State.Center;
        float reviveDistance = 0f;
        TrackPiece t3 = track.mCurrentTrackPiece;
        TrackPiece found = track.FindNextReviveTrack(ref revivePos, ref lane, ref forward, ref reviveDistance, t3.transform.position);
        Assert.Same(t3.mNextTrackPiece, found);
        Near(new Vector3(30, 0, 10), revivePos);
        Assert.Equal(eTrack_X_State.Left, lane);
        Near(new Vector3(5, 0, 0), forward);
        Assert.Equal(10f, reviveDistance, 3);

        // That step recycled T1; the next piece reuses it.
        Assert.False(t1.gameObject.activeSelf);
        track.GoToNextTrack();
        Assert.True(t1.gameObject.activeSelf);
        Assert.Equal("T9", t1.name);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void CoinCurve_SpawnsCoinsAlongTheArc_AndReturnsThemWithItsRoad()
    {
        GameObject start = Road("start000", 0f, false);
        Road("xinshou_new", 0f, true);
        Transform jump = new GameObject("jump").transform;
        jump.parent = start.transform;
        HighToLowTrigger trigger = new GameObject("trigger").AddComponent<HighToLowTrigger>();
        trigger.transform.parent = jump;
        trigger.mEndPathPointIndex = 1;
        HighToLowCoinJumpCurve curve = new GameObject("curve").AddComponent<HighToLowCoinJumpCurve>();
        curve.transform.parent = jump;
        curve.transform.localPosition = new Vector3(0, 5, 0);

        string settings = "Prefabs/Item/Bean&20&0.5&2&0&1&1";
        curve.SetStringData(settings);
        Assert.Equal(settings, curve.GetStringData());
        // A coin every 30 on the same arc: just one, in the middle lane.
        HighToLowCoinJumpCurve single = new GameObject("single").AddComponent<HighToLowCoinJumpCurve>();
        single.transform.parent = jump;
        single.transform.localPosition = new Vector3(0, 5, 0);
        single.SetStringData("Prefabs/Item/Bean&20&0.5&30&0&1&0");

        GameControl game = NewGame();
        game.IsStartGame = true;
        game.mPlayerProperty.mMoveSpeed.Value = 20f;
        game.mTrackPieceControl.InitData(eEndlessState.newGuide);

        // An arc 20 × 0.88 = 17.6 long, a coin every 2, in the left lane (x 2.6), from y 5 up and
        // down to the end point's height.
        Transform onRoad = game.mTrackPieceControl.mCurrentTrackPiece.transform.Find("jump/curve");
        Assert.Equal(9, onRoad.childCount);
        Near(new Vector3(2.6f, 5, 0), onRoad.GetChild(0).position);
        float top = 0f;
        for (int i = 0; i < 9; i++)
        {
            Assert.Equal(-2f * i, onRoad.GetChild(i).position.z, 3);
            top = Mathf.Max(top, onRoad.GetChild(i).position.y);
        }
        Assert.True(top > 5f && onRoad.GetChild(8).position.y < 5f);

        // A new speed lays the arcs out again; the lone coin keeps its place at the arc's start.
        Transform lone = game.mTrackPieceControl.mCurrentTrackPiece.transform.Find("jump/single");
        Assert.Equal(1, lone.childCount);
        game.mPlayerProperty.mMoveSpeed.Value = 25f;
        Near(new Vector3(0, 5, 0), lone.GetChild(0).position);
        Near(new Vector3(2.6f, 5, 0), onRoad.GetChild(0).position);

        // The road goes back to the pool two steps on, and its coins with it.
        List<Transform> coins = new List<Transform>();
        foreach (Transform coin in onRoad) coins.Add(coin);
        Assert.All(coins, coin => Assert.Equal(11001, coin.GetComponent<RoadItem>().ItemId));
        for (int i = 0; i < 3; i++) game.mTrackPieceControl.GoToNextTrack();
        Assert.All(coins, coin =>
        {
            Assert.False(coin.gameObject.activeSelf);
            Assert.Same(RoadPackage.GetPool().transform, coin.parent);
        });
        Assert.Empty(Host.Errors);
    }

    /// <summary>Road art whose path_default has its points 5 apart along z, at x.</summary>
    static GameObject Art(string name, int points, float x)
    {
        GameObject art = Host.CreatePrefab(name);
        Transform path = new GameObject("path_default").transform;
        path.SetParent(art.transform, false);
        for (int i = 0; i < points; i++)
        {
            Transform p = new GameObject("p" + i).transform;
            p.SetParent(path, false);
            p.localPosition = new Vector3(x, 0, 5f * i);
        }
        return art;
    }

    [Fact]
    public void RoadArt_BakesItsPathRelativeToThePiece_AndFindsTheNearestPoint()
    {
        // A curved road ("qux_...") is smoothed along a spline that starts on its first point. Its
        // art is turned, and each point's rotation is kept relative to the piece.
        GameObject art = Art("qux_1_prefab", 4, 1f);
        art.transform.rotation = Quaternion.Euler(0, 90, 0);
        art.transform.Find("path_default").GetChild(3).localRotation = Quaternion.Euler(30, 0, 0);
        TrackpieceDefinedData curved = new GameObject("qux_1").AddComponent<TrackpieceDefinedData>();
        curved.CreateData(art);
        Assert.Equal(7, curved.mLocalPaths.Length);
        Near(new Vector3(1, 0, 0), curved.mLocalPaths[0]);
        Near(new Vector3(1, 0, 15), curved.mLocalPaths[6]);
        Near(Quaternion.Euler(30, 0, 0) * Vector3.forward, curved.mLocalRotation[3] * Vector3.forward);

        // A name with no underscore is a plain road: its path is baked as it is, and its points
        // 0, 5 and 10 along z make the segment 5-10 the nearest to a runner at 7.
        GameObject plainArt = Art("bridge", 3, 0f);
        GameObject plain = new GameObject("bridge");
        plain.AddComponent<TrackpieceDefinedData>().CreateData(plainArt);
        Assert.Null(plainArt.transform.Find("path_default"));
        TrackPiece piece = plain.AddComponent<TrackPiece>();
        piece.InitSelf();
        int index = -1;
        Near(new Vector3(0, 0, 5), piece.GetNearestRoadPathPoint(new Vector3(0, 0, 7), ref index));
        Assert.Equal(1, index);
    }

    [Fact]
    public void PowerUp_RunsDownWithDistance_AndReportsStartAndEnd()
    {
        GameControl game = NewGame();
        PlayerProperty player = game.mPlayerProperty;
        player.mMaxMoveSpeed.Value = 20f;
        List<bool> changes = new List<bool>();
        ItemEffect magnet = player.PropMagnet;
        magnet.OnChange += changes.Add;
        int tips = 0;
        magnet.OnTipCallBack += () => tips++;

        // 41001 lasts 10 s, at top speed 200.
        magnet.SetExpireTime(41001);
        Assert.True(magnet.HasEffect);
        Assert.Equal(200f, magnet.MaxDistacne);
        magnet.Update(150f);
        Assert.Equal(0.25f, magnet.Process, 3);

        // In the run at 20 a second the last 50 are gone after 75 frames, the shield's as well; the
        // end is signalled once.
        player.Shield.SetLastDistance(41002, 50f);
        game.IsStartGame = true;
        player.mMoveSpeed.Value = 20f;
        Host.Step(70);
        Assert.True(magnet.HasEffect);
        Assert.True(Host.StepUntil(() => !magnet.HasEffect, 10));
        Assert.False(player.Shield.HasEffect);
        Assert.Equal(1, tips);
        magnet.Update(10f);
        Assert.Equal(new[] { true, false }, changes);
    }

    [Fact]
    public void ModelBones_AreFoundByName_AndTheElfFollowsThePlayer()
    {
        GameObject model = Host.CreatePrefab("LeiYi_prefab");
        Transform parent = model.transform;
        foreach (string bone in new[] { "Bip001", "Bip001 Spine1", "Bip001 HeadNub" })
        {
            Transform t = new GameObject(bone).transform;
            t.parent = parent;
            parent = t;
        }
        new GameObject("Bip001 L Toe0").transform.parent = model.transform.Find("Bip001");
        Host.RegisterAsset(ConfigElfInitData.GetByKey(33001).Model, model);

        PlayerView player = NewGame().mPlayerView;
        player.gameObject.AddComponent<LinkPointsMgr>();
        player.InitModel(33001, 330011);
        Assert.Equal("Bip001 HeadNub", LinkPointsMgr.GetLinkPoint(LinkPoints.top).name);
        Assert.Equal("Bip001 Spine1", LinkPointsMgr.GetLinkPoint().name);
        Assert.Equal("Bip001 L Toe0", LinkPointsMgr.GetLinkPoint(LinkPoints.leftFoot).name);
        Assert.Same(player.transform, LinkPointsMgr.GetLinkPoint().parent.parent.parent);

        // The elf closes mFollowSpeed × deltaTime of the gap each frame and turns as the player.
        ElfControl elf = new GameObject("elf").AddComponent<ElfControl>();
        elf.ShowElf();
        Assert.Equal("Prefabs/Elf/MiRuiSi@Fly(Clone)", elf.mElfObj.name);
        Assert.Same(elf.mElfRoot, elf.mElfObj.transform.parent);
        elf.mPlayer = player.transform;
        elf.mFollowSpeed = 6f;
        player.transform.localPosition = new Vector3(0, 0, 10);
        player.transform.localRotation = Quaternion.Euler(0, 90, 0);
        Host.Step();
        Assert.Equal(10f * 6f * Host.FrameTime, elf.transform.localPosition.z, 3);
        Host.Step(90);
        Near(new Vector3(0, 0, 10), elf.transform.localPosition);
        Near(player.transform.forward, elf.transform.forward);
        Assert.Empty(Host.Errors);
    }
}
