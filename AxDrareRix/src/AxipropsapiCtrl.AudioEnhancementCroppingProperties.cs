/*
 * Exposes integer properties of a hosted ActiveX control on the AxHost-derived wrapper, each
 * forwarding to the member of the same name on the ocx field. Every accessor first checks ocx and,
 * when it is null, throws AxHost.InvalidActiveXStateException carrying the property name and
 * whether a get or a set was attempted. Otherwise the value passes straight through, with no
 * caching, conversion or range checks here. Some properties have both accessors and forward writes
 * to the control, while the rest only have getters and report values the control holds. All are
 * hidden from designer serialization, so generated form code never stores them and they have to be
 * set from code at run time.
 */
namespace AxDrareRix
{
    using System.Runtime.InteropServices;
    using System.ComponentModel;
    using System.Drawing.Design;
    using System.Windows.Forms;
    using System.Security.Permissions;
    using DrareRix;


    public partial class AxipropsapiCtrl : AxHost
    {
        /// <summary>
        /// Read-write integer forwarded to ocx.MicAVTimeAlignment. Hidden serialization keeps the
        /// form designer from writing it into generated initialization code. DispId(265) gives it a
        /// COM dispatch identifier, which should stay unique within the class.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(265)]
        public virtual int MicAVTimeAlignment
        {
            // The null check runs before ocx is touched, so a missing control shows up as
            // InvalidActiveXStateException tagged PropertyGet rather than a
            // NullReferenceException.
            get
            {
                if (ocx == null)
                {
                    // The string is the property name and is the only thing that identifies which
                    // access failed, so keep it in step with the property if it is renamed.
                    throw new AxHost.InvalidActiveXStateException("MicAVTimeAlignment", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Returns whatever integer the control reports; no default is substituted.
                return ocx.MicAVTimeAlignment;
            }
            // The setter repeats the check but reports PropertySet, so a failed write can be told
            // apart from a failed read.
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("MicAVTimeAlignment", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The value is handed on unchanged: setting 3 results in ocx.MicAVTimeAlignment =
                // 3. Any rejection of the value happens inside the control, not here.
                ocx.MicAVTimeAlignment = value;
            }
        }


        /// <summary>
        /// Same read-write pass-through as MicAVTimeAlignment, bound to DispId 266. Because it is
        /// virtual, a subclass override that skips the ocx check would lose the exception these
        /// accessors raise.
        /// </summary>
        [DispId(266)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int OutputGainCoef
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("OutputGainCoef", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Read on every access, nothing is cached, so the result reflects the control's
                // current value.
                return ocx.OutputGainCoef;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("OutputGainCoef", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // No bounds are applied: a negative or very large int reaches the control as
                // given.
                ocx.OutputGainCoef = value;
            }
        }

        /// <summary>
        /// Read-write pass-through to ocx.VoiceClearMode under DispId 267.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(267)]
        public virtual int VoiceClearMode
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("VoiceClearMode", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Returns the control's integer directly.
                return ocx.VoiceClearMode;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("VoiceClearMode", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Written only after the null check passes, so nothing is forwarded when ocx is
                // absent.
                ocx.VoiceClearMode = value;
            }
        }

        /// <summary>
        /// Read-write pass-through to ocx.VoiceClearFrequency under DispId 268. It is separate from
        /// VoiceClearMode here, and this wrapper sets no ordering between the two writes.
        /// </summary>
        [DispId(268)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int VoiceClearFrequency
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("VoiceClearFrequency", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.VoiceClearFrequency;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("VoiceClearFrequency", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Forwards the int as is; any unit or scale is left to the control.
                ocx.VoiceClearFrequency = value;
            }
        }

        /// <summary>
        /// Read-write pass-through to ocx.NoiseReductionMode under DispId 269.
        /// </summary>
        [DispId(269)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int NoiseReductionMode
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("NoiseReductionMode", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.NoiseReductionMode;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("NoiseReductionMode", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The assignment is a single forwarded call; no change notification is raised by
                // this wrapper.
                ocx.NoiseReductionMode = value;
            }
        }

        /// <summary>
        /// Read-write pass-through to ocx.AudioExtractGainCoef under DispId 270, with the same null
        /// handling as OutputGainCoef.
        /// </summary>
        [DispId(270)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int AudioExtractGainCoef
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AudioExtractGainCoef", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.AudioExtractGainCoef;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AudioExtractGainCoef", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The value is forwarded unchanged, for example 0 stays 0.
                ocx.AudioExtractGainCoef = value;
            }
        }


        /// <summary>
        /// Read-only: only a getter is declared, so assigning it from C# fails to compile. Each
        /// read asks ocx again under DispId 271.
        /// </summary>
        [DispId(271)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int AngleFromPosVertical
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AngleFromPosVertical", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // With ocx null the line is never reached; the exception above names
                // AngleFromPosVertical with PropertyGet.
                return ocx.AngleFromPosVertical;
            }
        }
        
        /// <summary>
        /// Read-only counterpart of AngleFromPosVertical, fetched from ocx.AngleFromPosHorizontal
        /// under DispId 272.
        /// </summary>
        [DispId(272)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int AngleFromPosHorizontal
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AngleFromPosHorizontal", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.AngleFromPosHorizontal;
            }
        }
        

        /// <summary>
        /// Read-only value from ocx.PosFromAngleX under DispId 273, fetched fresh on every read.
        /// </summary>
        [DispId(273)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int PosFromAngleX
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("PosFromAngleX", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.PosFromAngleX;
            }
        }

        /// <summary>
        /// Read-only value from ocx.PosFromAngleY under DispId 274, with the same guard as
        /// PosFromAngleX.
        /// </summary>
        [DispId(274)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int PosFromAngleY
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("PosFromAngleY", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.PosFromAngleY;
            }
        }

        /// <summary>
        /// Read-only value from ocx.AudioExtractionAngleH under DispId 275. The wrapper offers no
        /// way to write it.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(275)]
        public virtual int AudioExtractionAngleH
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AudioExtractionAngleH", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.AudioExtractionAngleH;
            }
        }

        /// <summary>
        /// Read-only value from ocx.AudioExtractionAngleV under DispId 276, the vertical partner of
        /// AudioExtractionAngleH.
        /// </summary>
        [DispId(276)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int AudioExtractionAngleV
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AudioExtractionAngleV", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.AudioExtractionAngleV;
            }
        }

        /// <summary>
        /// Read-only value from ocx.QueryFunctionRet under DispId 278. It is returned as the
        /// control holds it at the moment of the read.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(278)]
        public virtual int QueryFunctionRet
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("QueryFunctionRet", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Two reads in a row each make their own call to the control; hold the result in a
                // local if one value is needed several times.
                return ocx.QueryFunctionRet;
            }
        }

        /// <summary>
        /// Read-write pass-through to ocx.SnapShotExMode under DispId 279.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(279)]
        public virtual int SnapShotExMode
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("SnapShotExMode", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.SnapShotExMode;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("SnapShotExMode", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Forwarded unchanged after the null check.
                ocx.SnapShotExMode = value;
            }
        }

        /// <summary>
        /// Read-write pass-through to ocx.VESnowEnable under DispId 280. It is typed int, so any
        /// integer is accepted here and interpreted by the control.
        /// </summary>
        [DispId(280)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int VESnowEnable
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("VESnowEnable", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.VESnowEnable;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("VESnowEnable", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Setting it does not touch VESnowMode or VESnowLv, which this wrapper only
                // exposes for reading.
                ocx.VESnowEnable = value;
            }
        }

        /// <summary>
        /// Read-write pass-through to ocx.VEDtccEnable under DispId 281. The related VEDtcc values
        /// further down have getters only.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(281)]
        public virtual int VEDtccEnable
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("VEDtccEnable", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.VEDtccEnable;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("VEDtccEnable", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Forwarded as given; no other property is updated here.
                ocx.VEDtccEnable = value;
            }
        }


        /// <summary>
        /// Read-write pass-through to ocx.VEFrmsynEnable under DispId 282.
        /// </summary>
        [DispId(282)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int VEFrmsynEnable
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("VEFrmsynEnable", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.VEFrmsynEnable;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("VEFrmsynEnable", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The value goes straight to the control after the guard.
                ocx.VEFrmsynEnable = value;
            }
        }

        /// <summary>
        /// Read-write pass-through to ocx.VEDecMaxRate under DispId 283. The wrapper enforces no
        /// minimum, so 0 or negative values reach the control as is.
        /// </summary>
        [DispId(283)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int VEDecMaxRate
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("VEDecMaxRate", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.VEDecMaxRate;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("VEDecMaxRate", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Forwarded unchanged, for example 30 stays 30.
                ocx.VEDecMaxRate = value;
            }
        }

        /// <summary>
        /// Read-write pass-through to ocx.VEProcMode under DispId 284, the last writable VE
        /// property here.
        /// </summary>
        [DispId(284)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int VEProcMode
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("VEProcMode", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.VEProcMode;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("VEProcMode", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Forwarded unchanged after the null check.
                ocx.VEProcMode = value;
            }
        }

        /// <summary>
        /// Read-only value from ocx.VESnowMode under DispId 285. Through this wrapper it can only
        /// be observed, not set.
        /// </summary>
        [DispId(285)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int VESnowMode
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("VESnowMode", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.VESnowMode;
            }
        }


        /// <summary>
        /// Read-only value from ocx.VESnowLv under DispId 286.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(286)]
        public virtual int VESnowLv
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("VESnowLv", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.VESnowLv;
            }
        }

        /// <summary>
        /// Read-only value from ocx.VEDtccMode under DispId 287.
        /// </summary>
        [DispId(287)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int VEDtccMode
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("VEDtccMode", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.VEDtccMode;
            }
        }

        /// <summary>
        /// Read-only value from ocx.VEDtccLv under DispId 288.
        /// </summary>
        [DispId(288)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int VEDtccLv
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("VEDtccLv", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.VEDtccLv;
            }
        }

        /// <summary>
        /// Read-only value from ocx.VEDtccBrightness under DispId 289.
        /// </summary>
        [DispId(289)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int VEDtccBrightness
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("VEDtccBrightness", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.VEDtccBrightness;
            }
        }


        /// <summary>
        /// Read-only value from ocx.VEDtccColor under DispId 290. It is returned as a plain int and
        /// not converted to a System.Drawing.Color.
        /// </summary>
        [DispId(290)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int VEDtccColor
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("VEDtccColor", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.VEDtccColor;
            }
        }

        /// <summary>
        /// Read-only value from ocx.VEDtccSize under DispId 291.
        /// </summary>
        [DispId(291)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int VEDtccSize
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("VEDtccSize", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.VEDtccSize;
            }
        }

        /// <summary>
        /// Read-only value from ocx.VEFrmType under DispId 292.
        /// </summary>
        [DispId(292)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int VEFrmType
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("VEFrmType", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.VEFrmType;
            }
        }

        /// <summary>
        /// Read-only value from ocx.VEFrmPrecision under DispId 293.
        /// </summary>
        [DispId(293)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int VEFrmPrecision
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("VEFrmPrecision", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.VEFrmPrecision;
            }
        }


        /// <summary>
        /// Read-only value from ocx.VEFrmRange under DispId 294.
        /// </summary>
        [DispId(294)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int VEFrmRange
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("VEFrmRange", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.VEFrmRange;
            }
        }


        /// <summary>
        /// Read-only value from ocx.VEFrmDetectMode under DispId 295.
        /// </summary>
        [DispId(295)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int VEFrmDetectMode
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("VEFrmDetectMode", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.VEFrmDetectMode;
            }
        }

        /// <summary>
        /// Read-only value from ocx.VEFrmDetectLv under DispId 296.
        /// </summary>
        [DispId(296)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int VEFrmDetectLv
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("VEFrmDetectLv", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.VEFrmDetectLv;
            }
        }

        /// <summary>
        /// Read-only value from ocx.VEFrmNoiseLv under DispId 297.
        /// </summary>
        [DispId(297)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int VEFrmNoiseLv
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("VEFrmNoiseLv", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.VEFrmNoiseLv;
            }
        }


        /// <summary>
        /// Read-only value from ocx.VEMaskXPos under DispId 298. It is one of six separate mask
        /// getters, and each makes its own call to the control.
        /// </summary>
        [DispId(298)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int VEMaskXPos
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("VEMaskXPos", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Reading position and size as four calls gives four independent snapshots;
                // nothing here makes them consistent with each other.
                return ocx.VEMaskXPos;
            }
        }

        /// <summary>
        /// Read-only value from ocx.VEMaskYPos under DispId 299.
        /// </summary>
        [DispId(299)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int VEMaskYPos
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("VEMaskYPos", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.VEMaskYPos;
            }
        }


        /// <summary>
        /// Read-only value from ocx.VEMaskWidth under DispId 300.
        /// </summary>
        [DispId(300)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int VEMaskWidth
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("VEMaskWidth", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.VEMaskWidth;
            }
        }

        /// <summary>
        /// Read-only value from ocx.VEMaskHeight under DispId 301.
        /// </summary>
        [DispId(301)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int VEMaskHeight
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("VEMaskHeight", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.VEMaskHeight;
            }
        }


        /// <summary>
        /// Read-only value from ocx.VEMaskImageWidth under DispId 302. It is kept apart from
        /// VEMaskWidth.
        /// </summary>
        [DispId(302)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int VEMaskImageWidth
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("VEMaskImageWidth", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.VEMaskImageWidth;
            }
        }

        /// <summary>
        /// Read-only value from ocx.VEMaskImageHeight under DispId 303.
        /// </summary>
        [DispId(303)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int VEMaskImageHeight
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("VEMaskImageHeight", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.VEMaskImageHeight;
            }
        }


        /// <summary>
        /// Read-write pass-through to ocx.CroppingEnabled under DispId 326. It is an int rather
        /// than a bool, so the wrapper does not limit it to two values.
        /// </summary>
        [DispId(326)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int CroppingEnabled
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CroppingEnabled", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.CroppingEnabled;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CroppingEnabled", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Forwarded unchanged; the CropRect and CropDraw getters below are not recomputed
                // here.
                ocx.CroppingEnabled = value;
            }
        }

        /// <summary>
        /// Read-write pass-through to ocx.MaxDrawRate under DispId 327.
        /// </summary>
        [DispId(327)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int MaxDrawRate
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("MaxDrawRate", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.MaxDrawRate;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("MaxDrawRate", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Forwarded unchanged; no clamping is applied.
                ocx.MaxDrawRate = value;
            }
        }


        /// <summary>
        /// Read-only value from ocx.CropRectLtX under DispId 328. It is the first of four CropRect
        /// coordinates, each fetched by its own call.
        /// </summary>
        [DispId(328)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int CropRectLtX
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CropRectLtX", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.CropRectLtX;
            }
        }

        /// <summary>
        /// Read-only value from ocx.CropRectLtY under DispId 329.
        /// </summary>
        [DispId(329)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int CropRectLtY
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CropRectLtY", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.CropRectLtY;
            }
        }


        /// <summary>
        /// Read-only value from ocx.CropRectRbX under DispId 330. The wrapper does not check it
        /// against CropRectLtX.
        /// </summary>
        [DispId(330)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int CropRectRbX
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CropRectRbX", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.CropRectRbX;
            }
        }

        /// <summary>
        /// Read-only value from ocx.CropRectRbY under DispId 331.
        /// </summary>
        [DispId(331)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int CropRectRbY
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CropRectRbY", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.CropRectRbY;
            }
        }


        /// <summary>
        /// Read-only value from ocx.CropDrawRectLtX under DispId 332. It is kept separate from the
        /// CropRect values.
        /// </summary>
        [DispId(332)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int CropDrawRectLtX
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CropDrawRectLtX", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.CropDrawRectLtX;
            }
        }

        /// <summary>
        /// Read-only value from ocx.CropDrawRectLtY under DispId 333.
        /// </summary>
        [DispId(333)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int CropDrawRectLtY
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CropDrawRectLtY", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.CropDrawRectLtY;
            }
        }


        /// <summary>
        /// Read-only value from ocx.CropDrawRectRbX under DispId 334.
        /// </summary>
        [DispId(334)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int CropDrawRectRbX
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CropDrawRectRbX", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.CropDrawRectRbX;
            }
        }

        /// <summary>
        /// Read-only value from ocx.CropDrawRectRbY under DispId 335.
        /// </summary>
        [DispId(335)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int CropDrawRectRbY
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CropDrawRectRbY", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.CropDrawRectRbY;
            }
        }


        /// <summary>
        /// Read-only value from ocx.CropDrawMode under DispId 336.
        /// </summary>
        [DispId(336)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int CropDrawMode
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CropDrawMode", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.CropDrawMode;
            }
        }


        /// <summary>
        /// Read-only value from ocx.CropMarkerLColor under DispId 338. It is a raw int and is not
        /// converted to a Color.
        /// </summary>
        [DispId(338)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int CropMarkerLColor
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CropMarkerLColor", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.CropMarkerLColor;
            }
        }

        /// <summary>
        /// Read-only value from ocx.CropMarkerEColor under DispId 339, with the same raw int
        /// handling as CropMarkerLColor.
        /// </summary>
        [DispId(339)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int CropMarkerEColor
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CropMarkerEColor", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.CropMarkerEColor;
            }
        }

        /// <summary>
        /// Read-only value from ocx.CropMarkerMode under DispId 342, and the last property in this
        /// part of the class.
        /// </summary>
        [DispId(342)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int CropMarkerMode
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CropMarkerMode", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // As with every getter here, the value is returned as the control reports it, with
                // nothing cached.
                return ocx.CropMarkerMode;
            }
        }
    }
}
