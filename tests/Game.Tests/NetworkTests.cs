/*
 * Checks the JSON helpers: one test captures what a component writes to Console when stepped, the
 * other round-trips strings through MiniJSON2 encode and decode.
 */
using System;
using System.Collections;
using System.IO;
using System.Text.Json.Nodes;
using UnityEngine;
using Xunit;

/// <summary>The JSON bean round trip.</summary>
public class NetworkTests : HostTest
{
    [Fact]
    public void BeanRoundTrip_LogsTheBeanAsJson()
    {
        StringWriter log = new StringWriter();
        TextWriter console = Console.Out;
        // Console is restored in finally, so a failing step does not leave later tests writing
        // into this log.
        Console.SetOut(log);
        try
        {
            new GameObject("test").AddComponent<Hashtable2BeanTest>();
            Host.Step();
        }
        finally { Console.SetOut(console); }

        // One Aaa with its defaults and one blank Bbb; the keys come in any order.
        JsonNode expected = JsonNode.Parse("{\"id\":0,\"name\":null,\"ids\":null,\"names\":null,\"bbb\":[{\"id2\":0,\"name2\":null,\"ids2\":null,\"names2\":null}]}");
        // DeepEquals ignores key order; the raw log is the failure message.
        Assert.True(JsonNode.DeepEquals(expected, JsonNode.Parse(log.ToString())), log.ToString());
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void Json_KeepsEscapedText_AndRefusesTrailingText()
    {
        string text = "a\"b\\c\nd\u0001";
        Hashtable mail = (Hashtable)MiniJSON2.jsonDecode(MiniJSON2.jsonEncode(new Hashtable { { "content", text } }));
        Assert.Equal(text, mail["content"]);
        Assert.Equal("\u65b0", MiniJSON2.jsonDecode("\"\\u65b0\""));
        // Text after a complete value makes the whole decode return null.
        Assert.Null(MiniJSON2.jsonDecode("{} x"));
    }
}
