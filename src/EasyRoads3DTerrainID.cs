/*
 * Stores a terrain identifier string on the component.
 */
using UnityEngine;

public class EasyRoads3DTerrainID : MonoBehaviour {

	public string terrainid;
}
