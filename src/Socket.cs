/*
 * Moves a missile toward a target car, or toward a point 100 units straight ahead when
 * TrackManager finds none; once within one unit of that point it explodes there (Explosion.Boom)
 * and is destroyed.
 */
using UnityEngine;

public class Socket : MonoBehaviour
{

    public float _speed;
    private Transform _target;
    private Vector3 _targetPos;
    private float _maxDistance;

    private void Start()
    {
        _maxDistance = 100f;
        _target = TrackManager.GetInstance().getNestCar(transform);
        if (_target == null)
        {
            _targetPos = transform.position + transform.forward * _maxDistance;
        }

        TrackManager.GetInstance()._PlayerCar.GetComponent<CarAudio>().PlayMissile();
    }

    private void FixedUpdate()
    {
        if (_target != null)
        {
            // The aim point is refreshed every physics step, one unit above the target's origin,
            // so the missile tracks a moving car.
            _targetPos = new Vector3(_target.position.x, _target.position.y + 1f, _target.position.z);
        }

        transform.position = Vector3.MoveTowards(transform.position, _targetPos, Time.deltaTime*_speed);
        transform.LookAt(_targetPos);
        if (Vector3.Distance(transform.position, _targetPos) < 1f)
        {
            GetComponent<Explosion>().Boom();
            DestroyObject(gameObject);
        }
    }
}
