/*
 * Checks tareas' timing: two tasks due at 0.1 s don't run at 0.09 s, and after 0.11 s only the
 * first has run. The second runs on the next frame, and then the list is empty.
 */
using UnityEngine;
using Xunit;

public class EngineTests
{
    [Fact]
    public void TasksRunOnlyAfterTheirTimeOneAFrame()
    {
        Player.Register("Tareas", () => new GameObject("tasManager").AddComponent<tasManager_ShowWait>());
        new Game("Tareas");
        var ran = "";
        tareas.Nueva(0.1f, () => ran += "a");
        tareas.Nueva(0.1f, () => ran += "b");
        Player.Wait(0.09f);
        Assert.Equal("", ran);
        Player.Wait(0.02f);
        Assert.Equal("a", ran);
        Player.Frame();
        Assert.Equal("ab", ran);
        Assert.Empty(tareas.listaTareas);
    }
}
