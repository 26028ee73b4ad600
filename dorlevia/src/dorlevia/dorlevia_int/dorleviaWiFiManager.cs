/*
 * Declares the shared vocabulary for Wi-Fi management: an internal callback type that reports a
 * connection event by GUID and numeric reason, a public event-handler delegate, and enums for
 * operation mode, network and connection flags, connection mode, interface state, radio type, BSS
 * type, and cipher and authentication algorithms. Every enum member has an explicit value, so
 * converting between these enums and raw integers keeps the numbers fixed even if members are
 * reordered.
 */
using System;

using dorlevia;
using dorlevia.dorlevia_int;

namespace dorlevia.dorlevia_int
{
/// <summary>
/// The reason arrives as a raw unsigned code, with no mapping to a named value here.
/// </summary>
internal delegate void dorleviaWiFiConnectionEvent(_GUID Guid, uint dwReason);

}

namespace dorlevia
{

public enum dorleviaWiFiOperationMode
{
    omUnknown = 0x00000000,
    omStation = 0x00000001,
    omAP = 0x00000002,
    omExtensibleStation = 0x00000003,
    omNetworkMonitor = 0x00000004
}

/// <summary>
/// Members are distinct bits, so they can be OR-ed; 0x1 | 0x2 gives 3, selecting both kinds of
/// profile.
/// </summary>
public enum dorleviaWiFiNetworkFlag
{
    nfNone                  = 0,
    nfAllAdhocProfiles      = 0x00000001,
    ntAllManualHiddenProfiles = 0x00000002
}

public enum dorleviaWiFiConnectionMode
{
    cmProfile               = 0x00000000,
    cmTemporaryProfile      = 0x00000001,
    cmDiscoverySecure       = 0x00000002,
    cmDiscoveryUnsecure     = 0x00000003,
    cmAuto                  = 0x00000004,
    cmInvalid               = 0x00000005
}

/// <summary>
/// States run consecutively from 0 to 8, so a raw value above 8 has no named member.
/// </summary>
public enum dorleviaWiFiInterfaceState
{
    isNotReady              = 0x00000000,
    isConnected             = 0x00000001,
    isAdHocNetworkFormed    = 0x00000002,
    isDisconnecting         = 0x00000003,
    isDisconnected          = 0x00000004,
    isAssociating           = 0x00000005,
    isDiscovering           = 0x00000006,
    isAuthenticating        = 0x00000007,
    isInvalid               = 0x00000008
}

public enum dorleviaWiFiPhyType
{
    ptUnknown               = 0x00000000,
    ptFHSS                  = 0x00000001,
    ptDSSS                  = 0x00000002,
    ptIrBaseBand            = 0x00000003,
    ptOFDM                  = 0x00000004,
    ptHRDSSS                = 0x00000005,
    prERP                   = 0x00000006,
    ptHT                    = 0x00000007,
    ptOther                 = 0x00000008
}

public enum dorleviaWiFiBssType
{
    btInfrastructure    = 0x00000000,
    btIndependent       = 0x00000001,
    btAny               = 0x00000002
}

public enum dorleviaWiFiCipherAlgorithm
{
    caNone      = 0x00,
    caWep40     = 0x01,
    caTkip      = 0x02,
    caCcmp      = 0x03,
    caWep104    = 0x04,
    caUseGroup  = 0x05,
    caWep       = 0x06,
    caOther     = 0x07
}

public enum dorleviaWiFiAuthAlgorithm
{
    aaOpen          = 0x00,     // the 802.11 Open 
    aaSharedKey     = 0x01,     // the 802.11 Shared 
    aaWpa           = 0x02,     // WPA 
    aaWpaPsk        = 0x03,     // WPA PSK
    aaWpaNone       = 0x04,     // used in an IBSS network. 
    aaRsna          = 0x05,     // RSNA 
    aaRsnaPsk       = 0x06,     // RSNA PSK
    aaOther         = 0x07
}

/// <summary>
/// Values are sequential rather than separate bits, so cfHiddenNetwork | cfAdhocJoinOnly yields 3,
/// the same number as cfIgnorePrivacyBit; pass one member at a time.
/// </summary>
public enum dorleviaWiFiConnectionFlag
{
    cfNone                  = 0x00000000,
    cfHiddenNetwork         = 0x00000001,
    cfAdhocJoinOnly         = 0x00000002,
    cfIgnorePrivacyBit      = 0x00000003,
    cfEapolPassthrough      = 0x00000004
}

/// <summary>
/// The public handler follows the object-sender-plus-argument pattern, receiving a
/// dorleviaWiFiManagerConnectionEventArg.
/// </summary>
public delegate void dorleviaWiFiManagerConnectionEventHandler(object sender, dorleviaWiFiManagerConnectionEventArg e);
}
