/*
 * Checks the scripts through the stub engine. Each test gets a fresh Level from the field
 * initializer and one started frame from the constructor, then plays 0.02 s frames.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// One class, as the scene is static: each test opens a new level and plays one frame.
public class GameTests
{
    readonly Level level = new();
    public GameTests() => Play(1);
    static void Play(int frames) { for (int i = 0; i < frames; i++) Time.Frame(0.02f); }
    Vector3 Position => level.Blueman.transform.position;

    [Fact]
    public void RunMovesBluemanByAxisTimesSpeed()
    {
        Input.axes["Horizontal"] = -0.5f;
        Play(50);
        // Only the 50 frames after the axis is set move him: 50 × 0.02 s × 0.5 × 5 = 2.5, so x
        // ends at -17.5.
        Assert.Equal(-15 - 0.5f * 5 * 1, Position.x, 2);
    }

    [Fact]
    public void JumpGivesImpulseOnlyWhileGrounded()
    {
        var body = level.Blueman.GetComponent<Rigidbody2D>();
        void Jump(float expected) { Input.pressed.Add("Jump"); Play(1); Assert.Equal(expected, body.velocity.y); }
        Jump(0);
        level.Touch(level.Platforms[2], true);
        Jump(40);
        level.Touch(level.Platforms[2], false);
        // Still 40, not 80: off the platform no second impulse is added, and the stub body has no
        // gravity to lower it.
        Jump(40);
    }

    [Fact]
    public void SpikesSendBluemanToStartAndRestartTimer()
    {
        var away = new Vector3(3, 4, 0);
        level.Touch(level.Platforms[0], true);
        level.Blueman.transform.position = away;
        Play(60);
        Assert.Equal(away, Position);
        level.Touch(level.Spikes, true);
        Play(1);
        Assert.Equal(new Vector3(-15, -12, 0), Position);
        level.Touch(level.Spikes, false);
        level.Blueman.transform.position = away;
        Play(50);
        // The fifty frames are 1 s since leaving the spikes, while the clock reads 2.24 s, so "1"
        // shows the timer restarted.
        Assert.Equal((away, "1"), (Position, level.Stopwatch.text));
    }

    [Fact]
    public void TimerWritesWholeSeconds()
    {
        Play(60);
        Assert.Equal("1", level.Stopwatch.text);
        Play(50);
        Assert.Equal("2", level.Stopwatch.text);
    }

    [Fact]
    public void SpawnerSendsOneBirdPerSpawnRateAtItsX()
    {
        var spawned = new List<Bird>();
        // A clone made during Update is missing from that frame's array of moved bodies, so it is
        // seen at x 30 in the check after it appears. 250 frames are 5 s.
        for (int i = 0; i < 250; i++, Play(1)) spawned.AddRange(Object.FindObjectsOfType<Bird>().Where(b => b.transform.position.x == 30));
        Assert.Equal(3, spawned.Count);
        Assert.All(spawned, b => Assert.InRange(b.transform.position.y, -12, 16));
    }

    [Fact]
    public void BirdFliesLeftThroughItsPlatforms()
    {
        var bird = level.BirdObject;
        Assert.Equal(new Vector2(-40, 0), bird.GetComponent<Rigidbody2D>().velocity);
        Assert.All(level.Platforms, p => Assert.True(Physics2D.GetIgnoreCollision(p.GetComponent<Collider2D>(), bird.GetComponent<Collider2D>())));
    }
}
