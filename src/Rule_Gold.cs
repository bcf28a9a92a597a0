/*
 * Awards a fixed three stars for every race, whatever RaceCount holds.
 */
using UnityEngine;

public class Rule_Gold : Rules {
    public override void Count()
    {
        _starLevel = 3;
    }
}
