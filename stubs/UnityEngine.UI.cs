// Stand-in for the Unity engine's UI, scene-management and social-platform parts
// (UnityEngine.UI, UnityEngine.SceneManagement, UnityEngine.SocialPlatforms): called members only.

namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		public Sprite sprite;
	}

	public class Text : Behaviour
	{
		public string text;
	}

	public class Button : Behaviour { }
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public int buildIndex;
	}

	/// <summary>A load takes effect at the end of the frame.</summary>
	public static class SceneManager
	{
		public static void LoadScene (int sceneBuildIndex) => Engine.pending = sceneBuildIndex;
		public static void LoadScene (string sceneName) => LoadScene (Engine.Scenes.FindIndex (s => s.name == sceneName));
		public static Scene GetActiveScene () => new Scene { buildIndex = Engine.loaded };
	}
}

namespace UnityEngine.SocialPlatforms { }
