/*
 * Collects the parameter entries whose Assortment is 11 into UserDriverParameters, taking them
 * from an XML parameter file, from the factory settings, or from the driver, and can copy such
 * entries back into the system parameter data. LoadFormFile deserializes a SystemParameterDt and
 * keeps the matching entries. LoadFormDriver first fills the list from factory settings, then
 * refreshes each value from the device: entry by entry on DSP hardware below 1.41, in one batch
 * otherwise. UserToDevelop, allowed only for the Developer user, rebuilds system entries from
 * factory clones that carry the supplied values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.IO;

namespace ServoDriverRS232
{
    /// <summary>
    ///  用户的试运行页面：驱动器信息表格
    /// </summary>
    public class UserVersionDriverInformationParameters
    {
        #region 属性
        public List<ParameterEntry> UserDriverParameters
        {
            get;
            set;
        }
        #endregion

        public UserVersionDriverInformationParameters()
        {
            UserDriverParameters = new List<ParameterEntry>();
        }

        /// <summary>
        /// Returns false when the file yields no Assortment 11 entries, or when any exception
        /// occurs, which is logged as a warning; because the list is cleared first, a failure can
        /// leave it empty or partly filled.
        /// </summary>
        public bool LoadFormFile(string fileName)
        {
            try
            {
                //打开文件
                UserDriverParameters.Clear();
                XmlSerializer ser = new XmlSerializer(typeof(SystemParameterDt));
                // ParameterManager.LoadFromFile still holds the file open for writing when it calls this.
                using (FileStream fstream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    // A root that is not a SystemParameterDt gives null here, so the next line
                    // throws and control ends in the catch block.
                    SystemParameterDt sysParaData = ser.Deserialize(fstream) as SystemParameterDt;
                    foreach (var item in sysParaData.ParameterEntries)
                    {
                        if (item.Assortment == 11)
                        {
                            UserDriverParameters.Add(item);
                        }
                    }
                }
                if (UserDriverParameters.Count == 0)
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                LogManager.WriteLog(LogLevel.Warning, "ParameterManager.LoadFromFile", Properties.Resources.ParametricContrastResultsForm_LoadFile + fileName + e.Message);
                return false;
            }
            return true;
        }
        

        /// <summary>
        /// Fills the caller's list with the factory entries of Assortment 11 themselves, not
        /// clones, so edits made through the list reach the factory data; returns false when there
        /// are none.
        /// </summary>
        public bool LoadFormFactorySetting(List<ParameterEntry> peList)
        {
            // Earlier content of peList is discarded even when no entry matches.
            peList.Clear();
            foreach (var item in Kernel.Instance.ParameterManager.FactorySettingParameter.ParameterEntries)
            {
                if (item.Assortment == 11)
                {
                    peList.Add(item);
                }
            }
            if (peList.Count == 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The factory-load result is not checked: with no Assortment 11 entries, the per-entry
        /// branch loops over an empty list and returns true.
        /// </summary>
        public bool LoadFormDriver()
        {
            //1.读取FactorySetting
            LoadFormFactorySetting(UserDriverParameters);
            //2.读取Driver
            if (AppVersion.HardVer == AppVersion.HardVersion.Dsp_1_41_Below)
            {
                // Older DSP hardware reads one value per entry and stops at the first failure, so
                // entries read before it keep their new values.
                foreach (ParameterEntry item in UserDriverParameters)
                {
                    // 从驱动器读取参数失败
                    if (!item.ReceiveValue())
                    {
                        return false;
                    }
                }
                return true;
            }
            // Newer hardware reads all values in one call, given an array that refers to the same
            // entries.
            return ParameterCommunication.ReceiveAllParameterValue(UserDriverParameters.ToArray());
        }

        /// <summary>
        /// True only when at least one Assortment 11 entry exists and every such entry is named
        /// "内部使用"; for example, two such entries with one named differently give false.
        /// </summary>
        public bool IsUserDriverMessage(List<ParameterEntry> parameterList)
        {
            if (parameterList.Count == 0)
            {
                return false;
            }
            if (parameterList.FindAll(d => d.Assortment == 11).Count == 0)
            {
                return false;
            }
            foreach (ParameterEntry item in parameterList.FindAll(d => d.Assortment == 11))
            {
                if (item.ParameterName != "内部使用")
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Needs the Developer user and at least one Assortment 11 entry in peList before system
        /// entries are replaced; returns true once SetParameterValue has run.
        /// </summary>
        public bool UserToDevelop(List<ParameterEntry> peList)
        {
            if (Kernel.Instance.User != Permission.Developer)
            {
                return false;
            }
            if (peList.Count == 0)
            {
                return false;
            }
            if (peList.FindAll(d => d.Assortment == 11).Count == 0)
            {
                return false;
            }
            SetParameterValue(peList);
            return true;
        }

        private void SetParameterValue(List<ParameterEntry> peList)
        {
            if (peList.Count == 0)
            {
                return;
            }
            // The loop covers No 0 up to the factory Assortment 11 count minus one, so those
            // entries must be numbered from 0 upward; for example, three factory entries cover No
            // 0, 1 and 2.
            int count = Kernel.Instance.ParameterManager.FactorySettingParameter.ParameterEntries.FindAll(d => d.Assortment == 11).Count;
            ParameterEntry oldPe;
            ParameterEntry newPe;
            for (int i = 0; i < count; i++)
            {
                oldPe = Kernel.Instance.ParameterManager.SystemParameterData.ParameterEntries.Find(d => d.Assortment == 11 && d.No == i);
                // A clone is taken so the factory entry is not changed; if no factory entry has
                // this No, Find returns null and the Clone call throws.
                newPe = (ParameterEntry)Kernel.Instance.ParameterManager.FactorySettingParameter.ParameterEntries.Find(d => d.Assortment == 11 && d.No == i).Clone();
                // A No that is absent from peList is skipped, and the system entry for it stays as
                // it was.
                ParameterEntry srcPe = peList.Find(d => d.Assortment == 11 && d.No == i);
                if (srcPe == null)
                {
                    continue;
                }
                // Only Value comes from the caller; every other field comes from the factory
                // entry.
                newPe.Value = srcPe.Value;
                // Each replaced entry is removed and its clone appended, so replaced entries move
                // to the end of the list; when no system entry matched, Remove(null) changes
                // nothing and the clone is simply added.
                Kernel.Instance.ParameterManager.SystemParameterData.ParameterEntries.Remove(oldPe);
                Kernel.Instance.ParameterManager.SystemParameterData.ParameterEntries.Add(newPe);
            }
        }
    }
}
