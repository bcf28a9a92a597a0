/*
 * Scores a race from the barricade count in RaceCount. Fewer hits earn more stars.
 */
using UnityEngine;

//击中次数限制
public class Rule_Barricade : Rules
{
    public float _oneStar_destory_count = 30;
    public float _twoStar_destory_count = 20;
    public float _threeStar_destory_count = 10;
    /// <summary>
    /// The thresholds are checked from the three-star one upward and are strict (&lt;). For the
    /// check to work, the three-star limit must be below the two-star limit, and the two-star limit
    /// below the one-star limit. With the defaults, 15 hits fail &lt; 10 but pass &lt; 20, which
    /// gives 2 stars. Exactly 30 or more gives 0 stars.
    /// </summary>
    public override void Count()
    {
        float num = _raceCount.BarricadeCount;

        if (num < _threeStar_destory_count)
            _starLevel = 3;
        else if (num < _twoStar_destory_count)
            _starLevel = 2;
        else if(num < _oneStar_destory_count)
            _starLevel = 1;
        else
            _starLevel = 0;
    }
}
