/*
 * Runs coroutines on this game object for code that is not a component, such as Timer, through
 * ICoroutineFunctions; a null coroutine is logged.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CoroutineFunctionsWrapper : MonoBehaviour, ICoroutineFunctions
{
    public void StartCoroutine(IEnumerator coroutine)
    {
        if (coroutine == null)
        {
            Debug.Log("coroutine null!!");
        }
        base.StartCoroutine(coroutine);
    }

    public void StopCoroutine(IEnumerator coroutine)
    {
        base.StopCoroutine(coroutine);
    }
}
