/*
 * Ties one wheel's smoke particles and tire trail to whether the parent CarControl reports a
 * drift, starting both when a drift begins and stopping both when it ends.
 */
using UnityEngine;

public class TireMarkSmoke : MonoBehaviour
{
    public GameObject _tireMark;
    public GameObject _tireSmoke;

    private CarControl _carControl;
    private TrailRenderer _tireMarkTr;
    private ParticleSystem _tireSmokePs;

    private void Start()
    {
        _tireMarkTr = _tireMark.GetComponent<TrailRenderer>();
        _tireSmokePs = _tireSmoke.transform.GetChild(0).GetComponent<ParticleSystem>();
        _carControl = GetComponentInParent<CarControl>();
    }

    private void FixedUpdate()
    {
        if (_carControl.IsDrift())
        {
            // Checking isStopped and isPlaying means Play and Stop run only when the state
            // changes, not on every physics step.
            if (_tireSmokePs.isStopped)
            {
                _tireSmokePs.Play();
                _tireMarkTr.enabled = true;
            }
        }
        else
        {
            if (_tireSmokePs.isPlaying)
            {
                _tireSmokePs.Stop();
                _tireMarkTr.enabled = false;
            }
        }
    }
}
