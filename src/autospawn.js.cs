/// <summary>
/// Switches enemy tanks on in stages: after tank 0 come tanks 1 and 5, then 2, 3, 4 and 6, then 7
/// to 11, each stage once the tanks of the one before have no MeshCollider left. tankArray needs 12
/// entries and tankActive 3.
/// </summary>
[System.Serializable]
public class autospawn : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject[] tankArray;
	public bool[] tankActive;
	
	public virtual void  Start (){
	}
	
	public virtual void  Update (){
	
		// Inactive objects are skipped by this lookup, so a tank not yet switched on also reads as
		// empty; the tankActive flags keep each stage from starting early or twice.
		if(tankArray[0].GetComponentsInChildren(typeof(UnityEngine.MeshCollider)).Length == 0)
		{
			if(tankActive[0] != true)
			{
				tankArray[1].SetActive(true);
				tankArray[5].SetActive(true);
				tankActive[0]= true;
				// Clearing the next flag arms the stage below, whose block runs only while that
				// flag is false.
				tankActive[1]= false;
				UnityEngine.MonoBehaviour.print(tankActive[1]);
				
			}
			
		}
		if(tankArray[1].GetComponentsInChildren(typeof(UnityEngine.MeshCollider)).Length == 0 &&
		   tankArray[5].GetComponentsInChildren(typeof(UnityEngine.MeshCollider)).Length == 0)
		{
			if(tankActive[1] != true)
			{
			tankArray[2].SetActive(true); 
			tankArray[3].SetActive(true); 
			tankArray[4].SetActive(true);
			tankArray[6].SetActive(true);
			tankActive[1]= true;
			tankActive[2]= false;
				
			}
			
		}
		 if(tankArray[2].GetComponentsInChildren(typeof(UnityEngine.MeshCollider)).Length == 0 &&
			tankArray[3].GetComponentsInChildren(typeof(UnityEngine.MeshCollider)).Length == 0 &&
		   tankArray[4].GetComponentsInChildren(typeof(UnityEngine.MeshCollider)).Length == 0 &&
		   tankArray[6].GetComponentsInChildren(typeof(UnityEngine.MeshCollider)).Length == 0)
		{
			if(tankActive[2] != true)
			{
			tankArray[7].SetActive(true); 
			tankArray[8].SetActive(true);
			tankArray[9].SetActive(true); 
			tankArray[10].SetActive(true); 
			tankArray[11].SetActive(true);
			tankActive[2]= true;
			}
			
		}
		
	}
	
	public virtual void  Main (){
	}
}
