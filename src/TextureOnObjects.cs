/*
 * Draws a texture centred on a target object's screen position, tinted by ColorMult at half
 * opacity.
 */
using UnityEngine;
	
	public class TextureOnObjects : MonoBehaviour {

		public Texture tex;
		public Transform target;
		public Color ColorMult=Color.white;
	
		void OnGUI(){
		GUI.color=new Color(ColorMult.r,ColorMult.g,ColorMult.b,0.5f);
		Vector3 screenPos=Camera.main.WorldToScreenPoint (target.position);
		// Flips y, because screen-point coordinates start at the bottom while GUI coordinates
		// start at the top.
		screenPos.y=Screen.height-screenPos.y;
		Rect pos=new Rect (screenPos.x - tex.width/2, screenPos.y - tex.height/2, tex.width, tex.height);
		GUI.DrawTexture (pos, tex);
		}
	
	void Main(){
	}



	}
