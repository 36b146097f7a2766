/*
 * xUnit tests that step the scene from Program.BuildScene through Scene.Frame with chosen keys
 * held, then check clouds, the turtle and the player's running and jumping. xUnit makes a new
 * instance per test, so the constructor rebuilds the scene each time.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SceneTests
{
    public SceneTests() => Program.BuildScene();

    static T Find<T>() => Scene.All<T>().First();

    /// <summary>
    /// The same keys stay held for every frame, so GetKeyDown is true only in the first of them.
    /// </summary>
    static void Frames(int count, params KeyCode[] keys)
    {
        while (count-- > 0)
            Scene.Frame(keys);
    }

    [Fact]
    public void CloudsFillTheSkyAndDriftLeft()
    {
        Scene.Frame();
        // Clouds made during a frame miss that frame's script snapshot. Their positions are
        // therefore read before they first run, which happens in the next Frame.
        var spawned = Scene.All<CloudScript>().Select(c => (c, c.transform.position)).ToList();
        Scene.Frame();
        Assert.Equal(3, spawned.Count);
        foreach (var (cloud, at) in spawned)
        {
            Assert.True(at.x is >= -5 and <= 5 && at.y is >= 2 and <= 4 && cloud.CloudSpeed is >= 0.5f and <= 1);
            Assert.Contains(cloud.GetComponent<SpriteRenderer>().sprite, cloud.SpritesList);
            // One Update should move x left by CloudSpeed × deltaTime, for example 0.75 × 0.02 =
            // 0.015, checked to five decimal places.
            Assert.Equal(at.x - cloud.CloudSpeed * Time.deltaTime, cloud.transform.position.x, 5);
        }
    }

    [Fact]
    public void TurtleWalksAtSpeed()
    {
        Frames(2);
        Assert.Equal(-2 * Time.deltaTime, Find<TurtleScript>().transform.position.x, 5);
    }

    [Fact]
    public void PlayerRunsTurnsAndStops()
    {
        var player = Find<PlayerInput>();
        Frames(30, KeyCode.D);
        Assert.True(player.Speed is >= 3 and <= 3.2f && player.transform.localScale.x == 1);
        Frames(60, KeyCode.A);
        Assert.True(player.transform.localScale.x == -1 && Find<Animator>().Parameters["Speed"].Equals(-player.Speed));
        Frames(20);
        Assert.True(player.Speed == 0 && player.transform.localScale.x == -1);
    }

    [Fact]
    public void PlayerJumpsFallsAndLands()
    {
        var animator = Find<Animator>();
        Scene.Frame(KeyCode.Space);
        Assert.True(animator.GetBool("Jumping"));
        // This empty frame releases Space, so the next Space counts as a new press.
        Scene.Frame();
        Scene.Frame(KeyCode.Space);
        Assert.True(Find<Rigidbody2D>().velocity.y < 5);
        Frames(30);
        Assert.True(animator.GetBool("Falling") && !animator.GetBool("Jumping"));
        Frames(30);
        Assert.True(animator.GetBool("Landing") && !animator.GetBool("Falling"));
    }
}
