// Stand-in for the engine's Animation and Animator. No clips exist (placeholder art): a state
// lasts `length` seconds of scaled time divided by its speed.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class AnimationState
	{
		public float speed = 1f;
		public int layer;
		public float length = 1f;
		internal float time;
		internal bool playing;

		public float normalizedTime
		{
			get { return time * speed / length; }
			set { time = value * length / speed; }
		}
	}

	public class Animation : Behaviour
	{
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		internal override void Cloned()
		{
			states = new Dictionary<string, AnimationState>();
		}

		public AnimationState this[string name]
		{
			get
			{
				AnimationState state;
				// A missing name creates a new state here, where Unity's indexer gives null; so
				// Play always returns true, where Unity returns false for an unknown clip.
				if (!states.TryGetValue(name, out state))
					states[name] = state = new AnimationState();
				return state;
			}
		}

		/// <summary>Starts the state from the beginning and stops the others on its layer.</summary>
		public bool Play(string animation)
		{
			AnimationState state = this[animation];
			foreach (AnimationState other in states.Values)
				if (other.layer == state.layer)
					other.playing = false;
			state.time = 0f;
			state.playing = true;
			return true;
		}

		public void Stop(string name)
		{
			this[name].playing = false;
		}

		public bool IsPlaying(string name)
		{
			AnimationState state;
			return states.TryGetValue(name, out state) && state.playing;
		}

		internal void Advance(float seconds)
		{
			foreach (AnimationState state in states.Values)
			{
				if (!state.playing)
					continue;
				state.time += seconds;
				if (state.time >= state.length / Math.Abs(state.speed))
					state.playing = false;
			}
		}
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

		public void SetBool(string name, bool value)
		{
			bools[name] = value;
		}

		public bool GetBool(string name)
		{
			bool value;
			return bools.TryGetValue(name, out value) && value;
		}
	}
}
