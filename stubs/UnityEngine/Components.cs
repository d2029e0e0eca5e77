// Stand-in for the Unity components that the scripts use: Rigidbody, Collider, Collision,
// Animator, AudioSource, TextMesh. Nothing is simulated, drawn or heard: they keep their state,
// and AudioSource prints a line for each Play and Stop.
using System;

namespace UnityEngine
{
    public class Rigidbody : Component
    {
        public Vector3 velocity;
    }

    public class Collider : Component
    {
        public bool enabled = true;
    }

    /// <summary>What OnCollisionEnter receives.</summary>
    public class Collision
    {
    }

    public class Animator : Behaviour
    {
        /// <summary>The state last played.</summary>
        public string state { get; private set; }

        public void Play(string stateName)
        {
            state = stateName;
        }
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
            Console.WriteLine("AudioSource " + name + ": Play");
        }

        public void Stop()
        {
            isPlaying = false;
            Console.WriteLine("AudioSource " + name + ": Stop");
        }
    }

    public class TextMesh : Component
    {
        public string text = "";
    }
}
