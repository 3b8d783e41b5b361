/// <summary>
/// Shows a full-screen splash texture and the large Android activity spinner, then loads the scene
/// at build index 1 about a second later.
/// </summary>
[System.Serializable]
public class SplashScreen : UnityEngine.MonoBehaviour
{
	public UnityEngine.Texture  splashTexture;
	
	public virtual void  Start (){
		StartCoroutine_Auto(Load());
	}
	
	public virtual void  OnGUI (){
		UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0,0, UnityEngine.Screen.width, UnityEngine.Screen.height), splashTexture);
		// Runs on every GUI event, so each call queues another one-second load; the earliest one
		// to fire switches scenes.
		Invoke("LoadMenueScene",1);
	}
	
	public virtual void  LoadMenueScene (){
		UnityEngine.Application.LoadLevel(1);
	}
	
	public virtual System.Collections.IEnumerator  Load (){
		UnityEngine.Handheld.SetActivityIndicatorStyle(UnityEngine.AndroidActivityIndicatorStyle.Large);
		UnityEngine.Handheld.StartActivityIndicator();
		yield return new UnityEngine.WaitForSeconds(0);
	}
	
	public virtual void  Main (){
	}
}
