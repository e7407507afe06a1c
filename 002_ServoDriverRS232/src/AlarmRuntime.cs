/*
 * Tracks the alarm the drive is currently raising and holds at most one record matched against the
 * alarm catalogue. One AlarmDataBlock is kept for the object's lifetime and re-read on each
 * Update. The record is replaced only when the reported Major/Minor code changes, so its timestamp
 * marks when that alarm was first seen.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ServoDriverRS232
{
    /// <summary>
    /// 运行时报警管理器。
    /// 作用： 读取运行时警报，和报警资料数据库匹配生成警报详细资料
    /// </summary>
    public class AlarmRuntime
    {
        #region "字段"

        /// <summary>
        /// Running record number, post-incremented: the first runtime alarm is numbered 0 and later
        /// ones 1, 2 and so on. It is never reset for the life of this object.
        /// </summary>
        private uint alarmIndex = 0;
        private AlarmDataBlock alarmDataBlock = new AlarmDataBlock();

        #endregion

        /// <summary>
        /// 运行时报警管理器
        /// </summary>
        public AlarmRuntime()
        {
            AlarmRecords = new List<AlarmRecord>();
        }

        #region "属性"
        /// <summary>
        /// 运行时报警列表，目前只有0个或1个。
        /// </summary>
        public List<AlarmRecord> AlarmRecords { get; private set; }
        #endregion

        #region "方法"

        /// <summary>
        /// 刷新运行时报警
        /// </summary>
        /// <returns>
        /// 是否成功刷新
        /// </returns>
        public bool Update()
        {
            if (AlarmRecords == null)
            {
                AlarmRecords = new List<AlarmRecord>();
            }

            if (alarmDataBlock.Update())
            {
                foreach (AlarmRecord record in AlarmRecords)
                {
                    // When the code matches the held record, the method returns without touching
                    // it, so the record keeps its number and timestamp. Example: readings X, X, a
                    // code absent from the catalogue, then X give record 0, record 0 unchanged, an
                    // empty list, then record 1 with a new timestamp.
                    if (record.Major == alarmDataBlock.Major && record.Minor == alarmDataBlock.Minor)
                    {
                        return true;
                    }
                }
                // 查询该报警对应的资料模型
                AlarmDetails alarmDetails = AlarmDetailsDatabase.Database.FirstOrDefault(d => d.Major == alarmDataBlock.Major && d.Minor == alarmDataBlock.Minor);
                // Cleared first: the list never holds more than one runtime alarm, and it empties
                // when the drive reports none (0.0) or a code the catalogue lacks.
                AlarmRecords.Clear();
                // 增加该报警到列表
                if (alarmDetails != null)
                {
                    AlarmRecord alarmRecord = new AlarmRecord();
                    alarmRecord.Major = alarmDataBlock.Major;
                    alarmRecord.Minor = alarmDataBlock.Minor;
                    alarmRecord.AlarmNumber = alarmIndex++;
                    alarmRecord.Timestamp = DateTime.Now;
                    alarmRecord.AlarmDetails = alarmDetails;
                    AlarmRecords.Add(alarmRecord);
                }
                return true;
            }
            // A read failure leaves the current record in place.
            return false;
        }


        /// <summary>
        /// 消除运行时报警
        /// </summary>
        /// <returns>是否成功消除</returns>
        public bool SolveAlarm()
        {
            RemoveAlarmDataBlock removeAlarmDataBlock = new RemoveAlarmDataBlock();
            // Clears the alarm on the drive only; the held record stays until the next Update.
            if (removeAlarmDataBlock.Update())
            {
                return true;
            }
            return false;
        }
        #endregion
    }
}
