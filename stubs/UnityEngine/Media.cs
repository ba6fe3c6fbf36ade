// Stand-in for the Unity engine (not Unity's code): sound, cameras, canvases and art, as state only.
namespace UnityEngine
{
	public class AudioSource : Behaviour
	{
		public float volume = 1;
		public float pitch = 1;
		public bool isPlaying { get; private set; }

		public void Play ()
		{
			isPlaying = true;
		}

		public void Stop ()
		{
			isPlaying = false;
		}

		public void PlayOneShot (AudioClip clip)
		{
			isPlaying = true;
		}
	}

	public class AudioClip : Object
	{
	}

	public class Sprite : Object
	{
	}

	public class Camera : Behaviour
	{
	}

	public class Canvas : Behaviour
	{
	}
}
