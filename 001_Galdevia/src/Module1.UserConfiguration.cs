/*
 * Gives managed code access to native user configuration and credential structures by reading and
 * writing fixed byte offsets. Getters return pointers into the caller's CUserConfiguration or
 * ICredential block. Setters pass the matching sub-block to a Copy method, or to jpk, aadq or
 * aaec. Each Copy method walks its structure field by field: strings go to jpk,
 * CredentialProviderSharedPtr fields to jpf, rq fields to jpb, and scalars are assigned directly.
 * The remaining helpers cover placement new, default values for a few blocks, a GCHandle stored
 * into native memory, and shared-pointer words set by hand. Every offset is hard-coded, so each
 * layout assumed here must match the native one byte for byte.
 */
using global::System;
using global::System.Collections.Generic;
using global::System.IO;
using global::System.Runtime.CompilerServices;
using global::System.Runtime.InteropServices;
using global::System.Security;
using global::Galdevia.ClientServices;
using global::clientsdk;
using global::std;

internal partial class Module1
{

	/// <summary>
	/// GCHandle.Alloc with the default Normal type roots the WeakReference object, not the User it
	/// targets, so the User can still be collected while the wrapper stays reachable. The handle's
	/// IntPtr is written into the first pointer-sized slot of handle, and that same address is
	/// returned.
	/// </summary>
	internal unsafe static ecd* InitUserWeakHandle(ecd* handle, WeakReference<User> user)
	{
		// Until this handle is turned back with GCHandle.FromIntPtr and freed, the WeakReference
		// object stays reachable.
		IntPtr intPtr = (nint)GCHandle.Alloc(user);
		*(void**)handle = intPtr.ToPointer();
		return handle;
	}

	internal unsafe static void delete(void* A_0, void* A_1, jb.__clr_placement_new_t A_2)
	{
	}

	/// <summary>
	/// Placement form: size and tag are ignored and _Where is returned unchanged, so the caller
	/// must already own memory large enough for the object.
	/// </summary>
	internal unsafe static void* @new(uint size, void* _Where, jb.__clr_placement_new_t tag)
	{
		return _Where;
	}

	/// <summary>
	/// Writes a zero byte at offset 0, the 16-bit value 10 at offset 2 and the byte 1 at offset 4.
	/// In CUserConfiguration this block starts at 1872 and presence starts at 1880, so all three
	/// writes fit in those 8 bytes.
	/// </summary>
	internal unsafe static CLocalContactConfiguration* InitLocalContactConfiguration(CLocalContactConfiguration* config)
	{
		*(sbyte*)config = 0;
		*(short*)((nint)config + 2) = 10;
		*(sbyte*)((nint)config + 4) = 1;
		return config;
	}

	/// <summary>
	/// Only the first byte is set; any other bytes keep whatever the memory already held.
	/// </summary>
	internal unsafe static CSimRingCallbackConfiguration* InitSimRingCallbackConfiguration(CSimRingCallbackConfiguration* config)
	{
		*(sbyte*)config = 0;
		return config;
	}

	internal unsafe static CWCSConfiguration* InitWcsConfiguration(CWCSConfiguration* config)
	{
		*(sbyte*)config = 0;
		return config;
	}

	/// <summary>
	/// Sets one 32-bit word to 1. The video block sits at 1868 in CUserConfiguration and local
	/// contacts start at 1872, so this word covers its whole span there.
	/// </summary>
	internal unsafe static CVideoUserConfiguration* InitVideoUserConfiguration(CVideoUserConfiguration* config)
	{
		*(int*)config = 1;
		return config;
	}

	/// <summary>
	/// The log path string sits at offset 0 of CUserConfiguration, so the configuration pointer
	/// itself is passed to jpk as the target string.
	/// </summary>
	internal unsafe static void SetLocalCallLogFilePath(CUserConfiguration* userConfig, StlString* sLocalCallLogFilePath)
	{
		jpk((StlString*)userConfig, sLocalCallLogFilePath);
	}

	/// <summary>
	/// Returns a pointer into the configuration, not a copy. It stays valid only while userConfig
	/// does, and writes through it change the stored path.
	/// </summary>
	internal unsafe static StlString* GetLocalCallLogFilePath(CUserConfiguration* userConfig)
	{
		return (StlString*)userConfig;
	}

	/// <summary>
	/// The SIP block follows the 24-byte string at offset 0, hence offset 24. Like every getter
	/// here, the result aliases userConfig.
	/// </summary>
	internal unsafe static CSIPUserConfiguration* GetSipUserConfiguration(CUserConfiguration* userConfig)
	{
		return (CSIPUserConfiguration*)((nint)userConfig + 24);
	}

	internal unsafe static void SetSipUserConfiguration(CUserConfiguration* userConfig, CSIPUserConfiguration* config)
	{
		// Unlike most setters in this file, the SIP block is written through aadq rather than a
		// local Copy method.
		aadq((CSIPUserConfiguration*)((nint)userConfig + 24), config);
	}

	/// <summary>
	/// Offsets chain by block size. CopyAmmConfiguration touches bytes up to offset 109, and the
	/// next block starts 112 bytes on: 508 + 112 = 620, where ACS begins.
	/// </summary>
	internal unsafe static CAMMConfiguration* GetAmmConfiguration(CUserConfiguration* userConfig)
	{
		return (CAMMConfiguration*)((nint)userConfig + 508);
	}

	internal unsafe static void SetAmmConfiguration(CUserConfiguration* userConfig, CAMMConfiguration* config)
	{
		CopyAmmConfiguration((CAMMConfiguration*)((nint)userConfig + 508), config);
	}

	/// <summary>
	/// ACS ends with a ushort at offset 78, so it spans 80 bytes and the messaging block follows at
	/// 620 + 80 = 700.
	/// </summary>
	internal unsafe static CACSConfiguration* GetAcsConfiguration(CUserConfiguration* userConfig)
	{
		return (CACSConfiguration*)((nint)userConfig + 620);
	}

	internal unsafe static void SetAcsConfiguration(CUserConfiguration* userConfig, CACSConfiguration* config)
	{
		CopyAcsConfiguration((CACSConfiguration*)((nint)userConfig + 620), config);
	}

	/// <summary>
	/// The messaging block ends with an 8-byte CredentialProviderSharedPtr at offset 32, so IPO
	/// begins at 700 + 40 = 740.
	/// </summary>
	internal unsafe static CGaldeviaMessagingConfiguration* GetGaldeviaMessagingConfiguration(CUserConfiguration* userConfig)
	{
		return (CGaldeviaMessagingConfiguration*)((nint)userConfig + 700);
	}

	internal unsafe static void SetGaldeviaMessagingConfiguration(CUserConfiguration* userConfig, CGaldeviaMessagingConfiguration* config)
	{
		CopyGaldeviaMessagingConfiguration((CGaldeviaMessagingConfiguration*)((nint)userConfig + 700), config);
	}

	/// <summary>
	/// IPO copies up to its byte at 176, and CES starts 180 bytes later: 740 + 180 = 920.
	/// </summary>
	internal unsafe static CIPOConfiguration* GetIpoConfiguration(CUserConfiguration* userConfig)
	{
		return (CIPOConfiguration*)((nint)userConfig + 740);
	}

	internal unsafe static void SetIpoConfiguration(CUserConfiguration* userConfig, CIPOConfiguration* config)
	{
		CopyIpoConfiguration((CIPOConfiguration*)((nint)userConfig + 740), config);
	}

	/// <summary>
	/// CES ends with a 24-byte string at offset 40, so it spans 64 bytes and LDAP begins at 920 +
	/// 64 = 984.
	/// </summary>
	internal unsafe static CCESConfiguration* GetCesConfiguration(CUserConfiguration* userConfig)
	{
		return (CCESConfiguration*)((nint)userConfig + 920);
	}

	internal unsafe static void SetCesConfiguration(CUserConfiguration* userConfig, CCESConfiguration* config)
	{
		CopyCesConfiguration((CCESConfiguration*)((nint)userConfig + 920), config);
	}

	/// <summary>
	/// LDAP's last byte is at 112, and dialing rules start at 984 + 116 = 1100.
	/// </summary>
	internal unsafe static CLDAPConfiguration* GetLdapConfiguration(CUserConfiguration* userConfig)
	{
		return (CLDAPConfiguration*)((nint)userConfig + 984);
	}

	internal unsafe static void SetLdapConfiguration(CUserConfiguration* userConfig, CLDAPConfiguration* config)
	{
		CopyLdapConfiguration((CLDAPConfiguration*)((nint)userConfig + 984), config);
	}

	internal unsafe static CDialingRulesConfiguration* GetDialingRulesConfiguration(CUserConfiguration* userConfig)
	{
		return (CDialingRulesConfiguration*)((nint)userConfig + 1100);
	}

	internal unsafe static void SetDialingRulesConfiguration(CUserConfiguration* userConfig, CDialingRulesConfiguration* config)
	{
		CopyDialingRulesConfiguration((CDialingRulesConfiguration*)((nint)userConfig + 1100), config);
	}

	/// <summary>
	/// The conference block ends with a ushort at 174, so PPM follows at 1280 + 176 = 1456.
	/// </summary>
	internal unsafe static CConferenceConfiguration* GetConferenceConfiguration(CUserConfiguration* userConfig)
	{
		return (CConferenceConfiguration*)((nint)userConfig + 1280);
	}

	internal unsafe static void SetConferenceConfiguration(CUserConfiguration* userConfig, CConferenceConfiguration* config)
	{
		CopyConferenceConfiguration((CConferenceConfiguration*)((nint)userConfig + 1280), config);
	}

	internal unsafe static CPPMConfiguration* GetPpmConfiguration(CUserConfiguration* userConfig)
	{
		return (CPPMConfiguration*)((nint)userConfig + 1456);
	}

	internal unsafe static void SetPpmConfiguration(CUserConfiguration* userConfig, CPPMConfiguration* config)
	{
		CopyPpmConfiguration((CPPMConfiguration*)((nint)userConfig + 1456), config);
	}

	internal unsafe static CEC500Configuration* GetEc500Configuration(CUserConfiguration* userConfig)
	{
		return (CEC500Configuration*)((nint)userConfig + 1624);
	}

	internal unsafe static void SetEc500Configuration(CUserConfiguration* userConfig, CEC500Configuration* config)
	{
		CopyEc500Configuration((CEC500Configuration*)((nint)userConfig + 1624), config);
	}

	/// <summary>
	/// EC500 starts at 1624 with its last field, a byte, at offset 224, so this block begins at
	/// 1624 + 228 = 1852.
	/// </summary>
	internal unsafe static CWCSConfiguration* GetWcsConfiguration(CUserConfiguration* userConfig)
	{
		return (CWCSConfiguration*)((nint)userConfig + 1852);
	}

	internal unsafe static CVideoUserConfiguration* GetVideoUserConfiguration(CUserConfiguration* userConfig)
	{
		return (CVideoUserConfiguration*)((nint)userConfig + 1868);
	}

	internal unsafe static CLocalContactConfiguration* GetLocalContactConfiguration(CUserConfiguration* userConfig)
	{
		return (CLocalContactConfiguration*)((nint)userConfig + 1872);
	}

	/// <summary>
	/// Presence spans 40 bytes (last byte at offset 36), which places the HTTP block at 1880 + 40 =
	/// 1920.
	/// </summary>
	internal unsafe static CPresenceConfiguration* GetPresenceConfiguration(CUserConfiguration* userConfig)
	{
		return (CPresenceConfiguration*)((nint)userConfig + 1880);
	}

	internal unsafe static void SetPresenceConfiguration(CUserConfiguration* userConfig, CPresenceConfiguration* presenceConfig)
	{
		CopyPresenceConfiguration((CPresenceConfiguration*)((nint)userConfig + 1880), presenceConfig);
	}

	/// <summary>
	/// The HTTP block is written through aaec.
	/// </summary>
	internal unsafe static void SetHttpUserConfiguration(CUserConfiguration* userConfig, CHTTPUserConfiguration* config)
	{
		aaec((CHTTPUserConfiguration*)((nint)userConfig + 1920), config);
	}

	/// <summary>
	/// This block's last field is an int at offset 192, so it covers 196 bytes and the messaging
	/// block follows at 2000 + 196 = 2196.
	/// </summary>
	internal unsafe static CCalvitorProviderConfiguration* GetCalvitorProviderConfiguration(CUserConfiguration* userConfig)
	{
		return (CCalvitorProviderConfiguration*)((nint)userConfig + 2000);
	}

	internal unsafe static void SetCalvitorProviderConfiguration(CUserConfiguration* userConfig, CCalvitorProviderConfiguration* config)
	{
		CopyCalvitorProviderConfiguration((CCalvitorProviderConfiguration*)((nint)userConfig + 2000), config);
	}

	internal unsafe static CMessagingConfiguration* GetMessagingConfiguration(CUserConfiguration* userConfig)
	{
		return (CMessagingConfiguration*)((nint)userConfig + 2196);
	}

	internal unsafe static CAgentConfiguration* GetAgentConfiguration(CUserConfiguration* userConfig)
	{
		return (CAgentConfiguration*)((nint)userConfig + 2204);
	}

	/// <summary>
	/// Location spans 40 bytes (int at offset 36), so Exchange begins at 2212 + 40 = 2252.
	/// </summary>
	internal unsafe static CLocationConfiguration* GetLocationConfiguration(CUserConfiguration* userConfig)
	{
		return (CLocationConfiguration*)((nint)userConfig + 2212);
	}

	internal unsafe static void SetLocationConfiguration(CUserConfiguration* userConfig, CLocationConfiguration* locationConfig)
	{
		CopyLocationConfiguration((CLocationConfiguration*)((nint)userConfig + 2212), locationConfig);
	}

	/// <summary>
	/// Exchange ends with a 12-byte rq at offset 64, so it covers 76 bytes and the option flags
	/// start right after it, at 2252 + 76 = 2328.
	/// </summary>
	internal unsafe static CExchangeConfiguration* GetExchangeConfiguration(CUserConfiguration* userConfig)
	{
		return (CExchangeConfiguration*)((nint)userConfig + 2252);
	}

	internal unsafe static void SetExchangeConfiguration(CUserConfiguration* userConfig, CExchangeConfiguration* config)
	{
		CopyExchangeConfiguration((CExchangeConfiguration*)((nint)userConfig + 2252), config);
	}

	/// <summary>
	/// Each option is a single byte, and any nonzero value reads as true, so a byte holding 2 still
	/// reports enabled.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsFirstOptionEnabled(CUserConfiguration* userConfig)
	{
		return *(byte*)((nint)userConfig + 2328) != 0;
	}

	/// <summary>
	/// A C# bool occupies one byte, so this writes 1 or 0 at 2328 and leaves the neighbouring flags
	/// at 2329 and 2330 untouched.
	/// </summary>
	internal unsafe static void SetFirstOptionEnabled(CUserConfiguration* userConfig, [MarshalAs(UnmanagedType.U1)] bool bEnabled)
	{
		*(bool*)((nint)userConfig + 2328) = bEnabled;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsSecondOptionEnabled(CUserConfiguration* userConfig)
	{
		return *(byte*)((nint)userConfig + 2329) != 0;
	}

	internal unsafe static void SetSecondOptionEnabled(CUserConfiguration* userConfig, [MarshalAs(UnmanagedType.U1)] bool bEnabled)
	{
		*(bool*)((nint)userConfig + 2329) = bEnabled;
	}

	/// <summary>
	/// The third flag sits at 2330, the last of the three consecutive option bytes.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsThirdOptionEnabled(CUserConfiguration* userConfig)
	{
		return *(byte*)((nint)userConfig + 2330) != 0;
	}

	internal unsafe static void SetThirdOptionEnabled(CUserConfiguration* userConfig, [MarshalAs(UnmanagedType.U1)] bool bEnabled)
	{
		*(bool*)((nint)userConfig + 2330) = bEnabled;
	}

	/// <summary>
	/// Copies source into target one field at a time rather than as a raw block. The strings, the
	/// CredentialProviderSharedPtr at 32 and the rq at 44 each go through their own routine; the
	/// bytes and the ushort at 40 are plain assignments. Returns target.
	/// </summary>
	internal unsafe static CAMMConfiguration* CopyAmmConfiguration(CAMMConfiguration* target, CAMMConfiguration* source)
	{
		*(byte*)target = *(byte*)source;
		CServerInfo* ptr;
		// A CServerInfo is copied as its string, then the ushort at 24 and the byte at 26. At 28
		// bytes it ends where the next field begins, here 4 + 28 = 32.
		CServerInfo* ptr2 = (CServerInfo*)((nint)source + 4);
		ptr = (CServerInfo*)((nint)target + 4);
		jpk((StlString*)ptr, (StlString*)ptr2);
		*(ushort*)((nint)ptr + 24) = *(ushort*)((nint)ptr2 + 24);
		*(byte*)((nint)ptr + 26) = *(byte*)((nint)ptr2 + 26);
		jpf((CredentialProviderSharedPtr*)((nint)target + 32), (CredentialProviderSharedPtr*)((nint)source + 32));
		*(ushort*)((nint)target + 40) = *(ushort*)((nint)source + 40);
		jpb((rq*)((nint)target + 44), (rq*)((nint)source + 44));
		*(byte*)((nint)target + 56) = *(byte*)((nint)source + 56);
		// Two strings back to back at 60 and 84, 24 bytes each, ending at 108 where the last two
		// bytes sit.
		jpk((StlString*)((nint)target + 60), (StlString*)((nint)source + 60));
		jpk((StlString*)((nint)target + 84), (StlString*)((nint)source + 84));
		*(byte*)((nint)target + 108) = *(byte*)((nint)source + 108);
		*(byte*)((nint)target + 109) = *(byte*)((nint)source + 109);
		return target;
	}

	/// <summary>
	/// Same pattern as CopyAmmConfiguration, but a string comes before the server info. That pushes
	/// the server info to 28 and the credential provider to 28 + 28 = 56.
	/// </summary>
	internal unsafe static CACSConfiguration* CopyAcsConfiguration(CACSConfiguration* target, CACSConfiguration* source)
	{
		*(byte*)target = *(byte*)source;
		jpk((StlString*)((nint)target + 4), (StlString*)((nint)source + 4));
		CServerInfo* ptr;
		CServerInfo* ptr2 = (CServerInfo*)((nint)source + 28);
		ptr = (CServerInfo*)((nint)target + 28);
		jpk((StlString*)ptr, (StlString*)ptr2);
		*(ushort*)((nint)ptr + 24) = *(ushort*)((nint)ptr2 + 24);
		*(byte*)((nint)ptr + 26) = *(byte*)((nint)ptr2 + 26);
		jpf((CredentialProviderSharedPtr*)((nint)target + 56), (CredentialProviderSharedPtr*)((nint)source + 56));
		jpb((rq*)((nint)target + 64), (rq*)((nint)source + 64));
		*(ushort*)((nint)target + 76) = *(ushort*)((nint)source + 76);
		*(ushort*)((nint)target + 78) = *(ushort*)((nint)source + 78);
		return target;
	}

	/// <summary>
	/// Only the leading byte, the server info at 4 and the credential provider at 32 are copied; 32
	/// + 8 gives the 40-byte span used in CUserConfiguration.
	/// </summary>
	internal unsafe static CGaldeviaMessagingConfiguration* CopyGaldeviaMessagingConfiguration(CGaldeviaMessagingConfiguration* target, CGaldeviaMessagingConfiguration* source)
	{
		*(byte*)target = *(byte*)source;
		CServerInfo* ptr;
		CServerInfo* ptr2 = (CServerInfo*)((nint)source + 4);
		ptr = (CServerInfo*)((nint)target + 4);
		jpk((StlString*)ptr, (StlString*)ptr2);
		*(ushort*)((nint)ptr + 24) = *(ushort*)((nint)ptr2 + 24);
		*(byte*)((nint)ptr + 26) = *(byte*)((nint)ptr2 + 26);
		jpf((CredentialProviderSharedPtr*)((nint)target + 32), (CredentialProviderSharedPtr*)((nint)source + 32));
		return target;
	}

	/// <summary>
	/// Six flag bytes come first, which moves the server info to offset 8. After the strings at 60
	/// and 84, a second CredentialProviderSharedPtr sits at 108.
	/// </summary>
	internal unsafe static CIPOConfiguration* CopyIpoConfiguration(CIPOConfiguration* target, CIPOConfiguration* source)
	{
		*(byte*)target = *(byte*)source;
		*(byte*)((nint)target + 1) = *(byte*)((nint)source + 1);
		*(byte*)((nint)target + 2) = *(byte*)((nint)source + 2);
		*(byte*)((nint)target + 3) = *(byte*)((nint)source + 3);
		*(byte*)((nint)target + 4) = *(byte*)((nint)source + 4);
		*(byte*)((nint)target + 5) = *(byte*)((nint)source + 5);
		CServerInfo* ptr;
		CServerInfo* ptr2 = (CServerInfo*)((nint)source + 8);
		ptr = (CServerInfo*)((nint)target + 8);
		jpk((StlString*)ptr, (StlString*)ptr2);
		*(ushort*)((nint)ptr + 24) = *(ushort*)((nint)ptr2 + 24);
		*(byte*)((nint)ptr + 26) = *(byte*)((nint)ptr2 + 26);
		jpf((CredentialProviderSharedPtr*)((nint)target + 36), (CredentialProviderSharedPtr*)((nint)source + 36));
		jpb((rq*)((nint)target + 44), (rq*)((nint)source + 44));
		*(int*)((nint)target + 56) = *(int*)((nint)source + 56);
		jpk((StlString*)((nint)target + 60), (StlString*)((nint)source + 60));
		jpk((StlString*)((nint)target + 84), (StlString*)((nint)source + 84));
		jpf((CredentialProviderSharedPtr*)((nint)target + 108), (CredentialProviderSharedPtr*)((nint)source + 108));
		*(ushort*)((nint)target + 116) = *(ushort*)((nint)source + 116);
		*(ushort*)((nint)target + 118) = *(ushort*)((nint)source + 118);
		*(byte*)((nint)target + 120) = *(byte*)((nint)source + 120);
		jpk((StlString*)((nint)target + 124), (StlString*)((nint)source + 124));
		jpk((StlString*)((nint)target + 148), (StlString*)((nint)source + 148));
		*(byte*)((nint)target + 172) = *(byte*)((nint)source + 172);
		*(byte*)((nint)target + 173) = *(byte*)((nint)source + 173);
		*(byte*)((nint)target + 174) = *(byte*)((nint)source + 174);
		*(byte*)((nint)target + 175) = *(byte*)((nint)source + 175);
		*(byte*)((nint)target + 176) = *(byte*)((nint)source + 176);
		return target;
	}

	/// <summary>
	/// The final string at 40 follows the 8-byte credential provider at 32.
	/// </summary>
	internal unsafe static CCESConfiguration* CopyCesConfiguration(CCESConfiguration* target, CCESConfiguration* source)
	{
		*(byte*)target = *(byte*)source;
		CServerInfo* ptr;
		CServerInfo* ptr2 = (CServerInfo*)((nint)source + 4);
		ptr = (CServerInfo*)((nint)target + 4);
		jpk((StlString*)ptr, (StlString*)ptr2);
		*(ushort*)((nint)ptr + 24) = *(ushort*)((nint)ptr2 + 24);
		*(byte*)((nint)ptr + 26) = *(byte*)((nint)ptr2 + 26);
		jpf((CredentialProviderSharedPtr*)((nint)target + 32), (CredentialProviderSharedPtr*)((nint)source + 32));
		jpk((StlString*)((nint)target + 40), (StlString*)((nint)source + 40));
		return target;
	}

	/// <summary>
	/// After the server info and credential prefix, this copies two strings, two bytes, four ints
	/// at 96 through 108 and a final byte at 112.
	/// </summary>
	internal unsafe static CLDAPConfiguration* CopyLdapConfiguration(CLDAPConfiguration* target, CLDAPConfiguration* source)
	{
		*(byte*)target = *(byte*)source;
		CServerInfo* ptr;
		CServerInfo* ptr2 = (CServerInfo*)((nint)source + 4);
		ptr = (CServerInfo*)((nint)target + 4);
		jpk((StlString*)ptr, (StlString*)ptr2);
		*(ushort*)((nint)ptr + 24) = *(ushort*)((nint)ptr2 + 24);
		*(byte*)((nint)ptr + 26) = *(byte*)((nint)ptr2 + 26);
		jpf((CredentialProviderSharedPtr*)((nint)target + 32), (CredentialProviderSharedPtr*)((nint)source + 32));
		jpk((StlString*)((nint)target + 40), (StlString*)((nint)source + 40));
		*(byte*)((nint)target + 64) = *(byte*)((nint)source + 64);
		jpk((StlString*)((nint)target + 68), (StlString*)((nint)source + 68));
		*(byte*)((nint)target + 92) = *(byte*)((nint)source + 92);
		*(int*)((nint)target + 96) = *(int*)((nint)source + 96);
		*(int*)((nint)target + 100) = *(int*)((nint)source + 100);
		*(int*)((nint)target + 104) = *(int*)((nint)source + 104);
		*(int*)((nint)target + 108) = *(int*)((nint)source + 108);
		*(byte*)((nint)target + 112) = *(byte*)((nint)source + 112);
		return target;
	}

	/// <summary>
	/// Six strings, flag bytes and two bcr fields. The bcr fields go through way and sit 12 bytes
	/// apart, at 152 and 164.
	/// </summary>
	internal unsafe static CDialingRulesConfiguration* CopyDialingRulesConfiguration(CDialingRulesConfiguration* target, CDialingRulesConfiguration* source)
	{
		*(byte*)target = *(byte*)source;
		jpk((StlString*)((nint)target + 4), (StlString*)((nint)source + 4));
		jpk((StlString*)((nint)target + 28), (StlString*)((nint)source + 28));
		jpk((StlString*)((nint)target + 52), (StlString*)((nint)source + 52));
		*(byte*)((nint)target + 76) = *(byte*)((nint)source + 76);
		jpk((StlString*)((nint)target + 80), (StlString*)((nint)source + 80));
		jpk((StlString*)((nint)target + 104), (StlString*)((nint)source + 104));
		jpk((StlString*)((nint)target + 128), (StlString*)((nint)source + 128));
		way((bcr*)((nint)target + 152), (bcr*)((nint)source + 152));
		way((bcr*)((nint)target + 164), (bcr*)((nint)source + 164));
		*(byte*)((nint)target + 176) = *(byte*)((nint)source + 176);
		*(byte*)((nint)target + 177) = *(byte*)((nint)source + 177);
		*(byte*)((nint)target + 178) = *(byte*)((nint)source + 178);
		*(byte*)((nint)target + 179) = *(byte*)((nint)source + 179);
		return target;
	}

	/// <summary>
	/// Starts with a string at offset 0 and has no leading byte, unlike most other blocks here.
	/// Seven strings fill offsets 0 through 167 before the scalars.
	/// </summary>
	internal unsafe static CConferenceConfiguration* CopyConferenceConfiguration(CConferenceConfiguration* target, CConferenceConfiguration* source)
	{
		jpk((StlString*)target, (StlString*)source);
		jpk((StlString*)((nint)target + 24), (StlString*)((nint)source + 24));
		jpk((StlString*)((nint)target + 48), (StlString*)((nint)source + 48));
		jpk((StlString*)((nint)target + 72), (StlString*)((nint)source + 72));
		jpk((StlString*)((nint)target + 96), (StlString*)((nint)source + 96));
		jpk((StlString*)((nint)target + 120), (StlString*)((nint)source + 120));
		jpk((StlString*)((nint)target + 144), (StlString*)((nint)source + 144));
		*(byte*)((nint)target + 168) = *(byte*)((nint)source + 168);
		*(byte*)((nint)target + 169) = *(byte*)((nint)source + 169);
		*(byte*)((nint)target + 170) = *(byte*)((nint)source + 170);
		*(byte*)((nint)target + 171) = *(byte*)((nint)source + 171);
		*(ushort*)((nint)target + 172) = *(ushort*)((nint)source + 172);
		*(ushort*)((nint)target + 174) = *(ushort*)((nint)source + 174);
		return target;
	}

	/// <summary>
	/// The int at 32 sits right after the 28-byte server info at 4. The ushort at 46 lands on the
	/// even offset following the byte at 44.
	/// </summary>
	internal unsafe static CPPMConfiguration* CopyPpmConfiguration(CPPMConfiguration* target, CPPMConfiguration* source)
	{
		*(byte*)target = *(byte*)source;
		*(byte*)((nint)target + 1) = *(byte*)((nint)source + 1);
		*(byte*)((nint)target + 2) = *(byte*)((nint)source + 2);
		CServerInfo* ptr;
		CServerInfo* ptr2 = (CServerInfo*)((nint)source + 4);
		ptr = (CServerInfo*)((nint)target + 4);
		jpk((StlString*)ptr, (StlString*)ptr2);
		*(ushort*)((nint)ptr + 24) = *(ushort*)((nint)ptr2 + 24);
		*(byte*)((nint)ptr + 26) = *(byte*)((nint)ptr2 + 26);
		*(int*)((nint)target + 32) = *(int*)((nint)source + 32);
		jpf((CredentialProviderSharedPtr*)((nint)target + 36), (CredentialProviderSharedPtr*)((nint)source + 36));
		*(byte*)((nint)target + 44) = *(byte*)((nint)source + 44);
		*(ushort*)((nint)target + 46) = *(ushort*)((nint)source + 46);
		*(int*)((nint)target + 48) = *(int*)((nint)source + 48);
		return target;
	}

	/// <summary>
	/// Nine strings at 24-byte steps from offset 4 to 196, then an int at 220 and a byte at 224.
	/// </summary>
	internal unsafe static CEC500Configuration* CopyEc500Configuration(CEC500Configuration* target, CEC500Configuration* source)
	{
		*(byte*)target = *(byte*)source;
		jpk((StlString*)((nint)target + 4), (StlString*)((nint)source + 4));
		jpk((StlString*)((nint)target + 28), (StlString*)((nint)source + 28));
		jpk((StlString*)((nint)target + 52), (StlString*)((nint)source + 52));
		jpk((StlString*)((nint)target + 76), (StlString*)((nint)source + 76));
		jpk((StlString*)((nint)target + 100), (StlString*)((nint)source + 100));
		jpk((StlString*)((nint)target + 124), (StlString*)((nint)source + 124));
		jpk((StlString*)((nint)target + 148), (StlString*)((nint)source + 148));
		jpk((StlString*)((nint)target + 172), (StlString*)((nint)source + 172));
		jpk((StlString*)((nint)target + 196), (StlString*)((nint)source + 196));
		*(int*)((nint)target + 220) = *(int*)((nint)source + 220);
		*(byte*)((nint)target + 224) = *(byte*)((nint)source + 224);
		return target;
	}

	/// <summary>
	/// The bytes at 28 and 29 share one word, and the int at 32 starts on the next 4-byte boundary.
	/// </summary>
	internal unsafe static CPresenceConfiguration* CopyPresenceConfiguration(CPresenceConfiguration* target, CPresenceConfiguration* source)
	{
		*(byte*)target = *(byte*)source;
		jpk((StlString*)((nint)target + 4), (StlString*)((nint)source + 4));
		*(byte*)((nint)target + 28) = *(byte*)((nint)source + 28);
		*(byte*)((nint)target + 29) = *(byte*)((nint)source + 29);
		*(int*)((nint)target + 32) = *(int*)((nint)source + 32);
		*(byte*)((nint)target + 36) = *(byte*)((nint)source + 36);
		return target;
	}

	/// <summary>
	/// The credential provider comes first, at offset 0, followed by two server infos of 28 bytes
	/// each at 12 and 40.
	/// </summary>
	internal unsafe static CCalvitorProviderConfiguration* CopyCalvitorProviderConfiguration(CCalvitorProviderConfiguration* target, CCalvitorProviderConfiguration* source)
	{
		jpf((CredentialProviderSharedPtr*)target, (CredentialProviderSharedPtr*)source);
		*(byte*)((nint)target + 8) = *(byte*)((nint)source + 8);
		CServerInfo* ptr;
		CServerInfo* ptr2 = (CServerInfo*)((nint)source + 12);
		ptr = (CServerInfo*)((nint)target + 12);
		jpk((StlString*)ptr, (StlString*)ptr2);
		*(ushort*)((nint)ptr + 24) = *(ushort*)((nint)ptr2 + 24);
		*(byte*)((nint)ptr + 26) = *(byte*)((nint)ptr2 + 26);
		// ptr and ptr2 are reused for the second server info, which starts at 12 + 28 = 40.
		ptr2 = (CServerInfo*)((nint)source + 40);
		ptr = (CServerInfo*)((nint)target + 40);
		jpk((StlString*)ptr, (StlString*)ptr2);
		*(ushort*)((nint)ptr + 24) = *(ushort*)((nint)ptr2 + 24);
		*(byte*)((nint)ptr + 26) = *(byte*)((nint)ptr2 + 26);
		jpk((StlString*)((nint)target + 68), (StlString*)((nint)source + 68));
		jpk((StlString*)((nint)target + 92), (StlString*)((nint)source + 92));
		jpk((StlString*)((nint)target + 116), (StlString*)((nint)source + 116));
		jpk((StlString*)((nint)target + 140), (StlString*)((nint)source + 140));
		jpk((StlString*)((nint)target + 164), (StlString*)((nint)source + 164));
		*(ushort*)((nint)target + 188) = *(ushort*)((nint)source + 188);
		*(ushort*)((nint)target + 190) = *(ushort*)((nint)source + 190);
		*(int*)((nint)target + 192) = *(int*)((nint)source + 192);
		return target;
	}

	/// <summary>
	/// The string at 0 is followed by the 8-byte credential provider at 24, so the scalars begin at
	/// 32.
	/// </summary>
	internal unsafe static CLocationConfiguration* CopyLocationConfiguration(CLocationConfiguration* target, CLocationConfiguration* source)
	{
		jpk((StlString*)target, (StlString*)source);
		jpf((CredentialProviderSharedPtr*)((nint)target + 24), (CredentialProviderSharedPtr*)((nint)source + 24));
		*(ushort*)((nint)target + 32) = *(ushort*)((nint)source + 32);
		*(ushort*)((nint)target + 34) = *(ushort*)((nint)source + 34);
		*(int*)((nint)target + 36) = *(int*)((nint)source + 36);
		return target;
	}

	/// <summary>
	/// The int at 52 follows the second string, which ends at 28 + 24 = 52.
	/// </summary>
	internal unsafe static CExchangeConfiguration* CopyExchangeConfiguration(CExchangeConfiguration* target, CExchangeConfiguration* source)
	{
		*(byte*)target = *(byte*)source;
		jpk((StlString*)((nint)target + 4), (StlString*)((nint)source + 4));
		jpk((StlString*)((nint)target + 28), (StlString*)((nint)source + 28));
		*(int*)((nint)target + 52) = *(int*)((nint)source + 52);
		jpf((CredentialProviderSharedPtr*)((nint)target + 56), (CredentialProviderSharedPtr*)((nint)source + 56));
		jpb((rq*)((nint)target + 64), (rq*)((nint)source + 64));
		return target;
	}

	/// <summary>
	/// Placement new for the iz tag. Like the other overloads, it allocates nothing and returns
	/// _Where.
	/// </summary>
	internal unsafe static void* @new(uint size, void* _Where, iz.__clr_placement_new_t tag)
	{
		return _Where;
	}

	/// <summary>
	/// The plain string is stored at offset 0 of CSecureString, so the pointer is reinterpreted in
	/// place and aliases it.
	/// </summary>
	internal unsafe static StlString* GetSecureStringValue(CSecureString* secureString)
	{
		return (StlString*)secureString;
	}

	/// <summary>
	/// Hands aedq the character pointer of sData and an explicit count, rather than relying on a
	/// terminator.
	/// </summary>
	internal unsafe static void SetEncryptedString(CEncryptedString* encryptedString, StlString* sData)
	{
		sbyte* dataPtr;
		// The count is the 32-bit value at offset 16 of the string object, read as int and
		// reinterpreted as uint.
		uint length = (uint)*(int*)((nint)sData + 16);
		// The character pointer comes from GetStringCStr, which receives sData viewed as
		// StlStringStorage.
		dataPtr = GetStringCStr((StlStringStorage*)sData);
		aedq(encryptedString, (void*)dataPtr, length);
	}

	/// <summary>
	/// The user name string is at 8. Two 28-byte encrypted strings follow at 32 and 60 (32 + 28 =
	/// 60), and the text fields start at 88.
	/// </summary>
	internal unsafe static StlString* GetCredentialUserName(ICredential* credential)
	{
		return (StlString*)((nint)credential + 8);
	}

	internal unsafe static CEncryptedString* GetCredentialPassword(ICredential* credential)
	{
		return (CEncryptedString*)((nint)credential + 32);
	}

	internal unsafe static CEncryptedString* GetCredentialSecondaryPassword(ICredential* credential)
	{
		return (CEncryptedString*)((nint)credential + 60);
	}

	/// <summary>
	/// Four text strings sit at 88, 112, 136 and 160, each 24 bytes after the previous one.
	/// </summary>
	internal unsafe static StlString* GetCredentialFirstText(ICredential* credential)
	{
		return (StlString*)((nint)credential + 88);
	}

	internal unsafe static StlString* GetCredentialSecondText(ICredential* credential)
	{
		return (StlString*)((nint)credential + 112);
	}

	internal unsafe static StlString* GetCredentialThirdText(ICredential* credential)
	{
		return (StlString*)((nint)credential + 136);
	}

	internal unsafe static StlString* GetCredentialFourthText(ICredential* credential)
	{
		return (StlString*)((nint)credential + 160);
	}

	/// <summary>
	/// The 64-bit number sits at 184 = 160 + 24, and the fifth text at 192 follows just after it.
	/// </summary>
	internal unsafe static long* GetCredentialNumber(ICredential* credential)
	{
		return (long*)((nint)credential + 184);
	}

	internal unsafe static StlString* GetCredentialFifthText(ICredential* credential)
	{
		return (StlString*)((nint)credential + 192);
	}

	/// <summary>
	/// The CUserCredential pointer is reinterpreted as ICredential with no offset adjustment, so
	/// its ICredential part must start at offset 0.
	/// </summary>
	internal unsafe static void DestroyUserCredential(CUserCredential* credential)
	{
		aaej((ICredential*)credential);
	}

	/// <summary>
	/// Reads the object pointer from the first slot of self; for a shared pointer set up by
	/// InitEmptySharedPointer this is null.
	/// </summary>
	internal unsafe static CEncryptedString* GetSharedEncryptedString(sr* self)
	{
		return *(CEncryptedString**)self;
	}

	/// <summary>
	/// Zeroes both 4-byte words, object pointer and reference-count block, giving an empty shared
	/// pointer. The words at 0 and 4 match a layout with 4-byte pointers.
	/// </summary>
	internal unsafe static sr* InitEmptySharedPointer(sr* sharedPointer)
	{
		*(int*)sharedPointer = 0;
		*(int*)((nint)sharedPointer + 4) = 0;
		return sharedPointer;
	}

	/// <summary>
	/// Stores the raw pointer in the holder's first slot and returns the holder; no ownership or
	/// count is changed here.
	/// </summary>
	internal unsafe static ecf* WrapEncryptedString(ecf* holder, CEncryptedString* _Ptr_)
	{
		*(CEncryptedString**)holder = _Ptr_;
		return holder;
	}

	internal unsafe static ech* WrapUserCredential(ech* holder, CUserCredential* _Ptr_)
	{
		*(CUserCredential**)holder = _Ptr_;
		return holder;
	}

	/// <summary>
	/// Empty body: the holder is left as is, and nothing it points to is released by this call.
	/// </summary>
	internal unsafe static void ReleaseEncryptedStringHolder(ece* holder)
	{
	}

	internal unsafe static void ReleaseUserCredentialHolder(ecg* holder)
	{
	}

	/// <summary>
	/// Writes the object and reference-count pointers straight into offsets 0 and 4. No count on
	/// _Rx is changed, and any previous pair is overwritten.
	/// </summary>
	internal unsafe static void SetSharedUserCredential(ro* sharedPointer, CUserCredential* _Px, _Ref_count_base* _Rx)
	{
		*(CUserCredential**)sharedPointer = _Px;
		*(_Ref_count_base**)((nint)sharedPointer + 4) = _Rx;
	}

	/// <summary>
	/// Tests only the first 4-byte word, the stored object pointer, for nonzero.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsSharedEncryptedStringSet(rm* _Left, void* unused)
	{
		return *(int*)_Left != 0;
	}

	/// <summary>
	/// Same two-word write as SetSharedUserCredential, with an encrypted string as the object.
	/// </summary>
	internal unsafe static void SetSharedEncryptedString(rm* sharedPointer, CEncryptedString* _Px, _Ref_count_base* _Rx)
	{
		*(CEncryptedString**)sharedPointer = _Px;
		*(_Ref_count_base**)((nint)sharedPointer + 4) = _Rx;
	}

	/// <summary>
	/// Placement delete for the df tag; it does nothing.
	/// </summary>
	internal unsafe static void delete(void* A_0, void* A_1, df.__clr_placement_new_t A_2)
	{
	}

	internal unsafe static void* @new(uint size, void* _Where, df.__clr_placement_new_t tag)
	{
		return _Where;
	}
}
