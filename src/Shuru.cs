/*
 * Reads the linked input field's text, trimmed of surrounding whitespace, when OnName runs.
 */
using UnityEngine;

public class Shuru : MonoBehaviour {
	public UIInput input ;


        public void OnName()
        {
            string StrName = input.value.Trim();
        }
}
