// Stand-in for the Unity engine (not Unity's code): animation clips and the Animator, as timed state only.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum WrapMode { Once = 1, Loop = 2 }

	public enum PlayMode { StopAll }

	public class AnimationClip : Object
	{
		public float length;
		public WrapMode wrapMode = WrapMode.Loop;
	}

	public class AnimationState
	{
		public float speed = 1;
		public WrapMode wrapMode;
		internal float length;
		internal float time;
	}

	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState> ();
		AnimationState current;

		// (host) The name of the clip that plays, or null.
		public string playing { get; private set; }

		public AnimationState this [string name] {
			get {
				states.TryGetValue (name, out AnimationState state);
				return state;
			}
		}

		// (host)
		public void AddClip (AnimationClip clip, string newName)
		{
			states [newName] = new AnimationState { length = clip.length, wrapMode = clip.wrapMode };
		}

		public bool isPlaying { get { return current != null; } }

		public bool Play (string animation, PlayMode mode)
		{
			current = this [animation];
			if (current == null) {
				playing = null;
				return false;
			}
			current.time = 0;
			playing = animation;
			return true;
		}

		internal void Advance (float deltaTime)
		{
			if (current == null)
				return;
			current.time += deltaTime * current.speed;
			if (current.wrapMode == WrapMode.Once && current.time >= current.length) {
				current = null;
				playing = null;
			}
		}
	}

	public struct AnimatorStateInfo
	{
	}

	public class StateMachineBehaviour
	{
		public virtual void OnStateExit (Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
		{
		}
	}

	// A bool set true enters its state; after stateLength the Animator leaves it, calls OnStateExit
	// on each attached behaviour, and enters again while a bool is still true.
	public class Animator : Behaviour
	{
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool> ();
		// (host) The behaviours that the scene attaches, and the length of a state.
		public List<StateMachineBehaviour> behaviours = new List<StateMachineBehaviour> ();
		public float stateLength = 1;
		string state;
		float stateTime;

		public void SetBool (string name, bool value)
		{
			bools [name] = value;
			Enter ();
		}

		// (host)
		public bool GetBool (string name)
		{
			bools.TryGetValue (name, out bool value);
			return value;
		}

		void Enter ()
		{
			if (state != null)
				return;
			foreach (KeyValuePair<string, bool> b in bools)
				if (b.Value) {
					state = b.Key;
					stateTime = 0;
					return;
				}
		}

		internal void Advance (float deltaTime)
		{
			if (state == null)
				return;
			stateTime += deltaTime;
			if (stateTime < stateLength)
				return;
			state = null;
			foreach (StateMachineBehaviour b in behaviours)
				b.OnStateExit (this, new AnimatorStateInfo (), 0);
			Enter ();
		}
	}
}
