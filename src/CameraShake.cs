/*
 * Shakes the object this component is on during each physics step. While the player car's
 * EffectNo2 reports jetting, it jitters slightly; otherwise, after CollideShake, it jitters by the
 * given amplitude until a delayed call ends the shake. Each step adds its offset to the position
 * left by the last step.
 */
using UnityEngine;

public class CameraShake : MonoBehaviour
{
    private Transform _cachedTrans;
    private EffectNo2 _no2;
    private bool _isCollideShake;
    private float _amplitude;

    void Start()
    {
        _cachedTrans = transform;
        // Start reads the player car through TrackManager, so that car must already be set on
        // TrackManager when this Start runs.
        _no2 = TrackManager.GetInstance()._PlayerCar.GetComponent<EffectNo2>();
        _isCollideShake = false;
    }

    void FixedUpdate()
    {
        // Jetting takes priority, so a collision shake that is still active is overridden while
        // jetting lasts.
        if (_no2._IsJetting)
        {
            float offset = Random.Range(-0.01f, 0.01f);
            // Vector3.one scales one random value onto x, y and z alike, so the shake runs along
            // the diagonal; an offset of 0.005 moves by (0.005, 0.005, 0.005).
            _cachedTrans.position += Vector3.one * offset;
        }
        else if (_isCollideShake)
        {
            float offset = Random.Range(-_amplitude, _amplitude);
            _cachedTrans.position += Vector3.one * offset;
        }
    }

    public void CollideShake(float amplitude_, float time_ = 0.2f)
    {
        Debug.Log("CollideShake");
        // Collision shakes asked for while jetting are dropped rather than queued.
        if (_no2._IsJetting)
        {
            return;
        }
        _amplitude = amplitude_;
        _isCollideShake = true;
        // Invoke is called by method name, so renaming CollideShakeOver breaks it silently; a
        // second call schedules a second end, and the earlier one stops the shake.
        Invoke("CollideShakeOver", time_);
    }

    void CollideShakeOver()
    {
        _isCollideShake = false;
    }
}
