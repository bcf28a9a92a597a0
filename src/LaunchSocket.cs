/*
 * Spawns a _socket copy 2.5 units above this object, with its rotation, on each Launch call.
 */
using UnityEngine;

public class LaunchSocket : MonoBehaviour
{
    public Transform _socket;
    private Transform _car;

    private void Start()
    {
        _car = transform;
    }

    public void Launch()
    {
        Vector3 carPosition = new Vector3(_car.position.x, _car.position.y + 2.5f, _car.position.z);
        Instantiate(_socket, carPosition, _car.rotation);
    }
}
