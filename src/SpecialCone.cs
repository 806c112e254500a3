/*
 * Holds one static flag, Ever, which scene loads leave untouched.
 */
using UnityEngine;

public class SpecialCone : MonoBehaviour {

	public static bool Ever;
}
