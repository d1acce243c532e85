// Stand-in for CN Controls' touch joystick, a device: joyx is the horizontal deflection, set by the player's input.
using UnityEngine;

namespace CnControls {
	public class SimpleJoystick : MonoBehaviour {
		public float joyx;
	}
}
