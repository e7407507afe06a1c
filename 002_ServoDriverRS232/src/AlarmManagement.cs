/*
 * Ties the runtime alarm manager and the alarm history manager to the shared alarm catalogue. The
 * constructor loads the catalogue before creating the two managers. Update refreshes runtime
 * alarms and then the history, and the clear methods send clear requests to the drive.
 */
using System.Collections.Generic;

namespace ServoDriverRS232
{
    /// <summary>
    /// 报警管理器，将驱动器报警历史和运行时报警根据报警数据库资料对应。
    /// </summary>
    public class AlarmManagement
    {
        /// <summary>
        /// 运行时报警管理器
        /// </summary>
        public AlarmRuntime AlarmRuntime;

        /// <summary>
        /// 报警历史
        /// </summary>
        public AlarmHistory AlarmHistory;
        /// <summary>
        /// 报警数据库资料
        /// </summary>
        public List<AlarmDetails> AlarmDataBase;
        /// <summary>
        /// 报警管理器
        /// </summary>
        public AlarmManagement()
        {
            // 初始化报警资料库
            AlarmDetailsDatabase.Initialize("AlarmDetailsDatabase.alarm");
            // 初始化运行时报警和历史报警管理器
            AlarmRuntime = new AlarmRuntime();
            AlarmHistory = new AlarmHistory();
            // 关联到报警资料库
            AlarmDataBase = AlarmDetailsDatabase.Database;

        }

        #region "方法"

        /// <summary>
        /// 更新所有的报警
        /// </summary>
        /// <returns>是否成功刷新</returns>
        public bool Update()
        {
            // Short-circuits: when the runtime read fails, the history is not read at all, and the
            // false result does not say which of the two failed.
            if (!AlarmRuntime.Update())
            {
                return false;
            }
            if (!AlarmHistory.Update())
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 清除运行时报警
        /// </summary>
        /// <returns>是否成功清除</returns>
        public bool ClearAlarm()
        {
            RemoveAlarmDataBlock removeAlarmDataBlock = new RemoveAlarmDataBlock();
            // Only the drive-side alarm is cleared; AlarmRuntime.AlarmRecords keeps its record
            // until the next Update reads the new state.
            return removeAlarmDataBlock.Update();
        }

        /// <summary>
        /// 清除报警历史记录
        /// </summary>
        /// <returns>返回是否成功清除</returns>
        public bool ClearHistoryAlarm()
        {
            ClearAlarmHistoryDataBlock clearAlarmHistoryDataBlock = new ClearAlarmHistoryDataBlock();
            bool tmp = clearAlarmHistoryDataBlock.Update();
            // On success the local history is re-read at once, so AlarmHistory.AlarmRecords
            // matches the emptied drive history. The result of that refresh is not part of the
            // return value.
            if (tmp) AlarmHistory.Update();
            return tmp;
        }
        #endregion

    }
}
