/*
 * Spawns _explosionBig at this object's pose and plays the explosion sound on the player car's
 * audio.
 */
using UnityEngine;

public class Explosion : MonoBehaviour
{
    public Transform _explosionBig;

    public void Boom()
    {
        Instantiate(_explosionBig, transform.position, transform.rotation);
        TrackManager.GetInstance()._PlayerCar.GetComponent<CarAudio>().PlayExplosion();
    }
}
