/*
 * Exposes an UpUI method whose body is empty, so calls do nothing.
 */
using UnityEngine;

public class UP_UI : MonoBehaviour {
	
    public void UpUI()
    {
    }
}
