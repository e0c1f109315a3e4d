/*
 * Counts whole ticks on a coroutine run through ICoroutineFunctions: each tick waits interval
 * seconds, raises timerUpdate, then adds one to time, and timerFinished is raised once time
 * reaches the end value. startTimer replaces any running count, optionally setting a new start,
 * and resetTimer stops it and returns time to zero.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Timer
{
    public int time { get; private set; }
    public float interval { get; private set; }

    public event EventHandler timerUpdate;

    public event EventHandler timerFinished;

    public IEnumerator coroutineHandle;
    private ICoroutineFunctions coroutineFunctions;

    public Timer(ICoroutineFunctions coroutineFunctions, int startTime, float interval = 60)
    {
        this.coroutineFunctions = coroutineFunctions;
        this.time = startTime;
        this.interval = interval;
    }

    public void startTimer(int endTime, int? startTime = null)
    {
        if (coroutineHandle != null)
        {
            coroutineFunctions.StopCoroutine(coroutineHandle);
        }

        if (startTime != null)
        {
            this.time = (int)startTime;
        }

        coroutineHandle = timerCoroutine(endTime);
        coroutineFunctions.StartCoroutine(coroutineHandle);
    }

    public void resetTimer()
    {
        if (coroutineHandle != null)
        {
            coroutineFunctions.StopCoroutine(coroutineHandle);
        }
        time = 0;
    }

    public IEnumerator timerCoroutine(int endTime)
    {
        // If time already is at or past endTime, no wait happens and timerFinished is raised right
        // away; counting from 3 to 5 takes two ticks.
        while (time < endTime)
        {
            Debug.Log("inside timer!!!");
            yield return new WaitForSeconds(interval);
            if (timerUpdate != null)
            {
                timerUpdate(this, new EventArgs());
            }
            time++;
        }
        timerFinished(this, new EventArgs());
    }
}
