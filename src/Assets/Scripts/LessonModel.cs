/*
 * Plain data for one lesson: title, video URL and lock state.
 */
using UnityEngine;
using DG.Tweening;

public class LessonModel {
	public string Title;

    public string Url;

    public bool IsLocked;
}
