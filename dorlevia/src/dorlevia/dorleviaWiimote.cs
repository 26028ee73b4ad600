/*
 * Plain data types for Wiimote state: integer and float 2D and 3D points, accelerometer
 * calibration and readings, buttons, IR sensor data and LED flags. State classes pair a raw
 * integer reading with a float value. Constructors allocate every nested object, so reference
 * fields start non-null. No conversion between raw and float values appears in these types.
 */
namespace dorlevia
{
	public enum dorleviaWiimoteIRMode
	{
	}
	
	/// <summary>
	/// Floating-point counterpart of dorleviaWiimotePoint; the state classes pair a Raw integer point
	/// with one of these.
	/// </summary>
	public class dorleviaWiimotePointF
	{
		public float X;
		
		public float Y;
	}
	
	public class dorleviaWiimotePoint
	{
		public int X;
		
		public int Y;
	}
	
	public class dorleviaWiimotePoint3F
	{
		public float X;
		
		public float Y;
		
		public float Z;
	}
	
	public class dorleviaWiimotePoint3
	{
		public int X;
		
		public int Y;
		
		public int Z;
	}
	
	/// <summary>
	/// Two unsigned 16-bit values per axis: the X0, Y0, Z0 set and the XG, YG, ZG set.
	/// </summary>
	public class dorleviaWiimoteAccelCalibrationInfo
	{
		public ushort X0;
		
		public ushort Y0;
		
		public ushort Z0;
		
		public ushort XG;
		
		public ushort YG;
		
		public ushort ZG;
	}
	
	/// <summary>
	/// RawValues and Values are separate objects, and writing one does not update the other.
	/// </summary>
	public class dorleviaWiimoteAccelState
	{
		public dorleviaWiimotePoint3 RawValues;
		
		public dorleviaWiimotePoint3F Values;
		
		public dorleviaWiimoteAccelState()
		{
			this.RawValues = new dorleviaWiimotePoint3();
			this.Values = new dorleviaWiimotePoint3F();
		}
	}
	
	public class dorleviaWiimoteButtonState
	{
		public bool A;
		
		public bool B;
		
		public bool Plus;
		
		public bool Home;
		
		public bool Minus;
		
		public bool One;
		
		public bool Two;
		
		public bool Up;
		
		public bool Down;
		
		public bool Left;
		
		public bool Right;
	}
	
	/// <summary>
	/// Size and Found default to 0 and false until filled in.
	/// </summary>
	public class dorleviaWiimoteIRSensor
	{
		public dorleviaWiimotePoint RawPosition;
		
		public dorleviaWiimotePointF Position;
		
		public int Size;
		
		public bool Found;
		
		public dorleviaWiimoteIRSensor()
		{
			this.RawPosition = new dorleviaWiimotePoint();
			this.Position = new dorleviaWiimotePointF();
		}
	}
	
	/// <summary>
	/// Four fixed sensor slots plus a raw and a float midpoint; Mode starts at the enum's zero
	/// value.
	/// </summary>
	public class dorleviaWiimoteIRState
	{
		public dorleviaWiimoteIRMode Mode;
		
		public dorleviaWiimoteIRSensor IRSensor1;
		
		public dorleviaWiimoteIRSensor IRSensor2;
		
		public dorleviaWiimoteIRSensor IRSensor3;
		
		public dorleviaWiimoteIRSensor IRSensor4;
		
		public dorleviaWiimotePoint RawMidpoint;
		
		public dorleviaWiimotePointF Midpoint;
		
		public dorleviaWiimoteIRState()
		{
			this.IRSensor1 = new dorleviaWiimoteIRSensor();
			this.IRSensor2 = new dorleviaWiimoteIRSensor();
			this.IRSensor3 = new dorleviaWiimoteIRSensor();
			this.IRSensor4 = new dorleviaWiimoteIRSensor();
			this.RawMidpoint = new dorleviaWiimotePoint();
			this.Midpoint = new dorleviaWiimotePointF();
		}
	}
	
	public class dorleviaWiimoteLEDState
	{
		public bool LED1;
		
		public bool LED2;
		
		public bool LED3;
		
		public bool LED4;
	}
}
