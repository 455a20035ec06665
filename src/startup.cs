using UnityEngine;
using System;

/// <summary>
/// Unity calls Start once, before this object's first Update.
/// </summary>
[System.Serializable]
public class startup : MonoBehaviour {
    public void Start () {}
    public void Main () {}
}
