using System.Collections;
using UnityEngine;
using Xunit;

/// <summary>J18 and the server: JSON round trip, posts to the stand-in server, and no server.</summary>
public class NetworkTests : ServerTest
{
    [Fact]
    public void BeanRoundTrip_GivesTheBeanBackWithItsValues()
    {
        new GameObject("test").AddComponent<Hashtable2BeanTest>();
        Host.Step();
        Assert.Empty(Host.Errors);

        Aaa aaa = new Aaa { id = 1.5f, name = "say \"hi\"\n粽子", ids = new[] { 0.1f, -2f }, names = new[] { "a", "b" },
            bbb = new[] { new Bbb { id2 = 7, name2 = "x", ids2 = new[] { 3f }, names2 = new string[0] }, new Bbb() } };

        Hashtable table = (Hashtable)MiniJSON2.jsonDecode(Hashtable2Bean.toJsonString(aaa));
        Aaa bean = (Aaa)Hashtable2Bean.toBean(table, typeof(Aaa));

        Assert.Equal(1.5f, bean.id);
        Assert.Equal(aaa.name, bean.name);
        Assert.Equal(aaa.ids, bean.ids);
        Assert.Equal(aaa.names, bean.names);
        Assert.Equal(2, bean.bbb.Length);
        Assert.Equal(7, bean.bbb[0].id2);
        Assert.Equal("x", bean.bbb[0].name2);
        Assert.Equal(new[] { 3f }, bean.bbb[0].ids2);
        Assert.Empty(bean.bbb[0].names2);
        Assert.Null(bean.bbb[1].name2);
        Assert.Null(bean.bbb[1].ids2);
    }

    static Hashtable Post(string route, Hashtable data)
    {
        Hashtable answer = null;
        bool called = false;
        DatacontrollerMgr.shareInstance().PostMessage(route, delegate (Hashtable ht) { answer = ht; called = true; }, data, false);
        Assert.True(Host.StepUntil(() => called));
        return answer;
    }

    [Fact]
    public void Post_ReachesTheServer_AndCallsBackWithItsAnswer()
    {
        Hashtable request = new Hashtable { { "uid", "100001" }, { "cdkey", "RUNNER2018" } };

        Hashtable answer = Post("common/cdkey", request);
        Assert.Equal("0", answer["error_code"].ToString());
        ArrayList list = (ArrayList)((Hashtable)answer["data"])["list"];
        Assert.Equal(2, list.Count);
        Assert.Equal(11001.0, ((Hashtable)list[0])["goodsid"]);

        // The key is spent on the server: the same post now answers "already used".
        Assert.Equal("14002", Post("common/cdkey", request)["error_code"].ToString());
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void Post_WithNoServer_CallsBackWithNull()
    {
        Server.Stop();
        PointGameAtFreePort();
        bool called = false;
        Hashtable answer = new Hashtable();
        DatacontrollerMgr.shareInstance().PostMessage("message/number", delegate (Hashtable ht) { answer = ht; called = true; }, new Hashtable { { "uid", "100001" } }, false, 12f);

        Assert.True(Host.StepUntil(() => called));
        Assert.Null(answer);
    }
}
