/*
 * Builds the scene in the stub engine: tagged platforms and spikes, a canvas with the timer and
 * its Text, Blueman with a Feet child carrying the ground and death scripts, and a bird with its
 * spawner. Constructing a Level wipes the static scene, clock and input, so only the newest
 * Level's objects take part in later frames.
 */
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

// The editor's part: opens the scene anew and builds the level with the real scripts.
public class Level
{
    public GameObject[] Platforms = new GameObject[5];
    public GameObject Spikes, Blueman, Feet, BirdObject;
    public Text Stopwatch;

    public Level()
    {
        Time.Reset();
        // Names run from Platform1 to Platform5, so Platforms[0] is Platform1.
        for (int i = 0; i < 5; i++) Platforms[i] = Solid("Platform" + (i + 1), "Platform");
        Spikes = Solid("Spikes", "Spikes");
        var canvas = new GameObject("Canvas");
        Stopwatch = canvas.AddComponent<Text>();
        // The timer's Stopwatch field is non-public, so reflection fills it. If the field is
        // renamed, GetField gives null and SetValue throws.
        typeof(TheTimer).GetField("Stopwatch", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(canvas.AddComponent<TheTimer>(), Stopwatch);
        Blueman = new GameObject("Blueman");
        Blueman.transform.position = new Vector3(-15, -12, 0);
        Blueman.AddComponent<Rigidbody2D>();
        Blueman.AddComponent<MovementBoi>().Blueman = Blueman;
        Feet = Solid("Feet", null);
        // Only the parent link is set: Feet keeps its own default position and gets its contacts
        // through Touch.
        Feet.transform.parent = Blueman.transform;
        Feet.AddComponent<Grounded>();
        Feet.AddComponent<Death>();
        BirdObject = Solid("Bird", null);
        BirdObject.transform.position = new Vector3(30, 0, 0);
        BirdObject.AddComponent<Rigidbody2D>();
        var bird = BirdObject.AddComponent<Bird>();
        (bird.Platform1, bird.Platform2, bird.Platform3, bird.Platform4, bird.Platform5) = (Platforms[0], Platforms[1], Platforms[2], Platforms[3], Platforms[4]);
        var spawner = new GameObject("Spawner");
        spawner.transform.position = new Vector3(30, 0, 0);
        spawner.AddComponent<EnemySpawn>().enemy = BirdObject;
    }

    static GameObject Solid(string name, string tag) => new GameObject(name) { tag = tag }.AddComponent<Collider2D>().gameObject;

    // Hands Blueman's child collider a contact, as the engine's physics would.
    public void Touch(GameObject other, bool enter) => Feet.SendMessage(enter ? "OnCollisionEnter2D" : "OnCollisionExit2D", new Collision2D(other.GetComponent<Collider2D>()));
}
