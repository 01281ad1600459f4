/*
 * Extension methods on Role that read and write three keyed integer stores (Record, DailyRecord,
 * WeeklyRecord), plus helpers for gold gift counts, cached battle progress, hero lookups and holy
 * items. Each record is addressed by a key that RecordKey builds from a type and an optional
 * subtype. Types that RecordKey reports as status types are kept as flags instead, through
 * CheckStatus/SetStatus or a BitFlagValue, so every write, read and "has" check first asks which
 * kind a type is. Each write to Record or DailyRecord is followed by extra message 8 or 9,
 * carrying the type, the subtype or 0, and the previous value; weekly writes send message 76
 * without a previous value. The battle cache and gold gift sections are built on these record
 * methods, so changes to key building or message sending reach them as well.
 */
using ETModel;
using System;
using System.Collections.Generic;

namespace ETHotfix
{
    //周常
    public static partial class RoleExtension
    {
        #region 周常记录
        /// <summary>
        /// 设置任务奖励领取
        /// </summary>
        /// <param name="self"></param>
        /// <param name="id"></param>
        public static void SetWeeklyTaskBonus(this Role self,int id)
        {
            // Record type 1001 keeps one integer per task id in the weekly store, and bit 0 of it
            // is the claimed flag; reading, setting the bit and writing back keeps any other bits
            // of that integer.
            var value = self.GetWeeklyRecord(1001, id);
            value = BitsHelper.SetBit(value, 0, true);
            // The write and message 76 happen even when bit 0 was already set, because
            // SetWeeklyRecord does not compare old and new values.
            self.SetWeeklyRecord(1001, id, value,null, true);
        }
        /// <summary>
        /// 是否领取
        /// </summary>
        /// <param name="self"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public static bool IsWeeklyTaskBonus(this Role self, int id)
        {
            var value = self.GetWeeklyRecord(1001, id);
            // A task id with no weekly entry reads as 0, so it reports not claimed.
            return BitsHelper.CheckBit(value, 0);
        }
        /// <summary>
        /// 设置周活跃领取
        /// </summary>
        /// <param name="self"></param>
        /// <param name="id"></param>
        public static void SetWeeklyActiveBonus(this Role self, int id)
        {
            // This resolves to the SetWeeklyRecord overload without a subtype, so id becomes the
            // stored value of record 1002 itself rather than part of a key; only the latest id is
            // kept.
            self.SetWeeklyRecord(1002, id, null, true);
        }
        /// <summary>
        /// 是否领取
        /// </summary>
        /// <param name="self"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public static bool IsWeeklyActiveBonus(this Role self, int id)
        {
            var value = self.GetWeeklyRecord(1002);
            // Because one value is stored, a claim covers every id up to it: with 3 stored, ids 1
            // to 3 report claimed and 4 does not. Claiming a lower id after a higher one lowers
            // the stored value.
            return id <= value;
        }

        /// <summary>
        /// 刷新周常任务进度显示
        /// </summary>
        public static void RefreshtWeeklyTaskProg(this Role self,int id)
        {
            // Queues extra message 77 carrying only the task id; no record is changed.
            self.AddExtraMessage(77, id);
        }
        #endregion

        #region 玩家记录
        /// <summary>
        /// Every record key in this class comes from RecordKey, so the same type, or type and
        /// subtype, maps to the same key string in all three stores.
        /// </summary>
        private static string GetRecordKey(int type)
        {
            return RecordKey.GetKey(type);
        }
        private static string GetRecordKey(int type,int subType)
        {
            return RecordKey.GetKey(type, subType);
        }

        /// <summary>
        /// Gives the flag accessor used for status types that take a subtype; the subtype picks the
        /// flag inside it.
        /// </summary>
        private static BitFlagValue GetRecordFlagValue(int type)
        {
            return RecordKey.GetFlagValue(type);
        }
        /// <summary>
        /// 记录状态
        /// </summary>
        /// <param name="self"></param>
        /// <param name="type"></param>
        /// <param name="flag"></param>
        /// <param name="callback">同步客户端</param>
        /// <returns>是否发生变化</returns>
        public static bool SetRecord(this Role self, int type, bool flag, Action callback = null)
        {
            // Status types live as flags in the Record store and are never stored as 0/1 under the
            // record key, so this split must match the one in HasRecord.
            if (RecordKey.IsStatus(type))
            {
                if (self.Record.CheckStatus(type) != flag)
                {
                    self.Record.SetStatus(type, flag);
                    // The last argument is the state before the change: a change only happens when
                    // the old state differs from flag, so flag ? 0 : 1 is that old state as 0 or
                    // 1.
                    SendRecord(self,type, callback, flag ? 0 :1);
                    return true;
                }
                return false;
            }
            else
            {
                // For integer types "set" means a stored value above 0, so a stored negative value
                // counts as false and setting false on it changes nothing.
                if (self.HasRecord(type) != flag)
                {
                    // The integer overload writes 1 or 0 and sends message 8 itself, with the
                    // previous stored value as the old value.
                    self.SetRecord(type, flag ? 1 : 0, callback);
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// 记录状态
        /// </summary>
        /// <param name="self"></param>
        /// <param name="type"></param>
        /// <param name="subType">次级记录</param>
        /// <param name="flag"></param>
        /// <param name="callback">同步客户端</param>
        /// <returns>是否发生变化</returns>
        public static bool SetRecord(this Role self, int type, int subType, bool flag, Action callback = null)
        {
            if (RecordKey.IsStatus(type))
            {
                var fv = GetRecordFlagValue(type);
                // A subtype whose flag was never set reads as false.
                if (fv.Check(self.Record, subType) != flag)
                {
                    // The flag is written before the message is queued, so the message goes out
                    // with the store already updated.
                    fv.Set(self.Record, subType, flag);
                    SendRecord(self, type, subType, callback, flag ? 0 : 1);
                    return true;
                }
                return false;
            }
            else
            {
                // Uses the same value-above-0 rule as the single-type form, on the subtype key.
                if (self.HasRecord(type, subType) != flag)
                {
                    self.SetRecord(type, subType, flag ? 1 : 0, callback);
                    return true;
                }
                return false;
            }
        }


        /// <summary>
        /// 记录状态
        /// </summary>
        /// <param name="self"></param>
        /// <param name="type">记录类型</param>
        /// <param name="value">值</param>
        /// <param name="callback">同步客户端</param>
        public static void SetRecord(this Role self, int type,int value, Action callback = null)
        {
            var key = GetRecordKey(type);
            // A missing key reads as 0, which is then reported as the old value of a first write.
            var oldValue = self.Record.GetInt(key, 0);
            // The write is unconditional, so an equal value still sends a message; SetMaxRecord
            // and the bool overloads are the forms that skip unchanged values.
            self.Record.SetInt(key, value);
            SendRecord(self, type, callback, oldValue);
        }
        /// <summary>
        /// 记录状态
        /// </summary>
        /// <param name="self"></param>
        /// <param name="type">记录类型</param>
        /// <param name="subType">次级记录</param>
        /// <param name="value">值</param>
        /// <param name="callback">同步客户端</param>
        public static void SetRecord(this Role self, int type, int subType, int value, Action callback = null)
        {
            var key = GetRecordKey(type, subType);
            // Same as the single-type form, using the subtype key for both the old-value read and
            // the write.
            var oldValue = self.Record.GetInt(key, 0);
            self.Record.SetInt(key, value);
            SendRecord(self, type, subType, callback, oldValue);
        }
        /// <summary>
        /// 记录最大
        /// </summary>
        /// <param name="self"></param>
        /// <param name="type">类型</param>
        /// <param name="value">值</param>
        /// <param name="callback">同步客户端</param>
        /// <returns>发生了改变</returns>
        public static bool SetMaxRecord(this Role self, int type, int value, Action callback = null)
        {
            var key = GetRecordKey(type);
            var oldValue = self.Record.GetInt(key, 0);
            // Strictly greater only: equal or lower values leave the record as it is and send
            // nothing. Since a missing key reads as 0, a value of 0 or below is never stored here.
            if (oldValue < value)
            {
                self.Record.SetInt(key, value);
                SendRecord(self, type, callback, oldValue);
                return true;
            }
            return false;
        }
        /// <summary>
        /// 记录最大
        /// </summary>
        /// <param name="self"></param>
        /// <param name="type">类型</param>
        /// <param name="subType">次级类型</param>
        /// <param name="value">值</param>
        /// <param name="callback">同步客户端</param>
        /// <returns>发生了改变</returns>
        public static bool SetMaxRecord(this Role self, int type, int subType, int value, Action callback = null)
        {
            var key = GetRecordKey(type, subType);
            var oldValue = self.Record.GetInt(key, 0);
            // Same strictly-greater rule on the subtype key; the return value tells the caller
            // whether anything was written and sent.
            if (oldValue < value)
            {
                self.Record.SetInt(key, value);
                SendRecord(self, type, subType, callback, oldValue);
                return true;
            }
            return false;
        }
        /// <summary>
        /// 记录状态
        /// </summary>
        /// <param name="self"></param>
        /// <param name="type">记录类型</param>
        /// <param name="value">值</param>
        /// <param name="callback">同步客户端</param>
        public static void AddRecord(this Role self, int type, int value, Action callback = null)
        {
            var key = GetRecordKey(type);
            int oldValue = (int)self.Record.GetInt(key, 0);
            // The sum is taken in long so that only overflow past int.MaxValue is caught and
            // clamped: 2147483000 plus 1000 gives int.MaxValue instead of wrapping to a negative
            // number. Only the upper end is clamped.
            int newvalue = (long)oldValue + value > int.MaxValue ? int.MaxValue : oldValue + value;
            self.Record.SetInt(key, newvalue);
            SendRecord(self, type, callback, oldValue);
        }
        /// <summary>
        /// 记录状态
        /// </summary>
        /// <param name="self"></param>
        /// <param name="type">记录类型</param>
        /// <param name="subType">次级记录</param>
        /// <param name="value">值</param>
        /// <param name="callback">同步客户端</param>
        public static void AddRecord(this Role self, int type, int subType, int value, Action callback = null)
        {
            var key = GetRecordKey(type, subType);
            int oldValue = (int)self.Record.GetInt(key, 0);
            // Same clamp as the single-type AddRecord, applied to the subtype key.
            int newvalue = (long)oldValue + value > int.MaxValue ? int.MaxValue : oldValue + value;
            self.Record.SetInt(key, newvalue);
            SendRecord(self, type, subType, callback, oldValue);
        }

        /// <summary>
        /// 移除记录
        /// </summary>
        /// <param name="self"></param>
        /// <param name="type"></param>
        /// <param name="callback"></param>
        public static void RemoveRecord(this Role self, int type, Action callback = null)
        {
            var key = GetRecordKey(type);
            // The old value is read before removal so the message reports what was removed; a
            // missing key reports 0.
            var oldValue = self.Record.GetInt(key, 0);
            self.Record.Remove(key);
            SendRecord(self, type, callback, oldValue);
        }
        /// <summary>
        /// 移除记录
        /// </summary>
        /// <param name="self"></param>
        /// <param name="type"></param>
        /// <param name="subType"></param>
        /// <param name="callback"></param>
        public static void RemoveRecord(this Role self, int type, int subType, Action callback = null)
        {
            var key = GetRecordKey(type, subType);
            var oldValue = self.Record.GetInt(key, 0);
            self.Record.Remove(key);
            SendRecord(self, type, subType, callback, oldValue);
        }
        /// <summary>
        /// 获取记录
        /// </summary>
        /// <param name="self"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public static int GetRecord(this Role self, int type)
        {
            // A plain integer read; a status type's flag is not under this key, so use HasRecord
            // for those types.
            return self.Record.GetInt(GetRecordKey(type), 0);
        }
        /// <summary>
        /// 获取记录
        /// </summary>
        /// <param name="self"></param>
        /// <param name="type"></param>
        /// <param name="subType"></param>
        /// <returns></returns>
        public static int GetRecord(this Role self, int type, int subType)
        {
            // Missing subtype keys read as 0.
            return self.Record.GetInt(GetRecordKey(type, subType), 0);
        }
        /// <summary>
        /// 倒出记录数据
        /// </summary>
        /// <param name="self"></param>
        /// <param name="type"></param>
        /// <param name="maxSubType"></param>
        /// <param name="startSubType"></param>
        /// <returns></returns>
        public static DData DumpRecord(this Role self, int type,int maxSubType,int startSubType = 1)
        {
            // Status types use the flag value's own dump up to maxSubType; the integer path below
            // walks the keys one by one.
            if (RecordKey.IsStatus(type))
            {
                return GetRecordFlagValue(type).Dump(self.Record, maxSubType);
            }
            else
            {
                DData data = new DData();
                // Both bounds are inclusive, so startSubType 1 and maxSubType 5 probe five keys;
                // when start is above max the result is an empty DData.
                for (int i = startSubType; i <= maxSubType; i++)
                {
                    var key = GetRecordKey(type, i);
                    // Only keys present in the store are copied, so absent subtypes are left out
                    // instead of written as 0; entries are keyed by the full record key, not by
                    // the subtype number.
                    if (self.Record.Contains(key))
                    {
                        data.Set(key, self.Record.GetInt(key, 0));
                    }
                }
                return data;
            }
        }
        /// <summary>
        /// 是否有记录
        /// </summary>
        /// <param name="self"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public static bool HasRecord(this Role self, int type)
        {
            // Follows the same split as SetRecord(type, flag): status types answer from the status
            // flag, others from the stored integer.
            if (RecordKey.IsStatus(type))
            {
                return self.Record.CheckStatus(type);
            }
            // A stored 0 or negative value counts as no record.
            return self.Record.GetInt(GetRecordKey(type), 0) > 0;
        }
        /// <summary>
        /// 是否有记录
        /// </summary>
        /// <param name="self"></param>
        /// <param name="type"></param>
        /// <param name="subType"></param>
        /// <returns></returns>
        public static bool HasRecord(this Role self, int type, int subType)
        {
            if (RecordKey.IsStatus(type))
            {
                // The subtype picks the flag within the type's BitFlagValue, as in SetRecord(type,
                // subType, flag).
                var fv = GetRecordFlagValue(type);
                return fv.Check(self.Record, subType);
            }
            return self.Record.GetInt(GetRecordKey(type, subType), 0) > 0;
        }

        /// <summary>
        /// 发送记录至客户端
        /// </summary>
        /// <param name="self"></param>
        /// <param name="type"></param>
        /// <param name="callback"></param>
        private static void SendRecord(this Role self, int type, Action callback = null,int oldValue = 0)
        {
            // Queues extra message 8 on the role with subtype 0 for single-type records, plus the
            // previous value.
            self.AddExtraMessage(8, type, 0, oldValue);
        }

        private static void SendRecord(this Role self, int type,int subType, Action callback = null, int oldValue = 0)
        {
            // Same message 8, with the real subtype.
            self.AddExtraMessage(8, type, subType, oldValue);
        }
        #endregion

        #region 玩家日常记录
        /// <summary>
        /// 记录状态
        /// </summary>
        /// <param name="self"></param>
        /// <param name="type"></param>
        /// <param name="flag"></param>
        /// <param name="callback">同步客户端</param>
        /// <returns>是否发生变化</returns>
        public static bool SetDailyRecord(this Role self, int type, bool flag, Action callback = null,bool notify = true)
        {
            // Mirrors SetRecord(type, flag) against the DailyRecord store and passes notify on to
            // SendDailyRecord.
            if (RecordKey.IsStatus(type))
            {
                if (self.DailyRecord.CheckStatus(type) != flag)
                {
                    self.DailyRecord.SetStatus(type, flag);
                    // flag ? 0 : 1 is the state before the change, as in the permanent-record
                    // version.
                    self.SendDailyRecord(type, callback, notify, flag ? 0 : 1);
                    return true;
                }
                return false;
            }
            else
            {
                if (self.HasDailyRecord(type) != flag)
                {
                    self.SetDailyRecord(type, flag ? 1 : 0, callback, notify);
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// 记录状态
        /// </summary>
        /// <param name="self"></param>
        /// <param name="type"></param>
        /// <param name="subType">次级记录</param>
        /// <param name="flag"></param>
        /// <param name="callback">同步客户端</param>
        /// <returns>是否发生变化</returns>
        public static bool SetDailyRecord(this Role self, int type, int subType, bool flag, Action callback = null, bool notify = true)
        {
            if (RecordKey.IsStatus(type))
            {
                var fv = GetRecordFlagValue(type);
                // The subtype flag is checked in DailyRecord, so daily and permanent flags of the
                // same type are separate.
                if (fv.Check(self.DailyRecord, subType) != flag)
                {
                    fv.Set(self.DailyRecord, subType, flag);
                    self.SendDailyRecord(type, subType, callback, notify, flag ? 0 : 1);
                    return true;
                }
                return false;
            }
            else
            {
                if (self.HasDailyRecord(type, subType) != flag)
                {
                    self.SetDailyRecord(type, subType, flag ? 1 : 0, callback);
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// 记录状态
        /// </summary>
        /// <param name="self"></param>
        /// <param name="type">记录类型</param>
        /// <param name="value">值</param>
        /// <param name="callback">同步客户端</param>
        public static void SetDailyRecord(this Role self, int type, int value, Action callback = null, bool notify = true)
        {
            var key = GetRecordKey(type);
            // A missing key reads as 0, which becomes the reported old value.
            var oldValue = self.DailyRecord.GetInt(key, 0);
            self.DailyRecord.SetInt(key, value);
            self.SendDailyRecord(type, callback, notify, oldValue);
        }
        /// <summary>
        /// 记录状态
        /// </summary>
        /// <param name="self"></param>
        /// <param name="type">记录类型</param>
        /// <param name="subType">次级记录</param>
        /// <param name="value">值</param>
        /// <param name="callback">同步客户端</param>
        public static void SetDailyRecord(this Role self, int type, int subType, int value, Action callback = null, bool notify = true)
        {
            var key = GetRecordKey(type, subType);
            // For type 1003 the previous value comes from GetDailyTaskProg(subType) and not from
            // the stored integer, so the message reports that progress value; other types report
            // the stored value, or 0 when it is absent.
            var oldValue = type == 1003 ? self.GetDailyTaskProg(subType) : self.DailyRecord.GetInt(key, 0);
            self.DailyRecord.SetInt(key, value);
            self.SendDailyRecord(type, subType, callback, notify, oldValue);
        }

        /// <summary>
        /// 记录状态
        /// </summary>
        /// <param name="self"></param>
        /// <param name="type">记录类型</param>
        /// <param name="value">值</param>
        /// <param name="callback">同步客户端</param>
        public static void AddDailyRecord(this Role self, int type, int value, Action callback = null)
        {
            var key = GetRecordKey(type);
            int oldValue = self.DailyRecord.GetInt(key, 0);
            // Same long-based clamp at int.MaxValue as AddRecord; notify is always true here.
            int newvalue = (long)oldValue + value > int.MaxValue ? int.MaxValue : oldValue + value;
            self.DailyRecord.SetInt(key, newvalue);
            self.SendDailyRecord(type, callback, true, oldValue);
        }
        /// <summary>
        /// 记录状态
        /// </summary>
        /// <param name="self"></param>
        /// <param name="type">记录类型</param>
        /// <param name="subType">次级记录</param>
        /// <param name="value">值</param>
        /// <param name="callback">同步客户端</param>
        public static void AddDailyRecord(this Role self, int type, int subType, int value, Action callback = null)
        {
            var key = GetRecordKey(type, subType);
            // Type 1003 starts from GetDailyTaskProg instead of the stored integer, so the new
            // stored value is that progress plus value: progress 4 and value 2 store 6.
            int oldValue = type == 1003 ? self.GetDailyTaskProg(subType) : self.DailyRecord.GetInt(key, 0);
            int newvalue = (long)oldValue + value > int.MaxValue ? int.MaxValue : oldValue + value;
            self.DailyRecord.SetInt(key, newvalue);
            self.SendDailyRecord(type, subType, callback, true, oldValue);
        }

        /// <summary>
        /// 移除记录
        /// </summary>
        /// <param name="self"></param>
        /// <param name="type"></param>
        /// <param name="callback"></param>
        public static void RemoveDailyRecord(this Role self, int type, Action callback = null)
        {
            // Removes the key and sends message 9 with an old value of 0.
            self.DailyRecord.Remove(GetRecordKey(type));
            self.SendDailyRecord(type, callback, true, 0);
        }
        /// <summary>
        /// 移除记录
        /// </summary>
        /// <param name="self"></param>
        /// <param name="type"></param>
        /// <param name="subType"></param>
        /// <param name="callback"></param>
        public static void RemoveDailyRecord(this Role self, int type, int subType, Action callback = null)
        {
            var key = GetRecordKey(type, subType);
            // Type 1003 reports its GetDailyTaskProg value as the removed value; other types
            // report the stored integer.
            var oldValue = type == 1003 ? self.GetDailyTaskProg(subType) : self.DailyRecord.GetInt(key, 0);
            self.DailyRecord.Remove(key);
            self.SendDailyRecord(type, subType, callback, true, oldValue);
        }

        /// <summary>
        /// 获取记录
        /// </summary>
        /// <param name="self"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public static int GetDailyRecord(this Role self, int type)
        {
            // Missing keys read as 0; daily status types should be checked with HasDailyRecord
            // instead.
            return self.DailyRecord.GetInt(GetRecordKey(type), 0);
        }
        /// <summary>
        /// 获取记录
        /// </summary>
        /// <param name="self"></param>
        /// <param name="type"></param>
        /// <param name="subType"></param>
        /// <returns></returns>
        public static int GetDailyRecord(this Role self, int type, int subType)
        {
            return self.DailyRecord.GetInt(GetRecordKey(type, subType), 0);
        }

        /// <summary>
        /// Same status/integer split as HasRecord, against DailyRecord.
        /// </summary>
        public static bool HasDailyRecord(this Role self, int type)
        {
            if (RecordKey.IsStatus(type))
            {
                return self.DailyRecord.CheckStatus(type);
            }
            // A stored 0 or negative value counts as no record.
            return self.DailyRecord.GetInt(GetRecordKey(type), 0) > 0;
        }

        /// <summary>
        /// 是否有记录
        /// </summary>
        /// <param name="self"></param>
        /// <param name="type"></param>
        /// <param name="subType"></param>
        /// <returns></returns>
        public static bool HasDailyRecord(this Role self, int type, int subType)
        {
            if (RecordKey.IsStatus(type))
            {
                var fv = GetRecordFlagValue(type);
                return fv.Check(self.DailyRecord, subType);
            }
            // Integer path on the subtype key; above 0 counts as present.
            return self.DailyRecord.GetInt(GetRecordKey(type, subType), 0) > 0;
        }

        /// <summary>
        /// 发送记录至客户端
        /// </summary>
        /// <param name="self"></param>
        /// <param name="type"></param>
        /// <param name="callback"></param>
        private static void SendDailyRecord(this Role self, int type, Action callback = null, bool notify = true, int oldValue = 0)
        {
            // Queues extra message 9, the daily counterpart of message 8, with subtype 0 and the
            // previous value.
            self.AddExtraMessage(9, type, 0, oldValue);
        }

        private static void SendDailyRecord(this Role self, int type, int subType, Action callback = null, bool notify = true, int oldValue = 0)
        {
            // Same message 9 with the real subtype.
            self.AddExtraMessage(9, type, subType, oldValue);
        }
        #endregion

        #region 周常记录
        /// <summary>
        /// Weekly reads return 0 for missing keys, like the other stores.
        /// </summary>
        public static int GetWeeklyRecord(this Role self,int type,int subType)
        {
            return self.WeeklyRecord.GetInt(GetRecordKey(type, subType), 0);
        }

        public static int GetWeeklyRecord(this Role self, int type)
        {
            return self.WeeklyRecord.GetInt(GetRecordKey(type), 0);
        }
        /// <summary>
        /// 设置记录
        /// </summary>
        /// <param name="self"></param>
        /// <param name="type"></param>
        /// <param name="subType"></param>
        /// <param name="value"></param>
        /// <param name="callback"></param>
        /// <param name="notify"></param>
        public static void SetWeeklyRecord(this Role self, int type, int subType, int value, Action callback = null, bool notify = true)
        {
            // The value is written and message 76 queued whether or not it changed; no previous
            // value is read.
            self.WeeklyRecord.SetInt(GetRecordKey(type, subType), value);
            self.SendWeeklyRecord(type, subType, callback, notify);
        }

        /// <summary>
        /// 设置记录
        /// </summary>
        /// <param name="self"></param>
        /// <param name="type"></param>
        /// <param name="value"></param>
        /// <param name="callback"></param>
        /// <param name="notify"></param>
        public static void SetWeeklyRecord(this Role self, int type, int value, Action callback = null, bool notify = true)
        {
            // Used by SetWeeklyActiveBonus to keep a single value under the type key.
            self.WeeklyRecord.SetInt(GetRecordKey(type), value);
            self.SendWeeklyRecord(type, callback, notify);
        }

        /// <summary>
        /// 是否有记录
        /// </summary>
        /// <param name="self"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public static bool HasWeeklyRecord(this Role self, int type)
        {
            // Same status/integer split as HasRecord, against WeeklyRecord.
            if (RecordKey.IsStatus(type))
            {
                return self.WeeklyRecord.CheckStatus(type);
            }
            return self.WeeklyRecord.GetInt(GetRecordKey(type), 0) > 0;
        }

        /// <summary>
        /// 是否有记录
        /// </summary>
        /// <param name="self"></param>
        /// <param name="type"></param>
        /// <param name="subType"></param>
        /// <returns></returns>
        public static bool HasWeeklyRecord(this Role self, int type, int subType)
        {
            if (RecordKey.IsStatus(type))
            {
                var fv = GetRecordFlagValue(type);
                return fv.Check(self.WeeklyRecord, subType);
            }
            // A stored 0 or negative value counts as no record.
            return self.WeeklyRecord.GetInt(GetRecordKey(type, subType), 0) > 0;
        }

        /// <summary>
        /// 发送记录至客户端
        /// </summary>
        /// <param name="self"></param>
        /// <param name="type"></param>
        /// <param name="callback"></param>
        private static void SendWeeklyRecord(this Role self, int type, Action callback = null, bool notify = true)
        {
            // Message 76 carries only the type, and the subtype in the next overload, unlike
            // messages 8 and 9.
            self.AddExtraMessage(76, type);
        }

        private static void SendWeeklyRecord(this Role self, int type, int subType, Action callback = null, bool notify = true)
        {
            self.AddExtraMessage(76, type, subType);
        }
        #endregion

        #region 礼物记录


        /// <summary>
        /// 获取金币赠送次数
        /// </summary>
        /// <param name="self"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public static int GetGoldPresentNum(this Role self,int index)
        {
            // Indices above 2 give 0; the valid range is 0 to 2, matching the three daily counters
            // below.
            if (index > 2) return 0;
            int num = 0;
            int tatolNum = CommonConfig.GoldPresentNum[index];
            // Roles whose Player.CreateDay is 3 or less get 3 extra gifts for each index.
            if (self.Player.CreateDay <= 3)
            {
                tatolNum += 3;
            }
            // Each index has its own daily counter (1017, 1018, 1019), which SetGoldPresentNum
            // increments; the result is allowance minus used. With allowance 5, CreateDay 2 and 2
            // used: 5 + 3 - 2 = 6. The result can be negative if the counter goes past the
            // allowance.
            switch (index)
            {
                case 0:
                    num = self.GetDailyRecord(1017);
                    return tatolNum - num;
                case 1:
                    num = self.GetDailyRecord(1018);
                    return tatolNum - num;
                case 2:
                    num = self.GetDailyRecord(1019);
                    return tatolNum - num;
            }
            return 0;
        }

        /// <summary>
        /// Records one use for the index by adding 1 to its daily counter; indices outside 0 to 2
        /// change nothing. The index-to-type mapping must match GetGoldPresentNum.
        /// </summary>
        public static void SetGoldPresentNum(this Role self,int index)
        {
            switch (index)
            {
                case 0:
                    self.AddDailyRecord(1017,1);
                    return;
                case 1:
                    self.AddDailyRecord(1018, 1);
                    return;
                case 2:
                    self.AddDailyRecord(1019, 1);
                    return;
            }
        }



        /// <summary>
        /// 获取赠送金币数量
        /// </summary>
        /// <param name="self"></param>
        /// <param name="index"> 0，1，2</param>
        /// <returns></returns>
        public static int GetGoldPresentGold(this Role self,int index)
        {
            if (index > 2) return 0;
            // giveTime comes per index from CommonConfig.GoldPresentTime; indices above 2 already
            // returned 0.
            int giveTime = CommonConfig.GoldPresentTime[index];
            (int chapter, int level) chapterlevel =  self.Player.ExploreInfo.GetChapterLevel();
            int curchapter = chapterlevel.chapter;
            int curlev = chapterlevel.level;
            // Base gold is looked up for the player's current explore chapter and level, then
            // passed through GetExploreOnceGold.
            var gold = SingleComponent<LevelHelper>.Instance.GetExploreGold(curchapter, curlev);
            var onces = GetExploreOnceGold(self.Player, gold);
            // The GoldPresentAddition attribute is added on top of 1, so 0 leaves the amount as is
            // and 0.2 raises it by a fifth.
            Fix64 buff = self.ProfitData.GetAttr("GoldPresentAddition") + 1;
            // Computed in Fix64 and truncated through int_value: once-gold 10, giveTime 5 and buff
            // 1.2 give 10 * 5 * 60 * 1.2 = 3600.
            var res = onces * giveTime * 60 * buff;
            return res.int_value;
        }
        #endregion

        #region 战斗缓存
        /// <summary>
        /// 更新战斗缓存
        /// </summary>
        /// <param name="self"></param>
        public static void UpdateBattleLevelCache(this Role self,bool isReset = false)
        {
            // Refreshes the three battle kinds, 10, 20 and 30, that GetBattleLevelValue knows
            // about.
            self.UpdateBattleLevelCache(10, isReset);
            self.UpdateBattleLevelCache(20, isReset);
            self.UpdateBattleLevelCache(30, isReset);
        }
        /// <summary>
        /// 更新战斗缓存
        /// </summary>
        /// <param name="self"></param>
        public static void UpdateBattleLevelCache(this Role self, int type, bool isReset = false)
        {
            // Record type 1540 holds, for each kind, the cached level under subtype kind and the
            // server day it was cached under subtype kind + 1; the kinds are 10 apart, so these
            // pairs never overlap.
            var recordtype = 1540;
            // With isReset the cached level becomes 0, which GetBattleLevelWeakIndex and
            // GetIsFirstBattle treat as nothing cached.
            int value = isReset ? 0 : self.GetBattleLevelValue(type);
            var oldvalue = self.GetRecord(recordtype, type);
            // Nothing is written when the level is unchanged, so the stored day stays the day the
            // level last changed.
            if (oldvalue == value) { return; }
            self.SetRecord(recordtype, type, value);
            // Example: tower level 12 cached, now 15 on server day 40, gives 1540/10 = 15 and
            // 1540/11 = 40. Each of the two writes sends its own message 8.
            self.SetRecord(recordtype, type + 1, self.Daily.ServerDay);
        }

        /// <summary>
        /// 战斗类型对应的记录
        /// </summary>
        /// <param name="self"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public static int GetBattleLevelValue(this Role self, int type)
        {
            // Kinds other than 10, 20 and 30 return 0.
            int value = 0;
            switch (type)
            {
                case 10:
                    value = self.Profile.TowerLevel;
                    break;
                case 20:
                    value = self.Profile.LodeBossLevel;
                    break;
                case 30:
                    value = self.TotalPassLevel;
                    break;
            }
            return value;
        }
        /// <summary>
        /// 获取战斗薄弱索引
        /// 薄弱索引不为0则该关卡有弱点，等于0则无弱点
        /// </summary>
        /// <param name="self"></param>
        /// <param name="battleType"></param>
        /// <param name="curValue"></param>
        /// <returns></returns>
        public static int GetBattleLevelWeakIndex(this Role self, BattleType battleType, int curValue = 0)
        {
            // Maps the battle type to the cached kind used by UpdateBattleLevelCache; other battle
            // types keep 0 and return 0.
            int index = 0;
            switch (battleType)
            {
                case BattleType.Normal:
                    index = 30;
                    break;
                case BattleType.Tower:
                    index = 10;
                    break;
                case BattleType.LodeBoss:
                    index = 20;
                    break;
            }
            if (index == 0)
            {
                return 0;
            }
            var recordtype = 1540;
            var value = self.GetRecord(recordtype, index);
            // A cached 0 means nothing was cached, or it was reset.
            if (value == 0)
            {
                return 0;
            }
            // The cache only counts when the caller's curValue equals the cached level; the
            // default curValue of 0 never gets past here, because a cached 0 already returned.
            if (value != curValue)
            {
                return 0;
            }

            var dayvalue = self.GetRecord(recordtype, index + 1);
            // Days since the cached level was recorded: cached 15 on day 40, now day 43 with
            // curValue 15, gives 3. A level cached today gives 0, and negative differences are
            // floored to 0.
            int result = self.Daily.ServerDay - dayvalue;

            return result > 0 ? result : 0;
        }

        /// <summary>
        /// 是否是初次通关
        /// </summary>
        /// <param name="self"></param>
        /// <param name="battleType"></param>
        /// <param name="curValue"></param>
        /// <returns></returns>
        public static bool GetIsFirstBattle(this Role self, BattleType battleType, int curValue = 0)
        {
            // For the three mapped battle types, curValue is replaced by the role's live level
            // before the comparison.
            int index = 0;
            switch (battleType)
            {
                case BattleType.Normal:
                    index = 30;
                    curValue = self.TotalPassLevel;
                    break;
                case BattleType.Tower:
                    index = 10;
                    curValue = self.Profile.TowerLevel;
                    break;
                case BattleType.LodeBoss:
                    index = 20;
                    curValue = self.Profile.LodeBossLevel;
                    break;
            }
            if (index == 0)
            {
                return true;
            }
            var recordtype = 1540;
            var value = self.GetRecord(recordtype, index);
            // With nothing cached, or after a reset to 0, the battle counts as first.
            if (value == 0)
            {
                return true;
            }
            // True when the live level differs from the cached one; equal means the current level
            // is already cached.
            return curValue != value;
        }
        #endregion

        #region 武将
        public static bool IsUnitAssign(this Role self, long iid)
        {
            // The cached answer is checked first; the theme scan below only runs when the cache
            // says no.
            if (self.IsUnitAssignCached(iid))
            {
                return true;
            }

            // Non-positive ids and roles without themes get no further checks beyond the cache.
            if (iid <= 0 || self.Themes == null)
            {
                return false;
            }
            foreach (var theme in self.Themes)
            {
                // Only ThemeRegionSurvey themes are checked; other theme kinds are skipped by the
                // type pattern.
                if (theme.Value is ThemeRegionSurvey dataSurvey && dataSurvey.IsSurveyHeroAssigned(iid))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 获取所有某个武将ClassID的武将List
        /// </summary>
        /// <param name="role"></param>
        /// <param name="classId"></param>
        /// <returns></returns>
        public static List<long> GetUnitList(this Role role, int classId)
        {
            return role.UnitContainer.GetUnitList(classId);
        }
        /// <summary>
        /// 获取武将
        /// </summary>
        /// <param name="role"></param>
        /// <param name="iid"></param>
        /// <returns></returns>
        public static UnitEns GetUnit(this Role role, long iid)
        {
            // Regular units are searched first and special units only when none is found, so an id
            // present in both resolves to the regular unit.
            var target = role.UnitContainer.GetUnit(iid);
            if (target != null)
            {
                return target;
            }

            return role.SpecialUnit.GetSpecialUnit(iid);
        }
        /// <summary>
        /// getUnitByClassId
        /// 获取武将---在角色的武将库里查找指定ClassId的武将，若有则返回
        /// 没有提供iid，故只会返回第一个找到的对应武将
        /// </summary>
        /// <param name="role"></param>
        /// <param name="id"></param>
        /// <param name="sortType"></param>
        /// <returns></returns>
        public static UnitEns GetUnitByClassId(this Role role, int id, int sortType = 0)
        {
            return role.UnitContainer.GetUnitByClassId(id, sortType);
        }
        /// <summary>
        /// 是否拥有指定id的武将
        /// </summary>
        /// <param name="role"></param>
        /// <param name="classId"></param>
        /// <returns></returns>
        public static bool HasUnit(this Role role, int classId)
        {
            return role.UnitContainer.HasUnit(classId);
        }
        /// <summary>
        /// 武将库是否包含这一武将(仅IID)
        /// </summary>
        /// <param name="role"></param>
        /// <param name="iid"></param>
        /// <returns></returns>
        public static bool ContainsUnit(this Role role, long iid)
        {
            // Unlike GetUnit, the id goes through RadixHelper.UID before the container lookup.
            return role.UnitContainer.Contains(RadixHelper.UID(iid));
        }
        /// <summary>
        /// 获取风华共鸣的角色List
        /// </summary>
        /// <param name="self"></param>
        /// <returns></returns>
        public static List<UnitEns> GetResonateList(this Role self)
        {
            //未解锁风华共鸣时直接返回空
            if(!self.Player.IsUnlockResonance())
            {
                // Returns null, not an empty list, both here and when no slot yields a unit, so
                // callers must check for null.
                return null;
            }

            // Slots are read from 0 upward, so the list follows slot order and skips slots whose
            // id resolves to no unit in either the regular or the special store.
            List<UnitEns> result = new List<UnitEns>();
            //获取当前风华共鸣武将槽位数
            int slotnum = self.ResonanceInfo.GetUnitSlotCount();
            //遍历风华共鸣的武将槽位
            for(int i = 0; i < slotnum; i++)
            {
                //获取对应槽位的UID
                long uid = self.ResonanceInfo.GetUnit(i);
                //通过UID获取对应的武将
                UnitEns unit = self.GetUnit(uid);
                //如果返回值不为null添加到返回结果当中
                if (unit != null)
                {
                    result.Add(unit);
                }
            }
            // An empty result becomes null, the same as the locked case.
            return result.Count > 0 ? result : null;
        }
        /// <summary>
        /// 获取每个风华共鸣槽位的IID为Key，是否被解锁为Value的字典
        /// </summary>
        /// <param name="self"></param>
        /// <returns></returns>
        public static Dictionary<long,bool> GetResonateDict(this Role self)
        {
            // Keys are unit ids from unlocked slots and every value is true; a unit placed in
            // several slots appears once.
            Dictionary<long, bool> result = new Dictionary<long, bool>();
            //获取当前风华共鸣武将槽位数
            int slotnum = self.ResonanceInfo.GetUnitSlotCount();
            //遍历风华共鸣的武将槽位
            for (int i = 0; i < slotnum; i++)
            {
                //检查槽位是否已解锁
                bool unlocked = self.ResonanceInfo.IsUnitSlotUnlock(i);
                //如果槽位尚未解锁就没必要继续添加更后方的槽位，直接结束循环
                if (!unlocked)
                {
                    break;
                }

                //获取对应槽位的UID
                long uid = self.ResonanceInfo.GetUnit(i);
                //如果获取到的UID大于0则放入字典，否则不放入
                if (uid > 0)
                {
                    result[uid] = true;
                }
            }
            return result;
        }
        /// <summary>
        /// 获取可分配武将列表
        /// </summary>
        /// <param name="self"></param>
        /// <param name="unitRace">类别</param>
        /// <param name="containAssign">包含已分配的</param>
        /// <returns></returns>
        public static List<UnitEns> GetAssignHero(this Role self, int unitRace = 0, bool containAssign = false)
        {
            List<UnitEns> enlist = new List<UnitEns>();
            // Filters run in this order: hero config, assignment, OtherWorld race, CanAssign, then
            // the unitRace choice.
            foreach (UnitEns unit in self.UnitContainer.Values)
            {
                //是否可分配类型
                var modecfg = unit.Config();

                // Units without a config, or whose config is not a hero, are never listed.
                if (modecfg == null || !modecfg.IsHero)
                {
                    continue;
                }
                //已分配
                var isempty = self.IsUnitAssign(unit.IID);
                // With containAssign false, heroes reported by IsUnitAssign, through its cache or
                // a survey theme, are skipped.
                if (!containAssign && isempty)
                {
                    continue;
                }
                //武将种族
                var racetype = modecfg.UnitRace;
                //异界建筑待命忽略
                if (racetype == UnitRace.OtherWorld) continue;
                //是否可分配
                if (!unit.CanAssign())
                {
                    continue;
                }

                // unitRace 0 means any race that passed the filters above.
                if (unitRace == 0)
                {
                    enlist.Add(unit);
                    continue;
                }

                bool istype = false;
                // A positive unitRace is compared as a UnitRace value; a negative one selects
                // units whose UnitType is Charger instead, so -1 returns chargers of any race
                // except OtherWorld.
                if (unitRace > 0)
                {
                    istype = modecfg.UnitRace == (UnitRace)unitRace;

                }
                else
                {
                    istype = modecfg.UnitType == UnitType.Charger;
                }

                if (istype)
                {
                    enlist.Add(unit);
                }
            }
            return enlist;
        }
        #endregion

        #region 圣物
        /// <summary>
        /// 获取圣遗物
        /// </summary>
        public static HolyItemEns GetHolyItem(this Role role, int id)
        {
            // Numeric ids are turned into their string form, so both overloads query HolyItems
            // with the same string key.
            return role.GetHolyItem(id.ToString());
        }
        /// <summary>
        /// 获取圣遗物
        /// </summary>
        public static HolyItemEns GetHolyItem(this Role role, string iid)
        {
            // The lookup is typed as HolyItemEns through Query on the role's HolyItems collection.
            return role.HolyItems.Query<HolyItemEns>(iid);
        }
        #endregion
        /// <summary>
        /// The titles are localized once, when the class is first initialized; the content entries
        /// keep the raw key string.
        /// </summary>
        private static string Mail_AppellationRecovery = Mail.Localize("Mail_AppellationRecovery");
        private static string Mail_AppellationRecoveryCont = "Mail_AppellationRecoveryCont";
        private static string Mail_HeadRecovery = Mail.Localize("Mail_HeadRecovery");
        private static string Mail_HeadRecoveryCont = "Mail_HeadRecoveryCont";
    }
}
