/*
 * Stand-in for the Unity engine's assets and media (UnityEngine). Art is blank: a texture or a
 * clip is just its name. There is no sound device, so a one-shot sound writes its clip's name;
 * an animation keeps the clip that plays and each clip's speed. The screen has no renderer, so
 * ReadPixels reads blank pixels; EncodeToPNG hands on to the StbImageWriteSharp package.
 */
using System;
using System.Collections.Generic;
using System.IO;
using StbImageWriteSharp;

namespace UnityEngine {

	public class Texture : Object {
		public Texture (string name) {
			this.name = name;
		}
	}

	public enum TextureFormat { RGB24 }

	public class Texture2D : Texture {
		readonly int width;
		readonly int height;
		readonly byte[] pixels;

		/// <summary>
		/// Three bytes a pixel.
		/// </summary>
		public Texture2D (int width, int height, TextureFormat format, bool mipmap) : base("Texture2D") {
			this.width = width;
			this.height = height;
			pixels = new byte[width * height * 3];
		}

		public void ReadPixels (Rect source, int destX, int destY) {
			for (int row = 0; row < (int) source.height && destY + row < height; row++) {
				Array.Clear(pixels, ((destY + row) * width + destX) * 3, Math.Min((int) source.width, width - destX) * 3);
			}
		}

		public void Apply () { }

		public byte[] EncodeToPNG () {
			MemoryStream png = new MemoryStream();
			new ImageWriter().WritePng(pixels, width, height, ColorComponents.RedGreenBlue, png);
			return png.ToArray();
		}
	}

	public class AudioClip : Object {
		public AudioClip (string name) {
			this.name = name;
		}
	}

	public class AudioSource : Component {
		public void PlayOneShot (AudioClip clip, float volumeScale) {
			Console.WriteLine("PlayOneShot: " + clip.name);
		}
	}

	public class AnimationState {
		public float speed = 1;
	}

	public class Animation : Component {
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		/// <summary>
		/// For the host: the clip that plays.
		/// </summary>
		public string playing { get; private set; }

		public AnimationState this[string clip] {
			get {
				if (!states.ContainsKey(clip)) {
					states[clip] = new AnimationState();
				}
				return states[clip];
			}
		}

		public void CrossFade (string clip, float fadeLength) {
			playing = clip;
		}

		internal override Component Copy () {
			Animation copy = (Animation) base.Copy();
			copy.states = new Dictionary<string, AnimationState>();
			return copy;
		}
	}

	public class WWWForm {
		internal readonly Dictionary<string, string> fields = new Dictionary<string, string>();
		internal byte[] data;
		internal string fileName;

		public void AddBinaryData (string fieldName, byte[] contents, string fileName) {
			data = contents;
			this.fileName = fileName;
		}

		public void AddField (string fieldName, string value) {
			fields[fieldName] = value;
		}
	}

	public class WaitForEndOfFrame { }
}
