/*
 * Destroys its own game object three seconds after it starts.
 */
using UnityEngine;

public class ExplosionCompeleted : MonoBehaviour
{
    private void Start()
    {
        Invoke("Remove",3);
    }

    private void Remove()
    {
        DestroyObject(gameObject);
    }
}
