using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>The boss's attacks on the lanes, and the run's camera.</summary>
public class BossCameraTests : HostTest
{
    static void Near(Vector3 expected, Vector3 actual, float within = 1e-3f)
    {
        Assert.True(Vector3.Distance(expected, actual) < within, "expected " + expected + ", got " + actual);
    }

    static bool Pooled(Component item)
    {
        return item.transform.parent == BossPool.Instance.transform && !item.gameObject.activeSelf;
    }

    [Fact]
    public void BossAttacks_WarnOnALane_HitOnlyThatLane_AndGoBackToThePool()
    {
        PlayerView player = new GameObject("GameControl").AddComponent<GameControl>().mPlayerView;
        BossManager boss = new GameObject("BossManager").AddComponent<BossManager>();
        boss.mBossBehaviour.transform.position = new Vector3(0, 5, 30);

        // The marker starts on the left lane (x -2.6 here), bounces across all three lanes for
        // 1.5s, waits on the right lane 2.5 ahead, then slides in and calls back as it nears.
        BossWarningItem warn = new GameObject("warn").AddComponent<BossWarningItem>();
        bool warned = false;
        float life = warn.Init(eTrack_X_State.Left, eTrack_X_State.Right, 1, 20001, 2.5f, () => warned = true);
        Assert.Equal(1.5f + 0.8f + 2.5f / 6f, life, 3);
        float minX = 0f, maxX = 0f;
        for (int i = 0; i < 45; i++)
        {
            Host.Step();
            minX = Mathf.Min(minX, warn.transform.position.x);
            maxX = Mathf.Max(maxX, warn.transform.position.x);
        }
        Assert.True(minX < -2f && maxX > 2f && minX > -2.7f && maxX < 2.7f);
        Assert.True(Host.StepUntil(() => warned, 120));
        Vector3 landed = warn.transform.position;
        Assert.Equal(2.6f, landed.x, 3);
        Assert.True(landed.z > 0f && landed.z < 2.5f);

        // Following the player for 1s, the marker fires once, 0.3s before the end.
        int fired = 0;
        warn.InitFollowerPlayer(1f, boss.mBossBehaviour.mBossFireTrans, 20001, () => fired++, 0.3f);
        Assert.Contains(boss.mBossBehaviour.mAni.GetComponentsInChildren<Transform>(true), t => t.name == "Prefabs/Effect/LeiYi_Blackly_skill02_xuli(Clone)");
        Host.Step(40);
        Assert.Equal(1, fired);
        warn.Clear();
        Assert.True(Pooled(warn));

        // The player is on the right lane. A missile aimed at the middle lane misses; a bolt on the
        // right lane hits, and the screen flashes.
        player.mTrack_X_State = eTrack_X_State.Right;
        BaseInGameUI hud = UIMgr.Get<BaseInGameUI>(UIPage.BaseInGameUI);
        hud.mGamePlayPage.gameObject.SetActive(false); // only the boss part of the in-run screen is looked at
        hud.gameObject.SetActive(true);
        TweenAlpha flash = hud.mBossGameUI.GetComponentInChildren<TweenAlpha>();
        Assert.True(Host.StepUntil(() => !flash.enabled, 60));
        List<bool> hits = new List<bool>();
        BossFireMissileItem missile = new GameObject("missile").AddComponent<BossFireMissileItem>();
        missile.Init(20001, boss.mBossBehaviour.mBossFireTrans, eTrack_X_State.Center, warn.transform, 0.5f, (id, hit) => hits.Add(hit), null);
        missile.FireMissiling();
        Assert.Equal("Fly", boss.mBossBehaviour.mAni.playing);
        Assert.True(Host.StepUntil(() => Pooled(missile), 60));
        Assert.Equal(new[] { false }, hits);
        Assert.False(flash.enabled);

        // The bolt from its prefab, which files it under its own type; Clear pools it with that type.
        GameObject boltArt = Resources.Load(AndroidAdManager.GetEnumDes(eBossItemType.BossFireLightingItem)) as GameObject;
        BossFireLightingItem bolt = (Object.Instantiate(boltArt) as GameObject).GetComponent<BossFireLightingItem>();
        FieldInfo boltType = typeof(BossFireLightingItem).GetField("mBossItemType", BindingFlags.NonPublic | BindingFlags.Instance);
        bolt.Init(20001, boss.mBossBehaviour.mBossFireTrans, eTrack_X_State.Right, warn.transform, 0.6f, 0.3f, (id, hit) => hits.Add(hit), b => b.Clear());
        bolt.FireLighting();
        Assert.Equal(new[] { false, true }, hits);
        Assert.True(flash.enabled);
        // The marker goes while the beam is drawn: the beam keeps its last end and the bolt still ends.
        Host.Step();
        Object.Destroy(warn.gameObject);
        Assert.True(Host.StepUntil(() => Pooled(bolt), 30));
        Assert.Equal(eBossItemType.BossFireLightingItem, boltType.GetValue(bolt));

        // The scope breaks after its clicks.
        BossScopeItem scope = new GameObject("scope").AddComponent<BossScopeItem>();
        scope.Init(s => s.Clear());
        scope.OnClickItem();
        Assert.False(Pooled(scope));
        scope.OnClickItem();
        Assert.True(Pooled(scope));

        // The player's missile flies to the point on the boss, calls back, then goes to the pool.
        PlayerFireMissileItem shot = new GameObject("shot").AddComponent<PlayerFireMissileItem>();
        bool reached = false;
        shot.Init(() => reached = true, Vector3.zero);
        Assert.True(Host.StepUntil(() => reached, 30));
        Near(new Vector3(0, 5, 30), shot.transform.position, 1f);
        Assert.True(Host.StepUntil(() => Pooled(shot), 30));
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void Camera_FollowsFromBehind_Shakes_TurnsGrayOnDeath_AndPlaysItsMoves()
    {
        new GameObject("GameControl").AddComponent<GameControl>();
        // The scene's camera: engine camera, grayscale effect and GameCamera on one object.
        GameObject go = new GameObject("Main Camera");
        go.tag = "MainCamera";
        go.AddComponent<Camera>();
        CameraRenderTexture gray = go.AddComponent<CameraRenderTexture>();
        GameCamera cam = go.AddComponent<GameCamera>();
        cam.mZDistance = 6f;
        cam.mHDistance = 4f;
        cam.mRotationSpeed = 5f;
        Transform target = new GameObject("follow").transform;
        cam.mFollowTrans = target;
        // The scene runs (the effect's Start turns it off) before the run starts the camera.
        Host.Step();
        cam.Init();
        Host.Step();
        Vector3 rest = new Vector3(0, 4, -6);
        Near(rest, go.transform.position);
        Near(new Vector3(0, -4, 6).normalized, go.transform.forward);

        target.position = new Vector3(1, 0, 10);
        Host.Step();
        Near(new Vector3(1, 4, 4), go.transform.position);
        target.position = Vector3.zero;
        Host.Step();

        // A shake jolts the camera off its pose for 0.3s, then it settles back.
        EventMgr.Broadcast(eEventType.cameraShake);
        float moved = 0f;
        for (int i = 0; i < 12; i++)
        {
            Host.Step();
            moved = Mathf.Max(moved, Vector3.Distance(rest, go.transform.position));
        }
        Assert.True(moved > 0.01f);
        Near(rest, go.transform.position);

        // Death fades the picture to gray, and a roll of -10 (read back as 350) eases back the short
        // way; revival turns the effect off.
        cam.RotationSelf(-10f, false);
        Host.Step(20);
        Assert.Equal(350f, go.transform.localEulerAngles.z, 1);
        EventMgr.Broadcast(eEventType.playerDeath);
        float widest = 0f;
        for (int i = 0; i < 20; i++)
        {
            Host.Step();
            widest = Mathf.Max(widest, Mathf.Min(go.transform.localEulerAngles.z, 360f - go.transform.localEulerAngles.z));
        }
        Assert.True(widest < 10.5f, "rolled " + widest);
        Assert.True(gray.enabled);
        Assert.Equal(1f, gray.grayScaleAmount);
        EventMgr.Broadcast(eEventType.playerRevive);
        Assert.False(gray.enabled);

        // A scripted move, relative to the player (at the origin): through (3,2,-4) to (3,1,0),
        // then back to where the camera was, and the follow takes over again.
        CameraAnimRoot root = new GameObject("CameraAnimRoot").AddComponent<CameraAnimRoot>();
        CameraAnim anim = new GameObject("walkWallLeft").AddComponent<CameraAnim>();
        anim.transform.parent = root.transform;
        anim.mLerpLookTime = 0.5f;
        foreach (Vector3 end in new[] { new Vector3(3, 2, -4), new Vector3(3, 1, 0) })
        {
            CameraAnimData data = new CameraAnimData();
            data.mRelativekEndPos = end;
            data.mNeedTime = 0.5f;
            anim.mCameraAnimDatas.Add(data);
        }
        EventMgr<string>.Broadcast(eEventType.cameraPlayAnim, "walkWallLeft");
        float nearFirst = float.MaxValue;
        for (int i = 0; i < 40; i++)
        {
            Host.Step();
            nearFirst = Mathf.Min(nearFirst, Vector3.Distance(new Vector3(3, 2, -4), go.transform.position));
        }
        Assert.True(nearFirst < 0.5f);
        Near(new Vector3(3, 1, 0), go.transform.position);

        EventMgr<float, bool>.Broadcast(eEventType.cameraEndAnim, 1f, true);
        Host.Step(40);
        Near(rest, go.transform.position, 0.1f);
        target.position = new Vector3(0, 0, 5);
        Host.Step();
        Near(new Vector3(0, 4, -1), go.transform.position, 0.1f);

        // Played back with an end call of its own, the move makes that call once.
        EventMgr<string>.Broadcast(eEventType.cameraPlayAnim, "walkWallLeft");
        Host.Step(40);
        int ended = 0;
        anim.PlayBack(1f, () => ended++);
        Host.Step(60);
        Assert.Equal(1, ended);
        Assert.Empty(Host.Errors);
    }
}
