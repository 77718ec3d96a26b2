// Stand-in for the engine's scene loading.
using System;

namespace UnityEngine.SceneManagement;

public static class SceneManager
{
    public static Action[] buildSettings;

    public static void LoadScene(int sceneBuildIndex)
    {
        Engine.objects.Clear();
        buildSettings[sceneBuildIndex]();
    }
}
