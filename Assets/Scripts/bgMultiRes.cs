/*
 * A component with an empty Awake, so it adds no behavior here.
 */
using UnityEngine;
using System;

[Serializable]
public partial class bgMultiRes : MonoBehaviour {

	public virtual void Awake () {

	}
}
