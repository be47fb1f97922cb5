/*
 * Runs a scripted play-through: contacts and keys are set between runs of frames, and each run
 * prints the time, Blueman's position, the timer text and every bird.
 */
using System.Linq;
using UnityEngine;

// Plays the level in frames of 0.02 s, as the editor would, printing the state after each step.
var level = new Level();
void Play(float seconds, string step)
{
    // Subtracting 0.5 guards the frame count against float error: 2.5 s gives 124.5, so 125 frames
    // run, and 0.02 s gives one.
    for (int i = 0; i < seconds / 0.02f - 0.5f; i++) Time.Frame(0.02f);
    var birds = string.Join(" ", Object.FindObjectsOfType<Bird>().Select(b => b.transform.position));
    System.Console.WriteLine($"{step}: time {Time.time:0.00}, Blueman {level.Blueman.transform.position}, timer {level.Stopwatch.text}, birds {birds}");
}

Play(0.02f, "first frame");
level.Touch(level.Platforms[0], true);
Input.axes["Horizontal"] = 1;
Play(2.5f, "ran right on Platform1");
Input.axes["Horizontal"] = 0;
Input.pressed.Add("Jump");
Play(0.02f, "jumped");
level.Touch(level.Platforms[0], false);
Input.pressed.Add("Jump");
Play(0.02f, "Jump in the air: nothing");
level.Touch(level.Spikes, true);
Play(0.02f, "touched the spikes");
level.Touch(level.Spikes, false);
Play(0.5f, "left them, the timer counts again");
Play(1, "a second more");
