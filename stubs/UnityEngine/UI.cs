// Stand-in for the engine's UI Text and Image, and the SceneManagement namespace src names.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text;
	}

	public class Image : Behaviour
	{
		float fill = 1f;
		public Color color = new Color(1f, 1f, 1f);

		/// <summary>Clamped to 0..1 as the engine does.</summary>
		public float fillAmount
		{
			get { return fill; }
			set { fill = System.Math.Max(0f, System.Math.Min(1f, value)); }
		}
	}
}

namespace UnityEngine.SceneManagement
{
	/// <summary>Placeholder so the namespace exists; src only names it in a using.</summary>
	public static class SceneManager
	{
	}
}
