using UnityEngine;
using Xunit;

public class StartTests
{
    [Fact]
    public void HostStartRunsTheRootObject()
    {
        EngineLoop.Reset();
        new GameObject("GameWorld").AddComponent<ssGame>();
        EngineLoop.Frames(3);
        Assert.NotNull(ssGame.Instance);
        Assert.True(Interface.GameRunning);
        Assert.Same(ssGame.Instance.gameObject, EngineLoop.FindByPath("GameWorld"));
        EngineLoop.Reset();
        Assert.Null(ssGame.Instance);
    }
}
