// Stand-in for the game engine, which these machines don't have: its scene manager, its UI texts
// and an empty ads namespace (there is no ad service here).
namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public int buildIndex;
	}

	public static class SceneManager
	{
		/// <summary>Takes effect at the next frame; a name not in the scene list loads nothing.</summary>
		public static void LoadScene(string sceneName)
		{
			int index = Engine.SceneIndex(sceneName);
			if (index < 0) System.Console.WriteLine("Scene " + sceneName + " is not in the scene list");
			else Engine.LoadScene(index);
		}

		public static void LoadScene(int sceneBuildIndex) => Engine.LoadScene(sceneBuildIndex);

		public static Scene GetActiveScene() => new Scene { buildIndex = Engine.ActiveScene };
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text = "";
	}

	/// <summary>Shows what is typed in its textComponent.</summary>
	public class InputField : Component
	{
		public Text textComponent;
		string typed = "";

		public string text
		{
			get => typed;
			set { typed = value; if (textComponent != null) textComponent.text = value; }
		}
	}
}

namespace UnityEngine.Advertisements
{
	/// <summary>Nothing here: the scripts only import the namespace.</summary>
	public static class Advertisement { }
}
