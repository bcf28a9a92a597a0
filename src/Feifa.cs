/*
 * Hides the feifa sprite by scaling it to zero.
 */
using Exces;
using UnityEngine;
using WakandaDBAccess;


public class Feifa : MonoBehaviour {
    public UISprite feifa;
    public void OnFeifaClose()
    {
        feifa.transform.localScale = new Vector3(0, 0, 0);
    }
    
}
