// Stand-in for Unity's UnityEngine.SceneManagement: at the end of the frame the scene is emptied
// and the host's builder for the build index runs (Host.Scenes).
namespace UnityEngine.SceneManagement
{
    public class AsyncOperation { }

    public static class SceneManager
    {
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex)
        {
            Host.LoadScene(sceneBuildIndex);
            return new AsyncOperation();
        }
    }
}
