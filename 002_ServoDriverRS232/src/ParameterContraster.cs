/*
 * Builds two parameter lists, from an XML file, from the drive, from factory defaults, or from the
 * current session, and compares them entry by entry. Entries are matched on assortment and number.
 * ParameterContraster walks the first list, looks up each partner in the second list, and records
 * added or changed entries as ParameterContrastResult objects plus a text summary. It removes each
 * matched partner from the second list as it goes, so whatever remains afterwards is reported as
 * deleted. ParameterData flattens one result into a row, and ParameterDataComparer orders rows by
 * assortment and then number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Windows.Forms;



namespace ServoDriverRS232
{
    /// <summary>
    /// 参数对比结果对象
    /// </summary>
    public class ParameterContrastResult
    { 
        /// <summary>
        /// Both entries start non-null. Added and deleted results only set ParameterOld, and
        /// SetParameterData still reads ParameterNew's fields.
        /// </summary>
        public ParameterContrastResult()
        { 
            ParameterOld = new ParameterEntry();
            ParameterNew = new ParameterEntry();
            ParameterChangeLabel = String.Empty;
            ParameterChangeState=String.Empty ;
        }
        /// <summary>
        /// 原始参数对象(导入文件内的对象)
        /// </summary>
        public ParameterEntry ParameterOld { get; set; }

        /// <summary>
        /// 修改后参数对象(伺服的本地参数-->供主机与导入文件进行对比的对象)
        /// </summary>
        public ParameterEntry ParameterNew { get; set; }

        /// <summary>
        /// 参数修改标签:新插入参数，删掉参数，参数修改
        /// </summary>
        public String ParameterChangeLabel { get;set;}

        /// <summary>
        /// 参数修改状态:如序号，原参数名 <--> 伺服本地参数名等
        /// </summary>
        public String ParameterChangeState { get; set; }
    }

    /// <summary>
    /// The caller fills ParameterGroupsOne and ParameterGroupsTwo, using the Load and Receive
    /// methods below, and then calls ParameterContraster. That call empties ParameterGroupsTwo.
    /// </summary>
    public class ParameterContrast
    {
        //默认构造
        public ParameterContrast()
        {
            ParameterGroupsOne = new List<ParameterEntry>();
            ParameterGroupsTwo = new List<ParameterEntry>();
            ContrastResults = new List<ParameterContrastResult>();
            // Text summary built up by ParameterContraster, with each entry followed by a blank
            // line.
            ParameterVariations = String.Empty;
            SelectOptionOne = String.Empty;
            SelectOptionTwo = String.Empty;
        }

        /// <summary>
        /// 选项一中参数列表
        /// </summary>
        public List<ParameterEntry> ParameterGroupsOne { get; set; }

        /// <summary>
        /// 选项二中参数列表
        /// </summary>
        public List<ParameterEntry> ParameterGroupsTwo { get; set; }

        /// <summary>
        /// 对比后输出结果表
        /// </summary>
        public List<ParameterContrastResult> ContrastResults {get;set;}

        /// <summary>
        /// 参数变化说明:String
        /// </summary>
        public String ParameterVariations { get; set; }

        /// <summary>
        /// 选项一来源:从文件读入?寄存器读入?出厂默认读入?从用户调试界面输入？
        /// </summary>
        public String SelectOptionOne { get; set; }

        /// <summary>
        /// 选项二来源:同上
        /// </summary>
        public String SelectOptionTwo { get; set; }

        /// <summary>
        /// 参数来自文件
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="ParameterList"></param>
        /// <returns></returns>
        public bool LoadFromFile(String fileName, List<ParameterEntry> ParameterList)
        {
            try
            {
                // The reader prohibits DTDs and has no resolver. A document that contains a DTD
                // therefore throws, which the catch below turns into false, and no external
                // resources are loaded.
                XmlSerializer xs = new XmlSerializer(typeof(SystemParameterDt));
                using (System.IO.FileStream fs = new System.IO.FileStream(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                using (System.Xml.XmlReader reader = System.Xml.XmlReader.Create(fs, new System.Xml.XmlReaderSettings { DtdProcessing = System.Xml.DtdProcessing.Prohibit, XmlResolver = null }))
                {
                    SystemParameterDt dt = xs.Deserialize(reader) as SystemParameterDt;

                    List<ParameterEntry> pel = new List<ParameterEntry>();
                    foreach (ParameterEntry pe in dt.ParameterEntries)
                    {
                        // The visibility rules: SpecialUser entries only for the Developer
                        // permission, and DisplayDisable or Unused entries for nobody. Unlike the
                        // factory path, there is no exception for assortment 10 and no
                        // hardware-family filter here.
                        bool needAdd = true;

                        if (pe.AttrIsValid(ParameterEntry.ParameterAttrBit.SpecialUser) &&
                                        Kernel.Instance.User != Permission.Developer)
                        {
                            needAdd = false;
                        }

                        if (pe.AttrIsValid(ParameterEntry.ParameterAttrBit.DisplayDisable) ||
                            pe.AttrIsValid(ParameterEntry.ParameterAttrBit.Unused))
                        {
                            needAdd = false;
                        }

                        if (needAdd)
                        {
                            pel.Add(pe);
                        }
                        ParameterList.Clear();
                        foreach (ParameterEntry pEntry in pel)
                        {
                            ParameterList.Add(pEntry);
                        }
                    }
                    return true;
                }
            }
            catch (Exception ex)
            {
                // Every exception lands here: a missing file, unreadable XML, or a deserialised
                // object that is not a SystemParameterDt. The file name and message are logged as
                // a warning, and false is returned.
                LogManager.WriteLog(LogLevel.Warning, "ParameterContrast.FromFile", Properties.Resources.ParametricContrastResultsForm_LoadFile + fileName + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 从伺服本地寄存器接收参数
        /// </summary>
        /// <param name="ParameterListReceive"></param>
        /// <returns></returns>
        public bool Receive(List<ParameterEntry> ParameterListReceive)
        {
            // The key set comes from the filtered factory table, and then each entry's value is
            // read from the drive. The result is the bulk receive's result, so a failed read can
            // leave some entries holding factory data.
            LoadFormFactorySetting(ParameterListReceive);

            return ParameterCommunication.ReceiveAllParameterValue(ParameterListReceive.ToArray());
        }

        /// <summary>
        /// 从出厂设置接收参数
        /// </summary>
        /// <returns></returns>
        public bool LoadFactorySetting(List<ParameterEntry> ParameterListLoadFactor)
        {
            // Same key set as Receive, but the values come from the parameter manager's
            // default-value read instead of the live registers.
            LoadFormFactorySetting(ParameterListLoadFactor);
            return Kernel.Instance.ParameterManager.ReceiveDef(ParameterListLoadFactor);
        }

        /// <summary>
        /// 加载出厂设置参数表
        /// </summary>
        /// <param name="ParameterListLoadFactory"></param>
        public void LoadFormFactorySetting(List<ParameterEntry> ParameterListLoadFactory)
        {
            // The target list is always replaced, never merged.
            ParameterListLoadFactory.Clear();

            foreach (ParameterEntry pe in Kernel.Instance.ParameterManager.FactorySettingParameter.ParameterEntries)
            {
                bool needAdd = true;

                // SpecialUser entries are hidden from non-developers except in assortment 10.
                // DisplayDisable and Unused entries are always hidden.
                if (pe.AttrIsValid(ParameterEntry.ParameterAttrBit.SpecialUser) &&
                                                    Kernel.Instance.User != Permission.Developer &&
                                                    pe.Assortment != 10)
                {
                    needAdd = false;
                }

                if (pe.AttrIsValid(ParameterEntry.ParameterAttrBit.DisplayDisable) ||
                                pe.AttrIsValid(ParameterEntry.ParameterAttrBit.Unused))
                {
                    needAdd = false;
                }

                // 添加筛选功能便于软件发布一次版本即可
                if (AppVersion.HardVer == AppVersion.HardVersion.Dsp_1_41_Below)
                {
                    if ((pe.Assortment > 7 && pe.Assortment != 10) ||
                    (pe.Assortment == 6 && pe.No > 39))
                        needAdd = false;
                }


                if (needAdd)
                {
                    // Each accepted factory entry is added as a clone.
                    ParameterEntry pEntry = (ParameterEntry)pe.Clone();
                  
                    ParameterListLoadFactory.Add(pEntry);
                }
            }
        }

        /// <summary>
        /// 参数来自用户调试界面
        /// </summary>
        /// <returns></returns>
        public bool LoadFromUser(List<ParameterEntry> ParameterListUser)
        {
            // With an empty session table, false is returned and the target list is left
            // untouched.
            if (Kernel.Instance.ParameterManager.SystemParameterData.ParameterEntries.Count == 0)
            {
                return false;
            }
            ParameterListUser.Clear();
            foreach (ParameterEntry pe in Kernel.Instance.ParameterManager.SystemParameterData.ParameterEntries)
            {
                // The session's own entry objects are added, not clones as in the factory path, so
                // edits to these entries are edits to the session data.
                ParameterListUser.Add(pe);
            }
            return true;
        }

        /// <summary>
        /// 参数对比
        /// </summary>
        public bool ParameterContraster()
        {
            // Both lists must be non-empty. Otherwise nothing is compared, and neither list nor
            // any result changes.
            if (ParameterGroupsOne.Count == 0)
            {
                return false;
            }

            if (ParameterGroupsTwo.Count == 0)
            {
                return false;
            }

         
            // Counts the aspects that differ for the current matched entry. It is reset after each
            // entry that had a difference, so it is zero at the start of every match.
            int iFunctionResult=0;
            
            #region 逐个比较两个参数表参数
            // Read-only entries in the first list are not compared. Their partners are still
            // removed from the second list below, so they are not reported as deleted.
            foreach (ParameterEntry pe in ParameterGroupsOne)
            {
                if (!pe.AttrIsValid(ParameterEntry.ParameterAttrBit.Readonly))
                {
                    ParameterContrastResult pcResult = new ParameterContrastResult();
                    // The match uses assortment and number, and only the first match is taken.
                    ParameterEntry peResult = ParameterGroupsTwo.FirstOrDefault(d => d.Assortment == pe.Assortment && d.No == pe.No);

                        #region 参数没有插入
                        // An entry present only in the first list gets the "added" label, with
                        // only ParameterOld set.
                        if (peResult == null)
                        {
                            pcResult.ParameterOld = pe;
                              
                            pcResult.ParameterChangeLabel = Properties.Resources.LogicParameterContrast_AddParameter;

                            pcResult.ParameterChangeState = Properties.Resources.LogicParameterContrast_ParasOfReParasGroupPara
                                                            + "[" + pe.Assortment.ToString()
                                                            + "|"
                                                            + pe.No.ToString() + "]" + pe.ParameterName;

                            ContrastResults.Add(pcResult);
                            ParameterVariations += Properties.Resources.LogicParameterContrast_ParasOfReParasGroupPara
                                                            + "[" + pe.Assortment.ToString()
                                                            + "|"
                                                            + pe.No.ToString() + "]" + pe.ParameterName + System.Environment.NewLine + System.Environment.NewLine;
                        }
                        #endregion

                        #region 参数已经插入
                        else
                        {
                            // Collects the names of the aspects that changed, joined with "、".
                            // E.g. a name change plus a value change gives name、value.
                            string changeStateString = string.Empty;

                            #region 修改参数名
                            // Each of the four checks below appends one line to
                            // ParameterChangeState and sets the same "modified" label. Every check
                            // stores the first-list entry as ParameterOld and copies the fields it
                            // compared into ParameterNew, so one result can carry several changes.
                            if (pe.ParameterName != peResult.ParameterName)
                            {
                                pcResult.ParameterOld = pe;
                                pcResult.ParameterNew.Value = peResult.Value;
                                pcResult.ParameterNew.ParameterName = peResult.ParameterName;

                                pcResult.ParameterChangeLabel = Properties.Resources.LogicParameterContrast_ParameterModifier;
                                pcResult.ParameterChangeState += Properties.Resources.LogicParameterContrast_Parameter
                                                                    + "[" + pe.Assortment.ToString()
                                                                    + "|"
                                                                    + pe.No.ToString() + "]:" + pe.ParameterName
                                                                    + Properties.Resources.LogicParameterContrast_ParameterNameChange
                                                                    + pe.ParameterName + "<->" + peResult.ParameterName + System.Environment.NewLine;
                                changeStateString += Properties.Resources.LogicParameterContrast_ParameterName;

                                iFunctionResult++;
                            }
                            #endregion

                            #region 参数范围
                            // The ranges are compared as strings. Only Min and Max are copied into
                            // ParameterNew.
                            if (pe.Range != peResult.Range)
                            {
                                pcResult.ParameterOld = pe;
                                pcResult.ParameterNew.Value = peResult.Value;
                                pcResult.ParameterNew.Min = peResult.Min;
                                pcResult.ParameterNew.Max = peResult.Max;

                                pcResult.ParameterChangeLabel = Properties.Resources.LogicParameterContrast_ParameterModifier;
                                pcResult.ParameterChangeState += Properties.Resources.LogicParameterContrast_Parameter
                                                                    + "[" + pe.Assortment.ToString()
                                                                    + "|"
                                                                    + pe.No.ToString() + "]:" + pe.ParameterName
                                                                    + Properties.Resources.LogicParameterContrast_ParameterRangeChange
                                                                    + ":" + pe.Range + "<->" + peResult.Range + System.Environment.NewLine;
                                if (changeStateString != string.Empty)
                                {
                                    changeStateString = changeStateString + "、" + Properties.Resources.LogicParameterContrast_ParameterRange;
                                }
                                else
                                {
                                    changeStateString += Properties.Resources.LogicParameterContrast_ParameterRange;
                                }
                                iFunctionResult++;
                            }
                            #endregion

                            #region 参数属性
                            // The attributes are compared as a whole, so any differing bit counts
                            // as a change.
                            if (pe.Attribute != peResult.Attribute)
                            {
                                pcResult.ParameterOld = pe;
                                pcResult.ParameterNew.Value = peResult.Value;
                                pcResult.ParameterNew.ParameterName = peResult.ParameterName;

                                pcResult.ParameterChangeLabel = Properties.Resources.LogicParameterContrast_ParameterModifier;
                                pcResult.ParameterChangeState += Properties.Resources.LogicParameterContrast_Parameter
                                                                    + "[" + pe.Assortment.ToString()
                                                                    + "|"
                                                                    + pe.No.ToString() + "]:" + pe.ParameterName
                                                                    + Properties.Resources.LogicParameterContrast_ParameterAttributeChange
                                                                    + pe.Attribute + "<->" + peResult.Attribute + System.Environment.NewLine;
                                if (changeStateString != string.Empty)
                                {
                                    changeStateString = changeStateString + "、" + Properties.Resources.LogicParameterContrast_ParameterAttribute;
                                }
                                else
                                {
                                    changeStateString += Properties.Resources.LogicParameterContrast_ParameterAttribute;
                                }
                                iFunctionResult++;
                            }
                            #endregion

                            #region 参数值
                            if (pe.Value != peResult.Value)
                            {
                                pcResult.ParameterOld = pe;
                                pcResult.ParameterNew.Value = peResult.Value;

                                pcResult.ParameterChangeLabel = Properties.Resources.LogicParameterContrast_ParameterModifier;
                                pcResult.ParameterChangeState += Properties.Resources.LogicParameterContrast_Parameter
                                                                    + "[" + pe.Assortment.ToString()
                                                                    + "|"
                                                                    + pe.No.ToString() + "]:" + pe.ParameterName
                                                                    + Properties.Resources.LogicParameterContrast_ParameterValueChange
                                                                    + ":" + pe.Value.ToString()
                                                                    + "<->" + peResult.Value.ToString() + System.Environment.NewLine;
                                if (changeStateString != string.Empty)
                                {
                                    changeStateString = changeStateString + "、" + Properties.Resources.LogicParameterContrast_ParameterValue;
                                }
                                else
                                {
                                    changeStateString += Properties.Resources.LogicParameterContrast_ParameterValue;
                                }
                                iFunctionResult++;
                            }
                            #endregion

                            // A result is kept only when at least one of the four aspects
                            // differed. Identical entries leave no trace.
                            if (iFunctionResult > 0)
                            {
                                ContrastResults.Add(pcResult);

                                ParameterVariations += Properties.Resources.LogicParameterContrast_Parameter
                                                        + "[" + pe.Assortment.ToString()
                                                        + "|"
                                                        + pe.No.ToString() + "]:" + pe.ParameterName
                                                        + changeStateString
                                                        + Properties.Resources.LogicParameterContrast_ChangeOver + System.Environment.NewLine + System.Environment.NewLine;

                                #region 两个参数表中参数有不一致之处直接去掉比较
                                ParameterGroupsTwo.Remove(peResult);
                                iFunctionResult = 0;
                                #endregion
                            }

                            // The partner is removed whether or not it differed. Only entries with
                            // no partner in the first list stay behind.
                            ParameterGroupsTwo.Remove(peResult);
                        }
                        #endregion

                }
                //删掉只读参数，否则会剩余一个只读参数要显示出来
                else
				{
					// The partner is looked up with the same assortment-and-number key as above.
					ParameterEntry peResult = ParameterGroupsTwo.FirstOrDefault(d => d.Assortment == pe.Assortment && d.No == pe.No);
					//若第二个参数表里有就直接去掉，减少无谓的比较量。
                    if (peResult != null)
                    ParameterGroupsTwo.Remove(peResult); 
				}
                    
            }
            #endregion

            #region 删除参数
            // Every leftover entry in the second list is reported as deleted, with that entry
            // stored as ParameterOld. The loop removes the head each time until the list is empty.
            while (ParameterGroupsTwo.Count > 0)
            {
                    ParameterContrastResult pcResult = new ParameterContrastResult();
                    pcResult.ParameterOld = ParameterGroupsTwo[0];
                    pcResult.ParameterChangeLabel = Properties.Resources.LogicParameterContrast_DeleteParameter;
                    pcResult.ParameterChangeState = Properties.Resources.LogicParameterContrast_ParasOfReParasDelPara
                                                    + "[" + ParameterGroupsTwo[0].Assortment.ToString()
                                                    + "|"
                                                    + ParameterGroupsTwo[0].No.ToString() + "]" + ParameterGroupsTwo[0].ParameterName;

                    ContrastResults.Add(pcResult);

                    ParameterVariations += Properties.Resources.LogicParameterContrast_ParasOfReParasDelPara
                                                    + "[" + ParameterGroupsTwo[0].Assortment.ToString()
                                                    + "|"
                                                    + ParameterGroupsTwo[0].No.ToString() + "]" + ParameterGroupsTwo[0].ParameterName + System.Environment.NewLine + System.Environment.NewLine;
                    ParameterGroupsTwo.Remove(ParameterGroupsTwo[0]);
            }
            #endregion

            // The results are appended to whatever ContrastResults and ParameterVariations already
            // held, so a second call on the same instance adds to the first call's output.
            return true;
        }
    }
    
    #region ParameterData类
    /// <summary>
    /// Flat row for display, holding the old and new name, range and value side by side with the
    /// change label and description.
    /// </summary>
    public class ParameterData
    {
        public int Assortment { get; set; }

        public int No { get; set; }

        public String ParameterNameOld { get; set; }

        public String ParameterNameNew { get; set; }

        public String RangeOld { get; set; }

        public String RangeNew { get; set; }

        public int ValueOld { get; set; }

        public int ValueNew { get; set; }

        public String Unit { get; set; }

        public String ParameterChangeLabelNew { get; set; }

        public String ParameterChangeStateNew { get; set; }

        /// <summary>
        /// The key and unit always come from ParameterOld. For added or deleted results, the New
        /// fields hold the values of the default ParameterEntry created by the result's
        /// constructor.
        /// </summary>
        public void SetParameterData(ParameterContrastResult parameterContrastResult)
        {
            Assortment = parameterContrastResult.ParameterOld.Assortment;
            No = parameterContrastResult.ParameterOld.No;
            ParameterNameOld = parameterContrastResult.ParameterOld.ParameterName;
            RangeOld = parameterContrastResult.ParameterOld.Range;
            ValueOld = parameterContrastResult.ParameterOld.Value;
            Unit = parameterContrastResult.ParameterOld.Unit;

            ParameterNameNew = parameterContrastResult.ParameterNew.ParameterName;
            RangeNew = parameterContrastResult.ParameterNew.Range;
            ValueNew = parameterContrastResult.ParameterNew.Value;

            ParameterChangeLabelNew = parameterContrastResult.ParameterChangeLabel;
            ParameterChangeStateNew = parameterContrastResult.ParameterChangeState;
        }
    }
    #endregion

    #region 行的比较器
    /// <summary>
    /// 对行的比较器
    /// </summary>
    public class ParameterDataComparer : IComparer<ParameterData>
    {
        /// <summary>
        /// Nulls sort before everything. After that, rows are ordered by assortment and then by
        /// number. E.g. (2,5) precedes (2,9), and (3,1) follows (2,9).
        /// </summary>
        public int Compare(ParameterData a, ParameterData b)
        {
            if (a == null && b == null)
            {
                return 0;
            }
            if (a == null)
            {
                return -1;
            }
            if (b == null)
            {
                return 1;
            }
            if (a.Assortment > b.Assortment)
            {
                return 1;
            }

            if (a.Assortment < b.Assortment)
            {
                return -1;
            }
            if (a.No > b.No)
            {
                return 1;
            }
            else if (a.No == b.No)
            {
                return 0;
            }
            else
            {
                return -1;
            }
        }
    }

    #endregion
}
