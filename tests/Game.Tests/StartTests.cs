using UnityEngine;
using Xunit;

public class StartTests
{
    // The host's start: the root object loads the tables and shows the server list with its one
    // server (the stand-in's row of the server table) and that server's status.
    [Fact]
    public void TheStartShowsTheServerListWithItsServer()
    {
        EngineLoop.Reset();
        new GameObject("GameWorld").AddComponent<ssGame>();
        EngineLoop.Frames(5);
        GameObject item = EngineLoop.FindByPath("UIRoot/UIServerList(Clone)/grid/itemPrefab(Clone)");
        Assert.NotNull(item);
        Assert.Equal("Local test server", item.transform.Find("lblName").GetComponent<UILabel>().text);
        Assert.Equal("ServerStatus_1", item.transform.Find("sprStatus").GetComponent<UISprite>().spriteName);
        Assert.Single(EngineLoop.FindByPath("UIRoot/UIServerList(Clone)/grid").GetComponentsInChildren<UILabel>());
        EngineLoop.Reset();
    }
}
