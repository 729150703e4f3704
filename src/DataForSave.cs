/*
 * Serializable containers holding a snapshot of the bike's physical state and a camera's position
 * and rotation.
 */
using System;

[Serializable]
public class Data {
	//State
	public int trigger;
	public int WheelFGround;
	public int WheelRGround;
	public float WheelFrpm;
	public float WheelRrpm;
	public UnityEngine.Vector3 velocity;
	public int ride;
	public float forkRotZ;
	public UnityEngine.Vector3 bikePos;
	public UnityEngine.Vector3 bikeRot;

}

[Serializable]
public class DataCam {
	public UnityEngine.Vector3 pos;
	public UnityEngine.Vector3 rot;
}
