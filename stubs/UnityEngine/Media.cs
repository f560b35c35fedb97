// A plain stand-in for the Unity engine: renderers, blank textures, sounds, animation states and the GUI,
// each recorded for the host instead of drawn or played.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();
		internal bool seen;

		internal override void Copied() { material = new Material(material); seen = false; }
	}

	public class Material
	{
		public Color color = Color.white;
		public Texture mainTexture;
		public Material() { }
		public Material(Material source) { color = source.color; mainTexture = source.mainTexture; }
	}

	/// <summary>A blank named placeholder.</summary>
	public class Texture : Object { }

	public class Texture2D : Texture
	{
		/// <summary>
		/// The size is dropped: this texture keeps no width, height or pixels, unlike Unity's.
		/// </summary>
		public Texture2D(int width, int height) { }
	}

	/// <summary>A named sound that lasts length seconds and holds no samples.</summary>
	public sealed class AudioClip : Object
	{
		public float length { get; private set; }

		public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
		{
			return new AudioClip { name = name, length = (float)lengthSamples / frequency };
		}
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		double end = -1;

		/// <summary>Tells the host that the clip starts.</summary>
		public void Play()
		{
			end = Engine.now + (clip == null ? 0 : clip.length);
			Engine.Say("sound " + (clip == null ? "none" : clip.name));
		}

		public bool isPlaying { get { return clip != null && Engine.now < end; } }

		internal override void Copied() { end = -1; }
	}

	public static class AudioListener
	{
		public static bool pause;
	}

	public enum AnimationBlendMode { Blend, Additive }

	public sealed class AnimationState
	{
		public float speed = 1;
		public int layer;
		public AnimationBlendMode blendMode;
	}

	/// <summary>Keeps each named state and which state each layer plays; nothing moves.</summary>
	public class Animation : Behaviour
	{
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		Dictionary<int, string> playing = new Dictionary<int, string>();

		public AnimationState this[string name]
		{
			get
			{
				AnimationState s;
				if (!states.TryGetValue(name, out s)) states[name] = s = new AnimationState();
				return s;
			}
		}

		/// <summary>
		/// Any name plays, its state being made on first use, and true is always returned; Unity
		/// returns false for an animation the component lacks.
		/// </summary>
		public bool Play(string animation) { playing[this[animation].layer] = animation; return true; }
		public void CrossFade(string animation) { Play(animation); }
		/// <summary>
		/// The fade length is ignored and the state switches at once, where Unity blends over
		/// fadeLength seconds.
		/// </summary>
		public void CrossFade(string animation, float fadeLength) { Play(animation); }
		public bool IsPlaying(string name) { return playing.ContainsValue(name); }

		internal override void Copied()
		{
			states = states.ToDictionary(p => p.Key, p => new AnimationState { speed = p.Value.speed, layer = p.Value.layer, blendMode = p.Value.blendMode });
			playing = new Dictionary<int, string>(playing);
		}
	}

	public class GUIStyle { }

	public class GUITexture : Behaviour
	{
		public Rect pixelInset;
	}

	/// <summary>Records what each frame draws, clipped by the open groups, in Engine.drawn.</summary>
	public static class GUI
	{
		static readonly Stack<(Rect origin, Rect clip)> groups = new Stack<(Rect, Rect)>();

		internal static void Reset() { groups.Clear(); }

		static Rect Place(Rect r, out Rect clipped)
		{
			var placed = groups.Count == 0 ? r : new Rect(groups.Peek().origin.x + r.x, groups.Peek().origin.y + r.y, r.width, r.height);
			clipped = placed;
			if (groups.Count > 0)
			{
				var c = groups.Peek().clip;
				float x = System.Math.Max(placed.x, c.x), y = System.Math.Max(placed.y, c.y);
				float right = System.Math.Min(placed.x + placed.width, c.x + c.width), bottom = System.Math.Min(placed.y + placed.height, c.y + c.height);
				clipped = new Rect(x, y, System.Math.Max(0, right - x), System.Math.Max(0, bottom - y));
			}
			return placed;
		}

		/// <summary>
		/// The style is ignored here and in Box.
		/// </summary>
		public static void Label(Rect position, string text, GUIStyle style) { Rect clipped; Place(position, out clipped); Engine.drawn.Add((text, null, clipped)); }
		public static void Box(Rect position, Texture image, GUIStyle style) { Rect clipped; Place(position, out clipped); Engine.drawn.Add((null, image, clipped)); }
		public static void BeginGroup(Rect position) { Rect clipped; var placed = Place(position, out clipped); groups.Push((placed, clipped)); }
		public static void EndGroup() { groups.Pop(); }
	}
}
