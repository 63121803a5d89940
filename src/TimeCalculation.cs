/*
 * Runs a level timer shown as minutes and seconds while the game is not paused, and on the first
 * frame that GamePlayController.isSuccess is true, compares the run against the stored best for
 * the current level. The level number comes from GameModeSelection.sample in testing mode,
 * otherwise from the "level" pref. A faster run, or a level with no stored record, overwrites that
 * level's BestTimeL key. The result texts then show this run and the best, and beating an earlier
 * record adds five to TOTALCOINS.
 */
using UnityEngine;
using UnityEngine.UI;

public class TimeCalculation : MonoBehaviour {

	/// <summary>
	/// Running total of ticks; TimeInt is its truncation and is what gets shown and saved.
	/// </summary>
	float TimeVal;
	int TimeInt;

	/// <summary>
	/// Only values 1 to 14 have a case below; any other value saves nothing and leaves
	/// BestTimeOfLevel at 0.
	/// </summary>
	int level;
	
	
	public Text CurrentTime;
	public Text ThisLevelsTime;
	public Text PreviousBestTime;
	
	/// <summary>
	/// Read before the save, so it holds the record from earlier runs, or 0 when none exists.
	/// </summary>
	int BestTimeOfLevel;
	
	/// <summary>
	/// Lets the result handling run once; later frames skip that block.
	/// </summary>
	bool once = true;

	void Start () {

		// Requires a GameModeSelection component on this same object, otherwise GetComponent
		// returns null and this line throws.
		if (GetComponent<GameModeSelection>().IsTesting)
		{
			level = GetComponent<GameModeSelection>().sample;
		}
		else
		{
		level = PlayerPrefs.GetInt("level");
		}
	}
	
	// Update is called once per frame
	void Update () {

		if (!CanvasController.isPaused)
		{
			// Grows by 0.015 per frame at normal time scale, so the count depends on frame rate:
			// 100 frames give 1.5, shown as 0:01, and at 60 frames per second it advances 0.9 per
			// real second. A time scale of 0 stops it.
			TimeVal = TimeVal + Time.timeScale * 0.015f ;
			TimeInt = (int)TimeVal;
			// Pads seconds to two digits: TimeInt 65 gives 1:05, and TimeInt 70 gives 1:10.
			if(TimeInt % 60 < 10)
			{
				CurrentTime.text =  (TimeInt / 60).ToString() + ":0" + (TimeInt % 60).ToString() ;
			}
			else
			{
			CurrentTime.text =  (TimeInt / 60).ToString() + ":" + (TimeInt % 60).ToString() ;
			}

		}

		if (once) {
			if(GamePlayController.isSuccess)
			{

				once = false;
				switch(level)
				{
				case 1:
					BestTimeOfLevel = PlayerPrefs.GetInt("BestTimeL1");
					// A stored 0 means no record, since GetInt returns 0 for a missing key; an
					// equal time does not overwrite the record.
					if(PlayerPrefs.GetInt("BestTimeL1") > TimeInt || PlayerPrefs.GetInt("BestTimeL1") == 0 ){
						PlayerPrefs.SetInt("BestTimeL1",TimeInt);
						PlayerPrefs.Save();
					}
					break;
				case 2:
					BestTimeOfLevel = PlayerPrefs.GetInt("BestTimeL2");
					print(BestTimeOfLevel);
					if(PlayerPrefs.GetInt("BestTimeL2") > TimeInt || PlayerPrefs.GetInt("BestTimeL2") == 0 ){
						PlayerPrefs.SetInt("BestTimeL2",TimeInt);
						PlayerPrefs.Save();
					}
					break;
				case 3:
					BestTimeOfLevel = PlayerPrefs.GetInt("BestTimeL3");
					if(PlayerPrefs.GetInt("BestTimeL3") > TimeInt || PlayerPrefs.GetInt("BestTimeL3") == 0 ){
						PlayerPrefs.SetInt("BestTimeL3",TimeInt);
						PlayerPrefs.Save();
					}
					break;
				case 4:
					BestTimeOfLevel = PlayerPrefs.GetInt("BestTimeL4");				
					if(PlayerPrefs.GetInt("BestTimeL4") > TimeInt || PlayerPrefs.GetInt("BestTimeL4") == 0 ){
						PlayerPrefs.SetInt("BestTimeL4",TimeInt);
						PlayerPrefs.Save();
					}
					break;
				case 5:
					BestTimeOfLevel = PlayerPrefs.GetInt("BestTimeL5");					
					if(PlayerPrefs.GetInt("BestTimeL5") > TimeInt || PlayerPrefs.GetInt("BestTimeL5") == 0 ){
						PlayerPrefs.SetInt("BestTimeL5",TimeInt);
						PlayerPrefs.Save();
					}
					break;
				case 6:
					BestTimeOfLevel = PlayerPrefs.GetInt("BestTimeL6");
					if(PlayerPrefs.GetInt("BestTimeL6") > TimeInt || PlayerPrefs.GetInt("BestTimeL6") == 0 ){
						PlayerPrefs.SetInt("BestTimeL6",TimeInt);
						PlayerPrefs.Save();
					}
					break;
				case 7:
					BestTimeOfLevel = PlayerPrefs.GetInt("BestTimeL7");
					if(PlayerPrefs.GetInt("BestTimeL7") > TimeInt || PlayerPrefs.GetInt("BestTimeL7") == 0 ){
						PlayerPrefs.SetInt("BestTimeL7",TimeInt);
						PlayerPrefs.Save();
					}
					break;
				case 8:
					BestTimeOfLevel = PlayerPrefs.GetInt("BestTimeL8");					
					if(PlayerPrefs.GetInt("BestTimeL8") > TimeInt || PlayerPrefs.GetInt("BestTimeL8") == 0 ){
						PlayerPrefs.SetInt("BestTimeL8",TimeInt);
						PlayerPrefs.Save();
					}
					break;
				case 9:
					BestTimeOfLevel = PlayerPrefs.GetInt("BestTimeL9");
					if(PlayerPrefs.GetInt("BestTimeL9") > TimeInt || PlayerPrefs.GetInt("BestTimeL9") == 0 ){
						PlayerPrefs.SetInt("BestTimeL9",TimeInt);
						PlayerPrefs.Save();
					}
					break;
				case 10:
					BestTimeOfLevel = PlayerPrefs.GetInt("BestTimeL10");			
					if(PlayerPrefs.GetInt("BestTimeL10") > TimeInt || PlayerPrefs.GetInt("BestTimeL10") == 0 ){
						PlayerPrefs.SetInt("BestTimeL10",TimeInt);
						PlayerPrefs.Save();
					}
					break;
				case 11:
					BestTimeOfLevel = PlayerPrefs.GetInt("BestTimeL11");					
					if(PlayerPrefs.GetInt("BestTimeL11") > TimeInt || PlayerPrefs.GetInt("BestTimeL11") == 0 ){
						PlayerPrefs.SetInt("BestTimeL11",TimeInt);
						PlayerPrefs.Save();
					}
					break;
				case 12:
					BestTimeOfLevel = PlayerPrefs.GetInt("BestTimeL12");
					if(PlayerPrefs.GetInt("BestTimeL12") > TimeInt || PlayerPrefs.GetInt("BestTimeL12") == 0 ){
						PlayerPrefs.SetInt("BestTimeL12",TimeInt);
						PlayerPrefs.Save();
					}
					break;
				case 13:
					BestTimeOfLevel = PlayerPrefs.GetInt("BestTimeL13");
					if(PlayerPrefs.GetInt("BestTimeL13") > TimeInt || PlayerPrefs.GetInt("BestTimeL13") == 0 ){
						PlayerPrefs.SetInt("BestTimeL13",TimeInt);
						PlayerPrefs.Save();
					}
					break;
				case 14:
					BestTimeOfLevel = PlayerPrefs.GetInt("BestTimeL14");					
					if(PlayerPrefs.GetInt("BestTimeL14") > TimeInt || PlayerPrefs.GetInt("BestTimeL14") == 0 ){
						PlayerPrefs.SetInt("BestTimeL14",TimeInt);
						PlayerPrefs.Save();
					}
					break;

					
				}


				if(TimeInt % 60 < 10)
				{
					ThisLevelsTime.text =  "Your Time: " + (TimeInt / 60).ToString() + ":0" + (TimeInt % 60).ToString() ;
				}
				else
				{
					ThisLevelsTime.text =  "Your Time: " + (TimeInt / 60).ToString() + ":" + (TimeInt % 60).ToString() ;
				}


				// With no earlier record, this run's time is shown as the best.
				if (BestTimeOfLevel == 0)
				{
					if(TimeInt%60 < 10)
					{
						PreviousBestTime.text =  "Best Time: " + (TimeInt/ 60).ToString() + ":0" + (TimeInt%60).ToString() ;
					}
					else
					{
						PreviousBestTime.text =  "Best Time: " + (TimeInt/ 60).ToString() + ":" + (TimeInt%60).ToString() ;
					}
				}				
				else
				{
					if(BestTimeOfLevel %60< 10)
					{
						PreviousBestTime.text =  "Best Time: " + (BestTimeOfLevel/ 60).ToString() + ":0" + (BestTimeOfLevel %60).ToString() ;
					}
					else
					{
						PreviousBestTime.text =  "Best Time: " + (BestTimeOfLevel/ 60).ToString() + ":" + (BestTimeOfLevel % 60).ToString() ;
					}

				}
				
				// Coins are paid only for beating an earlier record: a best of 90 and a time of 80
				// add 5, while a stored 0 never pays.
				if (BestTimeOfLevel > TimeInt) {
					PlayerPrefs.SetInt ("TOTALCOINS", PlayerPrefs.GetInt ("TOTALCOINS") + 5);	
				}
			}
		}
	}
}
