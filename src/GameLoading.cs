/*
 * Loads the scene named by Player.SceneName asynchronously and shows its progress on a UISlider.
 * Start finds the slider and starts the LoadScene coroutine, while FixedUpdate polls the stored
 * AsyncOperation.
 */
using System;
using System.Collections;
using UnityEngine;


public class GameLoading : MonoBehaviour
{

    public GameObject progressBar;
    protected UISlider slider;
    protected string _sceneID;
    protected AsyncOperation async;
    void Start()
    {
        // With no progress bar assigned, Start returns early and no scene load starts.
        if (progressBar == null)
        {
            Debug.LogError("progressBar is null");
            return;
        }
        slider = progressBar.GetComponent<UISlider>();
        // Trim removes surrounding whitespace so the value matches the scene name.
        string name =Player.GetInstance().SceneName.Trim();
        print(name);
        OnLoadingScene(name);

    }

    public void OnLoadingScene(string sceneID_)
    {
        _sceneID = sceneID_;
        StartCoroutine(LoadScene());
    }

    IEnumerator LoadScene()
    {
        // The load starts only after this frame ends, so until then async stays null and
        // FixedUpdate does nothing.
        yield return new WaitForEndOfFrame();

        // Starts loading the stored scene; yielding the AsyncOperation resumes this coroutine once
        // the load completes.
        async = Application.LoadLevelAsync(_sceneID);
        yield return async;
    }

    void FixedUpdate()
    {
        if (async == null)
        {
            return;
        }
        slider.value = async.progress;
    }

}
