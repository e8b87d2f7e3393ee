/*
 * Extends the inherited property tables with four more integer properties and with more camera
 * codes in the model conversion tables. Ids 432, 433 and 435 are stored per camera, and id 436
 * holds a disk hour meter setting. Each Create override calls its base version first and then adds
 * entries, so base keys exist before this class extends or reads them. A value moves through a
 * get, set or check delegate looked up by id. Getters and setters read and write a 64-slot
 * NwCameraOnvif array or a byte field, and checkers pass the id and value to CheckOption.
 */
using System.Collections;
using System.Collections.Generic;

namespace Lorvolin.Bus.AdminConsole.AcDocument {
    public class RecPropertiesNd4V32x : RecPropertiesNd4V31x {
        /// <summary>
        /// Setup values for property 433, numbered 0 to 7 in declaration order; these numbers key
        /// the 433 string table and fill the list GetOptCamNetResolve offers.
        /// </summary>
        public enum RecResolve
        {
            SetupQVGA = 0,
            SetupVGA,
            SetupSXVGA,
            SetupQVGAW,
            SetupHVGAW,
            SetupHD,
            SetupFHD,
            SetupSVGA
        };

        /// <summary>
        /// Values for property 435, numbered 0 to 4 in declaration order; they key the 435 string
        /// table.
        /// </summary>
        public enum RecQuality
        {
            XF = 0,
            SF,
            FQ,
            NQ,
            EX
        };

        /// <summary>
        /// Values for property 436: 0 for SetupOff and 1 to 5 for the hour steps, stored as a byte
        /// in m_mainHourMeterWarnV32.
        /// </summary>
        public enum RecHourMeterV32
        {
            SetupOff = 0,
            Setup1000h,
            Setup2000h,
            Setup3000h,
            Setup4000h,
            Setup5000h,
        }
        /// <summary>
        /// One entry per camera index 0 to 63, filled in the constructor; the per-camera getters
        /// and setters index it directly, so an index outside that range throws
        /// IndexOutOfRangeException.
        /// </summary>
        protected NwCameraOnvif[] CameraOnvifUnits;

        /// <summary>
        /// Holds the property 436 value, truncated to a byte by SetValMntDiskHourMeterV32.
        /// </summary>
        protected byte m_mainHourMeterWarnV32; 

        public RecPropertiesNd4V32x(){
            int t;
            // Every slot gets its own instance so the getters and setters never meet a null entry;
            // the length guard keeps the do-while from running on an empty array.
            NwCameraOnvif[] x = new NwCameraOnvif[64];
            CameraOnvifUnits = x; t = 0;   if (0 < x.Length) {          do {CameraOnvifUnits[t] = new NwCameraOnvif();t = t + 1;} while (t < CameraOnvifUnits.Length);}
        }

        /// <summary>
        /// The camera getters take an index and the 436 getter does not, matching the delegate
        /// types GetValInt_Idx and GetValInt.
        /// </summary>
        protected override void CreateGetValueTable() {
            base.CreateGetValueTable();
            m_fGetValue.Add(432, new GetValInt_Idx(GetValCamNetRate));
            m_fGetValue.Add(433, new GetValInt_Idx(GetValCamNetResolve));
            m_fGetValue.Add(435, new GetValInt_Idx(GetValCamNetQuality));
            m_fGetValue.Add(436, new GetValInt(GetValMntDiskHourMeterV32));
        }

        /// <summary>
        /// Setter ids mirror the getter ids one for one, so each id that can be read can also be
        /// written.
        /// </summary>
        protected override void CreateSetValueTable() {
            base.CreateSetValueTable();
            m_fSetValue.Add(432, new SetValInt_Idx(SetValCamNetRate));
            m_fSetValue.Add(433, new SetValInt_Idx(SetValCamNetResolve));
            m_fSetValue.Add(435, new SetValInt_Idx(SetValCamNetQuality));
            m_fSetValue.Add(436, new SetValInt(SetValMntDiskHourMeterV32));
        }

        /// <summary>
        /// Checkers receive only the value, not a camera index, so the same allowed list applies to
        /// every camera.
        /// </summary>
        protected override void CreateCheckValueTable() {
            base.CreateCheckValueTable();
            m_fChkValue.Add(432, new ChkValInt(ChkValCamNetRate));
            m_fChkValue.Add(433, new ChkValInt(ChkValCamNetResolve));
            m_fChkValue.Add(435, new ChkValInt(ChkValCamNetQuality));
            m_fChkValue.Add(436, new ChkValInt(ChkValMntDiskHourMeterV32));
        }

        protected override void CreateGetOptionTable() {
            base.CreateGetOptionTable();
            // Models 86 and 88 get a single-entry audio list holding 0, while 87, 89, 90 and 91
            // get the shared on/off option list.
            int[] audioOff = new int[] { 0 };
            m_tblCamAudio.Add(87, m_optOnOff);
            m_tblCamAudio.Add(89, m_optOnOff);
            m_tblCamAudio.Add(86, audioOff);
            m_tblCamAudio.Add(88, audioOff);
            m_tblCamAudio.Add(90, m_optOnOff);
            m_tblCamAudio.Add(91, m_optOnOff);
            int[] type3 = new int[] { 0 };
            // Each key here equals model * 65536 + compression; for example 5636097 = 86 * 65536 +
            // 1, the same model 86 and compression 1 that CreateConvCamModel and
            // CreateConvCamCompress give for code 96.
            m_tblRateType3.Add(5636097, type3);
            m_tblRateType3.Add(5636102, type3);
            m_tblRateType3.Add(5636103, type3);
            // Reuses the array the base table holds under 1245185, so this must run after
            // base.CreateGetOptionTable has added that key.
            m_tblRateType3.Add(5701633, m_tblRateType3[1245185]);
            m_tblRateType3.Add(5701638, type3);
            m_tblRateType3.Add(5701639, type3);
            m_tblRateType3.Add(5767169, type3);
            m_tblRateType3.Add(5767174, type3);
            m_tblRateType3.Add(5767175, type3);
            m_tblRateType3.Add(5832705, m_tblRateType3[1245185]);
            m_tblRateType3.Add(5832710, type3);
            m_tblRateType3.Add(5832711, type3);
            m_tblRateType3.Add(5898245, type3);
            m_tblRateType3.Add(5963777, type3);
            m_tblRateType3.Add(5963781, type3);

            int[] camModelView = new int[] { 0, 56, 57, 58, 59, 1, 17, 21, 22, 3, 2, 18, 23, 19, 4, 5, 24, 6, 9, 10, 11, 12, 13, 14, 15, 16, 25, 7, 20, 8, 63, 62, 74, 69, 70, 52, 53, 87, 60, 48, 49, 77, 85, 84, 72, 83, 81, 82, 76, 75, 67, 68, 73, 78, 26, 27, 28, 29, 55 };
            int[] camModelViewB = new int[] { 0, 90, 30, 37, 38, 31, 32, 33, 34, 39, 40, 41, 42, 43, 44, 45, 46, 91 };
            int[] camModelViewEx = new int[] { 0, 56, 57, 58, 59, 1, 17, 21, 3, 2, 18, 23, 19, 4, 5, 24, 6, 9, 10, 11, 12, 13, 14, 15, 16, 25, 7, 20, 8, 63, 62, 74, 69, 70, 51, 53, 54, 64, 65, 86, 87, 88, 89, 60, 61, 47, 49, 50, 79, 77, 85, 84, 71, 72, 83, 81, 82, 76, 75, 66, 67, 68, 73, 80, 78, 26, 27, 28, 29, 55 };
            int[] camModelViewExB = new int[] { 0, 90, 35, 36, 30, 37, 38, 31, 32, 33, 34, 39, 40, 41, 42, 43, 44, 45, 46, 91 };
            // Assigns a fresh Hashtable, so anything earlier code stored in m_tblRegCameras is no
            // longer reachable through this field.
            m_tblRegCameras = new Hashtable();
            m_tblRegCameras.Add(0, camModelView);
            m_tblRegCameras.Add(1, camModelViewB);
            m_tblRegCameras.Add(65536, camModelViewEx);
            m_tblRegCameras.Add(65537, camModelViewExB);
            // Allowed compression values per model: 86 to 89 take 1, 6 and 7, 90 takes 5, and 91
            // takes 1 and 5, matching the low parts of the composite keys above.
            int[] typeDa = new int[3] { 1, 6, 7 };
            m_tblRegCamComp.Add(86, typeDa);
            m_tblRegCamComp.Add(87, typeDa);
            m_tblRegCamComp.Add(88, typeDa);
            m_tblRegCamComp.Add(89, typeDa);
            int[] typeAa = new int[1] { 5 };
            m_tblRegCamComp.Add(90, typeAa);
            int[] typeAb = new int[2] { 1, 5 };
            m_tblRegCamComp.Add(91, typeAb);

            // Option lists for the new ids; the checkers pass these same ids to CheckOption.
            m_fGetOption.Add(432, new GetOptNone(GetOptCamNetRate));
            m_fGetOption.Add(433, new GetOptNone(GetOptCamNetResolve));
            m_fGetOption.Add(435, new GetOptNone(GetOptCamNetQuality));
            m_fGetOption.Add(436, new GetOptNone(GetOptMntDiskHourMeterV32));
        }

        protected override void CreateGetStringTable() {
            base.CreateGetStringTable();
            // Each string table maps an enum value to a word fetched by number from m_wordCtrl and
            // is stored under the property id it labels.
            Hashtable word435 = new Hashtable();
            word435.Add((int)RecQuality.XF, m_wordCtrl.GetWord(2271151));
            word435.Add((int)RecQuality.SF, m_wordCtrl.GetWord(2271152));
            word435.Add((int)RecQuality.FQ, m_wordCtrl.GetWord(2271153));
            word435.Add((int)RecQuality.NQ, m_wordCtrl.GetWord(2271154));
            word435.Add((int)RecQuality.EX, m_wordCtrl.GetWord(2271155));
            m_tblStrings.Add(435, word435);
            Hashtable word433 = new Hashtable();
            word433.Add((int)RecResolve.SetupQVGA, m_wordCtrl.GetWord(2000600));
            word433.Add((int)RecResolve.SetupVGA, m_wordCtrl.GetWord(2000601));
            word433.Add((int)RecResolve.SetupSXVGA, m_wordCtrl.GetWord(2000602));
            word433.Add((int)RecResolve.SetupQVGAW, m_wordCtrl.GetWord(2000603));
            word433.Add((int)RecResolve.SetupHVGAW, m_wordCtrl.GetWord(2000604));
            word433.Add((int)RecResolve.SetupHD, m_wordCtrl.GetWord(2000605));
            word433.Add((int)RecResolve.SetupFHD, m_wordCtrl.GetWord(2000606));
            word433.Add((int)RecResolve.SetupSVGA, m_wordCtrl.GetWord(2000607));
            m_tblStrings.Add(433, word433);
            Hashtable word436 = new Hashtable();
            word436.Add((int)RecHourMeterV32.SetupOff, m_wordCtrl.GetWord(6000299));
            word436.Add((int)RecHourMeterV32.Setup1000h, m_wordCtrl.GetWord(6200500));
            word436.Add((int)RecHourMeterV32.Setup2000h, m_wordCtrl.GetWord(6200501));
            word436.Add((int)RecHourMeterV32.Setup3000h, m_wordCtrl.GetWord(6200502));
            word436.Add((int)RecHourMeterV32.Setup4000h, m_wordCtrl.GetWord(6200503));
            word436.Add((int)RecHourMeterV32.Setup5000h, m_wordCtrl.GetWord(6200504));
            m_tblStrings.Add(436, word436);

            // Labels for the values 0 and 1 under id 437, for which this class registers no getter
            // or setter.
            Hashtable unitR = new Hashtable();
            unitR.Add(0, m_wordCtrl.GetWord(2100181));
            unitR.Add(1, m_wordCtrl.GetWord(2100183));
            m_tblStrings.Add(437, unitR);
        }

        /// <summary>
        /// Maps each composite key to a camera code; with the tables below, code 96 resolves to
        /// model 86, compression 1, maker 0 and interface 17, and key 86 * 65536 + 1 = 5636097
        /// leads back to 96.
        /// </summary>
        protected override void CreateConvCamModelComp() { 
           base.CreateConvCamModelComp();
           m_tblCamModelComp.Add(5636097, 96);
           m_tblCamModelComp.Add(5636102, 97);
           m_tblCamModelComp.Add(5636103, 98);
           m_tblCamModelComp.Add(5701633, 201);
           m_tblCamModelComp.Add(5701638, 202);
           m_tblCamModelComp.Add(5701639, 203);
           m_tblCamModelComp.Add(5767169, 21);
           m_tblCamModelComp.Add(5767174, 22);
           m_tblCamModelComp.Add(5767175, 52);
           m_tblCamModelComp.Add(5832705, 54);
           m_tblCamModelComp.Add(5832710, 57);
           m_tblCamModelComp.Add(5832711, 59);
           m_tblCamModelComp.Add(5898245, 2);
           m_tblCamModelComp.Add(5963777, 138);
           m_tblCamModelComp.Add(5963781, 139);
    }

        /// <summary>
        /// For models 86 to 89 the interface number follows compression: 1 gives 17, 6 gives 35 and
        /// 7 gives 36; codes 2, 138 and 139 get 67, 64 and 65.
        /// </summary>
        protected override void CreateConvCamIfNo() { 
           base.CreateConvCamIfNo();
           m_tblCamIfNo.Add(96, 17);
           m_tblCamIfNo.Add(97, 35);
           m_tblCamIfNo.Add(98, 36);
           m_tblCamIfNo.Add(201, 17);
           m_tblCamIfNo.Add(202, 35);
           m_tblCamIfNo.Add(203, 36);
           m_tblCamIfNo.Add(21, 17);
           m_tblCamIfNo.Add(22, 35);
           m_tblCamIfNo.Add(52, 36);
           m_tblCamIfNo.Add(54, 17);
           m_tblCamIfNo.Add(57, 35);
           m_tblCamIfNo.Add(59, 36);
           m_tblCamIfNo.Add(2, 67);
           m_tblCamIfNo.Add(138, 64);
           m_tblCamIfNo.Add(139, 65);
   }
        /// <summary>
        /// Codes for models 86 to 89 get maker 0; codes 2, 138 and 139, which belong to models 90
        /// and 91, get maker 1.
        /// </summary>
        protected override void CreateConvCamMaker() { 
           base.CreateConvCamMaker();
           m_tblCamMaker.Add(96, 0);
           m_tblCamMaker.Add(97, 0);
           m_tblCamMaker.Add(98, 0);
           m_tblCamMaker.Add(201, 0);
           m_tblCamMaker.Add(202, 0);
           m_tblCamMaker.Add(203, 0);
           m_tblCamMaker.Add(21, 0);
           m_tblCamMaker.Add(22, 0);
           m_tblCamMaker.Add(52, 0);
           m_tblCamMaker.Add(54, 0);
           m_tblCamMaker.Add(57, 0);
           m_tblCamMaker.Add(59, 0);
           m_tblCamMaker.Add(2, 1);
           m_tblCamMaker.Add(138, 1);
           m_tblCamMaker.Add(139, 1);
   }
        protected override void CreateConvCamModel() { 
           base.CreateConvCamModel();
           m_tblCamModel.Add(96, 86);
           m_tblCamModel.Add(97, 86);
           m_tblCamModel.Add(98, 86);
           m_tblCamModel.Add(201, 87);
           m_tblCamModel.Add(202, 87);
           m_tblCamModel.Add(203, 87);
           m_tblCamModel.Add(21, 88);
           m_tblCamModel.Add(22, 88);
           m_tblCamModel.Add(52, 88);
           m_tblCamModel.Add(54, 89);
           m_tblCamModel.Add(57, 89);
           m_tblCamModel.Add(59, 89);
           m_tblCamModel.Add(2, 90);
           m_tblCamModel.Add(138, 91);
           m_tblCamModel.Add(139, 91);
       }
        protected override void CreateConvCamCompress() { 
         base.CreateConvCamCompress();
           m_tblCamCompress.Add(96, 1);
           m_tblCamCompress.Add(97, 6);
           m_tblCamCompress.Add(98, 7);
           m_tblCamCompress.Add(201, 1);
           m_tblCamCompress.Add(202, 6);
           m_tblCamCompress.Add(203, 7);
           m_tblCamCompress.Add(21, 1);
           m_tblCamCompress.Add(22, 6);
           m_tblCamCompress.Add(52, 7);
           m_tblCamCompress.Add(54, 1);
           m_tblCamCompress.Add(57, 6);
           m_tblCamCompress.Add(59, 7);
           m_tblCamCompress.Add(2, 5);
           m_tblCamCompress.Add(138, 1);
           m_tblCamCompress.Add(139, 5);
    }
        protected override void CreateSettableCamNetPort() { 
             base.CreateSettableCamNetPort();
            // The contains check keeps the SetupOnvif key from being added twice when the base has
            // already listed it; only the key matters here, and the value is null.
            if (false == m_tblModelUnsettableCamNetPort.ContainsKey(RecRegstCam.SetupOnvif)) {
                m_tblModelUnsettableCamNetPort.Add(RecRegstCam.SetupOnvif, null);
            }
    }

        protected override int GetOptCamIfNo(ref int[] propOptions) {
            // A nonzero base result is returned at once, and propOptions is left as the base set
            // it.
            int t = base.GetOptCamIfNo(ref propOptions);
            if (0 != t) { return t; }
            List<int> x = new List<int>(); int as1, i;
            as1 = propOptions.Length; i = 0;   if (0 < as1) {  do { x.Add(propOptions[i]);i = i + 1;} while (i < propOptions.Length);}
            // Appends interface numbers in the order GetOptCamNetModelCompress appends codes 96
            // through 139, so the appended parts of the two lists line up entry by entry; the
            // repeated 17, 35 and 36 are kept for that reason.
            x.Add(17);
            x.Add(35);
            x.Add(36);
            x.Add(17);
            x.Add(35);
            x.Add(36);
            x.Add(17);
            x.Add(35);
            x.Add(36);
            x.Add(17);
            x.Add(35);
            x.Add(36);
            x.Add(67);
            x.Add(64);
            x.Add(65);
            // Hands back a new array in place of the caller's, rather than modifying the original.
            propOptions = x.ToArray();
            return 0;
        }

        protected override int GetOptCamNetModelCompress(ref int[] propOptions) {
            int t = base.GetOptCamNetModelCompress(ref propOptions);
            if (0 != t) { return t; }

            List<int> x = new List<int>(); int as1, i;
            as1 = propOptions.Length; i = 0;   if (0 < as1) {  do { x.Add(propOptions[i]);i = i + 1;} while (i < propOptions.Length);}
            // The same fifteen codes the conversion tables add, in the order they appear there.
            x.Add(96);
            x.Add(97);
            x.Add(98);
            x.Add(201);
            x.Add(202);
            x.Add(203);
            x.Add(21);
            x.Add(22);
            x.Add(52);
            x.Add(54);
            x.Add(57);
            x.Add(59);
            x.Add(2);
            x.Add(138);
            x.Add(139);
            propOptions = x.ToArray();
            return 0;
        }

        protected int GetValCamNetRate(int index, ref int value) {
            // The index must be 0 to 63, and no check is made here; the value comes straight from
            // the camera slot.
            value = CameraOnvifUnits[index].Rate;
            return 0;
        }

        protected int GetValCamNetResolve(int index, ref int value) {
            value = CameraOnvifUnits[index].Resolve;
            return 0;
        }

        protected int GetValCamNetQuality(int index, ref int value) {
            value = CameraOnvifUnits[index].Quality;
            return 0;
        }

        protected int GetValMntDiskHourMeterV32(ref int value) {
            value = m_mainHourMeterWarnV32;
            return 0;
        }

        /// <summary>
        /// Stores the value without calling ChkValCamNetRate, and in an unchecked context the
        /// ushort cast keeps only the low 16 bits, so 70000 becomes 4464; the largest offered rate,
        /// 30000, fits.
        /// </summary>
        protected int SetValCamNetRate(int index, int value) {
            CameraOnvifUnits[index].Rate = (ushort)value;
            return 0;
        }

        /// <summary>
        /// In an unchecked context the byte cast keeps the low 8 bits, so 256 stores 0; the offered
        /// resolve values 0 to 2 fit.
        /// </summary>
        protected int SetValCamNetResolve(int index, int value) {
            CameraOnvifUnits[index].Resolve = (byte)value;
            return 0;
        }

        protected int SetValCamNetQuality(int index, int value) {
            CameraOnvifUnits[index].Quality = (byte)value;
            return 0;
        }

        /// <summary>
        /// The same byte truncation applies here; the offered values 0 to 5 fit.
        /// </summary>
        protected int SetValMntDiskHourMeterV32(int value) {
            m_mainHourMeterWarnV32 = (byte)value;
            return 0;
        }

        /// <summary>
        /// Validation depends only on the list tied to the id, since no camera index reaches the
        /// checker.
        /// </summary>
        protected int ChkValCamNetRate(int value) {
            return CheckOption(432, value);
        }

        protected int ChkValCamNetResolve(int value) {
            return CheckOption(433, value);
        }

        protected int ChkValCamNetQuality(int value) {
            return CheckOption(435, value);
        }

        protected int ChkValMntDiskHourMeterV32(int value) {
            return CheckOption(436, value);
        }

        protected int GetOptCamNetRate(ref int[] propOptions) {
            // Allowed rate values are stored as-is in NwCameraOnvif.Rate; the trailing comma adds
            // no element, so there are seven.
            int[] val = new int[] { 100, 200, 300, 500, 1000, 1500, 30000, };
            propOptions = val;
            return 0;
        }

        protected int GetOptCamNetResolve(ref int[] propOptions) {
            // Only 0, 1 and 2 are offered, although labels exist for all eight RecResolve values.
            int[] val = new int[] { (int)RecResolve.SetupQVGA, (int)RecResolve.SetupVGA, (int)RecResolve.SetupSXVGA, };
            propOptions = val;
            return 0;
        }

        protected int GetOptCamNetQuality(ref int[] propOptions) {
            // Offers 1, 2 and 3, leaving out XF and EX even though the 435 string table labels
            // them.
            int[] val = new int[] { (int)RecQuality.SF, (int)RecQuality.FQ, (int)RecQuality.NQ, };
            propOptions = val;
            return 0;
        }

        protected int GetOptMntDiskHourMeterV32(ref int[] propOptions) {
            // All six hour meter values, 0 to 5, are offered.
            int[] val = new int[]{ (int)RecHourMeterV32.SetupOff, (int)RecHourMeterV32.Setup1000h, (int)RecHourMeterV32.Setup2000h,
             (int)RecHourMeterV32.Setup3000h, (int)RecHourMeterV32.Setup4000h, (int)RecHourMeterV32.Setup5000h, };
            propOptions = val;
            return 0;
        }
    }
}
