using UnityEngine;

/// <summary>
/// Computer driver that reuses CarControl movement but picks its own wheel angle.
/// </summary>
public class CarAI : CarControl
{
    protected CarWayPoint _wayPoint;
    
    protected CarPathRecord _carPathRecord;
    protected CarEyes _eyes;

    // Use this for initialization
    protected void Start()
    {
        base.Start();

        _carPathRecord = GetComponent<CarPathRecord>();
        _eyes = GetComponentInChildren<CarEyes>();

        // Turns off the CarControl on this object so that only this driver steers it; where this
        // driver is the only one, it stays on.
        CarControl control = GetComponent<CarControl>();
        if (control != this)
            control.enabled = false;

        _rotateSpeedFactor = 4;
    }

    // Update is called once per frame
    protected void FixedUpdate()
    {
        // While the eyes report an overtake, the wheel angle is left as it was, so the overtaking
        // logic keeps its steering.
        if (false == _eyes._IsOvertaking)
        {            
            Vector3 dest = _carPathRecord._destination - transform.position;
            float angle = HelperTools.GetAngle(transform.forward, dest);
            _wheelFL._currentWheelAngle = angle;
            _wheelFR._currentWheelAngle = angle;
        }

        // Runs after the wheel angle is set so the base step uses this frame's angle.
        base.FixedUpdate();
    }

    public Car GetCar()
    {
        return _car;
    }
}
