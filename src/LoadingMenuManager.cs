/*
 * Attached to the loading menu; its Start and Update do nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class LoadingMenuManager : MonoBehaviour {

		private int randomNumber;

		void Start ()
		{
		
		}

		void Update () {
		}
}
