/*
 * Scores a race from the longest drift distance in RaceCount. A longer drift earns more stars.
 */
using UnityEngine;

public class Rule_Drift : Rules {

    public float _oneStar_drift_distance = 50;
    public float _twoStar_drift_distance = 60;
    public float _threeStar_drift_distance = 80;

    /// <summary>
    /// The tests are strict (&gt;) and run from the highest threshold down. With the defaults, 65
    /// gives 2 stars and exactly 80 also gives 2. Values of 50 or less give 0.
    /// </summary>
    public override void Count()
    {
        float distance = _raceCount.GetDriftMaxDistance();
        if (distance > _threeStar_drift_distance)
            _starLevel = 3;
        else if (distance > _twoStar_drift_distance)
            _starLevel = 2;
        else if (distance > _oneStar_drift_distance)
            _starLevel = 1;
        else
            _starLevel = 0;
    }
}
