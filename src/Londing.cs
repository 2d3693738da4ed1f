using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class Londing : MonoBehaviour
{
    public string levelToLoad;

    /// <summary>
    /// Loading starts every time this object is enabled, so re-enabling it starts another scene
    /// load.
    /// </summary>
    void OnEnable()
    {
        StartCoroutine(DisplayLoadingScreen(levelToLoad));
    }

    IEnumerator DisplayLoadingScreen(string level)
    {
        AsyncOperation asyncOp = SceneManager.LoadSceneAsync(level);

        // Wait until the asynchronous operation to load the new level is done.
        while (!asyncOp.isDone)
        {
            yield return null;
        }
    }
}
