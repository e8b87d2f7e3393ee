/*
 * Implements the setup-file format of its parent, DataFileCtrlHd600v10x, and changes only the
 * per-camera schedule section. It reports its own model number and property set. On load, each
 * camera record in the schedule buffer is checked field by field with CheckValue and copied into
 * propRec with SetValue, stopping at the first rejected value. On save, the parent's writer fills
 * the buffer first, and this class then rewrites each camera's maximum recording rate in place, so
 * the base call must come before the overwrite.
 */
using System;

using Lorvolin.Bus.AdminConsole.AcDocument;

using unsigned = System.UInt32;

namespace Lorvolin.Bus.AdminConsole.AcFileIO
{
    /// <summary>
    /// HD-700 v1.05 のデータメンテを処理します。
    /// (PE1500, PJ1500 も同じ形式なので使用します)
    /// </summary>
    public class DataFileCtrlHd700v10x : DataFileCtrlHd600v10x
    {
        #region protected virtual
        /// <summary>
        /// Ndrモデル番号を取得します
        /// </summary>
        protected override int NdrModelNo
        {
            // Reports the Hd700V10x model number instead of the one the parent reports.
            get
            {
                return (int)DataFileNd4.NdrModelType.Hd700V10x;
            }
        }

        /// <summary>
        /// RecPropertiesHd700v10x
        /// </summary>
        /// <returns>RecPropertiesHd700v10x</returns>
        protected override RecProperties CreateRecProperties()
        {
            // Returns a new RecPropertiesHd700v10x on every call.
            return new RecPropertiesHd700v10x();
        }

        /// <summary>
        /// スケジュール情報
        /// </summary>
        /// <param name="sch">load data buffer</param>
        /// <param name="propRec">DataFileNetwork property</param>
        /// <returns>success or false (3000 normal 3x32 setting error)</returns>
        protected override unsafe int LoadSchedule(
            DataFileHd600v10x.S_SETUP_SCHEDULEREC* sch,
            RecProperties propRec)
        {
            // The loop bounds come from the lengths of two property arrays, not from the file:
            // cameraCount from SetupCameraCount and scheduleCount from SetupCameraScheduleCount.
            int count;
            int cameraCount = 0;
            int scheduleCount = 0;
            {
                // temp is reset to 0 before each GetArrayLength call, so a call that leaves it
                // unchanged gives a count of 0 and not the previous length; with 0 cameras the
                // loop is skipped and the method returns normal.
                int temp = 0;
                propRec.GetArrayLength((int)PropertyIndexHd600v10x.SetupCameraCount, ref temp);
                cameraCount = temp;

                temp = 0;
                propRec.GetArrayLength((int)PropertyIndexHd600v10x.SetupCameraScheduleCount, ref temp);
                scheduleCount = temp;
            }

            // Each camera is finished before the next one starts; a rejected value returns at
            // once, and the values already set for earlier cameras and fields stay in propRec.
            for (count = 0; count < cameraCount; count++)
            {
                // wschedule and wscheduleEv both point at CamSchedule0. They are two views of the
                // same schedule bytes, and each one advances by the size of its own struct.
                // A program's record is where HD600's SaveSchedule (which this class's save calls) writes
                // it: 864 + n*260 bytes on (resolution, maximum rate, then its camera entries).
                DataFileHd600v10x.S_SETUP_SCHEDULEREC* wcamera = (DataFileHd600v10x.S_SETUP_SCHEDULEREC*)((Byte*)sch + 864 + count * 260);
                DataFileHd600v10x.S_SETUP_SCHEDULEREC* wschedule = (DataFileHd600v10x.S_SETUP_SCHEDULEREC*)&(wcamera->CamSchedule0);
                DataFileHd600v10x.S_SETUP_SCHEDULEREC2* wscheduleEv = (DataFileHd600v10x.S_SETUP_SCHEDULEREC2*)&(wcamera->CamSchedule0);
                int index;

                // Resolution is checked and stored first because every later rate check takes
                // wcamera->Resolution as an argument; the rate checks also take MaxRecRate, which
                // is checked next.
                if (0 != propRec.CheckValue((int)PropertyIndexHd600v10x.SetupCameraResolution, wcamera->Resolution))
                {
                    AppLog.Write(string.Format("SchCamResolution Error!:{0:D} [{1:D}]0x{2:X2}", 79, count, wcamera->Resolution));
                    return AppErr.ERR_SETUP_FILE_INVALID_SETTING;
                }
                propRec.SetValue((int)PropertyIndexHd600v10x.SetupCameraResolution, count, wcamera->Resolution);

                // CheckValue receives the resolution together with the rate, so whether a given
                // maximum rate is allowed depends on the camera's resolution.
                if (0 != propRec.CheckValue((int)PropertyIndexHd600v10x.SetupCameraMaxRecRate, wcamera->Resolution, wcamera->MaxRecRate))
                {
                    AppLog.Write(string.Format("SchCamMaxRecRate Error!:{0:D} [{1:D}]0x{2:X2}", 88, count, wcamera->MaxRecRate));
                    return AppErr.ERR_SETUP_FILE_INVALID_SETTING;
                }
                propRec.SetValue((int)PropertyIndexHd600v10x.SetupCameraMaxRecRate, count, wcamera->MaxRecRate);

                // Walks scheduleCount consecutive entries for this camera; index is the second key
                // in every SetValue, so entry n of camera c is stored at [c][n].
                for (index = 0; index < scheduleCount; index++)
                {
                    // Quality values are checked on their own, while each rate field (manual,
                    // schedule, event pre and post) is checked against this camera's resolution
                    // and maximum rate.
                    if (0 != propRec.CheckValue((int)PropertyIndexHd600v10x.SetupCamScheduleQualityManual, wschedule->QualityManual))
                    {
                        AppLog.Write(string.Format("SchCamManualQuality Error!:{0:D} [{1:D}][{2:D}]0x{3:X4}", 100, count, index, wschedule->QualityManual));
                        return AppErr.ERR_SETUP_FILE_INVALID_SETTING;
                    }
                    propRec.SetValue((int)PropertyIndexHd600v10x.SetupCamScheduleQualityManual, count, index, (int)wschedule->QualityManual);

                    if (0 != propRec.CheckValue((int)PropertyIndexHd600v10x.SetupCamScheduleRateManual, wcamera->Resolution, wcamera->MaxRecRate, (int)wschedule->RateManual))
                    {
                        AppLog.Write(string.Format("SchCamManualRate Error!:{0:D} [{1:D}][{2:D}]0x{3:X4}", 109, count, index, wschedule->RateManual));
                        return AppErr.ERR_SETUP_FILE_INVALID_SETTING;
                    }
                    propRec.SetValue((int)PropertyIndexHd600v10x.SetupCamScheduleRateManual, count, index, (int)wschedule->RateManual);

                    if (0 != propRec.CheckValue((int)PropertyIndexHd600v10x.SetupCamScheduleQualitySchedule, wschedule->QualitySchedule))
                    {
                        AppLog.Write(string.Format("SchCamScheduleQuality Error!:{0:D} [{1:D}][{2:D}]0x{3:X4}", 119, count, index, wschedule->QualitySchedule));
                        return AppErr.ERR_SETUP_FILE_INVALID_SETTING;
                    }
                    propRec.SetValue((int)PropertyIndexHd600v10x.SetupCamScheduleQualitySchedule, count, index, (int)wschedule->QualitySchedule);

                    if (0 != propRec.CheckValue((int)PropertyIndexHd600v10x.SetupCamScheduleRateSchedule, wcamera->Resolution, wcamera->MaxRecRate, (int)wschedule->RateSchedule))
                    {
                        AppLog.Write(string.Format("SchCamScheduleRate Error!:{0:D} [{1:D}][{2:D}]0x{3:X4}", 128, count, index, wschedule->RateSchedule));
                        return AppErr.ERR_SETUP_FILE_INVALID_SETTING;
                    }
                    propRec.SetValue((int)PropertyIndexHd600v10x.SetupCamScheduleRateSchedule, count, index, (int)wschedule->RateSchedule);

                    // From here the fields come from wscheduleEv; the pre and post times are
                    // checked on their own, and the pre and post rates are checked against
                    // resolution and maximum rate.
                    if (0 != propRec.CheckValue((int)PropertyIndexHd600v10x.SetupCamEvtPreQuality, wscheduleEv->PreQuality))
                    {
                        AppLog.Write(string.Format("SchCamEvtPreQuality Error!:{0:D} [{1:D}][{2:D}]0x{3:X4}", 137, count, index, wscheduleEv->PreQuality));
                        return AppErr.ERR_SETUP_FILE_INVALID_SETTING;
                    }
                    propRec.SetValue((int)PropertyIndexHd600v10x.SetupCamEvtPreQuality, count, index, wscheduleEv->PreQuality);

                    if (0 != propRec.CheckValue((int)PropertyIndexHd600v10x.SetupCamEvtPreRate, wcamera->Resolution, wcamera->MaxRecRate, wscheduleEv->PreRate))
                    {
                        AppLog.Write(string.Format("SchCamEvtPreRate Error!:{0:D} [{1:D}][{2:D}]0x{3:X4}", 146, count, index, wscheduleEv->PreRate));
                        return AppErr.ERR_SETUP_FILE_INVALID_SETTING;
                    }
                    propRec.SetValue((int)PropertyIndexHd600v10x.SetupCamEvtPreRate, count, index, wscheduleEv->PreRate);

                    if (0 != propRec.CheckValue((int)PropertyIndexHd600v10x.SetupCamEvtPreTime, wscheduleEv->PreTime))
                    {
                        AppLog.Write(string.Format("SchCamEvtPreTime Error!:{0:D} [{1:D}][{2:D}]0x{3:X2}", 155, count, index, wscheduleEv->PreTime));
                        return AppErr.ERR_SETUP_FILE_INVALID_SETTING;
                    }
                    propRec.SetValue((int)PropertyIndexHd600v10x.SetupCamEvtPreTime, count, index, wscheduleEv->PreTime);

                    if (0 != propRec.CheckValue((int)PropertyIndexHd600v10x.SetupCamEvtPostRate, wcamera->Resolution, wcamera->MaxRecRate, wscheduleEv->PostRate))
                    {
                        AppLog.Write(string.Format("SchCamEvtPostRate Error!:{0:D} [{1:D}][{2:D}]0x{3:X4}", 165, count, index, wscheduleEv->PostRate));
                        return AppErr.ERR_SETUP_FILE_INVALID_SETTING;
                    }
                    propRec.SetValue((int)PropertyIndexHd600v10x.SetupCamEvtPostRate, count, index, wscheduleEv->PostRate);

                    if (0 != propRec.CheckValue((int)PropertyIndexHd600v10x.SetupCamEvtPostTime, wscheduleEv->PostTime))
                    {
                        AppLog.Write(string.Format("SchCamEvtPostTime Error!:{0:D} [{1:D}][{2:D}]0x{3:X2}", 174, count, index, wscheduleEv->PostTime));
                        return AppErr.ERR_SETUP_FILE_INVALID_SETTING;
                    }
                    propRec.SetValue((int)PropertyIndexHd600v10x.SetupCamEvtPostTime, count, index, wscheduleEv->PostTime);

                    // Both pointers step one entry only after all nine fields pass; the next
                    // camera recomputes them from its own 260-byte offset, so they are not carried
                    // across cameras.
                    wschedule++;
                    wscheduleEv++;
                }
            }

            // Reached only when every camera and every schedule entry passed its check.
            return AppErr.ERR_SETUP_FILE_NORMAL;
        }
        #endregion

        #region protected - override
        /// <summary>
        /// Saves as binary file.
        /// </summary>
        /// <param name="propRec">DataFileNetwork property</param>
        /// <param name="strFileName">file name</param>
        /// <returns>SetupMenuDll definition</returns>
        protected override int SaveBin(RecProperties propRec, string strFileName)
        {
            // Passes the base result straight through: a failure code comes back unchanged, and
            // success returns ERR_SETUP_FILE_NORMAL.
            int rc = base.SaveBin(propRec, strFileName);
            if (AppErr.ERR_SETUP_FILE_NORMAL != rc)
            {
                return rc;
            }
            return AppErr.ERR_SETUP_FILE_NORMAL;
        }

        /// <summary>
        /// スケジュール情報
        /// </summary>
        /// <param name="propRec">DataFileNetwork property</param>
        /// <param name="sch">save data buffer</param>
        /// <returns>success or false (3000 normal 3x32 setting error)</returns>
        protected override unsafe int SaveSchedule(RecProperties propRec, DataFileHd600v10x.S_SETUP_SCHEDULEREC* sch)
        {
            // The base writer must run first; the loop below overwrites one field in camera
            // records it has already filled, and a base failure returns before anything is
            // overwritten.
            int ret = base.SaveSchedule(propRec, sch);
            if (AppErr.ERR_SETUP_FILE_NORMAL != ret)
            {
                return ret;
            }

            int count;
            DataFileHd600v10x.S_SETUP_SCHEDULEREC* wcamera = sch;
            int resLanArrayLen1 = 0;
            // The camera count comes from the same SetupCameraCount array length that LoadSchedule
            // uses, so loading and saving visit the same records.
            propRec.GetArrayLength((int)PropertyIndexHd600v10x.SetupCameraCount, ref resLanArrayLen1);
            int dataInt = 0;
            for (count = 0; count < resLanArrayLen1; count++)
            {
                propRec.GetValue((int)PropertyIndexHd600v10x.SetupCameraMaxRecRate, count, ref dataInt);
                // Uses the same offset rule as LoadSchedule: camera 2, for example, starts at 864
                // + 2 * 260 = 1384 bytes from sch.
                wcamera = (DataFileHd600v10x.S_SETUP_SCHEDULEREC*)((Byte*)sch + 864 + count * 260);
                // The stored int is narrowed to a signed byte, which keeps only its low 8 bits: 30
                // is stored as 30, while 200 would read back as -56.
                wcamera->MaxRecRate = (sbyte)dataInt;
            }

            // Returns normal once every camera's rate has been written.
            return AppErr.ERR_SETUP_FILE_NORMAL;
        }
        #endregion
    }

}
