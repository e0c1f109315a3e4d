using System.Collections;

/// <summary>
/// Starts and stops coroutines for code that is not a MonoBehaviour itself, such as Timer.
/// </summary>
public interface ICoroutineFunctions
{
    void StartCoroutine(IEnumerator coroutine);
    void StopCoroutine(IEnumerator coroutine);
}
