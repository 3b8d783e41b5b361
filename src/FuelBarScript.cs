/*
 * Draws a fuel bar in screen space whose layout is fixed in Start from the screen width and whose
 * fill follows FirstPersonControl.maxFuel while FirstPersonControl.isFuelStart is set. Nothing is
 * drawn while paused, after the player is destroyed, at game over, or while
 * GunScript.isDroneActive is true.
 */
using System;
[System.Serializable]
public class FuelBarScript : UnityEngine.MonoBehaviour
{
    public UnityEngine.Texture2D clockBG;
    public UnityEngine.Texture2D clockFG;
    public float clockFGMaxWidth;
    public float currentHealth;
    private object startTime;
    public FirstPersonControl scriptObject;
    private int btnHealthX;
    private int btnHealthY;
    private int btnHealthWidth;
    private int btnHealthHeight;
    public virtual void Start()
    {
        this.startTime = 10f;
        this.clockFGMaxWidth = this.clockFG.width;
        this.currentHealth = 100;
        // Integer division: at 1920 pixels wide the bar is 640 by 80, with btnHealthX 120 and
        // btnHealthY 40.
        this.btnHealthWidth = UnityEngine.Screen.width / 3;
        this.btnHealthHeight = this.btnHealthWidth / 8;
        this.btnHealthX = (int) (this.btnHealthHeight * 1.5f);
        this.btnHealthY = this.btnHealthHeight / 2;
    }
    public virtual void OnGUI()
    {
        if (GameControllerScript.isPause || EnemyBulletCollision.isPlayerDestroyed || GameControllerScript.gameOver)
            return;
        float widthProportion;
        if (!FirstPersonControl.isFuelStart)
        {
            // Fill width scales with currentHealth as a percentage; at 100 and 640 wide it is 640
            // / 1.23, about 520 pixels. With the flag off, the last copied value is kept.
            widthProportion = this.currentHealth / 100 * this.btnHealthWidth / 1.23f;
        }
        else
        {
            this.currentHealth = FirstPersonControl.maxFuel;
            widthProportion = this.currentHealth / 100 * this.btnHealthWidth / 1.23f;
        }
        if (GunScript.isDroneActive == false)
        {
            // With the 1920 layout the fill starts at x 366 (3.05 × 120) and y 200 (40 + 40 + 40 +
            // 80), and its height is −0.6 of the bar height, −48.
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(this.btnHealthX + this.btnHealthX * 2.05f, this.btnHealthY + this.btnHealthY * 2 + this.btnHealthHeight, widthProportion, this.btnHealthHeight - this.btnHealthHeight * 1.6f), this.clockFG);
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(this.btnHealthX * 2.37f, this.btnHealthY + this.btnHealthHeight * 1.22f, this.btnHealthWidth, this.btnHealthHeight), this.clockBG);
        }
    }
}
