/// <summary>
/// Draws the rocket fire button and the remaining rocket count while play is running; nothing is
/// drawn while GameControllerScript reports pause or game over or the player is destroyed. Off the
/// Windows editor, a touch inside rectFire draws the button 5 pixels up and left and 20 percent of
/// height larger for one GUI pass. In the editor, holding Left Control calls ClickRocketButton
/// instead.
/// </summary>
[System.Serializable]
public class TurretPosition1 : UnityEngine.MonoBehaviour
{
	public UnityEngine.AudioClip  Shot;
	public int  timer = 50;
	public int  bulletspeed;
	private float  nextFireTime;
	public int  fireRate = 2;
	public UnityEngine.GUIStyle  rocketFont;
	public UnityEngine.Transform  bullet;
	public UnityEngine.Transform  tankCannonParticle;
	private UnityEngine.Texture  texFire;
	private UnityEngine.Rect  rectFire;
	/// <summary>
	/// Start reads the screen size again, so these initial values are replaced before the first GUI
	/// pass.
	/// </summary>
	private float  SW = UnityEngine.Screen.width;
	private float  SH = UnityEngine.Screen.height;
	private bool  istexFire = true;
	private int  btnpauseX;
	private int  btnpauseY;
	private int  btnpauseWidth;
	private int  btnpauseHeight;
	private int  btnFireSize;
	private int  btnPosition;
	public UnityEngine.GUISkin  guiSkin;
	
	public virtual void  Start (){
		LoadMyResources();
		this.SW = ((float)UnityEngine.Screen.width);
		this.SH = ((float)UnityEngine.Screen.height);
		// Touch positions count y from the bottom while GUI rects count from the top, so y of
		// 0.1*SH here lines up roughly with the texture drawn at 0.7*SH; at 1920x1080 the rect is
		// about (1664, 108, 233, 233).
		rectFire = new UnityEngine.Rect(this.SW - this.SH * 0.237F, this.SH - this.SH * 0.9F, this.SH * 0.216F, this.SH * 0.216F);
		btnpauseWidth = (int)UnityEngine.Screen.width / 12;
		btnpauseHeight = btnpauseWidth;
		btnpauseX = (int)UnityEngine.Screen.width - btnpauseWidth - (btnpauseWidth / 2);
		btnpauseY = (int)UnityEngine.Screen.height / 2 - (btnpauseHeight / 2);
		btnFireSize = (int)(UnityEngine.Screen.height * 0.18f);
		btnPosition = UnityEngine.Screen.width - btnFireSize;
	}
	
	public virtual void  OnGUI (){
		UnityEngine.GUISkin skin = guiSkin;
		
		// At 1080 pixels high the count font is 24; this runs before the early returns, so the
		// skin's style changes on every pass.
		skin.customStyles[1].fontSize = (int)UnityEngine.Screen.height / 45;
		
		if(GameControllerScript.isPause == true)
			return;
		
		if(EnemyBulletCollision.isPlayerDestroyed == true)
		{
			return;
		}
		if(GameControllerScript.gameOver == true)
		{
			return;
		}
		
		
		if(UnityEngine.Application.platform != UnityEngine.RuntimePlatform.WindowsEditor)
		{
			// Each touch overwrites istexFire, so only the last touch in the list decides whether
			// the pressed look is drawn.
			for (int itr = 0; itr < UnityEngine.Input.touchCount; itr++) {
                if (rectFire.Contains(UnityEngine.Input.GetTouch(itr).position) && UnityEngine.Input.touchCount > 0) {
                    istexFire = false;
                } else {
                    istexFire = true;
                }
            }
			
			
		}
		else
		{
			if(UnityEngine.Input.GetKey(UnityEngine.KeyCode.LeftControl))
			{
				ClickRocketButton();
			}
		}
		
		
		if(UnityEngine.Application.platform != UnityEngine.RuntimePlatform.WindowsEditor)
		{
		if(istexFire == false)
		{
			// Reset right away, so the pressed look lasts one GUI pass unless a touch sets it
			// again.
			istexFire = true;
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(this.SW - this.SH * 0.237F - 5, this.SH * 0.7F - 5, this.SH * 0.236F, this.SH * 0.236F), texFire);
		}
		else
		{
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(this.SW - this.SH * 0.237F, this.SH * 0.7F, this.SH * 0.216F, this.SH * 0.216F), texFire);	
		}
		}
		UnityEngine.GUI.Label(new UnityEngine.Rect(this.SW - this.SH * 0.1F, this.SH * 0.85F, this.SH * 0.1F, this.SH * 0.1F),
			string.Empty + GameControllerScript.cannonRocket.ToString(),skin.customStyles[1]);
	}
	
	public virtual void  ClickRocketButton (){
		istexFire = false;
		
		if(GameControllerScript.isPause == false)
			return;
		istexFire = true;
	}
	
	public virtual void  FireRocket (){
				
		
	}
	
	public virtual void  LoadMyResources (){
		texFire = ((UnityEngine.Texture)(UnityEngine.Resources.Load("fire 1", typeof(UnityEngine.Texture))));
	}
	
	public virtual void  Main (){
	}
}
