using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine.Analytics;

/// <summary>
/// This class updates a ui element with lesson data
/// </summary>
public class LessonView : MonoBehaviour {

    public Text TitleText;

    public GameObject LockImage;

    private Button _button;

    private LessonModel _model;

    private CanvasGroup _videoPreloader;

    private MainSceneManager _mainSceneManager;

	void Awake () {
        _button = GetComponent<Button>();
        _model = new LessonModel();
	}

    void Start() {
        // Things that are shared between all lesson instances.
        _mainSceneManager = FindObjectOfType<MainSceneManager>();
        // GameObject.Find only returns active objects, so "Preloader" must stay active and is
        // hidden through its CanvasGroup instead.
        _videoPreloader = GameObject.Find("Preloader").GetComponent<CanvasGroup>();
    }

    void OnEnable() {
        // Added here and removed in OnDisable, so re-enabling never registers the handler twice.
        _button.onClick.AddListener(ButtonHandler);
    }

    void OnDisable() {
        _button.onClick.RemoveListener(ButtonHandler);
    }

    /// <summary>
    /// Updates a view object.
    /// </summary>
    /// <param name="model">Model.</param>
    public void UpdateView(LessonModel model) {

        // A null model keeps the previous model and UI.
        if (model == null) {
            return;
        }

        //updates the model.
        _model = model;

        //updates ui.
        if (!string.IsNullOrEmpty(_model.Title)) {
            TitleText.text = _model.Title;
        }

        LockImage.SetActive(model.IsLocked);
    }

    /// <summary>
    /// Gets or sets a value indicating whether this <see cref="LessonView"/> is locked.
    /// </summary>
    /// <value><c>true</c> if is locked; otherwise, <c>false</c>.</value>
    public bool IsLocked {
        get {
            return _model.IsLocked;
        }
        set {
            _model.IsLocked = value;
            LockImage.SetActive(value);
        }
    }

    #region ButtonHandler

    private void ButtonHandler() {

        // Make sure we are not trying to play a video thats already playing.
        if (_model == null || _mainSceneManager.IsVideoPlaying) {
            return;
        }

        // Locked lessons open the purchase flow unless all lessons are owned, in which case they
        // play like unlocked ones.
        if (_model.IsLocked && !_mainSceneManager.HasAllLessons()) {
            _mainSceneManager.PurchaseAllVideos();
            return;
        } else {
            // A lesson without a URL does nothing when clicked.
            if (!string.IsNullOrEmpty(_model.Url)) {
                StartCoroutine(PlayVideo());
            }
        }
    }

    private IEnumerator PlayVideo() {

        // We don't want to play more than 1 video at the same time.
        if (_mainSceneManager.IsVideoPlaying || Application.internetReachability == NetworkReachability.NotReachable ) {
            yield break;
        }

        // Set before playback and cleared right after the call returns, so it only guards while
        // PlayFullScreenMovie runs.
        _mainSceneManager.IsVideoPlaying = true;

        // Start event analytics for how many times each video is played.
        Analytics.CustomEvent("videoPlayed", new Dictionary<string, object>
            {
                { "title", _model.Title },
                { "url", _model.Url }
            }
        );

        //starts playing it.
        ShowVideoPreloader();
        Handheld.PlayFullScreenMovie(_model.Url, Color.black, FullScreenMovieControlMode.Full);
        HideVideoPreloader();

        _mainSceneManager.IsVideoPlaying = false;
    }

    #region Video Loader

    private void ShowVideoPreloader() {
        // Just display the CanvasGroup.
        _videoPreloader.alpha = 1;
        _videoPreloader.interactable = true;
        _videoPreloader.blocksRaycasts = true;
    }

    private void HideVideoPreloader() {

        _videoPreloader.alpha = 0;
        _videoPreloader.interactable = false;
        _videoPreloader.blocksRaycasts = false;
    }

    #endregion
    #endregion
}
