/*
 * Hides the panel on close by moving it to y -10000.
 */
using UnityEngine;

public class Wuwangluo : MonoBehaviour
{
    public UIPanel panel;
    public void OnWuwangluoClose()
    {
        panel.transform.localPosition = new Vector3(0f, -10000, 0);
    }
}
