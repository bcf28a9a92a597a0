/*
 * Runs a timed boost like EffectNo2 but drives a single jet object. StartJet activates _carJet,
 * enables its afterburner force and particle components, raises top speed and acceleration, widens
 * the follow camera for the player car and swaps engine for jet sound. It then schedules StopJet
 * after the car's _no2Time. StopJet undoes each step, and whether _carJet is active keeps extra
 * calls from stacking.
 */
using UnityEngine;

public class No2 : MonoBehaviour
{
    public GameObject _carJet;

    protected AfterburnerPhysicsForce[] _afterburnerPhysicsForce;
    protected JetParticleEffect[] _jetParticleEffect;
    private Car _car;

    private void Start()
    {
        // The loops index both arrays by the force array's length, so the particle array must be
        // at least as long.
        _afterburnerPhysicsForce = _carJet.GetComponentsInChildren<AfterburnerPhysicsForce>();
        _jetParticleEffect = _carJet.GetComponentsInChildren<JetParticleEffect>();
        _carJet.SetActive(false);
        _car = GetComponent<Car>();
    }

    public void StartJet()
    {
        if (_carJet.activeSelf==false)
        {
            _carJet.SetActive(true);
            for (int i = 0; i < _afterburnerPhysicsForce.Length;i++)
            {
                _afterburnerPhysicsForce[i].enabled = true;
                _jetParticleEffect[i].enabled = true;
            }

            _car._maxSpeed *= 1.3f;
            _car._acceleration *= 2f;

            if (_car.gameObject.tag == "Player")
            {
                // Lower damping and one extra unit of distance apply while boosting. StopJet
                // restores damping 2 and subtracts the unit, so a distance of 6 becomes 7 and then
                // 6 again.
                Camera.main.GetComponent<SmoothFollow>().distanceDamping = 1f;
                Camera.main.GetComponent<SmoothFollow>().distance =Camera.main.GetComponent<SmoothFollow>().distance + 1f;
            }

            CarAudio CA = GetComponent<CarAudio>();
            if (CA.enabled)
            {
                CA.PlayJet();
                CA.PauseEngine();
            }

            Invoke("StopJet", _car._no2Time);
        }
    }

    public void StopJet()
    {
        if (_carJet.activeSelf == true)
        {
            _carJet.SetActive(false);
            for (int i = 0; i < _afterburnerPhysicsForce.Length;i++)
            {
                _afterburnerPhysicsForce[i].enabled = false;
                _jetParticleEffect[i].enabled = false;
            }

            _car._maxSpeed /= 1.3f;
            _car._acceleration /= 2f;

            if (_car.gameObject.tag == "Player")
            {
                Camera.main.GetComponent<SmoothFollow>().distanceDamping = 2f;
                Camera.main.GetComponent<SmoothFollow>().distance =Camera.main.GetComponent<SmoothFollow>().distance - 1f;
            }

            CarAudio CA = GetComponent<CarAudio>();
            if (CA.enabled)
            {
                CA.StopJet();
                CA.PlayEngine();
            }
        }
    }
}
