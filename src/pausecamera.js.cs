using UnityEngine;

[System.Serializable]
public class pausecamera : MonoBehaviour
{
	[System.NonSerialized]
	public static pausecamera Self;
		public Ray ray;
    	public RaycastHit hit;
    
    public virtual void Start ()
    {
        // Self points to whichever instance ran Start last.
        Self = this;
    }
    
    /// <summary>
    /// While paused, a tap is cast from this camera: the hit object gets "Action" (the upgrade
    /// toggles), and the upgrade pop-up's buttons buy or close it.
    /// </summary>
    public virtual void Update ()
    {
        if (GUIexp2.paused && Input.GetMouseButtonDown(0))
        {
            ray = GetComponent<Camera>().ScreenPointToRay(Input.mousePosition);
            if (Physics.Raycast(ray, out hit, 1000))
            {
                hit.transform.SendMessage("Action", SendMessageOptions.DontRequireReceiver);
                
                if (hit.collider.name == "BuyUpgrade-A")
                    GUIexp2.Self.UpgradesBuy(0);
                
                if (hit.collider.name == "BuyUpgrade-B")
                    GUIexp2.Self.UpgradesBuy(1);
                
                if (hit.collider.name == "BuyUpgrade-C")
                    GUIexp2.Self.UpgradesBuy(2);
                
                if (hit.collider.name == "Close")
                    GUIexp2.Self.Upclose();
            }
        }
    }
}
