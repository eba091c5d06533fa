using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

/// <summary>
/// Runs actions queued from any thread during Update on the main thread.
/// </summary>
public class DoOnMainThread : MonoBehaviour
{

  /// <summary>
  /// Set in Start, so it stays null until this component has started.
  /// </summary>
  public static DoOnMainThread Instance;

  private static readonly Queue<Action> tasks = new Queue<Action>();

  // Use this for initialization
  void Start()
  {
    Instance = this;
  }

  // Update is called once per frame
  void Update()
  {
    HandleTasks();
  }

  void HandleTasks()
  {
    // Drains the whole queue each frame, including tasks added meanwhile; each task runs outside
    // the lock.
    while (tasks.Count > 0)
    {
      Action task = null;

      lock (tasks)
      { // we lock because queue is not thread safe
        if (tasks.Count > 0)
        {
          task = tasks.Dequeue();
        }
      }

      task();
    }
  }
  public void QueueOnMainThread(Action task)
  {
    lock (tasks)    // we lock because queue is not thread safe
    {
      tasks.Enqueue(task);
    }
  }
}
