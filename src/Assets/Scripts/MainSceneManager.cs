/*
 * On Start, finds a GoogleSheetsManager, subscribes to its data event and asks for the "Lessons"
 * worksheet. Each row received is turned back into JSON text, mapped to a LessonModel and handed
 * to the view at the same index. Buying everything goes through Store; a failed purchase changes
 * nothing, and a successful one sets the flag and unlocks every view.
 */
using UnityEngine;
using LitJson;

/// <summary>
/// This class loads the lessons into their views and sells all lessons
/// </summary>
public class MainSceneManager : MonoBehaviour {

    public LessonView[] LessonViews;

    public bool IsVideoPlaying { get; set; }

    private bool _hasAllLessons;

    void Start() {
        GoogleSheetsManager sheetsManager = FindObjectOfType<GoogleSheetsManager>();
        sheetsManager.OnGoogleSheetsDataReceived += DataReceivedHandler;
        sheetsManager.GetDataFromWorkSheet("Lessons");
    }

    private void DataReceivedHandler(string workSheetName, JsonData[] data) {
        // Stops at the shorter of the two arrays: with 5 rows and 3 views, only the first 3 rows
        // are used.
        for (int i = 0; i < data.Length && i < LessonViews.Length; i++) {
            LessonViews[i].UpdateView(JsonMapper.ToObject<LessonModel>(data[i].ToJson()));
        }
    }

    public bool HasAllLessons() {
        return _hasAllLessons;
    }

    public void PurchaseAllVideos() {
        if (!Store.Buy("all_lessons")) {
            return;
        }

        _hasAllLessons = true;
        foreach (LessonView view in LessonViews) {
            view.IsLocked = false;
        }
    }
}
