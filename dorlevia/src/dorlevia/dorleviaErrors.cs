using System;
using System.Runtime.InteropServices;

namespace dorlevia
{
    /// <summary>
    /// dorleviaBluetooth manager error codes.
    /// </summary>
    public sealed class dorleviaErrors
    {
        /// <summary>
        /// No any error has been occured
        /// </summary>
        public static int DORLEVIA_E_SUCCESS = 0;
        /// <summary>
        /// Out of system resources
        /// </summary>
        public static int DORLEVIA_E_OUT_OF_RESOURCE = 1;
        /// <summary>
        /// Internal error
        /// </summary>
        public static int DORLEVIA_E_INTERNAL = 2;
        /// <summary>
        /// Function has not been implemented
        /// </summary>
        public static int DORLEVIA_E_NOT_IMPLEMENTED = 3;
        /// <summary>
        /// Function is not supported by current bluetooth device
        /// </summary>
        public static int DORLEVIA_E_FEATURE_NOT_SUPPORTED = 4;
        /// <summary>
        /// Invalid function argument
        /// </summary>
        public static int DORLEVIA_E_INVALID_ARGUMENT = 5;
        /// <summary>
        /// Out of memory
        /// </summary>
        public static int DORLEVIA_E_OUT_OF_MEMORY = 6;
        /// <summary>
        /// API is already loaded
        /// </summary>
        public static int DORLEVIA_E_API_LOADED = 10;
        /// <summary>
        /// The other instance of the TwclAPI is active
        /// </summary>
        public static int DORLEVIA_E_API_EXISTS = 11;
        /// <summary>
        /// API was not loaded
        /// </summary>
        public static int DORLEVIA_E_API_NOT_LOADED = 12;
        /// <summary>
        /// Specified bluetooth transport is not available
        /// </summary>
        public static int DORLEVIA_E_TRANSPORT_NOT_AVAILABLE = 13;
        /// <summary>
        /// Specified Bluetooth API is not available
        /// </summary>
        public static int DORLEVIA_E_BLUETOOTH_API_NOT_AVAILABLE = 14;
        /// <summary>
        /// Specified BluetoothAPI is unknown or unsupported
        /// </summary>
        public static int DORLEVIA_E_UNKNOWN_BLUETOOTH_API = 15;
        /// <summary>
        /// Specified detransport is not supported
        /// </summary>
        public static int DORLEVIA_E_TRANSPORT_NOT_SUPPORTED = 16;
        /// <summary>
        /// Discovering operation is not started
        /// </summary>
        public static int DORLEVIA_E_DISCOVERY_NOT_STARTED = 20;
        /// <summary>
        /// Discovering operation is active
        /// </summary>
        public static int DORLEVIA_E_DISCOVERY_ACTIVE = 21;
        /// <summary>
        /// Device is already paired
        /// </summary>
        public static int DORLEVIA_E_ALREADY_PAIRED = 30;
        /// <summary>
        /// Authentication has been failed
        /// </summary>
        public static int DORLEVIA_E_AUTHENTICATION_FAILED = 31;
        /// <summary>
        /// Operation has been cancelled by user
        /// </summary>
        public static int DORLEVIA_E_CANCELLED_BY_USER = 32;
        /// <summary>
        /// Operation has been rejected by service
        /// </summary>
        public static int DORLEVIA_E_ACCESS_DENIED = 33;
        /// <summary>
        /// Device is not connected
        /// </summary>
        public static int DORLEVIA_E_NOT_CONNECTED = 40;
        /// <summary>
        /// Connection is active
        /// </summary>
        public static int DORLEVIA_E_CONNECTION_ACTIVE = 41;
        /// <summary>
        /// Connection exists
        /// </summary>
        public static int DORLEVIA_E_CONNECTION_EXISTS = 42;
        /// <summary>
        /// Timeout
        /// </summary>
        public static int DORLEVIA_E_TIMEOUT = 43;
        /// <summary>
        /// Specified service was not found
        /// </summary>
        public static int DORLEVIA_E_SERVICE_NOT_FOUND = 44;
        /// <summary>
        /// Unable connect
        /// </summary>
        public static int DORLEVIA_E_UNABLE_CONNECT = 45;
        /// <summary>
        /// Connection was rejected by remote device
        /// </summary>
        public static int DORLEVIA_E_CONNECTION_REJECTED = 46;
        /// <summary>
        /// Connection was terminated by remote device
        /// </summary>
        public static int DORLEVIA_E_CONNECTION_TERMINATED = 47;
        /// <summary>
        /// L2CAP : Unable assign PSM
        /// </summary>
        public static int DORLEVIA_E_L2CAP_UNABLE_ASSIGN_PSM = 48;
        /// <summary>
        /// L2CAP : Unable register PSM
        /// </summary>
        public static int DORLEVIA_E_L2CAP_UNABLE_REGISTER_PSM = 49;
        /// <summary>
        /// Raised when the remote device lacks a feature, unlike DORLEVIA_E_FEATURE_NOT_SUPPORTED (4),
        /// which concerns the local device. dorleviaGetErrorMessage maps this code to its own message
        /// under case 50.
        /// </summary>
        public static int DORLEVIA_E_REMOTE_FEATURE_NOT_SUPPORTED = 50;
        // OBEX operations
        /// <summary>
        /// OBEX session is active
        /// </summary>
        public static int DORLEVIA_E_OBEX_ACTIVE = 100;
        /// <summary>
        /// OBEX operation is in progress
        /// </summary>
        public static int DORLEVIA_E_OBEX_OPERATION_IN_PROGRESS = 101;
        /// <summary>
        /// OBEX session is not active
        /// </summary>
        public static int DORLEVIA_E_OBEX_NOT_ACTIVE = 102;
        /// <summary>
        /// OBEX Class 2 : 204 No Content
        /// </summary>
        public static int DORLEVIA_E_OBEX_NO_CONTENT = 103;
        /// <summary>
        /// OBEX Operation is not active
        /// </summary>
        public static int DORLEVIA_E_OBEX_OPERATION_NOT_ACTIVE = 104;
        /// <summary>
        /// OBEX Class 2 : 205 Reset Content
        /// </summary>
        public static int DORLEVIA_E_OBEX_RESET_CONTENT = 105;
        /// <summary>
        /// OBEX Class 2 : 203 Non Authoritative
        /// </summary>
        public static int DORLEVIA_E_OBEX_NON_AUTHORITATIVE = 106;
        /// <summary>
        /// OBEX Class 2 : 206 Partial Content
        /// </summary>
        public static int DORLEVIA_E_OBEX_PARTIAL_CONTENT = 107;
        /// <summary>
        /// OBEX Class 3 : 300 Multiple Choises
        /// </summary>
        public static int DORLEVIA_E_OBEX_MULTIPLE_CHOISES = 108;
        /// <summary>
        /// OBEX Class 3 : 301 Moved Permanently
        /// </summary>
        public static int DORLEVIA_E_OBEX_MOVED_PERMANENTLY = 109;
        /// <summary>
        /// OBEX Class 3 : 302 Moved Temporary
        /// </summary>
        public static int DORLEVIA_E_OBEX_MOVED_TEMPORARY = 110;
        /// <summary>
        /// OBEX Class 3 : 303 See Other
        /// </summary>
        public static int DORLEVIA_E_OBEX_SEE_OTHER = 111;
        /// <summary>
        /// OBEX Class 3 : 304 Not Modified
        /// </summary>
        public static int DORLEVIA_E_OBEX_NOT_MODIFIED = 112;
        /// <summary>
        /// OBEX Class 3 : 305 Use Proxy
        /// </summary>
        public static int DORLEVIA_E_OBEX_USE_PROXY = 113;
        /// <summary>
        /// OBEX Class 4 : 400 Bad Request
        /// </summary>
        public static int DORLEVIA_E_OBEX_BAD_REQUEST = 114;
        /// <summary>
        /// OBEX Class 4 : 401 Unauthorized
        /// </summary>
        public static int DORLEVIA_E_OBEX_UNAUTHORIZED = 115;
        /// <summary>
        /// OBEX Class 4 : 402 Payment Required
        /// </summary>
        public static int DORLEVIA_E_OBEX_PAYMENT_REQUIRED = 116;
        /// <summary>
        /// OBEX Class 4 : 403 Forbidden
        /// </summary>
        public static int DORLEVIA_E_OBEX_FORBIDDEN = 117;
        /// <summary>
        /// OBEX Class 4 : 404 Not Found
        /// </summary>
        public static int DORLEVIA_E_OBEX_NOT_FOUND = 118;
        /// <summary>
        /// OBEX Class 4 : 405 Method Not Allowed
        /// </summary>
        public static int DORLEVIA_E_OBEX_METHOD_NOT_ALLOWED = 119;
        /// <summary>
        /// OBEX Class 4 : 406 Not Acceptable
        /// </summary>
        public static int DORLEVIA_E_OBEX_NOT_ACCEPTABLE = 120;
        /// <summary>
        /// OBEX Class 4 : 407 Proxy Authentication Required
        /// </summary>
        public static int DORLEVIA_E_OBEX_PROXY_AUTHENTICATION_REQUIRED = 121;
        /// <summary>
        /// OBEX Class 4 : 408 Request Timeout
        /// </summary>
        public static int DORLEVIA_E_OBEX_REQUEST_TIME_OUT = 122;
        /// <summary>
        /// OBEX Class 4 : 409 Conflict
        /// </summary>
        public static int DORLEVIA_E_OBEX_CONFLICT = 123;
        /// <summary>
        /// OBEX Class 4 : 410 Gone
        /// </summary>
        public static int DORLEVIA_E_OBEX_GONE = 124;
        /// <summary>
        /// OBEX Class 4 : 411 Length Required
        /// </summary>
        public static int DORLEVIA_E_OBEX_LENGTH_REQUIRED = 125;
        /// <summary>
        /// OBEX Class 4 : 412 Precondition Failed
        /// </summary>
        public static int DORLEVIA_E_OBEX_PRECONDITION_FAILED = 126;
        /// <summary>
        /// OBEX Class 4 : 413 Requiested Entity Too Large
        /// </summary>
        public static int DORLEVIA_E_OBEX_REQUIESTED_ENTITY_TOO_LARGE = 127;
        /// <summary>
        /// OBEX Class 4 : 414 Request URL Too Large
        /// </summary>
        public static int DORLEVIA_E_OBEX_REQUEST_URL_TOO_LARGE = 128;
        /// <summary>
        /// OBEX Class 4 : 415 Unsupported Media Type
        /// </summary>
        public static int DORLEVIA_E_OBEX_UNSUPPORTED_MEDIA_TYPE = 129;
        /// <summary>
        /// OBEX Class 5 : 500 Internal Server Error
        /// </summary>
        public static int DORLEVIA_E_OBEX_INTERNAL_SERVER_ERROR = 130;
        /// <summary>
        /// OBEX Class 5 : 501 Not Implemented
        /// </summary>
        public static int DORLEVIA_E_OBEX_NOT_IMPLEMENTED = 131;
        /// <summary>
        /// OBEX Class 5 : 502 Bad Gateway
        /// </summary>
        public static int DORLEVIA_E_OBEX_BAD_GATEWAY = 132;
        /// <summary>
        /// OBEX Class 5 : 503 Services Unavailable
        /// </summary>
        public static int DORLEVIA_E_OBEX_SERVICES_UNAVAILABLE = 133;
        /// <summary>
        /// OBEX Class 5 : 504 Gateway Time Out
        /// </summary>
        public static int DORLEVIA_E_OBEX_GATEWAY_TIME_OUT = 134;
        /// <summary>
        /// OBEX Class 5 : 505 HTTP Version Not Supported
        /// </summary>
        public static int DORLEVIA_E_OBEX_HTTP_VERSION_NOT_SUPPORTED = 135;
        /// <summary>
        /// OBEX Class 5 : 506 Database Full
        /// </summary>
        public static int DORLEVIA_E_OBEX_DATABASE_FULL = 136;
        /// <summary>
        /// OBEX Class 5 : 507 Database Locked
        /// </summary>
        public static int DORLEVIA_E_OBEX_DATABASE_LOCKED = 137;
        /// <summary>
        /// OBEX Unknown response
        /// </summary>
        public static int DORLEVIA_E_OBEX_UNKNOWN = 199;
        // Authenticator error codes
        /// <summary>
        /// Authenticator is already active
        /// </summary>
        public static int DORLEVIA_E_AUTHENTICATOR_ACTIVE = 200;
        /// <summary>
        /// Register authentication request function error
        /// </summary>
        public static int DORLEVIA_E_AUTH_UNABLE_REGISTER_CALLBACK = 201;
        /// <summary>
        /// Authenticator is not active
        /// </summary>
        public static int DORLEVIA_E_AUTHENTICATOR_NOT_ACTIVE = 202;
        // USB monitor error codes
        /// <summary>
        /// USB monitor is already active
        /// </summary>
        public static int DORLEVIA_E_USB_MONITOR_ACTIVE = 300;
        // Proximity sender error codes
        /// <summary>
        /// Sender is already started
        /// </summary>
        public static int DORLEVIA_E_PROXIMITY_SENDER_ACTIVE = 400;
        /// <summary>
        /// Sender is running
        /// </summary>
        public static int DORLEVIA_E_PROXIMITY_SENDER_RUNNING = 401;
        /// <summary>
        /// Send radio was not specified
        /// </summary>
        public static int DORLEVIA_E_PROXIMITY_INVALID_SEND_RADIO = 402;
        /// <summary>
        /// Discovery radio was not specified
        /// </summary>
        public static int DORLEVIA_E_PROXIMITY_INVALID_DISCOVERY_RADIO = 403;
        /// <summary>
        /// Specified path and filename is not available
        /// </summary>
        public static int DORLEVIA_E_PROXIMITY_FILE_UNAVAILABLE = 404;
        /// <summary>
        /// Error during execute the AT command
        /// </summary>
        public static int DORLEVIA_E_GSM_ERROR_EXECUTE_AT_COMMAND = 500;
        /// <summary>
        /// Modem is already initialized
        /// </summary>
        public static int DORLEVIA_E_GSM_ALREADY_INITIALIZED = 501;
        /// <summary>
        /// Another GSM operation in progress
        /// </summary>
        public static int DORLEVIA_E_GSM_OPERATION_IN_PROGRESS = 502;
        /// <summary>
        /// Modem is not initialized (active)
        /// </summary>
        public static int DORLEVIA_E_GSM_NOT_INITIALIZED = 503;
        // WiFi manager
        /// <summary>
        /// WiFi manager is active
        /// </summary>
        public static int DORLEVIA_E_WIFI_MANAGER_ACTIVE = 600;
        /// <summary>
        /// WiFi manager is not active
        /// </summary>
        public static int DORLEVIA_E_WIFI_MANAGER_NOT_ACTIVE = 601;
        /// <summary>
        /// Another instance of the WiFi manager already exists and active
        /// </summary>
        public static int DORLEVIA_E_WIFI_MANAGER_EXISTS = 602;
        /// <summary>
        /// No WiFi manager was found (active)
        /// </summary>
        public static int DORLEVIA_E_WIFI_MANAGER_NOT_FOUND = 603;
        /// <summary>
        /// No data
        /// </summary>
        public static int DORLEVIA_E_WIFI_NO_DATA = 604;
        /// <summary>
        /// Unable set callback
        /// </summary>
        public static int DORLEVIA_E_WIFI_UNABLE_SET_CALLBACK = 605;
        // Device monitoring
        public static int DORLEVIA_E_MONITORING_ACTIVE = 700;
        /// <summary>
        /// Device monitoring codes 700 and 701 carry no summary; their texts come from
        /// dorleviaGetErrorMessage, "Monitoring is active." and "Monitoring is not active.".
        /// </summary>
        public static int DORLEVIA_E_MONITORING_NOT_ACTIVE = 701;
        // Wii errors
        /// <summary>
        /// Wiimote device was not found
        /// </summary>
        public static int DORLEVIA_E_WII_NOT_FOUND = 800;
        /// <summary>
        /// Wiimote device is installed
        /// </summary>
        public static int DORLEVIA_E_WII_INSTALLED = 801;
        // Kinect device errors
        /// <summary>
        /// Kinect device has not been initialized
        /// </summary>
        public static int DORLEVIA_E_KINECT_NOT_INITIALIZED = 900;
        /// <summary>
        /// Kinect device has already been initialized
        /// </summary>
        public static int DORLEVIA_E_KINECT_ALREADY_INITIALIZED = 901;
        /// <summary>
        /// Kinect device is not connected
        /// </summary>
        public static int DORLEVIA_E_KINECT_NOT_CONNECTED = 902;
        /// <summary>
        /// Kinect device is not ready
        /// </summary>
        public static int DORLEVIA_E_KINECT_DEVICE_NOT_READY = 903;
        /// <summary>
        /// No more Kinect sensors
        /// </summary>
        public static int DORLEVIA_E_KINECT_NO_MORE_SENSORS = 904;
        /// <summary>
        /// Kinect is initializing
        /// </summary>
        public static int DORLEVIA_E_KINECT_INITIALIZING = 905;
        /// <summary>
        /// Kinect has no frames
        /// </summary>
        public static int DORLEVIA_E_KINECT_NO_FRAMES = 906;
        /// <summary>
        /// Kinect stream was not enabled
        /// </summary>
        public static int DORLEVIA_E_KINECT_STREAM_NOT_ENABLED = 907;
        /// <summary>
        /// Kinect image stream is in use
        /// </summary>
        public static int DORLEVIA_E_KINECT_IMAGE_STREAM_IN_USE = 908;
        /// <summary>
        /// Kinect frame limit is exceeded
        /// </summary>
        public static int DORLEVIA_E_KINECT_FRAME_LIMIT_EXCEEDED = 909;
        /// <summary>
        /// Kinect feature has not been initialized
        /// </summary>
        public static int DORLEVIA_E_KINECT_FEATURE_NOT_INITIALIZED = 910;
        /// <summary>
        /// Kinect is not genuine
        /// </summary>
        public static int DORLEVIA_E_KINECT_NOT_GENUINE = 911;
        /// <summary>
        /// Kinect communication bandwidth is insufficient
        /// </summary>
        public static int DORLEVIA_E_KINECT_INSUFFICIENT_BANDWIDTH = 912;
        /// <summary>
        /// Kinect feature is not supported
        /// </summary>
        public static int DORLEVIA_E_KINECT_NOT_SUPPORTED = 913;
        /// <summary>
        /// Kinect device is in use
        /// </summary>
        public static int DORLEVIA_E_KINECT_DEVICE_IN_USE = 914;
        /// <summary>
        /// Kinect database was not found
        /// </summary>
        public static int DORLEVIA_E_KINECT_DATABASE_NOT_FOUND = 915;
        /// <summary>
        /// Kinect database has an invalid version
        /// </summary>
        public static int DORLEVIA_E_KINECT_DATABASE_VERSION_MISMATCH = 916;
        /// <summary>
        /// Kinect feature is unavailable
        /// </summary>
        public static int DORLEVIA_E_KINECT_FEATURE_UNAVAILABLE = 917;
        /// <summary>
        /// Kinect is not ready
        /// </summary>
        public static int DORLEVIA_E_KINECT_NOT_READY = 919;
        /// <summary>
        /// Kinect skeletal engine is busy
        /// </summary>
        public static int DORLEVIA_E_KINECT_SKELETAL_ENGINE_BUSY = 920;
        /// <summary>
        /// Kinect is not powered
        /// </summary>
        public static int DORLEVIA_E_KINECT_NOT_POWERED = 921;
        /// <summary>
        /// Kinect bad index
        /// </summary>
        public static int DORLEVIA_E_KINECT_BAD_INDEX = 922;
        /// <summary>
        /// Kinect received too many commands
        /// </summary>
        public static int DORLEVIA_E_KINECT_TOO_MANY_COMMANDS = 923;
        /// <summary>
        /// Kinect can not execute command. Retry once again
        /// </summary>
        public static int DORLEVIA_E_KINECT_RETRY = 924;

        // Bluetooth Low Enegry
        /// <summary>
        /// A BLE device has been subscribed for value changes notifications
        /// </summary>
        public static int DORLEVIA_E_BLE_SUBSCRIBED = 1000;
        /// <summary>
        /// A BLE device has not been subscribed for value changes notifications
        /// </summary>
        public static int DORLEVIA_E_BLE_NOT_SUBSCRIBED = 1001;
        /// <summary>
        /// A descriptor was not found
        /// </summary>
        public static int DORLEVIA_E_BLE_DESCRIPTOR_NOT_FOUND = 1002;

        /// <summary>
        /// Codes from this value upward lie outside every range listed here. dorleviaGetErrorMessage has
        /// no case for them, so 10000 and anything above it yields "Unknown error.".
        /// </summary>
        public static int DORLEVIA_E_USER_DEFINED = 10000;

        /// <summary>
        /// Turns a numeric code into a readable English message. Zero gives an empty string, so
        /// callers can test the result for emptiness to detect success. Each known code gets a
        /// fixed text, and any other value, including negatives, 918, 10000 and gaps such as 7 to
        /// 9, gives "Unknown error.". The method never returns null and never throws.
        /// </summary>
        public static String dorleviaGetErrorMessage(int iError)
        {
            // Starts as an empty string so the success branch and the switch both leave a non-null
            // value.
            String sResult = "";

            // Success is checked against the field rather than a switch case, so reassigning
            // DORLEVIA_E_SUCCESS changes which code yields the empty text. The switch below still uses
            // literal numbers.
            if (iError == dorleviaErrors.DORLEVIA_E_SUCCESS)
                sResult = "";
            else
            {
                // Cases are matched on literal numbers, not on the public fields. The fields are
                // static but not readonly or const, so if one is reassigned at run time its
                // message no longer follows it. When a code is added or renumbered above, this
                // switch needs the matching literal, or the new code falls to the default text.
                switch (iError)
                {
                    // General errors use codes 1 to 6. Codes 7 to 9 are not defined and fall to
                    // the default.
                    case 1:
                        sResult = "Out of system resources.";
                        break;
                    case 2:
                        sResult = "Internal driver error.";
                        break;
                    case 3:
                        sResult = "Function is not implemented.";
                        break;
                    case 4:
                        sResult = "Feature is not supported.";
                        break;
                    case 5:
                        sResult = "Invalid argument.";
                        break;
                    case 6:
                        sResult = "Out of memory.";
                        break;
                    // API loading and transport codes run from 10 to 16.
                    case 10:
                        sResult = "API is already loaded.";
                        break;
                    case 11:
                        sResult = "The other instance of the TwclAPI exists end loaded.";
                        break;
                    case 12:
                        sResult = "API is not loaded.";
                        break;
                    case 13:
                        sResult = "Specified transport is not available.";
                        break;
                    case 14:
                        sResult = "Specified bluetooth API is not available.";
                        break;
                    case 15:
                        sResult = "Unknown or unsupported Bluetooth API.";
                        break;
                    case 16:
                        sResult = "Specified transport not supported.";
                        break;
                    // Discovery codes are 20 and 21. Pairing and authentication codes run from 30
                    // to 33.
                    case 20:
                        sResult = "Discovering operation is not started.";
                        break;
                    case 21:
                        sResult = "Discovering operation is active.";
                        break;
                    case 30:
                        sResult = "Device is already paired.";
                        break;
                    case 31:
                        sResult = "Authentication failed.";
                        break;
                    case 32:
                        sResult = "Operation was cancelled by user.";
                        break;
                    case 33:
                        sResult = "Access denied.";
                        break;
                    // Connection codes run from 40 to 50, including the two L2CAP PSM codes at 48
                    // and 49.
                    case 40:
                        sResult = "Device is not connected.";
                        break;
                    case 41:
                        sResult = "Connection is active.";
                        break;
                    case 42:
                        sResult = "Connection exists.";
                        break;
                    case 43:
                        sResult = "Timeout.";
                        break;
                    case 44:
                        sResult = "Specified service was not found.";
                        break;
                    case 45:
                        sResult = "Unable connect.";
                        break;
                    case 46:
                        sResult = "Connection was rejected by device.";
                        break;
                    // The field comment for 47 says the remote device ended the connection, while
                    // this text says the user did. The code value is the same either way.
                    case 47:
                        sResult = "Connection was terminated by user.";
                        break;
                    case 48:
                        sResult = "Unable to assign PSM value.";
                        break;
                    case 49:
                        sResult = "Unable to register PSM value.";
                        break;
                    case 50:
                        sResult = "Remote device does not support this feature.";
                        break;
                    // The OBEX block spans 100 to 137. From 103 on, each code carries one OBEX
                    // response status given in its field comment, such as 404 Not Found, which
                    // becomes 118 here. These codes are not numbered in status order: 103 is 204,
                    // 105 is 205 and 106 is 203.
                    case 100:
                        sResult = "OBEX session is already active.";
                        break;
                    case 101:
                        sResult = "OBEX operation is in progress.";
                        break;
                    case 102:
                        sResult = "OBEX session is not active.";
                        break;
                    case 103:
                        sResult = "No content.";
                        break;
                    case 104:
                        sResult = "OBEX operation is not active.";
                        break;
                    case 105:
                        sResult = "Reset content.";
                        break;
                    case 106:
                        sResult = "Non authoritative.";
                        break;
                    case 107:
                        sResult = "Partial content.";
                        break;
                    case 108:
                        sResult = "Multiple choises.";
                        break;
                    case 109:
                        sResult = "Moved permanently.";
                        break;
                    case 110:
                        sResult = "Moved temporary.";
                        break;
                    case 111:
                        sResult = "See other.";
                        break;
                    case 112:
                        sResult = "Not modified.";
                        break;
                    case 113:
                        sResult = "Use proxy.";
                        break;
                    case 114:
                        sResult = "Bad request.";
                        break;
                    case 115:
                        sResult = "Unauthorized.";
                        break;
                    case 116:
                        sResult = "Payment required.";
                        break;
                    case 117:
                        sResult = "Forbidden.";
                        break;
                    case 118:
                        sResult = "Not found.";
                        break;
                    case 119:
                        sResult = "Method not allowed.";
                        break;
                    case 120:
                        sResult = "Not acceptable.";
                        break;
                    case 121:
                        sResult = "Proxy authentication required.";
                        break;
                    case 122:
                        sResult = "Request timeout.";
                        break;
                    case 123:
                        sResult = "Conflict.";
                        break;
                    case 124:
                        sResult = "Gone.";
                        break;
                    case 125:
                        sResult = "Length required.";
                        break;
                    case 126:
                        sResult = "Precondition failed.";
                        break;
                    case 127:
                        sResult = "Requiested entity too large.";
                        break;
                    case 128:
                        sResult = "Requested URL too large.";
                        break;
                    case 129:
                        sResult = "Unsupported media type.";
                        break;
                    case 130:
                        sResult = "Internal server error.";
                        break;
                    case 131:
                        sResult = "Not implemented.";
                        break;
                    case 132:
                        sResult = "Bad gateway.";
                        break;
                    case 133:
                        sResult = "Services unavailable.";
                        break;
                    case 134:
                        sResult = "Gateway time out.";
                        break;
                    case 135:
                        sResult = "HTTP version not supported.";
                        break;
                    case 136:
                        sResult = "Database full.";
                        break;
                    case 137:
                        sResult = "Database locked.";
                        break;
                    // 199 is the catch-all for OBEX responses that match none of 103 to 137. Its
                    // text has no trailing period, unlike the other messages.
                    case 199:
                        sResult = "Unknown";
                        break;
                    // Authenticator codes run from 200 to 202, and the USB monitor has one code,
                    // 300.
                    case 200:
                        sResult = "Authenticator is already active.";
                        break;
                    case 201:
                        sResult = "Authenticator is unable to register call back function.";
                        break;
                    case 202:
                        sResult = "Authenticator is not active.";
                        break;
                    case 300:
                        sResult = "USB monitor is already active.";
                        break;
                    // Proximity sender codes run from 400 to 404.
                    case 400:
                        sResult = "ProximitySender is already started.";
                        break;
                    case 401:
                        sResult = "ProximitySender is running.";
                        break;
                    case 402:
                        sResult = "Send Radio was not specified.";
                        break;
                    case 403:
                        sResult = "Discovery Radio was not specified.";
                        break;
                    case 404:
                        sResult = "File name is not valid or file is not available.";
                        break;
                    // Modem codes run from 500 to 503. The text for 502 does not name the modem,
                    // so it reads the same as a generic busy message.
                    case 500:
                        sResult = "Error execute AT command.";
                        break;
                    case 501:
                        sResult = "Modem is already initialized.";
                        break;
                    case 502:
                        sResult = "Operation is in progress.";
                        break;
                    case 503:
                        sResult = "Modem is not initialized.";
                        break;
                    // WiFi manager codes run from 600 to 605.
                    case 600:
                        sResult = "WiFi Manager is active.";
                        break;
                    case 601:
                        sResult = "WiFi Manager is not active.";
                        break;
                    case 602:
                        sResult = "Another instance of the dorleviaWiFiManager already exists and active.";
                        break;
                    case 603:
                        sResult = "No one active WiFi Manager was found.";
                        break;
                    case 604:
                        sResult = "No data.";
                        break;
                    case 605:
                        sResult = "Unable set callback function for WiFi notifications.";
                        break;
                    case 700:
                        sResult = "Monitoring is active.";
                        break;
                    case 701:
                        sResult = "Monitoring is not active.";
                        break;
                    // Wiimote codes are 800 and 801.
                    case 800:
                        sResult = "Wiimote device was not found or invalid Device Path.";
                        break;
                    case 801:
                        sResult = "Wiimote device is already installed.";
                        break;
                    // Kinect codes run from 900 to 924. 918 is not defined, so it gets "Unknown
                    // error.".
                    case 900:
                        sResult = "Kinect subsystem is not initialized.";
                        break;
                    case 901:
                        sResult = "Kinect subsystem is already initialized.";
                        break;
                    case 902:
                        sResult = "Kinect is not connected.";
                        break;
                    case 903:
                        sResult = "Kinect device is not ready.";
                        break;
                    case 904:
                        sResult = "No more Kinect sensors found.";
                        break;
                    case 905:
                        sResult = "Kinect initialization is in progress.";
                        break;
                    case 906:
                        sResult = "Kinet has no more frames.";
                        break;
                    case 907:
                        sResult = "Kinect stream was not enebaled.";
                        break;
                    case 908:
                        sResult = "Kinect image stream is in use.";
                        break;
                    case 909:
                        sResult = "Kinect frames limit is exceeded.";
                        break;
                    case 910:
                        sResult = "Kinect feature was not initialized.";
                        break;
                    case 911:
                        sResult = "Kinect device is not genuine.";
                        break;
                    case 912:
                        sResult = "Kinect communication insufficient bandwidth.";
                        break;
                    case 913:
                        sResult = "Kinect feature is not supported.";
                        break;
                    case 914:
                        sResult = "Kinect device is in use.";
                        break;
                    case 915:
                        sResult = "Kinect database was not found.";
                        break;
                    case 916:
                        sResult = "Kinect database has an invalid version.";
                        break;
                    case 917:
                        sResult = "Kinect feature is unavailable.";
                        break;
                    case 919:
                        sResult = "Kinect is not ready.";
                        break;
                    case 920:
                        sResult = "Kinect skeletal engine is busy.";
                        break;
                    case 921:
                        sResult = "Kinect is not powered.";
                        break;
                    case 922:
                        sResult = "Kinect bad index.";
                        break;
                    case 923:
                        sResult = "Kinect received too many commands.";
                        break;
                    case 924:
                        sResult = "Kinect can not execute command. Retry once again.";
                        break;
                    // Bluetooth Low Energy codes run from 1000 to 1002. The text for 1000 adds
                    // "already", which the field comment does not.
                    case 1000:
                        sResult = "A BLE device has already been subscribed for value changes notifications.";
                        break;
                    case 1001:
                        sResult = "A BLE device has not been subscribed for value changes notifications.";
                        break;
                    case 1002:
                        sResult = "A notification descriptor was not found.";
                        break;
                    // Every value not listed above lands here, whether it is negative, sits in a
                    // gap or is a user-defined code from 10000 up.
                    default:
                        sResult = "Unknown error.";
                        break;
                }
            }
            // There is a single exit point. The result is empty only for DORLEVIA_E_SUCCESS, since
            // every switch case assigns non-empty text.
            return sResult;
        }
    }
}
