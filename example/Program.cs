// Does the engine's and the editor's part.
using System;
using System.Linq;
using UnityEngine;

// Each console line runs one frame, then prints every script's transform and the first Animator's
// parameters. The loop stops at the end of input.
BuildScene();
for (string line; (line = Console.ReadLine()) != null;)
{
    // A key is held when a space-separated word on the line matches its name exactly. So "D Space"
    // holds D and Space, while "d" holds nothing.
    Scene.Frame(Enum.GetValues<KeyCode>().Where(key => line.Split().Contains($"{key}")).ToArray());
    foreach (var script in Scene.All<MonoBehaviour>())
        Console.WriteLine($"{script.GetType().Name}: {script.transform}");
    Console.WriteLine(string.Join(", ", Scene.All<Animator>().First().Parameters));
}

public partial class Program
{
    public static void BuildScene()
    {
        var prefab = new GameObject();
        // The prefab's constructor has just added it to Scene.Objects, so clearing now leaves it
        // out of the scene. It is only copied, never updated.
        Scene.Objects.Clear(); // the last scene and the prefab
        prefab.AddComponent<SpriteRenderer>();
        var cloud = prefab.AddComponent<CloudScript>();
        (cloud.SpritesList, cloud.CloudSpeed, cloud.CloudSpeedVariation) = (new Sprite[] { new(), new() }, 0.5f, 0.5f);
        var sky = new GameObject().AddComponent<CloudGeneratorScript>();
        (sky.CloudPrefab, sky.StartClouds, sky.CloudFloor, sky.CloudCeiling) = (prefab, 3, 2, 4);
        var player = new GameObject();
        player.AddComponent<Rigidbody2D>();
        player.AddComponent<Animator>();
        var input = player.AddComponent<PlayerInput>();
        (input.MaxSpeed, input.Acceleration, input.Drag) = (3, 10, 20);
        // With Speed -1, the tests expect this object at x = -2 × 0.02 = -0.04 after two frames.
        new GameObject().AddComponent<TurtleScript>().Speed = -1;
    }
}
