/*
 * A static front end for parameter traffic with the servo drive. Each operation fills one shared
 * static request block, calls its Update to exchange it, and copies results back into
 * ParameterEntry objects or out parameters. Single-parameter methods lock their block, so
 * concurrent callers of the same block take turns. The batch methods take no lock. They cut the
 * entry list into frames sized by the block's array length and pad short frames with the last
 * entry. GetDsp stores the DSP version into Kernel.Instance.ParameterManager.dspReader.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ServoDriverRS232
{
    /// <summary>
    /// 参数通讯接口
    /// </summary>
    static public class ParameterCommunication
    {
        #region    变量定义

        /// <summary>
        /// One instance per request kind is shared by all callers, so request fields and results
        /// written by one call can be overwritten by another that uses the same block without
        /// holding its lock.
        /// </summary>
        private static ParamterPropertyDataBlock paramterPropertyDataBlock = new ParamterPropertyDataBlock();
        private static ReadParamterDataBlock readParamterDataBlock = new ReadParamterDataBlock();
        private static ReadParamterEepDataBlock readParamterEepDataBlock = new ReadParamterEepDataBlock();
        private static ParamterWriteDataBlock paramterWriteDataBlock = new ParamterWriteDataBlock();
        private static ParamterFlushToEepromDataBlock pftedb = new ParamterFlushToEepromDataBlock();
        private static ReadMultiplePropertyParamterDataBlock rmppd = new ReadMultiplePropertyParamterDataBlock();
        private static ReadMultipleParamterEepDataBlock rmpedb = new ReadMultipleParamterEepDataBlock();
        private static WriteMultipleParamterDataBlock wmpdb = new WriteMultipleParamterDataBlock();
        private static ReadParameterByAddressDataBlock rpbadb = new ReadParameterByAddressDataBlock();
        private static WriteParameterByAddressDataBlock wpbadb = new WriteParameterByAddressDataBlock();
        private static SetDefaultParameterDataBlock setDefPrDb = new SetDefaultParameterDataBlock();
        private static ReadMultipleParamterDefDataBlock rmpddb = new ReadMultipleParamterDefDataBlock();

        private static ReadSoftwareVersionDataBlock rsvdb = new ReadSoftwareVersionDataBlock();
        private static ReadSoftwareVersionDataBlock2 rsvdb2 = new ReadSoftwareVersionDataBlock2();
        /// <summary>
        /// GetDsp decides by AppVersion.HardVer, not by this field.
        /// </summary>
        public static AppVersion.HardVersion HardVer = AppVersion.HardVersion.Unknown;
        #endregion

        /// <summary>
        /// Reads the version through the block that matches AppVersion.HardVer; only the
        /// 1.41-and-above block supplies Dbg. For Unknown or any other value, nothing is read and
        /// the method still returns true. On a failed exchange it returns false and leaves
        /// dspReader untouched.
        /// </summary>
        public static bool GetDsp()
        {
            if (AppVersion.HardVer == AppVersion.HardVersion.Dsp_1_41_Below)
            {
                if (!rsvdb2.Update())
                {
                    return false;
                }
                Kernel.Instance.ParameterManager.dspReader.Max = rsvdb2.DspHighVersion;
                Kernel.Instance.ParameterManager.dspReader.Min = rsvdb2.DspLowVersion;
            }
            else if (AppVersion.HardVer == AppVersion.HardVersion.Dsp_1_41_Above)
            {
                if (!rsvdb.Update())
                {
                    return false;
                }
                Kernel.Instance.ParameterManager.dspReader.Max = rsvdb.DspHighVersion;
                Kernel.Instance.ParameterManager.dspReader.Min = rsvdb.DspLowVersion;
                Kernel.Instance.ParameterManager.dspReader.Dbg = rsvdb.DspDbgVersion;
            }
            return true;
        }

        #region    参数读取
        /// <summary>
        /// The cast keeps only the low byte of sign, so 256 is sent as 0. On failure val keeps
        /// whatever the caller passed in.
        /// </summary>
        public static bool ReadParameterByAddress(int sign, int addr, ref int val)
        {
            lock (rpbadb)
            {
                rpbadb.PrType = (byte)sign;
                rpbadb.Address = addr;

                if (rpbadb.Update())
                {
                    val = rpbadb.Value;
                    return true;
                }
                return false;
            }
        }


        #endregion

        #region   参数写入

        /// <summary>
        /// Returns only the result of the exchange. The same byte truncation of sign applies as in
        /// ReadParameterByAddress.
        /// </summary>
        public static bool WriteParameterByAddress(int sign, int addr, int val)
        {
            lock (wpbadb)
            {
                wpbadb.PrType = (byte)sign;
                wpbadb.Address = addr;
                wpbadb.Value = val;

                if (wpbadb.Update())
                {
                    return true;
                }
                return false;
            }
        }


        #endregion

        /// <summary>
        /// 读取指定参数eeprom的值
        /// </summary>
        /// <param name="parameterValue"></param>
        /// <returns></returns>
        public static bool ReceiveValue(ParameterEntry parameterValue)
        {
            // The entry is read by Assortment and No, and Value is overwritten only when the
            // exchange succeeds. It shares both the block and the lock with Receive, so the two
            // calls never overlap.
            lock (readParamterEepDataBlock)
            {
                readParamterEepDataBlock.Category = parameterValue.Assortment;
                readParamterEepDataBlock.No = parameterValue.No;

                if (readParamterEepDataBlock.Update())
                {
                    parameterValue.Value = readParamterEepDataBlock.Value;
                    return true;
                }
                return false;

            }
        }
        /// <summary>
        /// 发送指定参数ram的值
        /// </summary>
        /// <param name="parameterValue"></param>
        /// <returns></returns>
        public static bool SendValue(ParameterEntry parameterValue)
        {
            // Sends the entry's current Value under its Assortment and No. The entry itself is not
            // changed.
            lock (paramterWriteDataBlock)
            {
                paramterWriteDataBlock.Category = parameterValue.Assortment;
                paramterWriteDataBlock.No = parameterValue.No;
                paramterWriteDataBlock.Value = parameterValue.Value;
                return paramterWriteDataBlock.Update();
            }
        }
        /// <summary>
        /// 读取指定参数eeprom的值
        /// </summary>
        /// <param name="parameterValue"></param>
        /// <returns></returns>
        public static bool Receive(ParameterEntry parameterValue)
        {
            // Behaves the same as ReceiveValue and uses the same block and lock.
            lock (readParamterEepDataBlock)
            {
                readParamterEepDataBlock.Category = parameterValue.Assortment;
                readParamterEepDataBlock.No = parameterValue.No;

                if (readParamterEepDataBlock.Update())
                {
                    parameterValue.Value = readParamterEepDataBlock.Value;
                    return true;
                }
                return false;

            }
        }




        /// <summary>
        /// 读取指定参数ram的值
        /// </summary>
        /// <param name="parameterValue"></param>
        /// <returns></returns>
        public static bool ReceiveRamValue(ParameterEntry parameterValue)
        {
            // Same pattern as ReceiveValue, but through the separate readParamterDataBlock and its
            // own lock.
            lock (readParamterDataBlock)
            {
                readParamterDataBlock.Category = parameterValue.Assortment;
                readParamterDataBlock.No = parameterValue.No;

                if (readParamterDataBlock.Update())
                {
                    parameterValue.Value = readParamterDataBlock.Value;
                    return true;
                }
                return false;

            }
        }

        /// <summary>
        /// 发送指定参数的值
        /// </summary>
        /// <param name="parameterValues"></param>
        /// <returns></returns>
        public static bool SendAllParameterValue(ParameterEntry[] parameterValues)
        {
            // Works on a copy, so the caller's array is never reordered or padded.
            List<ParameterEntry> receivedItems = parameterValues.ToList();
            List<ParameterEntry> items = new List<ParameterEntry>();

            foreach (ParameterEntry entry in receivedItems)
            {
                // Entries whose Assortment is 11 are never sent.
                if (entry.Assortment != 11)
                    items.Add(entry);
            }

            // Returns false when nothing is left after filtering, including an input with only
            // Assortment 11 entries.
            if (items.Count == 0)
            {
                return false;
            }

            // Pads to one full frame with the same last entry, so items[i] is valid for every slot
            // of the first frame.
            while (items.Count < wmpdb.CategoryNoValue.Length)
            {
                items.Add(items.Last());
            }
            int i = 0;
            // i walks the slots of the current frame. Each frame is built from the front of the
            // list, because sent entries are removed before the next frame starts.
            while (items.Count > 0)
            {
                //从列表中取出参数值，并加入写入请求列表中。           
                ParameterEntry item = items[i];
                wmpdb.CategoryNoValue[i] = new CategoryNoValue
                {
                    Category = item.Assortment,
                    No = item.No,
                    Value = item.Value
                };



                // A frame goes out only once its last slot is filled. A failure aborts the batch
                // with false, and earlier frames stay written.
                if (i >= wmpdb.CategoryNoValue.Length - 1)
                {
                    //发送写值请求
                    if (!wmpdb.Update())
                    {
                        return false;
                    }

                    //将完成请求的参数从列表中删除
                    foreach (CategoryNoValue cnv in wmpdb.CategoryNoValue)
                    {
                        // Removes every entry whose key was sent in this frame. That includes
                        // padding copies and any other entry that shares the same No and
                        // Assortment.
                        CategoryNoValue ret = cnv;
                        items.RemoveAll(d => (d.No == ret.No && d.Assortment == ret.Category));
                    }

                    i = 0;

                    //消息个数小于参数值个数时，需要填充列表以防溢出
                    if (items.Count > 0 && items.Count < wmpdb.CategoryNoValue.Length)
                    {
                        //用最后一个参数填充
                        ParameterEntry last = items.Last();
                        // Example with a 10-slot block and 23 entries: the first frame sends
                        // entries 0-9 and leaves 13. The second sends 10-19 and leaves 3, so 7
                        // copies of the last entry are added. The third frame then sends those 3
                        // entries plus 7 repeats.
                        int amount = wmpdb.CategoryNoValue.Length - items.Count;
                        for (int j = 0; j < amount; j++)
                        {
                            items.Add(last);
                        }
                    }

                }
                else
                {
                    ++i;
                }
            }

            return true;
        }

        #region  页面优化

        /// <summary>
        /// 获取所有参数的范围和属性
        /// </summary>
        /// <param name="parameterValues"></param>
        /// <returns></returns>
        public static bool ReceiveAllParameterRangeAndAttr(ParameterEntry[] parameterValues)
        {
            // Uses the same framing as SendAllParameterValue, with no Assortment filter. Each
            // frame's reply fills Min, Max and Attribute on the matching entries. An empty input
            // returns false, and a failed frame returns false with earlier entries already
            // updated.
            List<ParameterEntry> paramentries = parameterValues.ToList();
            if (paramentries.Count == 0)
            {
                return false;
            }
            while (paramentries.Count < rmppd.CategoryNo.Length)
            {
                paramentries.Add(paramentries.Last());
            }
            int i = 0;
            while (paramentries.Count > 0)
            {

                //从列表中取出参数值，并加入读取请求列表中。           
                ParameterEntry item = paramentries[i];
                rmppd.CategoryNo[i] = new ParameterCategoryNo
                {
                    Category = item.Assortment,
                    No = item.No
                };

                if (i >= rmppd.CategoryNo.Length - 1)
                {
                    if (!rmppd.Update())
                    {
                        return false;
                    }

                    //将完成请求的参数从列表中删除
                    for (int k = 0; k < rmppd.CategoryNo.Length; k++)
                    {
                        // Matches the entry by the key held in slot k. Remove drops only the first
                        // occurrence, so padding copies of the same object are removed one per
                        // slot. In the final frame, the original plus its copies are all taken out
                        // across the padded slots.
                        ParameterEntry entry = paramentries.FirstOrDefault(d => (d.Assortment == rmppd.CategoryNo[k].Category && d.No == rmppd.CategoryNo[k].No));


                        if (entry != null)
                        {
                            // Results are lined up by slot index: Properties[k] belongs to the key
                            // in CategoryNo[k].
                            entry.Min = rmppd.Properties[k].Min;
                            entry.Max = rmppd.Properties[k].Max;
                            entry.Attribute = rmppd.Properties[k].Property.Data;
                            paramentries.Remove(entry);
                        }


                    }


                    i = 0;

                    //消息个数小于参数值个数时，需要填充列表以防溢出
                    if (paramentries.Count > 0 && paramentries.Count < rmppd.CategoryNo.Length)
                    {
                        //用最后一个参数填充
                        ParameterEntry last = paramentries.Last();
                        int amount = rmppd.CategoryNo.Length - paramentries.Count;
                        for (int j = 0; j < amount; j++)
                        {
                            paramentries.Add(last);
                        }
                    }
                }
                else
                {
                    ++i;
                }
            }

            return true;
        }

        #endregion

        #region  页面优化

        /// <summary>
        /// 获取所有参数的值
        /// </summary>
        /// <param name="parameterValues"></param>
        /// <returns></returns>
        public static bool ReceiveAllParameterValue(ParameterEntry[] parameterValues)
        {
            // Same framing again. Each entry's Value is set from EepValue at its slot, and an
            // empty input returns false.
            List<ParameterEntry> paramentries = parameterValues.ToList();
            if (paramentries.Count == 0)
            {
                return false;
            }
            while (paramentries.Count < rmpedb.CategoryNo.Length)
            {
                paramentries.Add(paramentries.Last());
            }
            int i = 0;
            while (paramentries.Count > 0)
            {
                ParameterEntry item = paramentries[i];
                // Writes the fields of the existing slots in place, while the range method assigns
                // new ParameterCategoryNo objects.
                rmpedb.CategoryNo[i].Category = item.Assortment;
                rmpedb.CategoryNo[i].No = item.No;

                if (i >= rmpedb.CategoryNo.Length - 1)
                {
                    //发送读值请求
                    if (!rmpedb.Update())
                    {
                        return false;
                    }
                    for (int k = 0; k < rmpedb.CategoryNo.Length; k++)
                    {
                        ParameterEntry entry = paramentries.FirstOrDefault(d => (d.Assortment == rmpedb.CategoryNo[k].Category && d.No == rmpedb.CategoryNo[k].No));
                        if (entry != null)
                        {
                            // EepValue[k] belongs to the key held in CategoryNo[k].
                            entry.Value = rmpedb.EepValue[k];
                            paramentries.Remove(entry);
                        }

                    }

                    i = 0;

                    if (paramentries.Count > 0 && paramentries.Count < rmpedb.CategoryNo.Length)
                    {
                        //用最后一个参数填充
                        ParameterEntry last = paramentries.Last();
                        int amount = rmpedb.CategoryNo.Length - paramentries.Count;
                        for (int j = 0; j < amount; j++)
                        {
                            paramentries.Add(last);
                        }
                    }
                }
                else
                {
                    ++i;
                }
            }

            return true;
        }

        #endregion

        #region  页面优化

        /// <summary>
        /// 获取所有参数的默认值
        /// </summary>
        /// <param name="parameterValues"></param>
        /// <returns></returns>
        public static bool ReceiveAllParameterDefValue(ParameterEntry[] parameterValues)
        {
            // Same framing, filling DefValue on each entry. An empty input returns false, and a
            // failed frame returns false with earlier entries already updated.
            List<ParameterEntry> paramentries = parameterValues.ToList();
            if (paramentries.Count == 0)
            {
                return false;
            }
            while (paramentries.Count < rmpddb.CategoryNo.Length)
            {
                paramentries.Add(paramentries.Last());
            }
            int i = 0;
            while (paramentries.Count > 0)
            {
                ParameterEntry item = paramentries[i];
                rmpddb.CategoryNo[i].Category = item.Assortment;
                rmpddb.CategoryNo[i].No = item.No;

                if (i >= rmpddb.CategoryNo.Length - 1)
                {
                    //发送读值请求
                    if (!rmpddb.Update())
                    {
                        return false;
                    }
                    for (int k = 0; k < rmpddb.CategoryNo.Length; k++)
                    {
                        ParameterEntry entry = paramentries.FirstOrDefault(d => ((d.Assortment == rmpddb.CategoryNo[k].Category) && (d.No == rmpddb.CategoryNo[k].No)));
                        if (entry != null)
                        {
                            // DefValue[k] belongs to the key held in CategoryNo[k].
                            entry.DefValue = rmpddb.DefValue[k];
                            paramentries.Remove(entry);
                        }

                    }

                    i = 0;

                    if (paramentries.Count > 0 && paramentries.Count < rmpddb.CategoryNo.Length)
                    {
                        //用最后一个参数填充
                        ParameterEntry last = paramentries.Last();
                        int amount = rmpddb.CategoryNo.Length - paramentries.Count;
                        for (int j = 0; j < amount; j++)
                        {
                            paramentries.Add(last);
                        }
                    }
                }
                else
                {
                    ++i;
                }
            }

            return true;
        }

        #endregion

        /// <summary>
        /// 将参数保存到eeprom
        /// </summary>
        public static bool FlushEeprom()
        {
            // A single exchange with no fields to set. The lock only serializes concurrent
            // flushes.
            lock (pftedb)
            {
                return pftedb.Update();
            }
        }

        /// <summary>
        /// 还原参数默认值
        /// </summary>
        public static bool SetDefaultValue(bool bResetAll)
        {
            // ResetAll is set and sent under one lock, so another caller cannot change it between
            // the two steps.
            lock (setDefPrDb)
            {
                setDefPrDb.ResetAll = bResetAll;
                return setDefPrDb.Update();
            }
        }

        /// <summary>
        /// 还原参数默认值
        /// </summary>
        public static bool SetDefaultValue(bool bResetAll, out byte errorCode)
        {
            lock (setDefPrDb)
            {
                setDefPrDb.ResetAll = bResetAll;
                var ret = setDefPrDb.Update();
                // The error code is read before the lock is released, so it comes from this call's
                // exchange and not from a concurrent one.
                errorCode = setDefPrDb.ReceiverErrorCode;
                return ret;
            }
        }
    }
}
