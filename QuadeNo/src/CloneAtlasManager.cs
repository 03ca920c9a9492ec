/*
 * Keeps per-template pools of NGUI atlas copies so a caller can get an atlas with its own material
 * instance. GetCloneAtlas takes a copy from the pool keyed by the template's name, building a new
 * one when that pool is empty, and records it as in use. ReleaseUsingAtlas returns every in-use
 * copy to its pool after setting the material's "_Bright" float to 0. Both dictionaries share the
 * same name keys, and Instance is set in Awake.
 */
using UnityEngine;
using System.Collections.Generic;

public class CloneAtlasManager : MonoBehaviour {

	private static CloneAtlasManager instance;
	
	private Dictionary<string, List<UIAtlas>> cloneAtlas = new Dictionary<string, List<UIAtlas>>();
	
	private Dictionary<string, List<UIAtlas>> usingAtlas = new Dictionary<string, List<UIAtlas>>();
	
	public static CloneAtlasManager Instance{
		get{
			return instance;
		}
	}
	
	void Awake(){
		instance = this;
	}
	
	public UIAtlas GetCloneAtlas(UIAtlas templateAtlas){
		string atlasName = templateAtlas.name;
		if(!cloneAtlas.ContainsKey(atlasName)){
			cloneAtlas[atlasName] = new List<UIAtlas>();
		}
		
		if(cloneAtlas[atlasName].Count == 0){
			// The shader is looked up again by name and assigned, and the template's properties
			// are copied back on, so the copy renders like the template.
			Shader shader = Shader.Find(templateAtlas.spriteMaterial.shader.name);
			Material matNew = new Material(templateAtlas.spriteMaterial);
			matNew.shader = shader;
			matNew.hideFlags = HideFlags.DontSave;
			matNew.CopyPropertiesFromMaterial(templateAtlas.spriteMaterial);
			// Each new copy lives on its own child GameObject named after the template, with
			// "(Clone)" added.
			GameObject atlasGo = NGUITools.AddGO2Parent(this.gameObject, new GameObject(atlasName + "(Clone)"));
			
			UIAtlas cloneAtlasNew = atlasGo.AddComponent<UIAtlas>();
			cloneAtlasNew.spriteMaterial = matNew;
			cloneAtlasNew.spriteList = new List<UISpriteData>(templateAtlas.spriteList);
			cloneAtlas[atlasName].Add(cloneAtlasNew);
			
		}
		
		
		// Index 0 is always present here, either pooled earlier or built just above.
		UIAtlas res = cloneAtlas[atlasName][0];
		if(!usingAtlas.ContainsKey(atlasName)){
			usingAtlas[atlasName] = new List<UIAtlas>();
		}
		usingAtlas[atlasName].Add(cloneAtlas[atlasName][0]);
		cloneAtlas[atlasName].RemoveAt(0);
		return res;
	}
	
	public void ReleaseUsingAtlas(){
		foreach(string atlasName in usingAtlas.Keys){
			if(usingAtlas[atlasName].Count > 0){
				for(int i = 0; i < usingAtlas[atlasName].Count; i++){
					UIAtlas atlas = usingAtlas[atlasName][i];
					atlas.spriteMaterial.SetFloat("_Bright",0);
					// The pool list for this name always exists, because GetCloneAtlas creates it
					// before any atlas can enter the in-use list.
					cloneAtlas[atlasName].Add(atlas);
				}
				usingAtlas[atlasName].Clear();
			}
		}
	}
	
}
