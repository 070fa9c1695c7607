// Part of the stand-in for the Unity engine (UnityEngine.cs).
namespace UnityEngine.SceneManagement;

public static class SceneManager
{
    // What builds each scene, in build order.
    public static readonly List<Action> scenes = new();
    public static int loadedScene;

    public static void LoadScene(int sceneBuildIndex)
    {
        GameObject.scene.RemoveAll(o => !o.kept);
        loadedScene = sceneBuildIndex;
        scenes[sceneBuildIndex]();
    }
}
