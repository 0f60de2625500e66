using System;
using System.Linq;
using UnityEngine;

public static class dmesh{
	//Flip mesh function, which allow you to make mesh normals out in
	//In other words, if you've got skysphere and you want to see it from inside.
	public static void flipMesh(Mesh mesh){
		// Reversing the whole index array turns each triangle a,b,c into c,b,a, which flips the
		// winding; triangles stay whole because the count is a multiple of 3.
		mesh.triangles = mesh.triangles.Reverse().ToArray();

		mesh.RecalculateBounds();
		mesh.RecalculateNormals();
	}
	//Checking mesh for a flipping
	//Output - is it necessary to flip this mesh (outcoming vectors)
	public static bool isMeshFlipped(Mesh mesh) {
		float result = 0;

		for (var i = 0; i < mesh.normals.Length; i++)
			result = result + mesh.normals[i].y;

		return (result < 0);
	}

	public static void mapEachSideOfCube(GameObject go){
		MeshFilter mf = go.GetComponent(typeof(MeshFilter)) as MeshFilter;
		Mesh mesh = null;
		if (mf != null)
			mesh = mf.mesh;
						// Any mesh with 24 UVs passes, like Unity's cube with 4 per face. mf.mesh
						// gives this object its own mesh copy.
						if (mesh == null || mesh.uv.Length != 24) {
						Debug.Log("mapEachSideOfCube() function can be used only with cube!");
						return;
						} 
						Vector2[] uvs = mesh.uv;
						// A 3x2 grid of thirds with 0.001 gaps against bleeding; the top third of
						// the texture stays unused.
						uvs[0]=new Vector2(0.0f,0.0f);
						
						uvs[1]=new Vector2(0.333f,0.0f);
						
						uvs[2]=new Vector2(0.0f,0.333f);
						
						uvs[3]=new Vector2(0.333f,0.333f);
						
						
						
						
						uvs[8]=new Vector2(0.334f,0.0f);
						uvs[9]=new Vector2(0.666f,0.0f);
						uvs[4]=new Vector2(0.334f,0.333f);
						uvs[5]=new Vector2(0.666f,0.333f);

						
						uvs[10]=new Vector2(0.667f,0.0f);
						uvs[11]=new Vector2(1,0.0f);
						
						uvs[6]=new Vector2(0.667f,0.333f);
						uvs[7]=new Vector2(1,0.333f);
						
						uvs[12]=new Vector2(0.0f,0.334f);
						uvs[14]=new Vector2(0.333f,0.334f);
						uvs[15]=new Vector2(0.0f,0.666f);
						
						uvs[13]=new Vector2(0.333f,0.666f);


						uvs[16]=new Vector2(0.334f,0.334f);

						uvs[18]=new Vector2(0.666f,0.334f);
						uvs[19]=new Vector2(0.334f,0.666f);
						
						uvs[17]=new Vector2(0.666f,0.666f);

						

						uvs[20]=new Vector2(0.667f,0.334f);

						uvs[22]=new Vector2(1,0.334f);
						uvs[23]=new Vector2(0.667f,0.666f);
						
						uvs[21]=new Vector2(1,0.666f);

		mesh.uv = uvs;
	}



}
