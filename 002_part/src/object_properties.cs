/*
 * Per-object settings component that holds an object's asset path, texture choices, colour, tiling
 * and collider size for other scripts to read. The constructor starts the disk texture path empty
 * and both tiling sliders at 100.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class object_properties : MonoBehaviour
{
	public object_properties() 
	{
		texture_from_disk_path = string.Empty;
		tiling_slider_w = 100f;
		tiling_slider_h = 100f;
	}
	
	public string object_asset_path;
	
	public UnityScript.Lang.Array previous_standard_textures;
	
	public bool nonstandard_texture_used_now;
	
	public int nonstandard_texture_number;
	
	public string texture_from_disk_path;
	
	public Color object_color;
	
	public float tiling_slider_w;
	
	public float tiling_slider_h;
	public Texture2D top_image;
	public Texture2D object_texture;
	public float collider_size_x;
	public float collider_size_z;
}
