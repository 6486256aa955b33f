/*
 * Refreshes four countdown labels once a second from Start. With showTimer false and an empty
 * TimeSpan, the first call stops the repeat and shows 00 in every label.
 */
using UnityEngine;
using System;

public class eEventTimer: MonoBehaviour
{
	public UILabel daysLbl;

	public UILabel hoursLbl;

	public UILabel minsLbl;

	public UILabel secsLbl;

	void Start()
	{
		InvokeRepeating("UpdateCounters", 0, 1);
	}

	private void UpdateCounters()
	{
		TimeSpan ts = new TimeSpan();
		
		bool showTimer = false;
		
		if(showTimer && ts.TotalSeconds > 0)
		{
			// {0,2:D2} pads to two digits, so 5 shows as 05; the days label uses the whole-day
			// total, not a wrapped part.
			daysLbl.text = string.Format("{0,2:D2}", (int)ts.TotalDays);
			hoursLbl.text = string.Format("{0,2:D2}", ts.Hours);
			minsLbl.text = string.Format("{0,2:D2}", ts.Minutes);
			secsLbl.text = string.Format("{0,2:D2}", ts.Seconds);
		}
		else
		{
			CancelInvoke("UpdateCounters");
			daysLbl.text = "00";
			hoursLbl.text = "00";
			minsLbl.text = "00";
			secsLbl.text = "00";
		}
	}
}
