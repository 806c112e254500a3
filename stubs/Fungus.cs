// Stand-in for Fungus, the dialog flowcharts: not Fungus's code. A broadcast message is written
// on standard output; the dialogs it would start are scene data, which is not here.
using System;
using UnityEngine;

namespace Fungus {

	public class Flowchart : MonoBehaviour {

		public static void BroadcastFungusMessage(string messageName) {
			Console.WriteLine("Fungus: " + messageName);
		}
	}
}
