/*
 * Draws a health bar in the top-left of the screen, laid out in Start from the screen width, with
 * its fill copied from GameControllerScript.maxHealth while GameControllerScript.isHealthFall is
 * set. Drawing is skipped while paused, after the player is destroyed, at game over, or while
 * GunScript.isDroneActive is true.
 */
using System;
[System.Serializable]
public class HealthBarScript1 : UnityEngine.MonoBehaviour
{
    public UnityEngine.Texture2D clockBG;
    public UnityEngine.Texture2D clockFG;
    public float clockFGMaxWidth;
    public float currentHealth;
    private object startTime;
    private int btnHealthX;
    private int btnHealthY;
    private int btnHealthWidth;
    private int btnHealthHeight;
    public virtual void Start()
    {
        this.startTime = 10f;
        this.clockFGMaxWidth = this.clockFG.width;
        this.currentHealth = 100;
        this.btnHealthWidth = UnityEngine.Screen.width / 3;
        this.btnHealthHeight = this.btnHealthWidth / 8;
        // Both offsets are half the bar height; at 1920 wide this gives a 640 by 80 bar placed at
        // (40, 40).
        this.btnHealthX = this.btnHealthHeight / 2;
        this.btnHealthY = this.btnHealthX;
    }
    public virtual void OnGUI()
    {
        if (GameControllerScript.isPause || EnemyBulletCollision.isPlayerDestroyed || GameControllerScript.gameOver)
        {
            return;
        }
        float widthProportion;
        if (!GameControllerScript.isHealthFall)
        {
            widthProportion = this.currentHealth / 100 * this.btnHealthWidth / 1.23f;
        }
        else
        {
            // Once isHealthFall clears, the last value copied here stays on screen.
            this.currentHealth = GameControllerScript.maxHealth;
            widthProportion = this.currentHealth / 100 * this.btnHealthWidth / 1.23f;
        }
        if (GunScript.isDroneActive == false)
        {
            // With the 1920 layout the fill starts at (120, 104), since x is 3 × 40 and y is 2.6 ×
            // 40.
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(this.btnHealthX + this.btnHealthX * 2, this.btnHealthY + this.btnHealthY * 1.6f, widthProportion, this.btnHealthHeight - this.btnHealthHeight * 1.6f), this.clockFG);
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(this.btnHealthX, this.btnHealthY, this.btnHealthWidth, this.btnHealthHeight), this.clockBG);
        }
    }
}
