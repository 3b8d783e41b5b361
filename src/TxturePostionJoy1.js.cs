/// <summary>
/// Shows a joystick graphic near the lower-left corner twice: as this object's GUITexture and again
/// drawn by OnGUI.
/// </summary>
[System.Serializable]
public class TxturePostionJoy1 : UnityEngine.MonoBehaviour
{
	
	public UnityEngine.Texture  guiJoy;
	public virtual void  Awake (){
	
		// Zero position and scale make pixelInset an absolute pixel rect from the bottom-left; at
		// 1920x1080 it is about (113, 69, 108, 108).
		this.transform.position = new UnityEngine.Vector3(0,0,0);
		this.transform.localScale = new UnityEngine.Vector3(0,0,0);
		this.guiTexture.pixelInset = new UnityEngine.Rect(UnityEngine.Screen.width * 0.059f, UnityEngine.Screen.height * 0.064f, UnityEngine.Screen.height * 0.1f, UnityEngine.Screen.height * 0.1f);
	}
	
	public virtual void  OnGUI (){
		
		UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(UnityEngine.Screen.width * 0.070f,UnityEngine.Screen.height * 0.820f, UnityEngine.Screen.height*0.1f,UnityEngine.Screen.height*0.1f), guiJoy);
	}
	
	public virtual void  Main (){}
}
