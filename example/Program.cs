// Does the Unity player's part: builds the scene the scripts expect, then runs a one-second frame a typed line.
using System;
using System.Linq;
using UnityEngine;
using static System.Console;
using static UnityEngine.MonoBehaviour;

public class Program
{
    public static void Main()
    {
        // Main resets the static behaviour list and the clock, so that each test run in the same
        // process starts from an empty scene at time zero.
        All.Clear();
        Clock = 0;
        AudioScript sound = new GameObject().AddComponent<AudioScript>();
        sound.Fire = sound.gameObject.AddComponent<AudioSource>();
        GameObject fighter = new();
        CapsuleCollider capsule = fighter.AddComponent<CapsuleCollider>();
        Rigidbody body = fighter.AddComponent<Rigidbody>();
        Animator anim = fighter.AddComponent<Animator>();
        PlayerScript player = fighter.AddComponent<PlayerScript>();
        // This bullet object is only a template, but its BulletScript still joins
        // MonoBehaviour.All, which is why shots subtracts one below.
        player.Bullet = new GameObject();
        player.Bullet.AddComponent<Rigidbody>();
        player.Bullet.AddComponent<BulletScript>();
        player.BlunderBuss = new GameObject();
        player.aimLine = new GameObject().AddComponent<LineRenderer>();
        // FighterMasterScript must be added after PlayerScript, because the stub runs its Awake
        // inside AddComponent. Added earlier, it would find no player and leave Global.Fighters
        // empty.
        new GameObject().AddComponent<FighterMasterScript>();
        QuarterWallScript wall = new GameObject().AddComponent<QuarterWallScript>();
        wall.Door = new GameObject();
        wall.startLight = new GameObject();
        wall.playerLight = new GameObject();
        Light light = wall.startLight.AddComponent<Light>();
        wall.startLight.SetActive(false);
        wall.playerLight.SetActive(false);
        // Each typed line is one one-second frame, and the loop ends at end of input.
        while (ReadLine() is string line) {
            string[] words = line.Split(' ');
            // Keys and mouse are cleared on every line, so a key counts as held only on lines that
            // name it again.
            Input.Keys.Clear();
            Input.MouseX = 0;
            foreach (string word in words) {
                // Numbers set the mouse value, with the last number winning. Other words must
                // match a KeyCode name exactly, and unknown words are ignored.
                if (float.TryParse(word, out float x)) {
                    Input.MouseX = x;
                } else if (Enum.TryParse(word, out KeyCode key)) {
                    Input.Keys.Add(key);
                }
            }
            // The wall words act after this frame's updates but before printing, so the printed
            // line already shows StartSequence's direct effects.
            Frame(1);
            if (words.Contains("wall")) {
                wall.StartSequence(false);
            }
            if (words.Contains("playerwall")) {
                wall.StartSequence(true);
            }
            WriteLine($"t={Clock} {string.Join(" ", anim.bools)} height={capsule.height} torque={body.torque} aim={player.aimLine.positions[1]}"
                + $" shots={All.OfType<BulletScript>().Count() - 1} light={light.color} lit={wall.startLight.activeSelf} player={wall.playerLight.activeSelf} door={wall.Door.activeSelf}");
        }
    }
}
