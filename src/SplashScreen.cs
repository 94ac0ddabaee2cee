/*
 * Loads the next scene in build order in the background and shows its progress on a slider.
 * DontDestroyOnLoad keeps this object alive across the load. When the load is done, Update sets
 * Time.timeScale to 1 and destroys the object.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class SplashScreen : MonoBehaviour {
    public Slider loadingSlider;
    AsyncOperation loading;

    void Start()
    {
        DontDestroyOnLoad(this.gameObject);
        StartCoroutine("LoadNextLevel");
    }

    void Update()
    {
        if (loading != null)
        {
            loadingSlider.value = loading.progress;

            if (loading.isDone)
            {
               Time.timeScale= 1;
               DestroyImmediate(gameObject);
            }
        }
    }

    IEnumerator LoadNextLevel()
    {       
         
         loading = Application.LoadLevelAsync(Application.loadedLevel + 1);
        yield return new WaitForSeconds(0.025f);
    }
}
