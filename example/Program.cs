using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The start: builds the main scene and plays the engine's part
/// </summary>
public static class Program {

    public static MainSceneManager Scene(string password) {
        new GameObject("Preloader").AddComponent<CanvasGroup>();
        GoogleSheetsManager sheetsManager = new GameObject("Sheets").AddComponent<GoogleSheetsManager>();
        sheetsManager.WebServiceUrl = "http://127.0.0.1:8080/exec";
        sheetsManager.SpreadsheetId = "lessons";
        sheetsManager.Password = password;
        MainSceneManager manager = new GameObject("Main").AddComponent<MainSceneManager>();
        manager.LessonViews = new LessonView[3];
        for (int i = 0; i < 3; i++) {
            GameObject lesson = new GameObject("Lesson");
            lesson.AddComponent<Button>();
            LessonView view = manager.LessonViews[i] = lesson.AddComponent<LessonView>();
            view.TitleText = lesson.AddComponent<Text>();
            view.LockImage = new GameObject("Lock");
            view.SendMessage("Start");
        }
        manager.SendMessage("Start");
        return manager;
    }

    public static void Main(string[] args) {
        LessonView[] views = Scene("secret").LessonViews;
        foreach (string lesson in args) {
            // Arguments are 1-based: "2" taps views[1]. A non-number throws FormatException, and a
            // number outside 1 to 3 throws IndexOutOfRangeException.
            views[int.Parse(lesson) - 1].GetComponent<Button>().onClick.Invoke();
        }
        foreach (LessonView view in views) {
            System.Console.WriteLine(view.TitleText.text + (view.IsLocked ? " (locked)" : ""));
        }
    }
}
