using UnityEngine;

public class ShowEndSlideShow : MonoBehaviour {
	
	public int uvAnimationTileX;
	public int uvAnimationTileY;
	public float DelayFirstBy = 1;
	public float rate = 0.3f;//number of seconds between left to right loop through
	private int row=1;
	private float uIndex;
	private float vIndex;
	private int col;
	private GameObject God;
	public GameObject blackScreen;
	
	void Start () {
		// Frames begin DelayFirstBy seconds after the object first starts, one every rate seconds.
		InvokeRepeating ("switchSign", DelayFirstBy, rate);
		
		God = GameObject.Find ("GodObject");
	}
	
	void switchSign() {
		blackScreen.active = true;
		if (col >= 3) { //should be 2 but starts at zero
			col = 0;
			row += 1;
			if(row >= 4){//should be uvAnimationTileY but starts at zero going down
				row -=1;
				// The rest of this tick still runs and shows the first slide of the last row
				// again.
				CancelInvoke("switchSign");
				God.GetComponent<GodScript>().EndVrtiledSail();
			}
		}
		// Walks 3 columns by rows 1 to 3. With repeat wrapping, a v offset of -1/3 on a 3-row
		// sheet equals 2/3, the top row. Nine slides, then it stops: 1 + 9*0.3 = 3.7 s with
		// defaults.
		uIndex = (float)col / uvAnimationTileX;
		vIndex = (float)(-row) / uvAnimationTileY;
		//just sizes the texture
		Vector2 size = new Vector2 (1.0f/(uvAnimationTileX), 1.0f/(uvAnimationTileY));		
		Vector2 offset = new Vector2 (uIndex,vIndex);
		GetComponent<Renderer>().material.SetTextureOffset ("_MainTex",offset);
		GetComponent<Renderer>().material.SetTextureScale ("_MainTex",size);
		col+=1;
	}
}
