using Galdevia.ClientServices;
using Galdevia.ClientServices.Media;
using System;
using System.Collections.Generic;

namespace CommunicationSampleApp.Classes
{
    /// <summary>
    /// Static settings shared by the whole application; values are filled in from the settings
    /// screens before login.
    /// </summary>
    class Configuration
    {
        //SIP domain and credentials
        public static string SipDomain;
        public static string SipUserName;
        public static string SipPassword;

        //SIP Proxy address
        public static string SipServerAddress = string.Empty;

        //SIP Server Port
        public static int SipPort = 5061;

        //SIP Server isSecure
        public static bool IsSecure = true;

        //For Default data directory
        public static string DataDirectory = ".\\DataDirectory";

        //For Product version
        public static string ProductVersion = SDKManager.GetApplicationVersion();
        public static String BuildNumber = "001";

        //Audio quality  
        public static List<AudioCodec> AudioCodecs = new List<AudioCodec>();
        //InstantMessage
        public static String MessagingServiceServerAddress = string.Empty;
        public static int MessagingServiceServerPort = 8443;
        public static bool MessagingServiceServerIsSecure = true;
        public static string MessagingServiceUserName;
        public static string MessagingServicePassword;

        //Directory Service
        public static UInt32 PollIntervalInMinutes = 0;

        //ACS Service
        public static String ACSUrl = string.Empty;
        public static int ACSPort = 8443;
        public static bool ACSIsSecure = true;
        public static string ACSUserName = string.Empty;
        public static string ACSPassword = string.Empty;

        //To make user as Login
        public static bool Isloginsuccess = false;

        //Instance id for device
        public static string UserAgentInstanceId = string.Empty;
    }
}
