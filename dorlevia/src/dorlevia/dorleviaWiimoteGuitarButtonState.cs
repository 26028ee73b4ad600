/*
 * Flags for four guitar inputs: two strum directions, minus and plus.
 */
namespace dorlevia
{
	public class dorleviaWiimoteGuitarButtonState
	{
		public bool StrumUp;
		
		public bool StrumDown;
		
		public bool Minus;
		
		public bool Plus;
	}
}
