// Stand-in for Unity's UI module: a Text and a Button whose onClick can be tapped.
using System;
namespace UnityEngine.UI;

public class Text : Component {
    public string text;
}
/// <summary>
/// There is no interactable flag here, unlike Unity's Button, which ignores presses while it is
/// off.
/// </summary>
public class Button : Component {
    public ButtonClickedEvent onClick = new();
    public class ButtonClickedEvent {
        private Action _listeners;
        public void AddListener(Action call) => _listeners += call;
        public void RemoveListener(Action call) => _listeners -= call;
        public void Invoke() => _listeners?.Invoke();
    }
}
