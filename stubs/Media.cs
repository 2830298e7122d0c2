// Stand-in for the Unity engine: sound, animation, GUI elements and blend shapes, kept as plain
// state. Not a mixer or a renderer: what starts or changes is written to the host's output.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class AudioClip : Object
	{
		internal readonly float[] samples;
		internal readonly int frequency;
		public float length { get; private set; }

		/// <summary>A blank clip: silence of that length.</summary>
		public AudioClip(string name, float length) { this.name = name; this.length = length; }

		/// <summary>A mono clip with its samples.</summary>
		public AudioClip(string name, float[] samples, int frequency) : this(name, (float)samples.Length / frequency)
		{
			this.samples = samples;
			this.frequency = frequency;
		}
	}

	public enum FFTWindow { BlackmanHarris }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		double started = -1;

		/// <summary>Starts clip from its beginning; it plays for clip.length game seconds.</summary>
		public void Play()
		{
			started = Engine.Time;
			Engine.Say(name + " plays " + clip.name);
		}

		public void Stop() { started = -1; }

		/// <summary>
		/// Magnitudes of the spectrum of the last 2N samples before the play position, after the
		/// window: N bins from 0 Hz to half the sample rate. All zeros when nothing plays.
		/// </summary>
		public void GetSpectrumData(float[] samples, int channel, FFTWindow window)
		{
			int bins = samples.Length, size = 2 * bins;
			Array.Clear(samples, 0, bins);
			if (started < 0 || clip == null || clip.samples == null) return;
			int position = (int)((Engine.Time - started) * clip.frequency);
			if (position > clip.samples.Length) return;
			double[] block = new double[size];
			for (int i = 0; i < size; i++)
			{
				int sample = position - size + i;
				// The four-term Blackman-Harris window.
				double phase = 2 * Math.PI * i / (size - 1);
				double weight = 0.35875 - 0.48829 * Math.Cos(phase) + 0.14128 * Math.Cos(2 * phase) - 0.01168 * Math.Cos(3 * phase);
				block[i] = sample < 0 ? 0 : clip.samples[sample] * weight;
			}
			System.Numerics.Complex[] spectrum = FftSharp.FFT.Forward(block);
			for (int k = 0; k < bins; k++) samples[k] = (float)(spectrum[k].Magnitude / bins);
		}
	}

	public enum WrapMode { Default, Once, Loop, ClampForever }

	public class AnimationClip : Object
	{
		internal readonly float length;
		public AnimationClip(string name, float length) { this.name = name; this.length = length; }
	}

	public class AnimationState
	{
		internal AnimationClip clip;
		public WrapMode wrapMode;
		public float length { get { return clip.length; } }
	}

	/// <summary>Clips are added under names; CrossFade makes that state the playing one.</summary>
	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		/// <summary>The default clip, played at load.</summary>
		public AnimationClip clip;
		public WrapMode wrapMode;
		/// <summary>The name of the state that plays now.</summary>
		public string playing { get; private set; }

		public AnimationState this[string name] { get { return states[name]; } }

		public void AddClip(AnimationClip clip, string newName) { states[newName] = new AnimationState { clip = clip }; }

		public void CrossFade(string animation) { CrossFade(animation, 0.3f); }

		public void CrossFade(string animation, float fadeLength)
		{
			playing = animation;
			Engine.Say(name + " animates " + animation);
		}
	}

	public class GUITexture : Behaviour
	{
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
	}

	public class GUIText : Behaviour
	{
		string shown = "";

		public string text
		{
			get { return shown; }
			set
			{
				if (value != shown) Engine.Say(name + " text \"" + value + "\"");
				shown = value;
			}
		}
	}

	public class SkinnedMeshRenderer : Component
	{
		readonly Dictionary<int, float> weights = new Dictionary<int, float>();
		public void SetBlendShapeWeight(int index, float value) { weights[index] = value; }
		public float GetBlendShapeWeight(int index) { float value; return weights.TryGetValue(index, out value) ? value : 0; }
	}
}
