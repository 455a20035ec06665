/*
 * A MonoBehaviour holding only an empty Main method and no state.
 */
using UnityEngine;
using System;

[System.Serializable]
public class PlayerPrefsX : MonoBehaviour {
    public void Main () {}
}
