/*
 * Data holders for a nunchuk. One class keeps byte stick bounds plus a nested accelerometer
 * calibration. The state class groups calibration, accelerometer readings, raw and float stick
 * positions, and the C and Z buttons.
 */
namespace dorlevia
{
	public class dorleviaWiimoteNunchukCalibrationInfo
	{
		public dorleviaWiimoteAccelCalibrationInfo AccelCalibration;
		
		public byte MinX;
		
		public byte MidX;
		
		public byte MaxX;
		
		public byte MinY;
		
		public byte MidY;
		
		public byte MaxY;
		
		/// <summary>
		/// The constructor allocates the nested accelerometer calibration, so AccelCalibration is
		/// never null on a new instance.
		/// </summary>
		public dorleviaWiimoteNunchukCalibrationInfo()
		{
			this.AccelCalibration = new dorleviaWiimoteAccelCalibrationInfo();
		}
	}
	
	public class dorleviaWiimoteNunchukState
	{
		public dorleviaWiimoteNunchukCalibrationInfo CalibrationInfo;
		
		public dorleviaWiimoteAccelState AccelState;
		
		public dorleviaWiimotePoint RawJoystick;
		
		public dorleviaWiimotePointF Joystick;
		
		public bool C;
		
		public bool Z;
		
		/// <summary>
		/// Every reference field is allocated here, so callers can write into nested members
		/// without creating them first.
		/// </summary>
		public dorleviaWiimoteNunchukState()
		{
			this.CalibrationInfo = new dorleviaWiimoteNunchukCalibrationInfo();
			this.AccelState = new dorleviaWiimoteAccelState();
			this.RawJoystick = new dorleviaWiimotePoint();
			this.Joystick = new dorleviaWiimotePointF();
		}
	}
}
