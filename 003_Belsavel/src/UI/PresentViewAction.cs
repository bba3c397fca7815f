/*
 * Wraps deferred view-presenting actions so they can be sorted and matched. Sorting uses a
 * priority looked up from the type of the delegate's target object and then creation order. Quest
 * actions compare with each other by quest, and replace-on-present actions count as equal when
 * their controllers share a runtime type.
 */
using System;
using UnityEngine;
using Belsavel.Core;
using Belsavel.Quests;

namespace Belsavel.UI {
  public partial class PresentViewAction : DelayedAction, IComparable<PresentViewAction>, IEquatable<PresentViewAction>, IPresentationAction {
    /// <summary>
    /// Shared by all instances. Each constructor takes the current value and then increments it,
    /// which records creation order.
    /// </summary>
    private static int _counter;
    private int _instanceCount;

    public PresentViewAction(System.Action action, float delay = 0)
        : base(action, delay) {
      _instanceCount = _counter++;
    }

    public int Priority {
      get {
        // Action.Target is the object the delegate was bound to, so an action built from
        // controller.ShowView gets its priority from the controller's type.
        return ViewTypePriority.GetPriority(Action.Target.GetType());
      }
    }

    public virtual int CompareTo(PresentViewAction other) {
      int result = Priority.CompareTo(other.Priority);
      if (result == 0) {
        // When priorities are equal, the earlier-created action sorts first.
        result = _instanceCount.CompareTo(other._instanceCount);
      }
      return result;
    }

    public virtual bool Equals(PresentViewAction other) {
      return other == this;
    }
  }

  public class QuestPresentViewAction : PresentViewAction {
    private IQuest _quest;

    public QuestPresentViewAction(System.Action action, IQuest quest, float delay = 0)
        : base(action, delay) {
      _quest = quest;
    }

    /// <summary>
    /// The quest comparer is used only when the argument is also a quest action; against any other
    /// action this falls back to priority and then creation order.
    /// </summary>
    public override int CompareTo(PresentViewAction obj) {
      QuestPresentViewAction questAction = obj as QuestPresentViewAction;
      if (questAction != null) {
        return QuestInterfaceComparer.QuestInterfaceCompare(
            _quest, questAction._quest);
      } else {
        return base.CompareTo(obj);
      }
    }
  }

  public class ReplaceOnPresentViewAction : PresentViewAction {
    public ReplaceOnPresentViewAction(
        System.Action action,
        IReplaceOnPresentViewController controller)
        : base(action) {
      ViewController = controller;
    }

    public IReplaceOnPresentViewController ViewController { get; set; }

    public override bool Equals(PresentViewAction other) {
      ReplaceOnPresentViewAction realOther = other as ReplaceOnPresentViewAction;
      if (realOther == null) {
        return base.Equals(other);
      }
      // Two replace actions match whenever their controllers share a runtime type, even if they
      // are different controller instances.
      return ViewController.GetType() == realOther.ViewController.GetType();
    }
  }
}
