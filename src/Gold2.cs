/*
 * Static paging state for HuanYe2's four-page list; LQ_Init.Start sets it up.
 */
using UnityEngine;

public class Gold2 : MonoBehaviour {
	public static GameObject ListPanel;
	public static int list_count;
	public static int list_currentIndex ;
	public static int list_offset;
	public static string list_go_name;
}
