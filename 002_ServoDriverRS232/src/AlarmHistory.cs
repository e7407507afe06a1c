/*
 * Keeps a local copy of the drive's alarm history, with each code resolved against the alarm
 * catalogue. Update reads the history block from the drive and compares it entry by entry with the
 * records already held. It rebuilds the list only when they differ. ClearAlarmHistory asks the
 * drive to erase its history and does not touch the local list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ServoDriverRS232
{
    /// <summary>
    /// 报警历史管理器。
    /// </summary>
    public class AlarmHistory
    {
        /// <summary>
        /// 报警历史管理器
        /// </summary>
        public AlarmHistory()
        {
            AlarmRecords = new List<AlarmRecord>();
        }

        #region "属性"

        /// <summary>
        /// 报警历史列表
        /// </summary>
        public List<AlarmRecord> AlarmRecords { get; private set; }
        #endregion

        #region "方法"

        /// <summary>
        /// 刷新报警历史列表
        /// </summary>
        /// <returns>
        /// 成功刷新状态
        /// </returns>
        public bool Update()
        {
            // A fresh block is created on every call, so nothing read earlier carries over between
            // refreshes.
            ReadAlarmHistoryDataBlock readAlarmHistoryDataBlock = new ReadAlarmHistoryDataBlock();

            // 对比数据库，是否有改变
            if (readAlarmHistoryDataBlock.Update())
            {
                if (AlarmRecords == null)
                {
                    AlarmRecords = new List<AlarmRecord>();
                }

                // unchanged becomes true when the count, or any Major/Minor pair at the same
                // position, differs. While it stays false, the existing records and their numbers
                // are kept and the call returns true.
                bool unchanged = false;
                if (readAlarmHistoryDataBlock.History.Length != AlarmRecords.Count)
                {
                    unchanged = true;
                }
                else
                {
                    for (int i = 0; i < readAlarmHistoryDataBlock.History.Length; i++)
                    {
                        if (AlarmRecords[i].Major != readAlarmHistoryDataBlock.History[i].Major || AlarmRecords[i].Minor != readAlarmHistoryDataBlock.History[i].Minor)
                        {
                            unchanged = true;
                            break;
                        }
                    }
                }
                if (!unchanged)
                {
                    return true;
                }

                // 生成报警信息列表
                AlarmRecords.Clear();
                // Numbers start at 1 and count only codes found in the catalogue: a history of
                // [known, unknown, known] yields two records numbered 1 and 2. Unknown codes are
                // left out, so the record count then differs from the history length, and such a
                // history is rebuilt on every Update.
                uint alarmNumber = 0;
                foreach (AlarmHistoryNumber alarm in readAlarmHistoryDataBlock.History)
                {
                    // 查询报警数据库
                    AlarmDetails alarmDetails = AlarmDetailsDatabase.Database.FirstOrDefault(d => d.Major == alarm.Major && d.Minor == alarm.Minor);
                    if (alarmDetails != null)
                    {
                        alarmNumber++;
                        AlarmRecord alarmRecord = new AlarmRecord();
                        alarmRecord.Major = alarm.Major;
                        alarmRecord.Minor = alarm.Minor;
                        alarmRecord.AlarmNumber = alarmNumber;
                        alarmRecord.AlarmDetails = alarmDetails;
                        AlarmRecords.Add(alarmRecord);
                    }
                }
                return true;
            }
            // A read failure leaves AlarmRecords as it was.
            return false;
        }

        /// <summary>
        /// 清空报警历史
        /// </summary>
        /// <returns>是否成功清空</returns>
        public bool ClearAlarmHistory()
        {
            ClearAlarmHistoryDataBlock clearAlarmHistoryDataBlock = new ClearAlarmHistoryDataBlock();
            if (clearAlarmHistoryDataBlock.Update())
            {
                return true;
            }
            return false;
        }
        #endregion
    }
}
