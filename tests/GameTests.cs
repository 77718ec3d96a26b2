/*
 * Both tests build a scene, advance it with Game.Drive at fifty steps per second, and check
 * positions looked up by tag through At and state on the player's components.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests
{
    static Vector3[] At(string tag)
    {
        return Engine.objects.Where(o => o.tag == tag).Select(o => o.transform.position).ToArray();
    }

    [Fact]
    public void CarChangesLanesAndABarrierShowsTheCaution()
    {
        // Loads the road directly; Engine.objects[1] is the player because Road adds it second.
        Game.Load(1);
        PlayerMovement player = Engine.objects[1].GetComponent<PlayerMovement>();
        Game.Drive(0.2f, KeyCode.LeftAlt);
        Game.Drive(2.82f, KeyCode.AltGr);
        Assert.True(player.caution.enabled && player.GetComponent<AudioSource>().isPlaying && player.GetComponent<Animator>().lastTrigger == "Right");
        Assert.DoesNotContain(At("Barrier"), p => p.x == 3);
        Game.Drive(0.02f, KeyCode.AltGr);
        // These drives last 1, 26, 26 and 85 steps, each pressing LeftAlt once.
        foreach (float seconds in new[] { 0.02f, 0.52f, 0.52f, 1.7f })
            Game.Drive(seconds, KeyCode.LeftAlt);
        Assert.Equal((-3f, "Left"), (player.transform.position.x, player.GetComponent<Animator>().lastTrigger));
        Assert.True(player.caution.enabled);
        Game.Drive(0.6f);
        Assert.False(player.caution.enabled);
    }

    [Fact]
    public void MenuLoadsTheRoadThatScrollsAndSpawnsBarriers()
    {
        Game.Load(0);
        Engine.objects[0].GetComponent<Scenes>().SceneLoader(1);
        Game.Drive(0.02f);
        // After one step the barriers sit at the Spawner and SpawnPoint positions set in Road.
        Assert.Equal(new Vector3[] { new(0, 0, 40), new(3, 0, 30) }, At("Barrier"));
        Game.Drive(3.1f);
        Assert.Equal(3, At("Barrier").Length);
        Assert.Equal(118.8f, At("Road")[0].z, 1);
        Assert.Equal(308.6f, At("Ditch")[0].z, 1);
        Game.Drive(2);
        Assert.DoesNotContain(At("Barrier"), p => p.x == 3);
        // Loading the menu replaces objects[0], so Scenes is fetched again; the menu holds one
        // object.
        Engine.objects[0].GetComponent<Scenes>().SceneLoader(0);
        Engine.objects[0].GetComponent<Scenes>().Exit();
        Assert.True(Application.hasQuit && Engine.objects.Count == 1);
    }
}
