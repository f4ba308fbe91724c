using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// Tutorial framework, tutorial scenes, guide-part managers, audio and scene loading.
public class GuideTests
{
    static GuideGoalContainer MakeGoals(int slots)
    {
        GameObject root = new GameObject("Goals");
        GuideGoalContainer container = root.AddComponent<GuideGoalContainer>();
        container.goals = new GuideGoal[slots];
        for (int i = 0; i < slots; i++)
        {
            GameObject go = new GameObject("Goal" + i);
            go.transform.parent = root.transform;
            GuideGoal goal = go.AddComponent<GuideGoal>();
            goal.label = new GameObject("Label").AddComponent<UILabel>();
            goal.dot = new GameObject("Dot").AddComponent<UISprite>();
            goal.mark = new GameObject("Mark").AddComponent<UISprite>();
            goal.label.transform.parent = goal.dot.transform.parent = goal.mark.transform.parent = go.transform;
            container.goals[i] = goal;
        }
        container.hideAll();
        return container;
    }

    [Fact]
    public void GoalsCountToTheirTotalAndCheckOff()
    {
        EngineLoop.Reset();
        GuideGoalContainer goals = MakeGoals(2);
        goals.addGoal("moveToPoint", "Move", 3);
        goals.addGoal("kill", "Kill the boss", 1);
        goals.addGoal("extra", "No slot left", 1);
        goals.ShowAll();
        Assert.True(goals.goals[0].gameObject.activeSelf);
        Assert.False(goals.goals[1].gameObject.activeSelf);
        goals.goals[0].showAnimEnd();                       // the slot's animation event shows the next one
        Assert.True(goals.goals[1].gameObject.activeSelf);

        Assert.Equal("Move 0/3", goals.goals[0].label.text);
        Assert.Equal("Kill the boss", goals.goals[1].label.text);
        for (int i = 0; i < 4; i++)
            goals.gainGoalOnce("moveToPoint");
        goals.gainGoalOnce("unknown");
        Assert.Equal("Move 3/3", goals.goals[0].label.text);
        Assert.True(goals.goals[0].mark.gameObject.activeSelf);
        Assert.False(goals.goals[0].dot.gameObject.activeSelf);
        Assert.False(goals.goals[1].mark.gameObject.activeSelf);

        goals.hideAll();
        Assert.False(goals.hasAnyGoal());
        Assert.False(goals.goals[0].mark.gameObject.activeSelf);
        Assert.True(goals.goals[0].dot.gameObject.activeSelf);
        EngineLoop.Reset();
    }
}
