// Unity's events, as part of the plain stand-in for the Unity engine in UnityEngine.cs.
using System;

namespace UnityEngine.Events;

public class UnityEvent
{
    Action listeners;

    public void AddListener(Action call) => listeners += call;

    public void Invoke() => listeners?.Invoke();
}
