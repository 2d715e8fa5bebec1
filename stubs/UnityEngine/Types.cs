// Stand-in for the Unity engine, not Unity itself: values, boxes and rays, the camera, audio and visuals.
// A Collider makes its object a box centred on its position, sized by its localScale.
using System;
using System.Globalization;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		/// <summary>
		/// Any index other than 0 or 1 gives z here, where Unity throws for an index outside 0 to
		/// 2.
		/// </summary>
		public float this [int i] { get { return i == 0 ? x : i == 1 ? y : z; } }

		public static Vector3 zero { get { return new Vector3 (0, 0, 0); } }

		public static Vector3 up { get { return new Vector3 (0, 1, 0); } }

		public static Vector3 right { get { return new Vector3 (1, 0, 0); } }

		public static Vector3 forward { get { return new Vector3 (0, 0, 1); } }

		public static Vector3 operator + (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator - (Vector3 a, Vector3 b)
		{
			return a + -b;
		}

		public static Vector3 operator - (Vector3 a)
		{
			return a * -1;
		}

		public static Vector3 operator * (Vector3 a, float f)
		{
			return new Vector3 (a.x * f, a.y * f, a.z * f);
		}

		public override string ToString ()
		{
			return string.Format (CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
		}
	}

	public struct Quaternion
	{
		public Vector3 eulerAngles;

		public static Quaternion identity { get { return new Quaternion (); } }
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color (float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray (Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction;
		}
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	public class Collider : Component
	{
	}

	public class Collision
	{
		public GameObject gameObject;

		internal Collision (GameObject other)
		{
			gameObject = other;
		}
	}

	public static class Physics
	{
		public static bool Raycast (Ray ray, out RaycastHit hit)
		{
			return Raycast (ray.origin, ray.direction, out hit, float.PositiveInfinity);
		}

		// The nearest active box ahead within the distance; a box the ray starts inside is not hit.
		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hit, float distance)
		{
			hit = new RaycastHit ();
			float best = distance;
			foreach (GameObject go in Engine.objects)
			{
				if (!Engine.Solid (go))
					continue;
				Vector3 p = go.transform.position, size = go.transform.localScale;
				float near = float.NegativeInfinity, far = float.PositiveInfinity;
				for (int i = 0; i < 3; i++)
				{
					float low = p [i] - size [i] / 2 - origin [i], high = p [i] + size [i] / 2 - origin [i];
					if (direction [i] == 0)
					{
						if (low > 0 || high < 0)
							far = -1;
						continue;
					}
					float t1 = low / direction [i], t2 = high / direction [i];
					near = Math.Max (near, Math.Min (t1, t2));
					far = Math.Min (far, Math.Max (t1, t2));
				}
				if (near >= 0 && near <= far && near <= best)
				{
					best = near;
					hit.collider = go.GetComponent<Collider> ();
				}
			}
			return hit.collider != null;
		}
	}

	// Screen (x, y) is world (x, y): rays go along +z from the camera's z.
	public class Camera : Behaviour
	{
		/// <summary>
		/// Takes the first active object that has a Camera, while Unity picks an enabled camera
		/// tagged MainCamera.
		/// </summary>
		public static Camera main { get { return (Camera)Engine.objects.Find (o => o.activeInHierarchy && o.GetComponent<Camera> () != null)?.GetComponent<Camera> (); } }

		/// <summary>
		/// Unlike Unity, there is no projection: the ray starts at the point's own x and y and
		/// always points along +z, whatever the camera's rotation.
		/// </summary>
		public Ray ScreenPointToRay (Vector3 point)
		{
			return new Ray (new Vector3 (point.x, point.y, transform.position.z), Vector3.forward);
		}
	}

	public class AudioClip : Object
	{
	}

	public enum AudioRolloffMode
	{
		Logarithmic,
		Linear
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop, playOnAwake, isPlaying;
		public AudioRolloffMode rolloffMode;
		public float volume = 1;

		public void PlayOneShot (AudioClip sound)
		{
			Engine.Print ("sound " + sound?.name);
		}

		public void Play ()
		{
			isPlaying = true;
			Engine.Print ("sound " + clip?.name);
		}

		public void Stop ()
		{
			isPlaying = false;
		}
	}

	public class Material
	{
		public Color color = new Color (1, 1, 1, 1);
	}

	public class Renderer : Component
	{
		public Material material = new Material ();
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
	}

	public class Sprite : Object
	{
	}

	public class Texture : Object
	{
		public int width, height;
	}

	public class Texture2D : Texture
	{
	}

	public class GUITexture : Behaviour
	{
		public Texture texture;
	}

	public class TextMesh : Component
	{
		public string text;
	}

	public class GUIStyle
	{
		public int fontSize;
	}

	public class GUISkin : Object
	{
		public GUIStyle label = new GUIStyle ();
	}
}
