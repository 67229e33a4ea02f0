/*
 * Places a red dot on a minimap plane at the point matching this object's position on the terrain.
 * Start takes the minimap-to-terrain size ratios once, and Update scales each frame's offset by
 * them.
 */
using UnityEngine;
using System;
using Boo.Lang.Runtime;

[Serializable]
public class minimap : MonoBehaviour
{
	public Transform terrain;
	public Transform miniMap;
	public Transform redDot;
	private float terrainWidth;
	private float terrainHeight;
	private float miniWidth;
	private float miniHeight;
	private float scaleX;
	private float scaleZ;
	private Vector3 offset;
	
	public virtual void Start()
	{
		terrainWidth = terrain.collider.bounds.size.x;
		terrainHeight = terrain.collider.bounds.size.z;
		miniWidth = miniMap.renderer.bounds.size.x;
		miniHeight = miniMap.renderer.bounds.size.z;
		scaleX = miniWidth / terrainWidth;
		scaleZ = miniHeight / terrainHeight;
	}
	
	public virtual void Update()
	{
		offset = transform.position - terrain.position;
		offset.y = miniMap.renderer.bounds.extents.y + redDot.renderer.bounds.extents.y;
		// With a terrain 1000 wide and a minimap 10 wide, scaleX is 0.01, so an offset of 500 puts
		// the dot 5 units past the minimap's lower x edge.
		offset.x = offset.x * scaleX;
		offset.z = offset.z * scaleZ;
		redDot.position = offset + new Vector3(0, miniMap.renderer.bounds.extents.y, 0) + miniMap.renderer.bounds.min;
	}
	
	public virtual void Main()
	{
	}
}
