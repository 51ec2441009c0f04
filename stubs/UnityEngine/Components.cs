// Stand-in for the Unity engine: the built-in components and assets that the scripts use.
// The audio device prints one line an event; ToString (host side) is what the host prints of a component.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Collider2D : Behaviour
    {
        public bool isTrigger;
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);

        internal Vector2 ScaledSize()
        {
            return new Vector2(size.x * Math.Abs(transform.localScale.x), size.y * Math.Abs(transform.localScale.y));
        }

        //whether this box overlaps the box of the given centre and size (rotation ignored)
        internal bool Overlaps(Vector2 _centre, Vector2 _size)
        {
            Vector2 centre = transform.position;
            // The box is centred on the object's position and scaled by the local scale only,
            // unlike Unity, which adds the collider's offset and uses the world scale. Boxes that
            // only touch do not overlap.
            return Math.Abs(centre.x - _centre.x) * 2 < ScaledSize().x + _size.x && Math.Abs(centre.y - _centre.y) * 2 < ScaledSize().y + _size.y;
        }
    }

    public class Collision2D
    {
        public Collider2D collider;

        public GameObject gameObject { get { return collider.gameObject; } }
    }

    public class Sprite : Object
    {
        public Bounds bounds;
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;

        public override string ToString()
        {
            return "sprite " + sprite?.name;
        }
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;

        public void Play()
        {
            Console.WriteLine(gameObject.name + ": play " + clip?.name + (loop ? " (loop)" : ""));
        }

        public void Stop()
        {
            Console.WriteLine(gameObject.name + ": stop");
        }

        public void PlayOneShot(AudioClip _clip)
        {
            Console.WriteLine(gameObject.name + ": one shot " + _clip?.name);
        }

        public override string ToString()
        {
            return clip ? "clip " + clip.name : "";
        }
    }

    public class Animator : Behaviour
    {
        Dictionary<string, int> m_integers = new Dictionary<string, int>();

        public void SetInteger(string _name, int _value)
        {
            m_integers[_name] = _value;
        }

        //host side
        public int GetInteger(string _name)
        {
            int value;
            m_integers.TryGetValue(_name, out value);
            return value;
        }

        public override string ToString()
        {
            return string.Join(" ", m_integers.Select(p => p.Key + "=" + p.Value));
        }
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }

        public void Play(bool _withChildren)
        {
            // This only sets a flag, unlike Unity, which also emits particles.
            isPlaying = true;
        }

        public void Stop(bool _withChildren)
        {
            isPlaying = false;
        }

        public override string ToString()
        {
            return isPlaying ? "particles playing" : "particles stopped";
        }
    }

    public class Canvas : Behaviour { }
}
