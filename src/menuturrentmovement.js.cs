/// <summary>
/// Swings the object's yaw back and forth between 0 and 40 degrees, replacing its whole rotation
/// each frame.
/// </summary>
[System.Serializable]
public class menuturrentmovement : UnityEngine.MonoBehaviour
{	
	 public float smooth = 2.0f;    
	 public float tiltAngle = 30.0f;
	 public UnityEngine.Quaternion target;   
	 public int i;
	 public float rotateSpeed = 20;
	 public float angle = 100;

    public virtual void  Start (){
    }

    public virtual void  Update (){
		// At Time.time 3, PingPong(60, 40) gives 20; one full sweep out and back takes 4 s.
		this.transform.rotation = UnityEngine.Quaternion.Euler(0, (UnityEngine.Mathf.PingPong(UnityEngine.Time.time * 20, 40)), 0);
	}
	
	public virtual void  Main (){}
}
