/*
 * Steps the scene through Host.Run and checks the cut-scene timeline in both modes, which object
 * the probe renames, and which ENV survives scene loads.
 */
using UnityEngine;
using Xunit;

// One class: the tests share the stand-in's clock and scene, so they run one at a time.
public class ScriptTests
{
    /// <summary>
    /// With the ghost, AfterBurn fires 17.5 s and AfterPain 23.5 s after start; without it,
    /// AfterPain never fires, so painAt stays 0.
    /// </summary>
    [Theory]
    [InlineData(true, 17.5f, 23.5f)]
    [InlineData(false, 19.5f, 0f)]
    public void CutSceneTimelineEndsInPlayTheGameAgain(bool ghost, float afterBurn, float afterPain)
    {
        var (manager, _) = Example.BuildScene(ghost, false);
        RenderSettings.fog = true;
        // Times are measured from start because the clock carries over from earlier tests.
        float start = Time.time, burnAt = 0, painAt = 0;
        manager.AfterBurn.AddListener(() => burnAt = Time.time - start);
        manager.AfterPain.AddListener(() => painAt = Time.time - start);
        Host.Run(0.75f);
        Assert.False(manager.RealPlayer.activeSelf);
        Assert.True(manager._CS_object.activeSelf);
        // The run ends 0.75 s past the expected AfterBurn time, for example at 18.25 s in the
        // ghost case.
        Host.Run(afterBurn);
        Assert.Equal(afterBurn, burnAt);
        Assert.Equal("HumanoidIdle", manager._player.GetComponent<Animator>().state);
        Assert.False(manager._player.activeSelf);
        Assert.True(manager._go_PlayerAfterBurn.activeSelf);
        Assert.Equal(ghost, manager.ChurailPainFullDeath.activeSelf);
        Host.Run(10f);
        Assert.Equal(afterPain, painAt);
        Assert.True(manager.RealPlayer.activeSelf && manager.gameQabar1.activeSelf);
        Assert.False(manager._CS_object.activeSelf || manager._khudiHwiQabar.activeSelf || RenderSettings.fog);
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void ColliderRenamesOnlyTheOther(bool rename)
    {
        var (_, probe) = Example.BuildScene(false, rename);
        var log = new System.IO.StringWriter();
        // Debug.Log writes to the console, so capturing it lets the test see the probe's log line.
        System.Console.SetOut(log);
        var other = Example.Touch(probe);
        Assert.Contains("OnTriggerEnter : Other", log.ToString());
        Assert.Equal(rename ? "YeHai" : "Other", other.name);
        Assert.Equal("ColliderKonsaHai", probe.gameObject.name);
    }

    [Fact]
    public void FirstEnvOutlivesTheScene()
    {
        Example.NextScene();
        // Whatever ENV.instanc is after one load must still be in the scene and current after
        // another, while the newly made ENV is dropped.
        var first = ENV.instanc;
        var second = Example.NextScene();
        Assert.Contains(first, Host.Scene);
        Assert.Same(first, ENV.instanc);
        Assert.DoesNotContain(second.gameObject, Host.Scene);
    }
}
