using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class LessonTests {

    private readonly StringWriter _output = new();

    public LessonTests() {
        Console.SetOut(_output);
    }

    private string Tap(LessonView view) {
        view.GetComponent<UnityEngine.UI.Button>().onClick.Invoke();
        // Returns everything printed since the test began, not just this tap's output, so
        // DoesNotContain("Playing") also covers earlier taps.
        return _output.ToString();
    }

    [Fact]
    public void LessonsLoadFromTheSheet() {
        LessonView[] views = Program.Scene("secret").LessonViews;
        Assert.Equal("BasicsFalse ChordsFalse SolosTrue", string.Join(" ", views.Select(view => view.TitleText.text + view.IsLocked)));
        // With the wrong password, no view is expected to get a title, so every Text.text stays
        // null.
        Assert.All(Program.Scene("wrong").LessonViews, view => Assert.Null(view.TitleText.text));
    }

    [Fact]
    public void AnUnlockedLessonPlaysWhenOnline() {
        LessonView view = Program.Scene("secret").LessonViews[0];
        Application.internetReachability = NetworkReachability.NotReachable;
        Assert.DoesNotContain("Playing", Tap(view));
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        Assert.Contains("Playing https://example.com/basics.mp4", Tap(view));
    }

    [Fact]
    public void ALockedLessonPlaysOnceAllLessonsArePaid() {
        LessonView[] views = Program.Scene("secret").LessonViews;
        Tap(views[2]);
        Assert.True(views[2].IsLocked);
        Store.Paid = true;
        // With Paid now true, this tap is expected to buy all lessons rather than play; only the
        // next tap plays the video.
        Assert.DoesNotContain("Playing", Tap(views[2]));
        Assert.All(views, view => Assert.False(view.IsLocked));
        Assert.Contains("Playing https://example.com/solos.mp4", Tap(views[2]));
    }
}
