using UnityEngine;
using System.Collections;

[System.Serializable]
public class DestroyFruits : MonoBehaviour
{
    public void OnTriggerEnter(Collider col)
    {
        // Only colliders tagged "Arrow" start the coroutine; other hits are ignored.
        if (col.tag == "Arrow")
            StartCoroutine(Hide());
    }

    public IEnumerator Hide()
    {
        // Waits zero seconds, then hides the fruit in the next frame.
        yield return new WaitForSeconds(0);
        gameObject.renderer.active = false;
    }
}
