/*
 * Defines the bit layout of a Bluetooth Class of Device value and named codes for each of its
 * fields. A value is split by masking and shifting: format in bits 0–1, minor class in bits 2–7,
 * major class in bits 8–12 and service flags in bits 13–23. The major code decides which group of
 * minor codes applies, and the LAN group splits its minor field once more. Every member is a
 * public static field without readonly, so an assignment anywhere changes it for all callers.
 */
#pragma warning disable 1591

namespace dorlevia
{
  // ClassOfDevice bits format www.bluez.org
  public sealed class dorleviaCODs
  {
  // bit offsets

    public static byte COD_FORMAT_BIT_OFFSET  = 0;
    /// <summary>
    /// Offsets are shift counts: mask a field and shift right by its offset to read it as a small
    /// number, or shift left and then mask to put it in place.
    /// </summary>
    public static byte COD_MINOR_BIT_OFFSET   = 2;
    public static byte COD_MAJOR_BIT_OFFSET   = 8;
    public static byte COD_SERVICE_BIT_OFFSET = 13;

  // masks

    public static uint COD_FORMAT_MASK  = 0x3;
    /// <summary>
    /// Each mask covers its field in place, so the four masks do not overlap and together span bits
    /// 0–23. Example: for 0x5A020C, (v &amp; 0x1F00) &gt;&gt; 8 = 2 and (v &amp; 0xFC) &gt;&gt; 2 =
    /// 3, which is COD_MAJOR_PHONE with minor COD_PHONE_MINOR_SMART.
    /// </summary>
    public static uint COD_MINOR_MASK   = 0xFC;
    public static uint COD_MAJOR_MASK   = 0x1F00;
    public static uint COD_SERVICE_MASK = 0xFFE000;

  // cod version (format)

    public static byte COD_VERSION = 0x00;

  // service bits

    public static ushort COD_SERVICE_LIMITED      = 0x01;
    /// <summary>
    /// Service flags are values after shifting by COD_SERVICE_BIT_OFFSET, so LIMITED sits at raw
    /// bit 13 and INFORMATION at raw bit 23. Example: (0x5A020C &amp; 0xFFE000) &gt;&gt; 13 =
    /// 0x2D0, which holds TELEPHONY, OBJECT_XFER, CAPTURING and NETWORKING. The nine flags OR to
    /// 0x7F9 for COD_SERVICE_VALID_MASK. That mask is computed from these fields during static
    /// initialization, which runs in declaration order, so it must stay declared after them.
    /// </summary>
    public static ushort COD_SERVICE_POSITIONING  = 0x08;
    public static ushort COD_SERVICE_NETWORKING   = 0x10;
    public static ushort COD_SERVICE_RENDERING    = 0x20;
    public static ushort COD_SERVICE_CAPTURING    = 0x40;
    public static ushort COD_SERVICE_OBJECT_XFER  = 0x80;
    public static ushort COD_SERVICE_AUDIO        = 0x100;
    public static ushort COD_SERVICE_TELEPHONY    = 0x200;
    public static ushort COD_SERVICE_INFORMATION  = 0x400;

  // service valid mask

    public static uint COD_SERVICE_VALID_MASK = (uint)COD_SERVICE_LIMITED | COD_SERVICE_POSITIONING | COD_SERVICE_NETWORKING | COD_SERVICE_RENDERING | COD_SERVICE_CAPTURING | COD_SERVICE_OBJECT_XFER | COD_SERVICE_AUDIO | COD_SERVICE_TELEPHONY | COD_SERVICE_INFORMATION;

  // max service count

    public static byte COD_SERVICE_MAX_COUNT = 0x9;

  // major devices classes

    public static byte COD_MAJOR_MISCELLANEOUS = 0x00;
    /// <summary>
    /// Major codes are the 5-bit field value after shifting by 8, so they range from 0 to 0x1F.
    /// UNCLASSIFIED takes the top value, 0x1F.
    /// </summary>
    public static byte COD_MAJOR_COMPUTER      = 0x01;
    public static byte COD_MAJOR_PHONE         = 0x02;
    public static byte COD_MAJOR_LAN_ACCESS    = 0x03;
    public static byte COD_MAJOR_AUDIO         = 0x04;
    public static byte COD_MAJOR_PERIPHERAL    = 0x05;
    public static byte COD_MAJOR_IMAGING       = 0x06;
    public static byte COD_MAJOR_WEARABLE      = 0x07;
    public static byte COD_MAJOR_TOY           = 0x08;
    public static byte COD_MAJOR_UNCLASSIFIED  = 0x1F;

  // minor device classes

    // computer minors
    public static byte COD_COMPUTER_MINOR_UNCLASSIFIED = 0x00;
    /// <summary>
    /// Minor codes are the 6-bit value after shifting by COD_MINOR_BIT_OFFSET. They only mean
    /// something under their matching major code: 0x01 is DESKTOP under a computer but CELLULAR
    /// under a phone.
    /// </summary>
    public static byte COD_COMPUTER_MINOR_DESKTOP      = 0x01;
    public static byte COD_COMPUTER_MINOR_SERVER       = 0x02;
    public static byte COD_COMPUTER_MINOR_LAPTOP       = 0x03;
    public static byte COD_COMPUTER_MINOR_HANDHELD     = 0x04;
    public static byte COD_COMPUTER_MINOR_PALM         = 0x05;
    public static byte COD_COMPUTER_MINOR_WEARABLE     = 0x06;

    // phone minors
    public static byte COD_PHONE_MINOR_UNCLASSIFIED      = 0x00;
    public static byte COD_PHONE_MINOR_CELLULAR          = 0x01;
    public static byte COD_PHONE_MINOR_CORDLESS          = 0x02;
    public static byte COD_PHONE_MINOR_SMART             = 0x03;
    public static byte COD_PHONE_MINOR_WIRED_MODEM       = 0x04;
    public static byte COD_PHONE_MINOR_COMMON_ISDN_ACCESS = 0x05;
    
    // LAN minors
    public static byte COD_LAN_ACCESS_BIT_OFFSET = 0x05;
    /// <summary>
    /// The LAN masks apply to the raw value. 0x1C is the low three bits of the minor field and 0xE0
    /// is its top three bits. Shifting the 0xE0 part right by 5 gives 0–7, which matches the ACCESS
    /// codes. For example, (v &amp; 0xE0) == 0x60 gives 3, COD_LAN_ACCESS_50_USED.
    /// </summary>
    public static uint COD_LAN_MINOR_MASK        = 0x1C;
    public static uint COD_LAN_ACCESS_MASK       = 0xE0;
    public static byte COD_LAN_MINOR_UNCLASSIFIED = 0x00;
    public static byte COD_LAN_ACCESS_0_USED  = 0x00;
    public static byte COD_LAN_ACCESS_17_USED = 0x01;
    public static byte COD_LAN_ACCESS_33_USED = 0x02;
    public static byte COD_LAN_ACCESS_50_USED = 0x03;
    public static byte COD_LAN_ACCESS_67_USED = 0x04;
    public static byte COD_LAN_ACCESS_83_USED = 0x05;
    public static byte COD_LAN_ACCESS_99_USED = 0x06;
    public static byte COD_LAN_ACCESS_FULL    = 0x07;

    // audio minors
    public static byte COD_AUDIO_MINOR_UNCLASSIFIED               = 0x00;
    /// <summary>
    /// Audio minors are plain numbers, not flags, running from 0x00 to 0x12. No constant here has
    /// the value 0x11.
    /// </summary>
    public static byte COD_AUDIO_MINOR_HEADSET                    = 0x01;
    public static byte COD_AUDIO_MINOR_HANDS_FREE                 = 0x02;
    public static byte COD_AUDIO_MINOR_HEADSET_HANDS_FREE         = 0x03;
    public static byte COD_AUDIO_MINOR_MICROPHONE                 = 0x04;
    public static byte COD_AUDIO_MINOR_LOUDSPEAKER                = 0x05;
    public static byte COD_AUDIO_MINOR_HEADPHONES                 = 0x06;
    public static byte COD_AUDIO_MINOR_PORTABLE_AUDIO             = 0x07;
    public static byte COD_AUDIO_MINOR_CAR_AUDIO                  = 0x08;
    public static byte COD_AUDIO_MINOR_SET_TOP_BOX                = 0x09;
    public static byte COD_AUDIO_MINOR_HIFI_AUDIO                 = 0x0A;
    public static byte COD_AUDIO_MINOR_VCR                        = 0x0B;
    public static byte COD_AUDIO_MINOR_VIDEO_CAMERA               = 0x0C;
    public static byte COD_AUDIO_MINOR_CAMCORDER                  = 0x0D;
    public static byte COD_AUDIO_MINOR_VIDEO_MONITOR              = 0x0E;
    public static byte COD_AUDIO_MINOR_VIDEO_DISPLAY_LOUDSPEAKER  = 0x0F;
    public static byte COD_AUDIO_MINOR_VIDEO_DISPLAY_CONFERENCING = 0x10;
    public static byte COD_AUDIO_MINOR_GAMING_TOY                 = 0x12;

    // peripheral minors
    public static byte COD_PERIPHERAL_MINOR_NO_CATEGORY       = 0x00;
    /// <summary>
    /// NO_CATEGORY and UNCLASSIFIED share 0x00. KEYBOARD_MASK and POINTER_MASK are flags in bits 4
    /// and 5 of the minor value and can be ORed with one of the numbers 0x00–0x06. For example,
    /// 0x20 | 0x05 = 0x25 is a pointing digitizer tablet.
    /// </summary>
    public static byte COD_PERIPHERAL_MINOR_UNCLASSIFIED      = 0x00;
    public static byte COD_PERIPHERAL_MINOR_JOYSTICK          = 0x01;
    public static byte COD_PERIPHERAL_MINOR_GAMEPAD           = 0x02;
    public static byte COD_PERIPHERAL_MINOR_REMOTE_CONTROL    = 0x03;
    public static byte COD_PERIPHERAL_MINOR_SENSING           = 0x04;
    public static byte COD_PERIPHERAL_MINOR_DIGITIZER_TABLET  = 0x05;
    public static byte COD_PERIPHERAL_MINOR_CARD_READER       = 0x06;
    public static byte COD_PERIPHERAL_MINOR_KEYBOARD_MASK     = 0x10;
    public static byte COD_PERIPHERAL_MINOR_POINTER_MASK      = 0x20;

    // imaging minors
    public static byte COD_IMAGING_MINOR_DISPLAY_MASK = 0x04;
    /// <summary>
    /// Imaging minors are independent flags in bits 2–5 of the minor value, so several can be set
    /// at once. Camera plus printer is 0x08 | 0x20 = 0x28.
    /// </summary>
    public static byte COD_IMAGING_MINOR_CAMERA_MASK  = 0x08;
    public static byte COD_IMAGING_MINOR_SCANNER_MASK = 0x10;
    public static byte COD_IMAGING_MINOR_PRINTER_MASK = 0x20;

    // wearable minors
    public static byte COD_WEARABLE_MINOR_WRIST_WATCH = 0x01;
    /// <summary>
    /// Wearable and toy minors are plain numbers that start at 0x01. Neither group defines a 0x00
    /// constant.
    /// </summary>
    public static byte COD_WEARABLE_MINOR_PAGER       = 0x02;
    public static byte COD_WEARABLE_MINOR_JACKET      = 0x03;
    public static byte COD_WEARABLE_MINOR_HELMET      = 0x04;
    public static byte COD_WEARABLE_MINOR_GLASSES     = 0x05;

    // toy minors
    public static byte COD_TOY_MINOR_ROBOT           = 0x01;
    public static byte COD_TOY_MINOR_VEHICLE         = 0x02;
    public static byte COD_TOY_MINOR_DOLLACTIONFIGURE = 0x03;
    public static byte COD_TOY_MINOR_CONTROLLER      = 0x04;
    public static byte COD_TOY_MINOR_GAME            = 0x05;
  }
}
