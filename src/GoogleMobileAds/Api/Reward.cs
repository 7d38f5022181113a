/*
 * Event data for a reward, given as a type string and a numeric amount.
 */
using System;
namespace GoogleMobileAds.Api
{
	public class Reward : EventArgs
	{
		public String Type {
			get;
			set;
		}

		public double Amount {
			get;
			set;
		}
	}
}
