using System.Collections;
using UnityEngine;
using Xunit;

/// <summary>J18 and the server: JSON round trip, posts to the stand-in server, and no server.</summary>
public class NetworkTests : ServerTest
{
    // Shaped as Hashtable2BeanTest's Aaa/Bbb: a bean with number/string arrays and an array of beans.
    public class Outer { public float id { get; set; } public string name { get; set; } public float[] ids { get; set; } public string[] names { get; set; } public Inner[] bbb { get; set; } }
    public class Inner { public int id2 { get; set; } public string name2 { get; set; } public float[] ids2 { get; set; } public string[] names2 { get; set; } }

    [Fact]
    public void BeanRoundTrip_GivesTheBeanBackWithItsValues()
    {
        Outer aaa = new Outer { id = 1.5f, name = "say \"hi\"\n粽子", ids = new[] { 0.1f, -2f }, names = new[] { "a", "b" },
            bbb = new[] { new Inner { id2 = 7, name2 = "x", ids2 = new[] { 3f }, names2 = new string[0] }, new Inner() } };

        Hashtable table = (Hashtable)MiniJSON2.jsonDecode(Hashtable2Bean.toJsonString(aaa));
        Outer bean = (Outer)Hashtable2Bean.toBean(table, typeof(Outer));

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
