/*
 * Stores the string passed to IsBrop in the player's XS field.
 */
using UnityEngine;

public class XS_BXS : MonoBehaviour
{
    public void IsBrop(string str)
    {
        Player player = Player.GetInstance();
        player.XS = str;
    }

}
