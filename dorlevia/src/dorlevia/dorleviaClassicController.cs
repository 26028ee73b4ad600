/*
 * Plain data holders for a classic controller. The calibration class keeps byte bounds for each
 * stick axis (min, mid and max) and for each trigger (min and max only). The button class keeps
 * one flag per input. Neither class contains any logic.
 */
namespace dorlevia
{
	public class dorleviaWiimoteClassicControllerCalibrationInfo
	{
		public byte MinXL;
		
		public byte MidXL;
		
		public byte MaxXL;
		
		public byte MinYL;
		
		public byte MidYL;
		
		public byte MaxYL;
		
		public byte MinXR;
		
		public byte MidXR;
		
		public byte MaxXR;
		
		public byte MinYR;
		
		public byte MidYR;
		
		public byte MaxYR;
		
		/// <summary>
		/// The triggers have no mid value, unlike the stick axes above.
		/// </summary>
		public byte MinTriggerL;
		
		public byte MaxTriggerL;
		
		public byte MinTriggerR;
		
		public byte MaxTriggerR;
	}
	
	public class dorleviaWiimoteClassicControllerButtonState
	{
		public bool A;
		
		public bool B;
		
		public bool Plus;
		
		public bool Home;
		
		public bool Minus;
		
		public bool Up;
		
		public bool Down;
		
		public bool Left;
		
		public bool Right;
		
		public bool X;
		
		public bool Y;
		
		public bool ZL;
		
		public bool ZR;
		
		public bool TriggerL;
		
		public bool TriggerR;
	}
}
