// Stand-in for the Unity engine: 2D bodies and boxes, sprites, audio (printed, as the audio device's
// stand-in) and the UI's image and text. Sprites and clips are named placeholders with no art.
using System;

namespace UnityEngine {
	public class Rigidbody2D : Component {
		public Vector2 velocity;
	}

	public class Collider2D : Behaviour {
		public bool isTrigger;
	}

	// A box centred on its object.
	public class BoxCollider2D : Collider2D {
		public Vector2 size = new Vector2(1, 1);
	}

	public class Collision2D {
		public GameObject gameObject;
	}

	public class Sprite : Object {
	}

	public class SpriteRenderer : Component {
		public Sprite sprite;
		public Color color = new Color(1, 1, 1, 1);
	}

	public class AudioClip : Object {
	}

	public enum AudioRolloffMode { Logarithmic, Linear }

	public class AudioSource : Behaviour {
		public AudioClip clip;
		public bool playOnAwake = true;
		public AudioRolloffMode rolloffMode;

		void Awake() {
			if(playOnAwake && clip) Play();
		}

		public void Play() {
			PlayOneShot(clip);
		}

		public void PlayOneShot(AudioClip played) {
			Console.WriteLine(gameObject.name + " plays " + played.name);
		}
	}
}

namespace UnityEngine.UI {
	public class Image : Behaviour {
	}

	public class Text : Behaviour {
		public string text;
	}
}
