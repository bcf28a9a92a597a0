using UnityEngine;

/// <summary>
/// Base of the pickups placed on a track (DengLong the lantern, HongBao the red packet, JinBi the
/// coin): the player car takes one by driving through it, so CarCollide does not count it as a knock.
/// </summary>
public class Gizmoses : MonoBehaviour
{
}
