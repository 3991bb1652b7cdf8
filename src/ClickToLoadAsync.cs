/*
 * Shows loadingImage and loads a scene by build index in a coroutine. Once per frame, until the
 * load finishes, the operation's progress is copied into loadingBar.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ClickToLoadAsync : MonoBehaviour
{
    public Slider loadingBar;
    public GameObject loadingImage;
    AsyncOperation async;

    public void ClickAsync(int level)
    {
        loadingImage.SetActive(true);
        StartCoroutine(LoadLevelWithBar(level));
    }

    IEnumerator LoadLevelWithBar(int level)
    {
        async = SceneManager.LoadSceneAsync(level);
        while(!async.isDone)
        {
            loadingBar.value = async.progress;
            yield return null;
        }
    }
}
