/*
 * Declares the managed view of a COM dispatch interface, so a .NET caller holding the control's
 * COM object can call its methods through a runtime-callable wrapper, with no managed
 * implementation involved. Each call is packed into IDispatch::Invoke under its DispId. Strings
 * travel as BSTRs, integers as 32-bit values and doubles as 8-byte floats, while pictures come
 * back as StdPicture interface pointers from the stdole import. Most members return an int, and
 * the rest return a string, a double, a picture or nothing. Further outputs come through out and
 * ref parameters, which the marshaler copies back after Invoke returns.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using stdole;

namespace WEBMEDIALib
{
	/// <summary>
	/// This is a dispatch-only interface, so every call goes through IDispatch::Invoke and is
	/// matched by its DispId, not by its position or name. Member order here does not matter, but
	/// each DispId must match the control's type library exactly. Renumbering one silently calls a
	/// different method.
	/// </summary>
	[ComImport]
	[Guid("12F3AD0A-B928-4CDD-8B65-A6FE71FCBFAC")]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface _DWebMedia
	{
		/// <summary>
		/// PreserveSig hands back the control's own result value unchanged. Callers must inspect
		/// the returned int themselves, because this signature does not turn it into an exception.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(300)]
		int StartPlay([MarshalAs(UnmanagedType.BStr)] string time);

		/// <summary>
		/// Takes no arguments, so the int result is the only output the caller receives from this
		/// call.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(301)]
		int StopPlay();

		/// <summary>
		/// StartAllPlay and StopAllPlay use DispIds 302 and 303, separate from StartPlay and
		/// StopPlay at 300 and 301, so calling one pair never reaches the other.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(302)]
		int StartAllPlay();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(303)]
		int StopAllPlay();

		/// <summary>
		/// The string is marshaled as a BSTR. A null managed string becomes a null BSTR rather than
		/// an empty one, so null and empty arrive at the control as different values.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(304)]
		int JpegOneView([MarshalAs(UnmanagedType.BStr)] string val);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(305)]
		int Suspend();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(306)]
		int NextImage();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(307)]
		int PrevImage();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(308)]
		int StartFile();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(309)]
		int StopFile();

		/// <summary>
		/// The jump target is passed as a BSTR string, not a number, so its format is not checked
		/// on the managed side before the call.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(310)]
		int Jump([MarshalAs(UnmanagedType.BStr)] string val);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(311)]
		int ClearBuffer();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(312)]
		int Save();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(313)]
		int Print();

		/// <summary>
		/// There is no out parameter, so whatever the control returns for this lAreaNo and lPoint
		/// arrives only through the int result.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(314)]
		int GetVMDArea(int lAreaNo, int lPoint);

		/// <summary>
		/// Six by-value ints go positionally: the area number, two coordinate pairs, then ptn.
		/// Every slot is a plain int, so arguments swapped between slots are not caught here.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(315)]
		int SetVMDArea(int lAreaNo, int lULX, int lULY, int lDRX, int lDRY, int ptn);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(316)]
		int DeleteVMDArea(int lAreaNo);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(317)]
		int SetVMDScaleNum(int lXScaleNum, int lYScaleNum);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(318)]
		int GetAlarm(int lAlarmID, int lfileID);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(319)]
		int ViewFull(int mode);

		/// <summary>
		/// Returns void, so the caller gets no result value back. An error reported by Invoke
		/// surfaces only as an exception from the wrapper.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(320)]
		void ThinningOut();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(321)]
		int ShowImage();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(322)]
		int ClearImage();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(323)]
		int SetVMDScaleMAX(int minX, int minY, int maxX, int maxY);

		/// <summary>
		/// Buffer is a 32-bit int passed by value, so the control receives a copy and nothing it
		/// writes reaches the caller's variable. Only the int result comes back.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(324)]
		int GetImageDataPrint(int Buffer);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(325)]
		void OLEDrag();

		/// <summary>
		/// Returns void like ThinningOut and OLEDrag. The two times travel as BSTR strings and mode
		/// as an int, and no result value comes back.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(326)]
		void ABRepeat([MarshalAs(UnmanagedType.BStr)] string TimeA, [MarshalAs(UnmanagedType.BStr)] string TimeB, int mode);

		/// <summary>
		/// NextImageSync and PrevImageSync use DispIds 327 and 328, separate from NextImage and
		/// PrevImage at 306 and 307.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(327)]
		int NextImageSync();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(328)]
		int PrevImageSync();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(329)]
		int CloseFile();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(330)]
		int SetVMDAreaPattern(int lAreaNo, int lPatternNo, int lOrder, int lReserved);

		/// <summary>
		/// Both strings are sent as BSTRs on every call, because the signature has no form that
		/// omits stopVal.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(331)]
		int MPEG4OneView([MarshalAs(UnmanagedType.BStr)] string startVal, [MarshalAs(UnmanagedType.BStr)] string stopVal);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(332)]
		int StartLive2();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(333)]
		int StopLive2();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(334)]
		int SetMaskScale(int lULX, int lULY, int lXFCnt, int lYFCnt, int lXWdth, int lYWdth, int lHWdth, int lSWdth, int lMskPtn);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(335)]
		int SetMaskArea(int lXFNum, int lYFNum, int lDspPtn);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(336)]
		int GetMaskArea(int lXFNum, int lYFNum);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(337)]
		int DeleteMaskArea();

		/// <summary>
		/// SetMenuItem and GetMenuItem are keyed by the same menuID integer. Here the item text
		/// goes in as a BSTR.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(338)]
		int SetMenuItem(int menuID, [MarshalAs(UnmanagedType.BStr)] string menuItem);

		/// <summary>
		/// The returned BSTR is converted to a managed string and then freed by the marshaler, so
		/// the caller holds only the managed copy. A null BSTR comes back as null.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(339)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetMenuItem(int menuID);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(340)]
		int SaveFile([MarshalAs(UnmanagedType.BStr)] string FileName);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(341)]
		int StartSend();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(342)]
		int StopSend();

		/// <summary>
		/// DispId 343 is not declared between StopSend and StartLive. Ids are bound individually,
		/// so leave this gap as it is rather than shifting later ids down to close it.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(344)]
		int StartLive();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(345)]
		int StopLive();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(346)]
		int Pause();

		/// <summary>
		/// Each ref parameter is sent with its current value and copied back after the call. The
		/// caller must therefore assign all three first and read them afterward, and the int return
		/// is separate from these outputs.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(347)]
		int GetUserAuth([MarshalAs(UnmanagedType.BStr)] ref string UserName, [MarshalAs(UnmanagedType.BStr)] ref string PassWord, ref int mode);

		/// <summary>
		/// Mirrors GetUserAuth, but every argument is passed by value, so nothing the control
		/// writes flows back to the caller.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(348)]
		int SetUserAuth([MarshalAs(UnmanagedType.BStr)] string UserName, [MarshalAs(UnmanagedType.BStr)] string PassWord, int mode);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(349)]
		int StopLiveCompel();

		/// <summary>
		/// The StdPicture is a COM reference held by a runtime-callable wrapper, released by
		/// Marshal.ReleaseComObject or at finalization. Repeated fetches each hold one such
		/// reference until then. The out parameters need no initial value because the marshaler
		/// assigns them after Invoke.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(350)]
		[return: MarshalAs(UnmanagedType.Interface)]
		StdPicture GetImageData([MarshalAs(UnmanagedType.BStr)] out string FrameDate, out int TimeMode);

		/// <summary>
		/// Two by-value ints. The frame type and id carry no range check on the managed side.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(351)]
		int SetAvmdFrameConfig(int lFrameType, int lID);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(352)]
		int SetAvmdSensingAreaFrontSize(int lWidth, int lHeight);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(353)]
		int GetAvmdSensingAreaFrontSize(int lDirect);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(354)]
		int SetAvmdSensingImageDraw(int lAreaNum, int lFigureNum, int lFigureType, int lApexNum, [MarshalAs(UnmanagedType.BStr)] string strApexPoint);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(355)]
		int DeleteAvmdSensingFigure(int lFigureNum);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(356)]
		int GetAvmdSensingFigureCount(int lArea);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(357)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetAvmdSensingDraw(int lAreaNum, int lFigureNum);

		/// <summary>
		/// Takes sixteen separate by-value ints rather than an array, so every call must pass all
		/// sixteen in position order. A value placed in the wrong slot is not detected here.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(358)]
		int SetAvmdSensingValidArea(int lArea1, int lArea2, int lArea3, int lArea4, int lArea5, int lArea6, int lArea7, int lArea8, int lArea9, int lArea10, int lArea11, int lArea12, int lArea13, int lArea14, int lArea15, int lArea16);

		/// <summary>
		/// Like GetAvmdSensingDraw, this returns its data as a BSTR string, and any structure
		/// inside that string is left to the caller to parse.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(359)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetAvmdSensingPaint(int lType);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(360)]
		int SetDepthAreaFrontSize(int lWidth, int lHeight);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(361)]
		int GetDepthAreaFrontSize(int lDirect);

		/// <summary>
		/// Writes a frame id plus four ints in one call. GetDepthFrame reads back a single int for
		/// a given lFrameID and lPos.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(362)]
		int SetDepthFrame(int lFrameID, int lLeftTopX, int lLeftTopY, int lWidth, int lHeight);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(363)]
		int GetDepthFrame(int lFrameID, int lPos);

		/// <summary>
		/// DeleteDepthAllFrame takes no id, unlike the per-id setter and getter above it.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(364)]
		int DeleteDepthAllFrame();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(365)]
		int SetDepthResult(int lDelPoint1, int lDelPoint2, int lPointX, int lPointY, int lWidth, int lHeight);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(366)]
		int SetAvmdFrameAreaFrontSize(int lWidth, int lHeight);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(367)]
		int GetAvmdFrameAreaFrontSize(int lDirect);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(368)]
		int SetAvmdFrameColor(int lFrameType, int lColor);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(369)]
		int GetAvmdFrameColor(int lFrameType);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(370)]
		int SetAvmdFrameEdgeSize(int lFrameType, int lWidth);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(371)]
		int GetAvmdFrameEdgeSize(int lFrameType);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(372)]
		int SetAvmdSensingEdgeColor(int lAreaNo, int lColor, int lTrans);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(373)]
		int SetAvmdSensingFillColor(int lAreaNo, int lColor, int lTrans);

		/// <summary>
		/// Ten arguments in a fixed order, two of them BSTR strings (text and font). Dispatch
		/// arguments are passed positionally, so a swapped pair of ints goes through silently.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(374)]
		int SetTitle(int id, [MarshalAs(UnmanagedType.BStr)] string text, int x, int y, int align, [MarshalAs(UnmanagedType.BStr)] string font, int size, int foreColor, int borderColor, int style);

		/// <summary>
		/// DeleteTitle is keyed by the same id integer that SetTitle takes first.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(375)]
		int DeleteTitle(int id);

		/// <summary>
		/// Has the same out-parameter and picture-return shape as GetImageData at DispId 350, but
		/// uses its own id, so each is bound as a separate call.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(376)]
		[return: MarshalAs(UnmanagedType.Interface)]
		StdPicture GetDecodeImageData([MarshalAs(UnmanagedType.BStr)] out string FrameDate, out int TimeMode);

		/// <summary>
		/// Same shape again at DispId 377. Each returned picture is a separate COM reference that
		/// the caller holds until it is released.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(377)]
		[return: MarshalAs(UnmanagedType.Interface)]
		StdPicture GetImageDataBySuperResolution([MarshalAs(UnmanagedType.BStr)] out string FrameDate, out int TimeMode);

		/// <summary>
		/// Takes lNo plus three BSTR strings. GetRTSPHeader returns a BSTR for the same lNo, and
		/// DeleteRTSPHeader takes only lNo.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(378)]
		int SetRTSPHeader(int lNo, [MarshalAs(UnmanagedType.BStr)] string methodVal, [MarshalAs(UnmanagedType.BStr)] string keyVal, [MarshalAs(UnmanagedType.BStr)] string valueVal);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(379)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetRTSPHeader(int lNo);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(380)]
		int DeleteRTSPHeader(int lNo);

		/// <summary>
		/// lID is the first argument of every fish-eye crop setter and getter below.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(381)]
		int SetFishEyeCropPos(int lID, int lX, int lY, int lMode);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(382)]
		int GetFishEyeCropPos(int lID, int lXY, int lMode);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(383)]
		int SetFishEyeCropSize(int lID, int lWidth, int lHeight);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(384)]
		int GetFishEyeCropSize(int lID, int lWH);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(385)]
		int DotByDotView(int lSwitch);

		/// <summary>
		/// Unlike the other picture getters, this one has lWidth and lHeight after the two out
		/// parameters. Because arguments are positional, their order must stay as declared.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(386)]
		[return: MarshalAs(UnmanagedType.Interface)]
		StdPicture GetFishEyeDecodeImageData([MarshalAs(UnmanagedType.BStr)] out string FrameDate, out int TimeMode, int lWidth, int lHeight);

		/// <summary>
		/// dbRatio is marshaled as an 8-byte double. SetFishEyeCropPosZoomRatio at DispId 426 sets
		/// position and ratio together in one call.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(387)]
		int SetFishEyeZoomRatio(int lID, double dbRatio);

		/// <summary>
		/// Returns the double itself rather than an int, so this call has no separate int result.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(388)]
		double GetFishEyeZoomRatio(int lID);

		/// <summary>
		/// Three doubles are set in one call. GetFishEyeCropPitching returns a single double for
		/// the given lID and lType.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(389)]
		int SetFishEyeCropPitching(int lID, double dbRoll, double dbPitch, double dbYaw);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(390)]
		double GetFishEyeCropPitching(int lID, int lType);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(391)]
		int SetVMDAreaColor(int lAreaNo, int lColor);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(392)]
		int ImageEnhancementStart();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(393)]
		int ImageEnhancementStop();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(394)]
		int SetImageEnhancementParamReset();

		/// <summary>
		/// Both of these take two ints and an int result, with distinct ids.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(395)]
		int SetImageEnhancementSnowParam(int lMode, int lLevel);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(396)]
		int SetImageEnhancementDtccParam(int lMode, int lLevel, int lBrightness, int lColorLevel, int lSize);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(397)]
		int SetImageEnhancementFrmsynParam(int lType, int lPrecision, int lRange, int lDetectMode, int lDetectLevel, int lNoiseLevel);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(398)]
		int SetImageEnhancementExclusionArea(int regionID, int x, int y, int width, int height);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(399)]
		int DeleteImageEnhancementExclusionArea(int regionID);

		/// <summary>
		/// The four out ints are assigned by the marshaler after Invoke returns, so the caller need
		/// not initialize them. The int return is a separate value from the rectangle.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(400)]
		int GetImageEnhancementExclusionArea(int regionID, out int x, out int y, out int width, out int height);

		/// <summary>
		/// Three out ints are filled after the call, and the int result is returned separately.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(401)]
		int GetAudioIOState(out int lUID, out int lAudioMode, out int lVoiceSendState);

		/// <summary>
		/// Uses ref where GetDecodeImageData uses out. FrameDate and TimeMode must therefore be
		/// assigned by the caller, since their values are sent to the control as well as read back.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(402)]
		[return: MarshalAs(UnmanagedType.Interface)]
		StdPicture GetDecodeImageData2([MarshalAs(UnmanagedType.BStr)] ref string FrameDate, ref int TimeMode);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(403)]
		int GetExtractionAngleFromPos(int PosX, int PosY, int Device, int info);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(404)]
		int GetExtractionPosFromAngle(int horizontal, int vertical, int Device, int info);

		/// <summary>
		/// GetUserAuthAudio has the same ref shape as GetUserAuth: the caller assigns all three
		/// arguments before the call and reads them afterward.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(405)]
		int GetUserAuthAudio([MarshalAs(UnmanagedType.BStr)] ref string UserName, [MarshalAs(UnmanagedType.BStr)] ref string PassWord, ref int mode);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(406)]
		int SetUserAuthAudio([MarshalAs(UnmanagedType.BStr)] string UserName, [MarshalAs(UnmanagedType.BStr)] string PassWord, int mode);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(407)]
		int SetAudioExtractionAngle(int lNo, int lhorizontal, int lvertical, int lRange);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(408)]
		int GetAudioExtractionAngle(int lNo, int info);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(409)]
		int DeleteAudioExtractionAngle(int lNo);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(410)]
		int GetBFDecodeMicState(int lNo);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(411)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetMicPresetInfo(int lNo, int info);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(412)]
		int GetVMDIconViewEnable(int lID);

		/// <summary>
		/// The [In] on a by-value int changes nothing, because a value parameter already only flows
		/// into the call.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(413)]
		int SetVMDIconViewEnable(int lID, [In] int lflg);

		/// <summary>
		/// Path is sent as a BSTR string, while lID and lPoint go as ints.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(414)]
		int SetMicExtractionIcon(int lID, [MarshalAs(UnmanagedType.BStr)] string Path, int lPoint);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(415)]
		int GetExtractionAngleFromPosHD(int PosX, int PosY, int Device, int info);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(416)]
		int GetExtractionPosFromAngleHD(int horizontal, int vertical, int Device, int info);

		/// <summary>
		/// SetH264DecodeMaxRate and SetHEVCDecodeMaxRate at 430 share the same three-int shape but
		/// are bound to different ids.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(417)]
		int SetH264DecodeMaxRate(int lNo, int lResolution, int lUpper);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(418)]
		int GetH264DecoderState();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(419)]
		int GetH264DelayRecoveryState();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(420)]
		int SetCroppingMode(int mode);

		/// <summary>
		/// Twelve by-value ints in fixed order: an id, a source rectangle, a destination rectangle,
		/// then three mode values. A rectangle passed in the wrong slots is not detected here.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(421)]
		int CroppingView(int id, int srcX, int srcY, int srcWidth, int srcHeight, int dstX, int dstY, int dstWidth, int dstHeight, int ShowMode, int mode1, int mode2);

		/// <summary>
		/// Eleven positional ints, so the order of the color and weight arguments must match the
		/// declaration exactly.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(422)]
		int DrawCroppingRect(int id, int x, int y, int W, int H, int color, int lineWeight, int dotEdgeColor, int dotFillColor, int dotWeight, int mode);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(423)]
		int UpdateCroppingView(int mode);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(424)]
		int SetMaxDrawRate(int maxrate);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(425)]
		int QueryFunction(int lVal);

		/// <summary>
		/// Combines the arguments of SetFishEyeCropPos and SetFishEyeZoomRatio into one call, with
		/// the double last.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(426)]
		int SetFishEyeCropPosZoomRatio(int lID, int lX, int lY, int lMode, double dbRatio);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(427)]
		int SetMORMode(int lVal);

		/// <summary>
		/// figinfo travels as a BSTR string after five ints. Its contents are not checked on the
		/// managed side.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(428)]
		int SetMORArea(int id, int type, int color, int imgWidth, int imgHeight, [MarshalAs(UnmanagedType.BStr)] string figinfo);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(429)]
		int StartMORInitialLearn();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(430)]
		int SetHEVCDecodeMaxRate(int lNo, int lResolution, int lUpper);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(431)]
		int GetHEVCDecoderState();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(432)]
		int GetHEVCDelayRecoveryState();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(433)]
		int SetHWResourceMax(int type, [MarshalAs(UnmanagedType.BStr)] string Name, int Cnt);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(434)]
		int SetEleZoomView(int PosX, int PosY, int width, int height);

		/// <summary>
		/// All four outputs come through out ints assigned after the call, and the int result is
		/// returned separately.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(435)]
		int GetViewPosition(out int PosX, out int PosY, out int width, out int height);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(436)]
		int GetAudioStereoMode();

		/// <summary>
		/// Takes a single BSTR string and returns an int. CancelAESPassword at 438 takes no
		/// arguments.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(437)]
		int SetAESPassword([MarshalAs(UnmanagedType.BStr)] string FileName);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(438)]
		int CancelAESPassword();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(439)]
		int QueryHevcDXVADecode();

		/// <summary>
		/// The adapter is picked by an int index, and its info comes back as a BSTR turned into a
		/// managed string.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(440)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetHevcDXVAHWAdapterInfo(int index);

		/// <summary>
		/// Takes the same int index form as GetHevcDXVAHWAdapterInfo.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(441)]
		int SetHevcDXVAHWAdapter(int index);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(442)]
		int QueryDXVAFunction(int lVal);

		/// <summary>
		/// Highest DispId here, 443. Any member added later needs an id that collides with none of
		/// the existing ones.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(443)]
		int SetFishEyeDecodeModeAndInstallationStyle2(int mode, int style);
	}
}
