using UnityEngine;

public partial class GUIexp2
{
	/// <summary>
	/// Freezes the run and shows the pause panel with the upgrade toggles. Resuming is CountDown's,
	/// once count is above 0 and the panel is back at "Pause-Off".
	/// </summary>
	public void CallPause()
	{
		CallDeath();
		pausecamera.SetActive(true);
		pauseanimator.Play("Pause-On");
		UpgradesUpdate();
	}
	
	/// <summary>
	/// Once loaded, a tap on the HUD's pause button, cast through the interface camera, pauses the
	/// run; on a paused run it asks for the resume, which CountDown gives once the panel is at
	/// "Pause-Off".
	/// </summary>
	public void PauseTap()
	{
		if(GameLoad.decay < 0.1f && interfacecamera.activeInHierarchy && Input.GetMouseButtonDown(0))
		{
			ray = (interfacecamera.GetComponent("Camera") as Camera).ScreenPointToRay(Input.mousePosition);
			if(Physics.Raycast(ray, out hit, 1000) && hit.transform == pause)
			{
				if(!paused)CallPause();
				else
				{
					count = 1;
					pauseanimator.Play("Pause-Off");
				}
			}
		}
	}
	
	/// <summary>
	/// Freezes the run under VRrestart's end screen; Makina.stop keeps the speed for unstop.
	/// </summary>
	public void CallDeath()
	{
		paused = true;
		Time.timeScale = 0;
		timeflow.tempspeed = 0;
		Makina.stop();
	}
	
	/// <summary>
	/// Continues after the end screen: Update calls CountUp while afterlife is set, and it resumes
	/// when CountAnimator's countdown reaches "Off".
	/// </summary>
	public void UnDeath()
	{
		afterlife = true;
		CountAnimator.Play("Count");
	}
}
