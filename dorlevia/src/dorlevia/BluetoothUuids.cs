/*
 * Holds Bluetooth identifiers as public static fields in two forms: full 128-bit Guid values and
 * 16-bit UInt16 short forms. Most Guid fields are built on Bluetooth_Base_UUID, with a short value
 * placed in the first group, and that short value reappears among the UInt16 fields further down.
 * The class has no methods and no instance state, so callers just read the fields directly. Two
 * sets of Guid fields do not follow that base pattern: the six at the top and the three with the
 * 0002EE trailing group.
 */
namespace dorlevia {
  // BluetoothUuids constants.

  using System;

  // BluetoothUuids class.
  public sealed class BluetoothUuids {

    /// <summary>
    /// These six Guids are not derived from Bluetooth_Base_UUID, and none of them has a UInt16
    /// short form in this class. Because Guid is a struct, reading one of these fields gives the
    /// caller a copy. The fields are static but not readonly, so an assignment anywhere changes the
    /// value seen by every reader in the process.
    /// </summary>
    public static Guid GUID_BTHPORT_DEVICE_INTERFACE = 
          new Guid("{0850302A-B344-4FDA-9BE9-90576B8D46F0}");
    public static Guid GUID_BLUETOOTH_RADIO_IN_RANGE =
          new Guid("{EA3B5B82-26EE-450E-B0D8-D26FE30A3869}");
    public static Guid GUID_BLUETOOTH_RADIO_OUT_OF_RANGE =
          new Guid("{E28867C9-C2AA-4CED-B969-4570866037C4}");
    public static Guid GUID_BLUETOOTH_PIN_REQUEST =
          new Guid("{BD198B7C-24AB-4B9A-8C0D-A8EA8349AA16}");
    /// <summary>
    /// The L2CAP and HCI event Guids are separate values from L2CAP_PROTOCOL_UUID further down, so
    /// comparing one with the other never matches.
    /// </summary>
    public static Guid GUID_BLUETOOTH_L2CAP_EVENT =
          new Guid("{7EAE4030-B709-4AA8-AC55-E953829C9DAA}");
    public static Guid GUID_BLUETOOTH_HCI_EVENT =
          new Guid("{FC240062-1541-49BE-B463-84C4DCD7BF7F}");

    /// <summary>
    /// Every Guid below that ends in 8000-00805F9B34FB is this base with a 16-bit value in the last
    /// four digits of the first group. For example, 0x0003 gives
    /// {00000003-0000-1000-8000-00805F9B34FB}, which is RFCOMM_PROTOCOL_UUID. The same Guid results
    /// from new Guid(0x0003, 0, 0x1000, 0x80, 0x00, 0x00, 0x80, 0x5F, 0x9B, 0x34, 0xFB).
    /// </summary>
    public static Guid Bluetooth_Base_UUID =
          new Guid("{00000000-0000-1000-8000-00805F9B34FB}");

    // common used protocols UUID

    public static Guid SDP_PROTOCOL_UUID =
          new Guid("{00000001-0000-1000-8000-00805F9B34FB}");
    /// <summary>
    /// Each protocol Guid here carries the same number as its UInt16 counterpart further down. For
    /// example, UDP is 0x0002 in both forms, so the two lists must be edited together.
    /// </summary>
    public static Guid UDP_PROTOCOL_UUID =
          new Guid("{00000002-0000-1000-8000-00805F9B34FB}");
    public static Guid RFCOMM_PROTOCOL_UUID =
          new Guid("{00000003-0000-1000-8000-00805F9B34FB}");
    public static Guid TCP_PROTOCOL_UUID =
          new Guid("{00000004-0000-1000-8000-00805F9B34FB}");
    public static Guid TCSBIN_PROTOCOL_UUID =
          new Guid("{00000005-0000-1000-8000-00805F9B34FB}");
    public static Guid TCSAT_PROTOCOL_UUID =
          new Guid("{00000006-0000-1000-8000-00805F9B34FB}");
    /// <summary>
    /// The protocol numbering is not contiguous: nothing here uses 0x0007, 0x000B, 0x000D, 0x0013,
    /// 0x0015, 0x0018, 0x001A or 0x001C. Code that loops over a numeric range cannot assume every
    /// value has a field.
    /// </summary>
    public static Guid OBEX_PROTOCOL_UUID =
          new Guid("{00000008-0000-1000-8000-00805F9B34FB}");
    public static Guid IP_PROTOCOL_UUID =
          new Guid("{00000009-0000-1000-8000-00805F9B34FB}");
    public static Guid FTP_PROTOCOL_UUID =
          new Guid("{0000000A-0000-1000-8000-00805F9B34FB}");
    public static Guid HTTP_PROTOCOL_UUID =
          new Guid("{0000000C-0000-1000-8000-00805F9B34FB}");
    public static Guid WSP_PROTOCOL_UUID =
          new Guid("{0000000E-0000-1000-8000-00805F9B34FB}");
    public static Guid BNEP_PROTOCOL_UUID =
          new Guid("{0000000F-0000-1000-8000-00805F9B34FB}");
    public static Guid UPNP_PROTOCOL_UUID =
          new Guid("{00000010-0000-1000-8000-00805F9B34FB}");
    public static Guid HID_PROTOCOL_UUID =
          new Guid("{00000011-0000-1000-8000-00805F9B34FB}");
    public static Guid HCCC_PROTOCOL_UUID =
          new Guid("{00000012-0000-1000-8000-00805F9B34FB}");
    public static Guid HCDC_PROTOCOL_UUID =
          new Guid("{00000014-0000-1000-8000-00805F9B34FB}");
    /// <summary>
    /// This field pairs with HCN_PROTOCOL_UUID16 by its value, 0x0016, not by its name. Searches
    /// that match the Guid and UInt16 fields by name miss this pair.
    /// </summary>
    public static Guid HN_PROTOCOL_UUID =
          new Guid("{00000016-0000-1000-8000-00805F9B34FB}");
    public static Guid AVCTP_PROTOCOL_UUID =
          new Guid("{00000017-0000-1000-8000-00805F9B34FB}");
    public static Guid AVDTP_PROTOCOL_UUID =
          new Guid("{00000019-0000-1000-8000-00805F9B34FB}");
    public static Guid CMPT_PROTOCOL_UUID =
          new Guid("{0000001B-0000-1000-8000-00805F9B34FB}");
    public static Guid UDI_C_PLANE_PROTOCOL_UUID =
          new Guid("{0000001D-0000-1000-8000-00805F9B34FB}");
    /// <summary>
    /// L2CAP is the only protocol entry above 0xFF: 0x0100 sits in the third and fourth hex digits
    /// of the first group. It still fits the 16-bit form, as L2CAP_PROTOCOL_UUID16 shows.
    /// </summary>
    public static Guid L2CAP_PROTOCOL_UUID =
          new Guid("{00000100-0000-1000-8000-00805F9B34FB}");

    // Service Class's UUID

    public static Guid ServiceDiscoveryServerServiceClassID_UUID =
          new Guid("{00001000-0000-1000-8000-00805F9B34FB}");
    /// <summary>
    /// Service class values start at 0x1000, above every protocol value, so a 16-bit value of
    /// 0x1000 or more here is a service class rather than a protocol.
    /// </summary>
    public static Guid BrowseGroupDescriptorServiceClassID_UUID =
          new Guid("{00001001-0000-1000-8000-00805F9B34FB}");
    public static Guid PublicBrowseGroupServiceClass_UUID =
          new Guid("{00001002-0000-1000-8000-00805F9B34FB}");
    /// <summary>
    /// The 0x11xx run starts here and climbs one step per field through 0x112C. Each Guid's first
    /// group equals the matching UInt16, for example 0x1101 and SerialPortServiceClassID_UUID16.
    /// </summary>
    public static Guid SerialPortServiceClass_UUID =
          new Guid("{00001101-0000-1000-8000-00805F9B34FB}");
    public static Guid LANAccessUsingPPPServiceClass_UUID =
          new Guid("{00001102-0000-1000-8000-00805F9B34FB}");
    public static Guid DialupNetworkingServiceClass_UUID =
          new Guid("{00001103-0000-1000-8000-00805F9B34FB}");
    public static Guid IrMCSyncServiceClass_UUID =
          new Guid("{00001104-0000-1000-8000-00805F9B34FB}");
    public static Guid OBEXObjectPushServiceClass_UUID =
          new Guid("{00001105-0000-1000-8000-00805F9B34FB}");
    public static Guid OBEXFileTransferServiceClass_UUID =
          new Guid("{00001106-0000-1000-8000-00805F9B34FB}");
    public static Guid IrMCSyncCommandServiceClass_UUID =
          new Guid("{00001107-0000-1000-8000-00805F9B34FB}");
    public static Guid HeadsetServiceClass_UUID =
          new Guid("{00001108-0000-1000-8000-00805F9B34FB}");
    public static Guid CordlessTelephonyServiceClass_UUID =
          new Guid("{00001109-0000-1000-8000-00805F9B34FB}");
    public static Guid AudioSourceServiceClass_UUID =
          new Guid("{0000110A-0000-1000-8000-00805F9B34FB}");
    /// <summary>
    /// Pairs by value, 0x110B, with AudioSinkSourceServiceClassID_UUID16, whose name differs from
    /// this one.
    /// </summary>
    public static Guid AudioSinkServiceClass_UUID =
          new Guid("{0000110B-0000-1000-8000-00805F9B34FB}");
    public static Guid AVRemoteControlTargetServiceClass_UUID =
          new Guid("{0000110C-0000-1000-8000-00805F9B34FB}");
    public static Guid AdvancedAudioDistributionServiceClass_UUID =
          new Guid("{0000110D-0000-1000-8000-00805F9B34FB}");
    public static Guid AVRemoteControlServiceClass_UUID =
          new Guid("{0000110E-0000-1000-8000-00805F9B34FB}");
    public static Guid VideoConferencingServiceClass_UUID =
          new Guid("{0000110F-0000-1000-8000-00805F9B34FB}");
    public static Guid IntercomServiceClass_UUID =
          new Guid("{00001110-0000-1000-8000-00805F9B34FB}");
    public static Guid FaxServiceClass_UUID =
          new Guid("{00001111-0000-1000-8000-00805F9B34FB}");
    public static Guid HeadsetAudioGatewayServiceClass_UUID =
          new Guid("{00001112-0000-1000-8000-00805F9B34FB}");
    public static Guid WAPServiceClass_UUID =
          new Guid("{00001113-0000-1000-8000-00805F9B34FB}");
    public static Guid WAPClientServiceClass_UUID =
          new Guid("{00001114-0000-1000-8000-00805F9B34FB}");
    public static Guid PANUServiceClass_UUID =
          new Guid("{00001115-0000-1000-8000-00805F9B34FB}");
    public static Guid NAPServiceClass_UUID =
          new Guid("{00001116-0000-1000-8000-00805F9B34FB}");
    public static Guid GNServiceClass_UUID =
          new Guid("{00001117-0000-1000-8000-00805F9B34FB}");
    public static Guid DirectPrintingServiceClass_UUID =
          new Guid("{00001118-0000-1000-8000-00805F9B34FB}");
    public static Guid ReferencePrintingServiceClass_UUID =
          new Guid("{00001119-0000-1000-8000-00805F9B34FB}");
    public static Guid ImagingServiceClass_UUID =
          new Guid("{0000111A-0000-1000-8000-00805F9B34FB}");
    public static Guid ImagingResponderServiceClass_UUID =
          new Guid("{0000111B-0000-1000-8000-00805F9B34FB}");
    public static Guid ImagingAutomaticArchiveServiceClass_UUID =
          new Guid("{0000111C-0000-1000-8000-00805F9B34FB}");
    public static Guid ImagingReferenceObjectsServiceClass_UUID =
          new Guid("{0000111D-0000-1000-8000-00805F9B34FB}");
    public static Guid HandsfreeServiceClass_UUID =
          new Guid("{0000111E-0000-1000-8000-00805F9B34FB}");
    public static Guid HandsfreeAudioGatewayServiceClass_UUID =
          new Guid("{0000111F-0000-1000-8000-00805F9B34FB}");
    public static Guid DirectPrintingReferenceObjectsServiceClass_UUID =
          new Guid("{00001120-0000-1000-8000-00805F9B34FB}");
    /// <summary>
    /// Pairs by value, 0x1121, with ReflectsUIServiceClassID_UUID16. The next field, at 0x1122,
    /// likewise pairs with BasicPrintingServiceClassID_UUID16 despite its own spelling.
    /// </summary>
    public static Guid ReflectedUIServiceClass_UUID =
          new Guid("{00001121-0000-1000-8000-00805F9B34FB}");
    public static Guid BasicPringingServiceClass_UUID =
          new Guid("{00001122-0000-1000-8000-00805F9B34FB}");
    public static Guid PrintingStatusServiceClass_UUID =
          new Guid("{00001123-0000-1000-8000-00805F9B34FB}");
    public static Guid HumanInterfaceDeviceServiceClass_UUID =
          new Guid("{00001124-0000-1000-8000-00805F9B34FB}");
    public static Guid HardcopyCableReplacementServiceClass_UUID =
          new Guid("{00001125-0000-1000-8000-00805F9B34FB}");
    public static Guid HCRPrintServiceClass_UUID =
          new Guid("{00001126-0000-1000-8000-00805F9B34FB}");
    public static Guid HCRScanServiceClass_UUID =
          new Guid("{00001127-0000-1000-8000-00805F9B34FB}");
    public static Guid CommonISDNAccessServiceClass_UUID =
          new Guid("{00001128-0000-1000-8000-00805F9B34FB}");
    public static Guid VideoConferencingGWServiceClass_UUID =
          new Guid("{00001129-0000-1000-8000-00805F9B34FB}");
    public static Guid UDIMTServiceClass_UUID =
          new Guid("{0000112A-0000-1000-8000-00805F9B34FB}");
    public static Guid UDITAServiceClass_UUID =
          new Guid("{0000112B-0000-1000-8000-00805F9B34FB}");
    /// <summary>
    /// No field uses 0x112D. The sequence resumes at 0x112E, so 0x112D does not resolve to any
    /// entry here.
    /// </summary>
    public static Guid AudioVideoServiceClass_UUID =
          new Guid("{0000112C-0000-1000-8000-00805F9B34FB}");

    public static Guid PhonebookClientEquipmentServiceClass_UUID =
          new Guid("{0000112E-0000-1000-8000-00805F9B34FB}");
    public static Guid PhonebookServerEquipmentServiceClass_UUID =
          new Guid("{0000112F-0000-1000-8000-00805F9B34FB}");

    /// <summary>
    /// A second block begins at 0x1200 and runs to 0x1204. It is apart from the 0x11xx run, so
    /// range checks against 0x11xx alone would miss these.
    /// </summary>
    public static Guid PnPInformationServiceClass_UUID =
          new Guid("{00001200-0000-1000-8000-00805F9B34FB}");
    public static Guid GenericNetworkingServiceClass_UUID =
          new Guid("{00001201-0000-1000-8000-00805F9B34FB}");
    public static Guid GenericFileTransferServiceClass_UUID =
          new Guid("{00001202-0000-1000-8000-00805F9B34FB}");
    public static Guid GenericAudioServiceClass_UUID =
          new Guid("{00001203-0000-1000-8000-00805F9B34FB}");
    public static Guid GenericTelephonyServiceClass_UUID =
          new Guid("{00001204-0000-1000-8000-00805F9B34FB}");
    /// <summary>
    /// This field and the next two end in 8000-0002EE000001 or 8000-0002EE000002 rather than the
    /// base's trailing groups. They cannot be rebuilt from Bluetooth_Base_UUID, and no UInt16 field
    /// corresponds to them.
    /// </summary>
    public static Guid NokiaOBEXPCSuiteServiceClass_UUID =
          new Guid("{00005005-0000-1000-8000-0002EE000001}");
    /// <summary>
    /// The first groups here, 00000001 and 00000002, equal those of SDP_PROTOCOL_UUID and
    /// UDP_PROTOCOL_UUID. Only the last group tells them apart, so comparing just the first 32 bits
    /// would confuse a protocol with these services.
    /// </summary>
    public static Guid SyncMLServerServiceClass_UUID =
          new Guid("{00000001-0000-1000-8000-0002EE000002}");
    public static Guid SyncMLClientServiceClass_UUID =
          new Guid("{00000002-0000-1000-8000-0002EE000002}");
    /// <summary>
    /// These four are not in numeric order: 0x1134, 0x1132, 0x1133, 0x1130. No field uses 0x1131,
    /// so lookups must not rely on field order or on a dense range.
    /// </summary>
    public static Guid MessageAccessProfileServiceClass_UUID =
          new Guid("{00001134-0000-1000-8000-00805F9B34FB}");
    public static Guid MessageAccessServerServiceClass_UUID =
          new Guid("{00001132-0000-1000-8000-00805F9B34FB}");
    public static Guid MessageNotificationServerServiceClass_UUID =
          new Guid("{00001133-0000-1000-8000-00805F9B34FB}");
    public static Guid PhonebookServiceClass_UUID =
          new Guid("{00001130-0000-1000-8000-00805F9B34FB}");

    /// <summary>
    /// The UInt16 fields are the short forms of the Guids above. To compare one with a Guid, place
    /// it in the base first; for example, 0x0001 becomes {00000001-0000-1000-8000-00805F9B34FB},
    /// which equals SDP_PROTOCOL_UUID. Guid.ToByteArray stores the first three groups
    /// little-endian, so raw bytes from these Guids do not appear in big-endian UUID order.
    /// </summary>
    public static UInt16 SDP_PROTOCOL_UUID16                               = 0x0001;
    public static UInt16 UDP_PROTOCOL_UUID16                               = 0x0002;
    public static UInt16 RFCOMM_PROTOCOL_UUID16                            = 0x0003;
    public static UInt16 TCP_PROTOCOL_UUID16                               = 0x0004;
    public static UInt16 TCSBIN_PROTOCOL_UUID16                            = 0x0005;
    public static UInt16 TCSAT_PROTOCOL_UUID16                             = 0x0006;
    public static UInt16 OBEX_PROTOCOL_UUID16                              = 0x0008;
    public static UInt16 IP_PROTOCOL_UUID16                                = 0x0009;
    public static UInt16 FTP_PROTOCOL_UUID16                               = 0x000A;
    public static UInt16 HTTP_PROTOCOL_UUID16                              = 0x000C;
    public static UInt16 WSP_PROTOCOL_UUID16                               = 0x000E;
    public static UInt16 BNEP_PROTOCOL_UUID16                              = 0x000F;
    public static UInt16 UPNP_PROTOCOL_UUID16                              = 0x0010;
    public static UInt16 HID_PROTOCOL_UUID16                               = 0x0011;
    public static UInt16 HCCC_PROTOCOL_UUID16                              = 0x0012;
    public static UInt16 HCDC_PROTOCOL_UUID16                              = 0x0014;
    /// <summary>
    /// Holds the same 0x0016 as HN_PROTOCOL_UUID above; the names differ but the values match.
    /// </summary>
    public static UInt16 HCN_PROTOCOL_UUID16                               = 0x0016;
    public static UInt16 AVCTP_PROTOCOL_UUID16                             = 0x0017;
    public static UInt16 AVDTP_PROTOCOL_UUID16                             = 0x0019;
    public static UInt16 CMPT_PROTOCOL_UUID16                              = 0x001B;
    public static UInt16 UDI_C_PLANE_PROTOCOL_UUID16                       = 0x001D;
    /// <summary>
    /// 0x0100 is 256, well within UInt16's range of 0 to 65535, so the short form holds it without
    /// truncation.
    /// </summary>
    public static UInt16 L2CAP_PROTOCOL_UUID16                             = 0x0100;

    /// <summary>
    /// From here on the short forms carry ClassID in their names where the Guid fields mostly do
    /// not. For example, this field's Guid counterpart is
    /// ServiceDiscoveryServerServiceClassID_UUID, while PublicBrowseGroupServiceClassID_UUID16
    /// pairs with PublicBrowseGroupServiceClass_UUID.
    /// </summary>
    public static UInt16 ServiceDiscoveryServerServiceClassID_UUID16             = 0x1000;
    public static UInt16 BrowseGroupDescriptorServiceClassID_UUID16              = 0x1001;
    public static UInt16 PublicBrowseGroupServiceClassID_UUID16                  = 0x1002;
    public static UInt16 SerialPortServiceClassID_UUID16                         = 0x1101;
    public static UInt16 LANAccessUsingPPPServiceClassID_UUID16                  = 0x1102;
    public static UInt16 DialupNetworkingServiceClassID_UUID16                   = 0x1103;
    public static UInt16 IrMCSyncServiceClassID_UUID16                           = 0x1104;
    public static UInt16 OBEXObjectPushServiceClassID_UUID16                     = 0x1105;
    public static UInt16 OBEXFileTransferServiceClassID_UUID16                   = 0x1106;
    /// <summary>
    /// Value 0x1107 pairs with IrMCSyncCommandServiceClass_UUID; the capitalisation of IrMc differs
    /// between the two names.
    /// </summary>
    public static UInt16 IrMcSyncCommandServiceClassID_UUID16                    = 0x1107;
    public static UInt16 HeadsetServiceClassID_UUID16                            = 0x1108;
    /// <summary>
    /// Value 0x1109 pairs with CordlessTelephonyServiceClass_UUID, whose name is longer than this
    /// one.
    /// </summary>
    public static UInt16 CordlessServiceClassID_UUID16                           = 0x1109;
    public static UInt16 AudioSourceServiceClassID_UUID16                        = 0x110A;
    /// <summary>
    /// Value 0x110B matches AudioSinkServiceClass_UUID even though this name adds Source. It does
    /// not equal AudioSourceServiceClassID_UUID16, which is 0x110A.
    /// </summary>
    public static UInt16 AudioSinkSourceServiceClassID_UUID16                    = 0x110B;
    public static UInt16 AVRemoteControlTargetServiceClassID_UUID16              = 0x110C;
    public static UInt16 AdvancedAudioDistributionServiceClassID_UUID16          = 0x110D;
    public static UInt16 AVRemoteControlServiceClassID_UUID16                    = 0x110E;
    public static UInt16 VideoConferencingServiceClassID_UUID16                  = 0x110F;
    public static UInt16 IntercomServiceClassID_UUID16                           = 0x1110;
    public static UInt16 FaxServiceClassID_UUID16                                = 0x1111;
    public static UInt16 HeadsetAudioGatewayServiceClassID_UUID16                = 0x1112;
    public static UInt16 WAPServiceClassID_UUID16                                = 0x1113;
    public static UInt16 WAPClientServiceClassID_UUID16                          = 0x1114;
    public static UInt16 PANUServiceClassID_UUID16                               = 0x1115;
    public static UInt16 NAPServiceClassID_UUID16                                = 0x1116;
    public static UInt16 GNServiceClassID_UUID16                                 = 0x1117;
    public static UInt16 DirectPrintingServiceClassID_UUID16                     = 0x1118;
    public static UInt16 ReferencePrintingServiceClassID_UUID16                  = 0x1119;
    public static UInt16 ImagingServiceClassID_UUID16                            = 0x111A;
    public static UInt16 ImagingResponderServiceClassID_UUID16                   = 0x111B;
    public static UInt16 ImagingAutomaticArchiveServiceClassID_UUID16            = 0x111C;
    public static UInt16 ImagingReferenceObjectsServiceClassID_UUID16            = 0x111D;
    public static UInt16 HandsfreeServiceClassID_UUID16                          = 0x111E;
    public static UInt16 HandsfreeAudioGatewayServiceClassID_UUID16              = 0x111F;
    public static UInt16 DirectPrintingReferenceObjectsServiceClassID_UUID16     = 0x1120;
    /// <summary>
    /// Value 0x1121 matches ReflectedUIServiceClass_UUID; the names differ, so pair them by value.
    /// </summary>
    public static UInt16 ReflectsUIServiceClassID_UUID16                         = 0x1121;
    /// <summary>
    /// Value 0x1122 matches BasicPringingServiceClass_UUID in the Guid list.
    /// </summary>
    public static UInt16 BasicPrintingServiceClassID_UUID16                      = 0x1122;
    public static UInt16 PrintingStatusServiceClassID_UUID16                     = 0x1123;
    public static UInt16 HumanInterfaceDeviceServiceClassID_UUID16               = 0x1124;
    public static UInt16 HardcopyCableReplacementServiceClassID_UUID16           = 0x1125;
    public static UInt16 HCRPrintServiceClassID_UUID16                           = 0x1126;
    public static UInt16 HCRScanServiceClassID_UUID16                            = 0x1127;
    /// <summary>
    /// From this field on, the short-form names drop ClassID and end in Class_UUID16, matching the
    /// Guid field names exactly apart from the suffix.
    /// </summary>
    public static UInt16 CommonISDNAccessServiceClass_UUID16                     = 0x1128;
    public static UInt16 VideoConferencingGWServiceClass_UUID16                  = 0x1129;
    public static UInt16 UDIMTServiceClass_UUID16                                = 0x112A;
    public static UInt16 UDITAServiceClass_UUID16                                = 0x112B;
    /// <summary>
    /// After 0x112C the next short form is 0x112E. As in the Guid list, 0x112D has no entry.
    /// </summary>
    public static UInt16 AudioVideoServiceClass_UUID16                           = 0x112C;

    public static UInt16 PhonebookClientEquipmentServiceClass_UUID16             = 0x112E;
    public static UInt16 PhonebookServerEquipmentServiceClass_UUID16             = 0x112F;

    /// <summary>
    /// Mirrors the 0x1200 to 0x1204 Guid block. Each value here equals the first group of the Guid
    /// with the same name stem.
    /// </summary>
    public static UInt16 PnPInformationServiceClass_UUID16                       = 0x1200;
    public static UInt16 GenericNetworkingServiceClass_UUID16                    = 0x1201;
    public static UInt16 GenericFileTransferServiceClass_UUID16                  = 0x1202;
    public static UInt16 GenericAudioServiceClass_UUID16                         = 0x1203;
    public static UInt16 GenericTelephonyServiceClass_UUID16                     = 0x1204;

    /// <summary>
    /// Listed in the same non-numeric order as the matching Guid fields, so each short form sits in
    /// the same relative spot as its Guid.
    /// </summary>
    public static UInt16 MessageAccessProfileServiceClass_UUID16                 = 0x1134;
    public static UInt16 MessageAccessServerServiceClass_UUID16                  = 0x1132;
    public static UInt16 MessageNotificationServerServiceClass_UUID16            = 0x1133;
    /// <summary>
    /// 0x1130 is the lowest of these four despite coming last. It pairs with
    /// PhonebookServiceClass_UUID.
    /// </summary>
    public static UInt16 PhonebookServiceClass_UUID16                            = 0x1130;

  }
}
