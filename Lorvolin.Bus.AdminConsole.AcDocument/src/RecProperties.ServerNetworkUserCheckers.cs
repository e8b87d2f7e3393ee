/*
 * Validates values from admin-console setting screens (camera step sequences, NTP, FTP, mail,
 * proxy, IPv4/IPv6, DNS, DDNS, SNMP, users and hosts) and returns 0 to accept or a nonzero code to
 * reject. Most checkers pass their value to a shared helper (CheckOption, ChkStrings,
 * ChkDevAddress or ChkIpv4Unit) with a fixed entry number. A few add their own tests: numeric
 * parsing, reserved ports, mail format, address consistency or host-list contents. Several of
 * those tests use the static CheckParam helpers or the shared SharedInstance.ChkParam, and the
 * user-name checkers change its reserved-user list before they test.
 */
using System;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using Lorvolin.Bus.AdminConsole.AcCommon;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
	public partial class RecProperties
	{
		/// <summary>
		/// Accepts a preset when ChkStrings(207) returns RC_ERR_OK, and returns any other nonzero
		/// status unchanged. Only a zero status that differs from RC_ERR_OK reaches the
		/// screen-index rule below.
		/// </summary>
		protected virtual int ChkValCamStepPreset1seq(int screenIndex, string value)
		{
			int status = ChkStrings(207, value);
			int result;
			if ((int)ErrAcCommon.RC_ERR_OK == status)
			{
				result = 0;
			}
			else
			{
				if (0 != status)
				{
					result = status;
				}
				else
				{
					// An empty or null value counts as 0. Other text is parsed with
					// Convert.ToInt32, which throws FormatException on non-numeric text, so the
					// value must be numeric by this point.
					int number = ((string.IsNullOrEmpty(value)) ? 0 : Convert.ToInt32(value, null));
					// Example: screenIndex 0 with "5" gives 13, while screenIndex 0 with "0" or ""
					// gives 0. Any nonzero screenIndex always gives 0.
					if (0 == screenIndex && 0 != number)
					{
						result = 13;
					}
					else
					{
						result = 0;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Uses the same three-way status test and screen-index rule as ChkValCamStepPreset1seq,
		/// but against entry 208.
		/// </summary>
		protected virtual int ChkValCamStepPresetDis1seq(int screenIndex, string value)
		{
			int status = ChkStrings(208, value);
			int result;
			if ((int)ErrAcCommon.RC_ERR_OK == status)
			{
				result = 0;
			}
			else
			{
				if (0 != status)
				{
					result = status;
				}
				else
				{
					int number = ((string.IsNullOrEmpty(value)) ? 0 : Convert.ToInt32(value, null));
					if (0 == screenIndex && 0 != number)
					{
						result = 13;
					}
					else
					{
						result = 0;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// An integer option is delegated to CheckOption with its entry number, and its return code
		/// is passed through unchanged.
		/// </summary>
		protected virtual int ChkValCamStepInterval1seq(int value)
		{
			return CheckOption(209, value);
		}

		protected virtual int ChkValCamStepScreen4seq(int value)
		{
			return CheckOption(211, value);
		}

		protected virtual int ChkValCamStepInterval4seq(int value)
		{
			return CheckOption(212, value);
		}

		/// <summary>
		/// The bool is marshalled as one byte and mapped to 1 or 0 so that CheckOption can test it
		/// like any integer option.
		/// </summary>
		protected virtual int ChkValSrvNtp([MarshalAs(UnmanagedType.U1)] [In] bool value)
		{
			return CheckOption(214, value ? 1 : 0);
		}

		protected virtual int ChkValSrvNtpServerAddress(string value)
		{
			// Delegates the address check to ChkDevAddress with the DEVADD_1 flag.
			// ChkValNetPanpAddress passes DEVADD_0 instead.
			return ChkDevAddress(215, CheckParam.ChkIpFlags.DEVADD_1, value);
		}

		protected virtual int ChkValSrvNtpMethod(int value)
		{
			return CheckOption(216, value);
		}

		protected virtual int ChkValSrvNtpReqInterval(int value)
		{
			return CheckOption(217, value);
		}

		protected virtual int ChkValSrvNtpReqHour(int value)
		{
			return CheckOption(218, value);
		}

		protected virtual int ChkValSrvNtpReqMinute(int value)
		{
			return CheckOption(219, value);
		}

		protected virtual int ChkValSrvFtpServerAddress(string value)
		{
			return ChkDevAddress(220, CheckParam.ChkIpFlags.DEVADD_1, value);
		}

		/// <summary>
		/// Any ChkStrings status other than RC_ERR_OK is returned unchanged, and RC_ERR_OK becomes
		/// 0. The other plain string checkers in this class follow the same pattern.
		/// </summary>
		protected virtual int ChkValSrvFtpUserName(string value)
		{
			int status = ChkStrings(221, value);
			int result;
			if ((int)ErrAcCommon.RC_ERR_OK != status)
			{
				result = status;
			}
			else
			{
				result = 0;
			}
			return result;
		}

		protected virtual int ChkValSrvFtpPassword(string value)
		{
			int status = ChkStrings(222, value);
			int result;
			if ((int)ErrAcCommon.RC_ERR_OK != status)
			{
				result = status;
			}
			else
			{
				result = 0;
			}
			return result;
		}

		protected virtual int ChkValSrvFtpCtrlMode(int value)
		{
			return CheckOption(223, value);
		}

		protected virtual int ChkValSrvFtpIntSrvDir(string value)
		{
			int status = ChkStrings(224, value);
			int result;
			if ((int)ErrAcCommon.RC_ERR_OK != status)
			{
				result = status;
			}
			else
			{
				result = 0;
			}
			return result;
		}

		protected virtual int ChkValSrvFtpIntSendFile(int value)
		{
			return CheckOption(225, value);
		}

		/// <summary>
		/// Checks the number in two stages: first as text through ChkStrings(226), then through the
		/// three-argument CheckOption together with condition.
		/// </summary>
		protected virtual int ChkValSrvFtpIntervalNum(int condition, float value)
		{
			int result;
			// A null provider makes Convert.ToString use the current culture, so the decimal
			// separator in the text follows that culture.
			int status = ChkStrings(226, Convert.ToString(value, null));
			// Stops early only on a status that is neither RC_ERR_OK nor 0. Both of those pass on,
			// and the CheckOption result becomes the return value.
			if ((int)ErrAcCommon.RC_ERR_OK != status && 0 != status)
			{
				result = status;
			}
			else
			{
				status = CheckOption(226, condition, value);
				result = status;
			}
			return result;
		}

		protected virtual int ChkValSrvFtpIntervalUnit(int value)
		{
			return CheckOption(227, value);
		}

		protected virtual int ChkValSrvFtpIntCamCh([MarshalAs(UnmanagedType.U1)] [In] bool value)
		{
			return CheckOption(228, value ? 1 : 0);
		}

		protected virtual int ChkValSrvFtpAlmSrvDir(string value)
		{
			int status = ChkStrings(230, value);
			int result;
			if ((int)ErrAcCommon.RC_ERR_OK != status)
			{
				result = status;
			}
			else
			{
				result = 0;
			}
			return result;
		}

		protected virtual int ChkValSrvFtpAlmPreTime(int value)
		{
			return CheckOption(231, value);
		}

		protected virtual int ChkValSrvFtpAlmPostTime(int value)
		{
			return CheckOption(232, value);
		}

		protected virtual int ChkValSrvFtpAlter([MarshalAs(UnmanagedType.U1)] [In] bool value)
		{
			return CheckOption(233, value ? 1 : 0);
		}

		protected virtual int ChkValSrvMailAttachedPic([MarshalAs(UnmanagedType.U1)] [In] bool value)
		{
			return CheckOption(234, value ? 1 : 0);
		}

		/// <summary>
		/// The port text must pass ChkStrings(235) first. Only a zero status that is not RC_ERR_OK
		/// reaches the reserved-port test.
		/// </summary>
		protected virtual int ChkValSrvMailSmtpPortNum(string value)
		{
			// The protocol array is empty, so ProtocolPortNum receives no protocol entries to
			// match against.
			int[] arrPortProto = new int[0];
			int status = ChkStrings(235, value);
			int result;
			if ((int)ErrAcCommon.RC_ERR_OK == status)
			{
				result = 0;
			}
			else
			{
				if (0 != status)
				{
					result = status;
				}
				else
				{
					_ = SharedInstance.ChkParam;
					// The text is parsed as an integer. When ProtocolPortNum reports RetPortNum,
					// the port is rejected as RetErrReservedPort, and any other result accepts it.
					result = (((int)CheckParam.ChkRet.RetPortNum == CheckParam.ProtocolPortNum(Convert.ToInt32(value, null), arrPortProto)) ? (int)PropRecRet.RetErrReservedPort : 0);
				}
			}
			return result;
		}

		protected virtual int ChkValSrvMailSmtpSrvAdr(string value)
		{
			return ChkDevAddress(236, CheckParam.ChkIpFlags.DEVADD_1, value);
		}

		protected virtual int ChkValSrvMailPopSrvAdr(string value)
		{
			return ChkDevAddress(236, CheckParam.ChkIpFlags.DEVADD_1, value);
		}

		protected virtual int ChkValSrvMailAuthMethod(int value)
		{
			return CheckOption(238, value);
		}

		protected virtual int ChkValSrvMailAuthUserName(string value)
		{
			int status = ChkStrings(239, value);
			int result;
			if ((int)ErrAcCommon.RC_ERR_OK != status)
			{
				result = status;
			}
			else
			{
				result = 0;
			}
			return result;
		}

		protected virtual int ChkValSrvMailAuthPassword(string value)
		{
			int status = ChkStrings(240, value);
			int result;
			if ((int)ErrAcCommon.RC_ERR_OK != status)
			{
				result = status;
			}
			else
			{
				result = 0;
			}
			return result;
		}

		/// <summary>
		/// After ChkStrings, a zero status leads to a format test. The address is accepted only
		/// when MailAddrFormat returns RetFormatMail exactly, and any other result gives
		/// RetErrFormat.
		/// </summary>
		protected virtual int ChkValSrvMailToAddress(string value)
		{
			int status = ChkStrings(241, value);
			if ((int)ErrAcCommon.RC_ERR_OK == status)
			{
				return 0;
			}
			if (0 != status)
			{
				return status;
			}
			_ = SharedInstance.ChkParam;
			return ((CheckParam.MailAddrFormat(value) != (int)CheckParam.ChkRet.RetFormatMail) ? (int)PropRecRet.RetErrFormat : 0);
		}

		protected virtual int ChkValSrvMailErrMail([MarshalAs(UnmanagedType.U1)] [In] bool value)
		{
			return CheckOption(242, value ? 1 : 0);
		}

		protected virtual int ChkValSrvMailAlmMail([MarshalAs(UnmanagedType.U1)] [In] bool value)
		{
			return CheckOption(243, value ? 1 : 0);
		}

		/// <summary>
		/// Uses the same status handling and mail-format test as ChkValSrvMailToAddress, but
		/// against entry 245.
		/// </summary>
		protected virtual int ChkValSrvMailFromAddress(string value)
		{
			int status = ChkStrings(245, value);
			if ((int)ErrAcCommon.RC_ERR_OK == status)
			{
				return 0;
			}
			if (0 != status)
			{
				return status;
			}
			_ = SharedInstance.ChkParam;
			return ((CheckParam.MailAddrFormat(value) != (int)CheckParam.ChkRet.RetFormatMail) ? (int)PropRecRet.RetErrFormat : 0);
		}

		protected virtual int ChkValSrvMailPopBefSmtp([MarshalAs(UnmanagedType.U1)] [In] bool value)
		{
			return CheckOption(246, value ? 1 : 0);
		}

		protected virtual int ChkValSrvProxy([MarshalAs(UnmanagedType.U1)] [In] bool value)
		{
			return CheckOption(247, value ? 1 : 0);
		}

		protected virtual int ChkValSrvProxySrvAddress(string value)
		{
			return ChkDevAddress(248, CheckParam.ChkIpFlags.DEVADD_1, value);
		}

		/// <summary>
		/// Uses the same reserved-port test as the SMTP port check, with the string check done
		/// against entry 75.
		/// </summary>
		protected virtual int ChkValSrvProxyPort(string value)
		{
			int[] arrPortProto = new int[0];
			int status = ChkStrings(75, value);
			int result;
			if ((int)ErrAcCommon.RC_ERR_OK == status)
			{
				result = 0;
			}
			else
			{
				if (0 != status)
				{
					result = status;
				}
				else
				{
					_ = SharedInstance.ChkParam;
					result = (((int)CheckParam.ChkRet.RetPortNum == CheckParam.ProtocolPortNum(Convert.ToInt32(value, null), arrPortProto)) ? (int)PropRecRet.RetErrReservedPort : 0);
				}
			}
			return result;
		}

		protected virtual int ChkValSrvProxyExceptAdr(string value)
		{
			int status = ChkStrings(250, value);
			int result;
			if ((int)ErrAcCommon.RC_ERR_OK != status)
			{
				result = status;
			}
			else
			{
				result = 0;
			}
			return result;
		}

		protected virtual int ChkValNetNwLinkCheck([MarshalAs(UnmanagedType.U1)] [In] bool value)
		{
			return CheckOption(251, value ? 1 : 0);
		}

		protected virtual int ChkValNetNetCtrl(int value)
		{
			return CheckOption(252, value);
		}

		protected virtual int ChkValNetPortMode(int value)
		{
			return CheckOption(253, value);
		}

		/// <summary>
		/// Reports RetNotAvailable for every input and never looks at value.
		/// </summary>
		protected virtual int ChkValNetHttpProt(string value)
		{
			return (int)PropRecRet.RetNotAvailable;
		}

		protected virtual int ChkValNetFtpProt(string value)
		{
			return (int)PropRecRet.RetNotAvailable;
		}

		protected virtual int ChkValNetIpv4CamDhcp([MarshalAs(UnmanagedType.U1)] [In] bool value)
		{
			return CheckOption(256, value ? 1 : 0);
		}

		/// <summary>
		/// The third argument to ChkIpv4Unit is 1 for every IP address, 2 for every mask and 4 for
		/// every gateway, across the camera, PC, network and monitor groups.
		/// </summary>
		protected virtual int ChkValNetIpv4CamIpAdr(string[] value)
		{
			return ChkIpv4Unit(257, value, 1);
		}

		protected virtual int ChkValNetIpv4CamMask(string[] value)
		{
			return ChkIpv4Unit(258, value, 2);
		}

		protected virtual int ChkValNetIpv4CamGateway(string[] value)
		{
			return ChkIpv4Unit(259, value, 4);
		}

		protected virtual int ChkValNetIpv4PcDhcp([MarshalAs(UnmanagedType.U1)] [In] bool value)
		{
			return CheckOption(260, value ? 1 : 0);
		}

		protected virtual int ChkValNetIpv4PcIpAdr(string[] value)
		{
			return ChkIpv4Unit(261, value, 1);
		}

		protected virtual int ChkValNetIpv4PcMask(string[] value)
		{
			return ChkIpv4Unit(262, value, 2);
		}

		protected virtual int ChkValNetIpv4PcGateway(string[] value)
		{
			return ChkIpv4Unit(263, value, 4);
		}

		protected virtual int ChkValNetIpv4NetDhcp([MarshalAs(UnmanagedType.U1)] [In] bool value)
		{
			return CheckOption(264, value ? 1 : 0);
		}

		protected virtual int ChkValNetIpv4NetIpAdr(string[] value)
		{
			return ChkIpv4Unit(265, value, 1);
		}

		protected virtual int ChkValNetIpv4NetMask(string[] value)
		{
			return ChkIpv4Unit(266, value, 2);
		}

		protected virtual int ChkValNetIpv4NetGateway(string[] value)
		{
			return ChkIpv4Unit(267, value, 4);
		}

		protected virtual int ChkValNetIpv4MntDhcp([MarshalAs(UnmanagedType.U1)] [In] bool value)
		{
			return CheckOption(268, value ? 1 : 0);
		}

		protected virtual int ChkValNetIpv4MntIpAdr(string[] value)
		{
			return ChkIpv4Unit(269, value, 1);
		}

		protected virtual int ChkValNetIpv4MntMask(string[] value)
		{
			return ChkIpv4Unit(270, value, 2);
		}

		protected virtual int ChkValNetIpv4MntGateway(string[] value)
		{
			return ChkIpv4Unit(271, value, 4);
		}

		/// <summary>
		/// Needs at least three entries, or indexing throws IndexOutOfRangeException. The checks
		/// run in a fixed order: each entry's address and mask, then the gateway, then
		/// distinctness. The first failure decides the result.
		/// </summary>
		protected virtual int ChkValNetIpv4Port2(IPv4AddrIO[] value)
		{
			int ip0 = ConvertIp.ToInt(value[0].IpAddress);
			int mask0 = ConvertIp.ToInt(value[0].NetMask);
			_ = SharedInstance.ChkParam;
			// The gateway argument is 0 and the flag is 8 here, so only the entry's own
			// address/mask pair is tested.
			int check0 = CheckParam.IpValid(ip0, mask0, 0, 8);
			if (0 != check0)
			{
				// The raw IpValid code is kept in m_errIpCheck, with a constant ORed in that
				// differs for each entry, so the caller can tell which entry failed. The return
				// value only says RetErrIpAddress.
				m_errIpCheck = (check0 | 16777216);
				return (int)PropRecRet.RetErrIpAddress;
			}
			int ip1 = ConvertIp.ToInt(value[1].IpAddress);
			int mask1 = ConvertIp.ToInt(value[1].NetMask);
			_ = SharedInstance.ChkParam;
			int check1 = CheckParam.IpValid(ip1, mask1, 0, 8);
			if (0 != check1)
			{
				m_errIpCheck = check1 | 33554432;
				return (int)PropRecRet.RetErrIpAddress;
			}
			int ip2 = ConvertIp.ToInt(value[2].IpAddress);
			int mask2 = ConvertIp.ToInt(value[2].NetMask);
			_ = SharedInstance.ChkParam;
			int check2 = CheckParam.IpValid(ip2, mask2, 0, 8);
			if (0 != check2)
			{
				m_errIpCheck = check2 | 134217728;
				return (int)PropRecRet.RetErrIpAddress;
			}
			// The gateway is taken from entry 1 alone. The gateway fields of entries 0 and 2 are
			// not read.
			int gateway = ConvertIp.ToInt(value[1].GateWay);
			_ = SharedInstance.ChkParam;
			// The nested tests reject the gateway only if it fails the flag-48 test against all
			// three entries' address/mask pairs. Passing against any one of them accepts it.
			if (0 != CheckParam.IpValid(ip0, mask0, gateway, 48))
			{
				_ = SharedInstance.ChkParam;
				if (0 != CheckParam.IpValid(ip1, mask1, gateway, 48))
				{
					_ = SharedInstance.ChkParam;
					if (0 != CheckParam.IpValid(ip2, mask2, gateway, 48))
					{
						return (int)PropRecRet.RetErrGateway;
					}
				}
			}
			// All three addresses and the gateway must be pairwise different. For example, entry 0
			// equal to entry 2 gives RetErrSameAddress even when every subnet test passed.
			if (ip0 != ip1 && ip0 != ip2 && ip1 != ip2 && ip0 != gateway && ip1 != gateway && ip2 != gateway)
			{
				return 0;
			}
			return (int)PropRecRet.RetErrSameAddress;
		}

		/// <summary>
		/// Checks only entries 0 and 2, so entry 1 is never read, although the array still needs
		/// three entries. The OR constant for entry 0 differs from the one ChkValNetIpv4Port2 uses.
		/// </summary>
		protected virtual int ChkValNetIpv4Port1(IPv4AddrIO[] value)
		{
			int ip0 = ConvertIp.ToInt(value[0].IpAddress);
			int mask0 = ConvertIp.ToInt(value[0].NetMask);
			_ = SharedInstance.ChkParam;
			int check0 = CheckParam.IpValid(ip0, mask0, 0, 8);
			if (0 != check0)
			{
				m_errIpCheck = (check0 | 67108864);
				return (int)PropRecRet.RetErrIpAddress;
			}
			int ip2 = ConvertIp.ToInt(value[2].IpAddress);
			int mask2 = ConvertIp.ToInt(value[2].NetMask);
			_ = SharedInstance.ChkParam;
			int check2 = CheckParam.IpValid(ip2, mask2, 0, 8);
			if (0 != check2)
			{
				m_errIpCheck = check2 | 134217728;
				return (int)PropRecRet.RetErrIpAddress;
			}
			// Here the gateway comes from entry 0. It is accepted if it passes the flag-48 test
			// with either checked entry.
			int gateway = ConvertIp.ToInt(value[0].GateWay);
			_ = SharedInstance.ChkParam;
			if (0 != CheckParam.IpValid(ip0, mask0, gateway, 48))
			{
				_ = SharedInstance.ChkParam;
				if (0 != CheckParam.IpValid(ip2, mask2, gateway, 48))
				{
					return (int)PropRecRet.RetErrGateway;
				}
			}
			// Entries 0 and 2 and the gateway must all differ, or the result is RetErrSameAddress.
			if (ip0 != ip2 && ip0 != gateway && ip2 != gateway)
			{
				return 0;
			}
			return (int)PropRecRet.RetErrSameAddress;
		}

		protected virtual int ChkValNetLineSpeed(int value)
		{
			return CheckOption(274, value);
		}

		protected virtual int ChkValNetMntLineSpeed(int value)
		{
			return CheckOption(275, value);
		}

		/// <summary>
		/// Passes both the condition and the value to the three-argument CheckOption for entry 276.
		/// </summary>
		protected virtual int ChkValNetDns(int condition, int value)
		{
			return CheckOption(276, condition, value);
		}

		/// <summary>
		/// Reports RetNotAvailable regardless of the address array, the condition or the value.
		/// </summary>
		protected virtual int ChkValNetDnsPrimary(IPv4AddrIO[] condition, int condition2, string value)
		{
			return (int)PropRecRet.RetNotAvailable;
		}

		protected virtual int ChkValNetDnsSecondary(IPv4AddrIO[] condition, int condition2, string value)
		{
			return (int)PropRecRet.RetNotAvailable;
		}

		protected virtual int ChkValNetDnsDomainName(int condition, string value)
		{
			// When condition is 2, the domain name is accepted without any string check.
			if (2 == condition)
			{
				return 0;
			}
			int status = ChkStrings(279, value);
			int result;
			if ((int)ErrAcCommon.RC_ERR_OK != status)
			{
				result = status;
			}
			else
			{
				result = 0;
			}
			return result;
		}

		protected virtual int ChkValNetInternetMode(int value)
		{
			return (int)PropRecRet.RetNotAvailable;
		}

		protected virtual int ChkValNetPortForwarding([MarshalAs(UnmanagedType.U1)] [In] bool value)
		{
			return CheckOption(281, value ? 1 : 0);
		}

		protected virtual int ChkValNetPortNumCam(string value)
		{
			return (int)PropRecRet.RetNotAvailable;
		}

		protected virtual int ChkValNetIpv6CamAuto([MarshalAs(UnmanagedType.U1)] [In] bool value)
		{
			return CheckOption(284, value ? 1 : 0);
		}

		/// <summary>
		/// Accepts every value, including null, with no check at all.
		/// </summary>
		protected virtual int ChkValNetIpv6CamIpAdr(string value)
		{
			return 0;
		}

		/// <summary>
		/// The prefix text is checked only by ChkStrings(286). Any status other than RC_ERR_OK is
		/// returned as is.
		/// </summary>
		protected virtual int ChkValNetIpv6CamPrefix(string value)
		{
			int status = ChkStrings(286, value);
			int result;
			if ((int)ErrAcCommon.RC_ERR_OK != status)
			{
				result = status;
			}
			else
			{
				result = 0;
			}
			return result;
		}

		protected virtual int ChkValNetIpv6CamGateway(string value)
		{
			return (int)PropRecRet.RetNotAvailable;
		}

		protected virtual int ChkValNetIpv6PcAuto([MarshalAs(UnmanagedType.U1)] [In] bool value)
		{
			return CheckOption(288, value ? 1 : 0);
		}

		protected virtual int ChkValNetIpv6PcIpAdr(string value)
		{
			return (int)PropRecRet.RetNotAvailable;
		}

		protected virtual int ChkValNetIpv6PcPrefix(string value)
		{
			int status = ChkStrings(290, value);
			int result;
			if ((int)ErrAcCommon.RC_ERR_OK != status)
			{
				result = status;
			}
			else
			{
				result = 0;
			}
			return result;
		}

		protected virtual int ChkValNetIpv6PcGateway(string value)
		{
			return (int)PropRecRet.RetNotAvailable;
		}

		protected virtual int ChkValNetIpv6MntAuto([MarshalAs(UnmanagedType.U1)] [In] bool value)
		{
			return CheckOption(292, value ? 1 : 0);
		}

		protected virtual int ChkValNetIpv6MntIpAdr(string value)
		{
			return (int)PropRecRet.RetNotAvailable;
		}

		protected virtual int ChkValNetIpv6MntPrefix(string value)
		{
			int status = ChkStrings(294, value);
			int result;
			if ((int)ErrAcCommon.RC_ERR_OK != status)
			{
				result = status;
			}
			else
			{
				result = 0;
			}
			return result;
		}

		protected virtual int ChkValNetIpv6MntGateway(string value)
		{
			return (int)PropRecRet.RetNotAvailable;
		}

		/// <summary>
		/// Reports RetNotAvailable for every address array.
		/// </summary>
		protected virtual int ChkValNetIpv6Port2(IPv6Address[] value)
		{
			return (int)PropRecRet.RetNotAvailable;
		}

		protected virtual int ChkValNetIpv6Port1(IPv6Address[] value)
		{
			return (int)PropRecRet.RetNotAvailable;
		}

		protected virtual int ChkValNetDdns([MarshalAs(UnmanagedType.U1)] [In] bool value)
		{
			return CheckOption(298, value ? 1 : 0);
		}

		protected virtual int ChkValNetDdnsUserName(string value)
		{
			int status = ChkStrings(299, value);
			int result;
			if ((int)ErrAcCommon.RC_ERR_OK != status)
			{
				result = status;
			}
			else
			{
				result = 0;
			}
			return result;
		}

		protected virtual int ChkValNetDdnsPassword(string value)
		{
			int status = ChkStrings(300, value);
			int result;
			if ((int)ErrAcCommon.RC_ERR_OK != status)
			{
				result = status;
			}
			else
			{
				result = 0;
			}
			return result;
		}

		protected virtual int ChkValNetDdnsInterrval(int value)
		{
			return CheckOption(301, value);
		}

		/// <summary>
		/// Unlike the other string checkers, a failing status may be replaced here by 13's
		/// neighbour code 43 when the text starts a certain way.
		/// </summary>
		protected virtual int ChkValNetDdnsHostName(string value)
		{
			int status = ChkStrings(302, value);
			if ((int)ErrAcCommon.RC_ERR_OK == status)
			{
				return 0;
			}
			int result;
			// Matches text whose first character is a digit, a dot or a hyphen. For example,
			// "1host" gives 43, while "host1" keeps the ChkStrings status. Regex.IsMatch throws on
			// null, so value must not be null once the status is not RC_ERR_OK.
			if (Regex.IsMatch(value, "^[0-9.-]"))
			{
				result = 43;
			}
			else
			{
				result = status;
			}
			return result;
		}

		protected virtual int ChkValNetSnmpCommunity(string value)
		{
			int status = ChkStrings(303, value);
			int result;
			if ((int)ErrAcCommon.RC_ERR_OK != status)
			{
				result = status;
			}
			else
			{
				result = 0;
			}
			return result;
		}

		protected virtual int ChkValNetSnmpContact(string value)
		{
			int status = ChkStrings(304, value);
			int result;
			if ((int)ErrAcCommon.RC_ERR_OK != status)
			{
				result = status;
			}
			else
			{
				result = 0;
			}
			return result;
		}

		protected virtual int ChkValNetSnmpSystemName(string value)
		{
			int status = ChkStrings(305, value);
			int result;
			if ((int)ErrAcCommon.RC_ERR_OK != status)
			{
				result = status;
			}
			else
			{
				result = 0;
			}
			return result;
		}

		protected virtual int ChkValNetSnmpLocation(string value)
		{
			int status = ChkStrings(306, value);
			int result;
			if ((int)ErrAcCommon.RC_ERR_OK != status)
			{
				result = status;
			}
			else
			{
				result = 0;
			}
			return result;
		}

		/// <summary>
		/// Uses the same reserved-port test as the SMTP and proxy port checkers, with the string
		/// check done against entry 307.
		/// </summary>
		protected virtual int ChkValNetPanpPort(string value)
		{
			int[] arrPortProto = new int[0];
			int status = ChkStrings(307, value);
			int result;
			if ((int)ErrAcCommon.RC_ERR_OK == status)
			{
				result = 0;
			}
			else
			{
				if (0 != status)
				{
					result = status;
				}
				else
				{
					_ = SharedInstance.ChkParam;
					result = (((int)CheckParam.ChkRet.RetPortNum == CheckParam.ProtocolPortNum(Convert.ToInt32(value, null), arrPortProto)) ? (int)PropRecRet.RetErrReservedPort : 0);
				}
			}
			return result;
		}

		protected virtual int ChkValNetPanpRetryCnt(int value)
		{
			return CheckOption(308, value);
		}

		/// <summary>
		/// Unlike the other address checkers in this class, this one passes DEVADD_0 to
		/// ChkDevAddress.
		/// </summary>
		protected virtual int ChkValNetPanpAddress(string value)
		{
			return ChkDevAddress(309, CheckParam.ChkIpFlags.DEVADD_0, value);
		}

		protected virtual int ChkValNetTrnsLiveVideoResolution(int value)
		{
			return CheckOption(311, value);
		}

		protected virtual int ChkValNetTrnsLiveVideoRateRecResolution(int value)
		{
			return CheckOption(312, value);
		}

		protected virtual int ChkValNetTrnsLiveVideoQualityRecResolution(int value)
		{
			return CheckOption(313, value);
		}

		protected virtual int ChkValNetTrnsLiveVideoRateQVGA(int value)
		{
			return CheckOption(314, value);
		}

		protected virtual int ChkValUsrBaseAuthUser([MarshalAs(UnmanagedType.U1)] [In] bool value)
		{
			return CheckOption(332, value ? 1 : 0);
		}

		/// <summary>
		/// The flag must first pass CheckOption(333). Turning it off is then always accepted.
		/// Turning it on needs at least one non-empty host entry in array 372.
		/// </summary>
		protected virtual int ChkValUsrBaseAuthHost([MarshalAs(UnmanagedType.U1)] [In] bool value)
		{
			int option = (value ? 1 : 0);
			int status = CheckOption(333, option);
			if (0 != status)
			{
				return status;
			}
			if (!value)
			{
				return 0;
			}
			int length = 0;
			// GetArrayLength fills length by reference. If it reports 0, the loop is skipped and
			// the result is RetErrNoHost.
			GetArrayLength(372, ref length);
			bool pbValue = true;
			int count = 0;
			int index = 0;
			if (0 < length)
			{
				do
				{
					// IsEmpty writes pbValue for each index, and every entry that is not empty
					// adds to count.
					IsEmpty(372, index, ref pbValue);
					if (!pbValue)
					{
						count++;
					}
					index++;
				}
				while (index < length);
				// Example: length 3 with only index 2 filled gives count 1 and result 0. Length 3
				// with all entries empty gives RetErrNoHost.
				if (0 != count)
				{
					return 0;
				}
			}
			return (int)PropRecRet.RetErrNoHost;
		}

		/// <summary>
		/// Applies the usual ChkStrings status handling first. Only a zero status that is not
		/// RC_ERR_OK leads to the reserved-name test.
		/// </summary>
		protected virtual int ChkValUsrAdminName(string value)
		{
			int status = ChkStrings(339, value);
			if ((int)ErrAcCommon.RC_ERR_OK == status)
			{
				return 0;
			}
			if (0 != status)
			{
				return status;
			}
			// The reserved-user list on the shared ChkParam is changed here, one name added and
			// two removed, before the lookup. This changes state that other users of
			// SharedInstance.ChkParam also see.
			SharedInstance.ChkParam.AddReservedUser("nd400");
			SharedInstance.ChkParam.RemoveReservedUser("nd200");
			SharedInstance.ChkParam.RemoveReservedUser("nd300");
			// A nonzero ReservedUser result rejects the name as RetErrReservedUser, and 0 accepts
			// it.
			return ((0 != SharedInstance.ChkParam.ReservedUser(value)) ? (int)PropRecRet.RetErrReservedUser : 0);
		}

		protected virtual int ChkValUsrAdminPassword(string value)
		{
			int status = ChkStrings(340, value);
			int result;
			if ((int)ErrAcCommon.RC_ERR_OK != status)
			{
				result = status;
			}
			else
			{
				result = 0;
			}
			return result;
		}

		protected virtual int ChkValUsrAdminLevel(int value)
		{
			return CheckOption(341, value);
		}

		protected virtual int ChkValUsrAdminPriority(int value)
		{
			return CheckOption(342, value);
		}

		protected virtual int ChkValUsrAdminStartMoni(int value)
		{
			return CheckOption(343, value);
		}

		protected virtual int ChkValUsrAdminCamPart(int value)
		{
			return CheckOption(344, value);
		}

		protected virtual int ChkValUsrAdminCamDisp([MarshalAs(UnmanagedType.U1)] [In] bool value)
		{
			return CheckOption(345, value ? 1 : 0);
		}

		protected virtual int ChkValUsrAdminCamCtrl([MarshalAs(UnmanagedType.U1)] [In] bool value)
		{
			return CheckOption(346, value ? 1 : 0);
		}

		/// <summary>
		/// Changes the shared reserved-user list and checks the name in the same way as
		/// ChkValUsrAdminName, but the string check is against entry 349.
		/// </summary>
		protected virtual int ChkValUsrUserName(string value)
		{
			int status = ChkStrings(349, value);
			if ((int)ErrAcCommon.RC_ERR_OK == status)
			{
				return 0;
			}
			if (0 != status)
			{
				return status;
			}
			SharedInstance.ChkParam.AddReservedUser("nd400");
			SharedInstance.ChkParam.RemoveReservedUser("nd200");
			SharedInstance.ChkParam.RemoveReservedUser("nd300");
			return ((0 != SharedInstance.ChkParam.ReservedUser(value)) ? (int)PropRecRet.RetErrReservedUser : 0);
		}

		protected virtual int ChkValUsrUserPassword(string value)
		{
			int status = ChkStrings(350, value);
			int result;
			if ((int)ErrAcCommon.RC_ERR_OK != status)
			{
				result = status;
			}
			else
			{
				result = 0;
			}
			return result;
		}

		protected virtual int ChkValUsrUserRegFlg([MarshalAs(UnmanagedType.U1)] [In] bool value)
		{
			return CheckOption(353, value ? 1 : 0);
		}

		protected virtual int ChkValUsrUserLevel(int value)
		{
			return CheckOption(354, value);
		}

		protected virtual int ChkValUsrUserPriority(int value)
		{
			return CheckOption(355, value);
		}

		protected virtual int ChkValUsrUserStartMoni(int value)
		{
			return CheckOption(356, value);
		}

		protected virtual int ChkValUsrUserCamPart(int value)
		{
			return CheckOption(357, value);
		}

		protected virtual int ChkValUsrUserCamDisp([MarshalAs(UnmanagedType.U1)] [In] bool value)
		{
			return CheckOption(358, value ? 1 : 0);
		}

		protected virtual int ChkValUsrUserCamCtrl([MarshalAs(UnmanagedType.U1)] [In] bool value)
		{
			return CheckOption(359, value ? 1 : 0);
		}

		/// <summary>
		/// Reports RetNotAvailable for every host address.
		/// </summary>
		protected virtual int ChkValUsrHostIpAdr(string value)
		{
			return (int)PropRecRet.RetNotAvailable;
		}

		/// <summary>
		/// Each host-table flag and option is checked independently through CheckOption. Whether at
		/// least one host exists is tested only by ChkValUsrBaseAuthHost.
		/// </summary>
		protected virtual int ChkValUsrHostRegFlg([MarshalAs(UnmanagedType.U1)] [In] bool value)
		{
			return CheckOption(365, value ? 1 : 0);
		}

		protected virtual int ChkValUsrHostLevel(int value)
		{
			return CheckOption(366, value);
		}

		protected virtual int ChkValUsrHostPriority(int value)
		{
			return CheckOption(367, value);
		}

		protected virtual int ChkValUsrHostStartMoni(int value)
		{
			return CheckOption(368, value);
		}

		protected virtual int ChkValUsrHostCamPart(int value)
		{
			return CheckOption(369, value);
		}

		protected virtual int ChkValUsrHostCamDisp([MarshalAs(UnmanagedType.U1)] [In] bool value)
		{
			return CheckOption(370, value ? 1 : 0);
		}

		protected virtual int ChkValUsrHostCamCtrl([MarshalAs(UnmanagedType.U1)] [In] bool value)
		{
			return CheckOption(371, value ? 1 : 0);
		}

		/// <summary>
		/// Both level-setup flags map true and false to 1 and 0 for CheckOption, like the other
		/// bool checkers.
		/// </summary>
		protected virtual int ChkValUsrLevelSetup([MarshalAs(UnmanagedType.U1)] [In] bool value)
		{
			return CheckOption(374, value ? 1 : 0);
		}

		protected virtual int ChkValUsrLevelSetupSimple([MarshalAs(UnmanagedType.U1)] [In] bool value)
		{
			return CheckOption(375, value ? 1 : 0);
		}
	}
}
