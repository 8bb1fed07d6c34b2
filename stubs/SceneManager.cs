// Stand-in for Unity's SceneManager: a load takes effect at the end of the frame.
namespace UnityEngine.SceneManagement;

public static class SceneManager
{
    public static void LoadScene(int sceneBuildIndex) => Engine.load = sceneBuildIndex;
    public static void LoadScene(string sceneName) => Engine.load = Engine.scenes.FindIndex(s => s.name == sceneName);
}
