/*
 * Pooled hex tile that animates a self-illumination strength on its base and building materials.
 * ShowOccupying hides the building and ramps the strength from 0 to 1. Near 1, it shows the
 * building, plays the house animation and ramps back down to 0, then returns to the normal state.
 * highlight sets the strength directly and leaves the state unchanged.
 */
using UnityEngine;

public class HexTilePool : ssObjectPool 
{	
	public int dataID = 0;
  public int specialID = -1;
	[HideInInspector] public long playerID;
	public MeshRenderer baseRenderer;
	public MeshRenderer buildingRenderer;
	public HouseAnimator houseAnimator;
	
	bool isShowing = false;
	ShowingState state = ShowingState.eSS_Normal;
	float strength;
	float elapsedTime;
	
	enum ShowingState
	{
		eSS_Normal = 0,
		eSS_BaseHighlight,
		eSS_BuildingShowup,
	}
	
	void Awake() 
	{
	}
	
	public void ShowOccupying()
	{
		state = ShowingState.eSS_BaseHighlight;
		if(buildingRenderer != null)
			buildingRenderer.enabled = false;
	}
	
	void Update () 
	{	
		if(baseRenderer == null)
			return;
		switch(state)
		{
			case ShowingState.eSS_Normal:
				break;
			case ShowingState.eSS_BaseHighlight:
				// At rate 1.5 each ramp takes about 0.67 seconds. Lerp clamps its factor, so
				// strength stays within 0 to 1.
				elapsedTime += Time.deltaTime * 1.5f;
				strength = Mathf.Lerp(0.0f, 1.0f, elapsedTime);
				if(strength > 0.99f)
				{
					// Reset so the downward ramp starts again from 1.
					elapsedTime = 0.0f;
					if(buildingRenderer != null)
						buildingRenderer.enabled = true;
					if(houseAnimator != null)
					{
						houseAnimator.showingAsNew();
					}
					state = ShowingState.eSS_BuildingShowup;
				}
				SettingStrength();
				break;
			case ShowingState.eSS_BuildingShowup:
				elapsedTime += Time.deltaTime * 1.5f;
				strength = Mathf.Lerp(1.0f, 0.0f, elapsedTime);
				// Because Lerp clamps, strength reaches exactly 0 once elapsedTime is 1 or more,
				// and the state then returns to normal.
				if(strength < 0.001f)
				{
					elapsedTime = 0.0f;
					strength = 0.0f;
					state = ShowingState.eSS_Normal;
				}
				SettingStrength();
				break;
			default:
				break;
		}
	}

  public void playHouseAnim()
  {
    if(houseAnimator != null)
      houseAnimator.showingAsNew();
  }

	public void highlight(float s)
	{
		strength = s;
		SettingStrength();			
	}
	
	void SettingStrength()
	{
		// Reading .material gives each renderer its own material instance, so one tile's strength
		// does not change other tiles.
		if(baseRenderer != null)
			baseRenderer.material.SetFloat("_SelfIllumStrength", strength);
		if(buildingRenderer != null)
			buildingRenderer.material.SetFloat("_SelfIllumStrength", strength);
	}
}
