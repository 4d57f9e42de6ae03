/*
 * Turns this object each frame to face target, keeping its own height so it never tilts up or
 * down.
 */
using UnityEngine;

[System.Serializable]
public class LookAt : MonoBehaviour
{
    public Transform target;

    public void Update()
    {
        transform.LookAt(new Vector3(
            target.position.x, 
            transform.position.y, 
            target.position.z));
    }
}
