using System;
using UnityEngine;



/// <summary>
/// Formats a time in to the form of:
/// mm:ss
/// mm - minutes
/// ss - seconds
/// 
/// Use it like so:
/// guiText.text = "Time = " + TimerFormat.FormatTime ((int)Time.time);
/// </summary>
public class TimerFormat {
	public static string FormatTime(int time) {
		TimeSpan timeSpan = TimeSpan.FromSeconds( time );
		// Hours are dropped, so minutes wrap at 60: 3725 seconds gives "02:05".
		string timeText = String.Format( "{0:D2}:{1:D2}", timeSpan.Minutes, timeSpan.Seconds );
		return timeText;
	}
	public static int getFontSize(int size){
		// Integer division, e.g. 1920x1080 with size 20 gives 54; size 0 throws.
		return Mathf.Min (Screen.width, Screen.height) / size;
	}
}
