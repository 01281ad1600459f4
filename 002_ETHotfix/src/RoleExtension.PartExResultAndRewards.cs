/*
 * Extends Role with player-state operations: resolving pending new-component (PartEx) forge
 * results, unit quality and resonance updates, client refresh messages, reward export, and grants
 * or spends of currencies, units, parts and collectibles. TryResolvePartExPendingResult drives the
 * PartEx flow. It checks the id against the last resolved result for repeat requests, confirms the
 * pending result, optionally compares a power preview, then installs or dismantles the candidate,
 * promotes the next candidate, grants essence and caches its response. Most grant methods ignore
 * non-positive amounts, change the stored value, queue a reward through AddReward, add a client
 * message and log. Rewards, artifact messages and DirtyPower collect on the role until the Export
 * methods write them into a result.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using MongoDB.Bson;
using ETModel;

namespace ETHotfix
{
	public static partial class RoleExtension
	{
		/// <summary>
		/// Resolves the pending result expectedResultId. With useNew it installs the candidate on
		/// the installed unit, or on a newly created unit when none is installed. Without useNew it
		/// dismantles the candidate for its stored essence. Returns true with a response on
		/// success, on a repeat of the last resolved id, and on a power-preview mismatch. That last
		/// response carries powerChanged and changes no state. Every other case returns false with
		/// error set.
		/// </summary>
		public static bool TryResolvePartExPendingResult(this Role role, long expectedResultId, bool useNew, out DData response, out string error, bool dismantleOld = true, DData expectedPower = null)
		{
			response = null;
			error = null;
			if (expectedResultId <= 0 || role?.PartExInfo == null)
			{
				error = "待处理结果编号或新组件存档无效";
				return false;
			}
			// Dismantling the candidate always counts as dismantling, so only useNew=true with
			// dismantleOld=false keeps the old unit. Example: useNew=false, dismantleOld=false
			// gives dismantleOld=true.
			dismantleOld = !useNew || dismantleOld;
			PartExInfo info = role.PartExInfo;

			// A repeat of the last resolved id returns the cached response and resolves nothing
			// again. The normalized flags must match the ones stored in that response, so a retry
			// cannot switch to the other choice.
			if (info.LastResolvedResultId == expectedResultId)
			{
				// Cloned so edits to the returned response cannot change the cached copy.
				response = PartExResultData.Clone(info.LastResolveResponse);
				if (response == null)
				{
					error = $"已结算结果缺少幂等响应：{expectedResultId}";
					return false;
				}
				if (response.QueryBoolean("useNew", false) != useNew || response.QueryBoolean("dismantleOld", true) != dismantleOld)
				{
					error = $"重复结算请求参数不一致：{expectedResultId}";
					response = null;
					return false;
				}
				return true;
			}
			// Both a failed ensure and an empty queue end here; the default message is used only
			// when the ensure step set no error.
			if (!TryEnsurePartExPendingResult(role, out bool sourceHadNext, out error) || !sourceHadNext)
			{
				error = error ?? "当前没有待处理的新组件结果";
				return false;
			}
			// The client must name the result currently pending; if the queue has moved on, the
			// request is rejected instead of resolving a different candidate.
			long actualResultId = info.PendingResult.QueryLong("rid", 0);
			if (actualResultId != expectedResultId)
			{
				error = $"待处理结果编号已变化：{expectedResultId}/{actualResultId}";
				return false;
			}
			if (!TryGetPartExPendingResult(role, out DData result, out UnitEns target, out error))
			{
				return false;
			}

			// Runs only when installing and the caller sent a preview. On mismatch the fresh
			// preview is returned, and nothing is cached in LastResolveResponse, so the client can
			// resend with the new preview.
			if (useNew && expectedPower != null)
			{
				if (!TryPreviewPartExPower(role, expectedResultId, out DData actualPower, out error))
				{
					return false;
				}
				if (!PartExResultData.IsSamePowerPreview(expectedPower, actualPower, expectedResultId))
				{
					response = new DData();
					response.SetLong("resultId", expectedResultId);
					response.SetBoolean("powerChanged", true);
					response.SetData("powerPreview", actualPower);
					return true;
				}
			}
			// oldEssence stays 0 unless the installed unit or the candidate is dismantled;
			// retainedOldResult is set only when the old unit is kept.
			int oldEssence = 0;
			DData retainedOldResult = null;
			if (useNew)
			{
				// With nothing installed there is nothing to swap, so keeping the old unit is
				// refused and a unit is created through AddPartEx in ForgeResolve mode.
				if (target == null)
				{
					if (!dismantleOld)
					{
						error = "当前没有已安装组件，不能交换保留旧件";
						return false;
					}
					int unitId = result.QueryInt("uid", 0);
					long iid = AddPartEx(role, unitId, unitId, "新组件铸造", 1, PartExAddMode.ForgeResolve, 1, 0, false);
					target = role.UnitContainer.GetUnit(iid);
					if (target == null)
					{
						error = $"创建新组件实体失败：{unitId}";
						return false;
					}
				}
				else if (!dismantleOld)
				{
					// Must run before ApplyPartExResult, because it snapshots the unit's current
					// attributes before they are overwritten.
					if (!TryBuildRetainedPartExResult(role, target, out retainedOldResult, out error))
					{
						return false;
					}
				}
				else if (!TryGetPartExDismantleEssence(target.PartExQuality, out oldEssence, out error))
				{
					return false;
				}
				if (oldEssence > 0)
				{
					Log.Info($"新组件分解开始：role={role.Guid}, resultId={expectedResultId}, source=installed, unit={target.UnitId}, iid={target.IID}, level={target.Level}, quality={target.PartExQuality}, essenceItem={2147}, expectedEssence={oldEssence}, before={GetItemNum(role, 2147)}");
				}
				// Overwrites the existing unit in place, so its IID is unchanged while its
				// revision goes up by one.
				ApplyPartExResult(target, result);
			}
			else
			{
				if (target == null)
				{
					error = "组件节点首次获得时不允许分解";
					return false;
				}
				// Dismantling the candidate pays the essence stored in the result under "de", not
				// a value recomputed from quality config.
				oldEssence = result.QueryInt("de", 0);
				Log.Info($"新组件分解开始：role={role.Guid}, resultId={expectedResultId}, source=candidate, unit={result.QueryInt("uid", 0)}, level={result.QueryInt("lv", 0)}, quality={result.QueryInt("q", 0)}, essenceItem={2147}, expectedEssence={oldEssence}, before={GetItemNum(role, 2147)}");
			}

			long resolvedResultId = result.QueryLong("rid", 0);
			// A retained old unit becomes the next pending result, stamped with the unit's IID and
			// its revision after the apply, so hasNext is true. Otherwise the pending slot is
			// cleared and the next queued candidate is promoted; a failed promotion is only logged
			// and the resolution still completes.
			if (retainedOldResult != null)
			{
				retainedOldResult.SetLong("ti", (long)(target.IID));
				retainedOldResult.SetInt("tr", target.PartExRevision);
				info.PendingResult = retainedOldResult;
				sourceHadNext = true;
			}
			else
			{
				info.PendingResult = null;
				if (!TryPromoteNextPartExResult(role, out sourceHadNext, out string promoteError))
				{
					Log.Error($"提升下一件待处理新组件失败: role={role.Guid}, error={promoteError}");
				}
			}

			// Essence is granted only after the pending state has been updated.
			if (oldEssence > 0)
			{
				GiveBonus(role, 2147, oldEssence, "新组件分解", 1, 0);
				Log.Info($"新组件精华发放返回：role={role.Guid}, resultId={resolvedResultId}, essenceItem={2147}, expectedEssence={oldEssence}, after={GetItemNum(role, 2147)}");
			}
			// Only installing changes unit attributes, so part-derived cultivation attributes are
			// refreshed only then.
			if (useNew)
			{
				role.CultivateData.RefreshPartAddtionAttr();
				role.AddExtraMessage((int)CultivatePointAreaType.Part, (long)CultivatePointAreaSpecialType.Part);
			}
			response = CreatePartExResolveResponse(useNew, resolvedResultId, target, oldEssence, sourceHadNext, dismantleOld);

			// Stores the resolved id and a clone of the response so a repeat request returns an
			// identical answer.
			info.SchemaVersion = 3;
			info.LastResolvedResultId = resolvedResultId;
			info.LastResolveResponse = PartExResultData.Clone(response);

			return true;
		}

		/// <summary>
		/// Snapshots the installed unit as a candidate result with a fresh id, deep-cloned base and
		/// refine attributes, its score, the dismantle essence for its current quality, and its IID
		/// and revision. The final result comes from TryValidatePartExResult. Fails when base
		/// attributes or the quality config are missing.
		/// </summary>
		private static bool TryBuildRetainedPartExResult(Role role, UnitEns target, out DData result, out string error)
		{
			result = null;
			if (target.PartExBaseAttrs == null)
			{
				error = "旧组件基础属性缺失，不能交换保留旧件";
				return false;
			}
			if (!TryGetPartExDismantleEssence(target.PartExQuality, out int retainedEssence, out error))
			{
				return false;
			}
			DData[] sourceTiers = target.PartExRefineAttrs ?? new DData[0];
			DData[] tiers = new DData[sourceTiers.Length];
			for (int index = 0; index < sourceTiers.Length; index++)
			{
				tiers[index] = PartExResultData.Clone(sourceTiers[index]);
			}
			DData candidate = PartExResultData.Create(
				IdGenerater.GenerateId(),
				target.UnitId,
				target.Level,
				target.PartExQuality,
				PartExResultData.Clone(target.PartExBaseAttrs),
				tiers,
				target.PartExScore,
				retainedEssence,
				target.IID,
				target.PartExRevision,
				0,
				0,
				(long)DateMgr.Game.Now);
			return TryValidatePartExResult(role, candidate, out result, out _, out error);
		}

		/// <summary>
		/// Quality 0 or below succeeds with 0 essence; a positive quality must have a quality
		/// config entry, otherwise it fails.
		/// </summary>
		private static bool TryGetPartExDismantleEssence(int quality, out int essence, out string error)
		{
			essence = 0;
			error = null;
			if (quality <= 0)
			{
				return true;
			}
			PartExQualityConfig config = PartExQualityConfigCategory.Instance.GetQualityConfig((PartExQuality)quality);
			if (config == null)
			{
				error = $"旧组件品质无效，无法计算分解收益：{quality}";
				return false;
			}
			essence = config.DismantleEssence;
			return true;
		}

		/// <summary>
		/// Copies level, quality, base attributes, refine tiers, score and source id from the
		/// result keys lv, q, ba, ra, s and rid. A missing ra gives an empty tier array. Each tier
		/// is cloned so the unit shares no DData with the result.
		/// </summary>
		private static void ApplyPartExResult(UnitEns target, DData result)
		{
			target.Level = result.QueryInt("lv", 0);
			target.PartExSchemaVersion = 1;
			target.PartExRevision++;
			target.PartExQuality = result.QueryInt("q", 0);
			target.PartExBaseAttrs = PartExResultData.Clone(result.QueryData("ba"));
			DData[] sourceTiers = result.QueryDataArray("ra", false) ?? new DData[0];
			DData[] tiers = new DData[sourceTiers.Length];
			for (int index = 0; index < sourceTiers.Length; index++)
			{
				tiers[index] = PartExResultData.Clone(sourceTiers[index]);
			}
			target.PartExRefineAttrs = tiers;
			target.PartExScore = result.QueryInt("s", 0);
			target.PartExSourceResultId = result.QueryLong("rid", 0);
		}

		/// <summary>
		/// The useNew and dismantleOld fields are what the repeat check in
		/// TryResolvePartExPendingResult compares. With a null target, iid is 0 and unit is a clone
		/// of null.
		/// </summary>
		private static DData CreatePartExResolveResponse(bool useNew, long resultId, UnitEns target, int essence, bool hasNext, bool dismantleOld)
		{
			DData response = new DData();
			response.SetBoolean("useNew", useNew);
			response.SetBoolean("dismantleOld", dismantleOld);
			response.SetLong("resultId", resultId);
			response.SetInt("essenceItemId", 2147);
			response.SetInt("essence", essence);
			response.SetLong("iid", target?.IID ?? 0);
			response.SetData("unit", PartExResultData.Clone(target?.GetReadOnlyData()));
			response.SetBoolean("hasNext", hasNext);
			return response;
		}

		#region Unit
		/// <summary>
		/// Does nothing further when unit.SetQuality rejects the value. Otherwise it raises the
		/// trans_quality record and runs the unlock only when the new quality beats the stored
		/// maximum. The old quality is captured first for the quality-up log.
		/// </summary>
		public static void SetUnitQuality(this Role role, UnitEns unit, int quality, bool isCheck = true)
		{
			int oldQuality = unit.Quality;
			if (!unit.SetQuality(quality, isCheck)) return;
			int maxQuality = role.GetRecord(RdType.trans_quality);
			if (quality.IsQualityGreater(maxQuality))
			{
				role.SetRecord(RdType.trans_quality, quality);
				SingleComponent<UnlockHelper>.Instance.DoUnlock(role.Player, SUIType.trans).Coroutine();
			}
			role.Profile.AddWorldTreeUnitUpQuality(unit.Config(), unit.Quality);

			LogUtil.UnitQualityUp(role.Player, unit, oldQuality);
			DA.LogUnit(role.Player, unit, 4, 0, "单位升品", 0);
		}

		/// <summary>
		/// Moves to the next hero quality given by CollectionUtil, with the default quality check.
		/// </summary>
		public static void AddUnitQuality(this Role role, UnitEns unit)
		{
			SetUnitQuality(role, unit, SingleComponent<CollectionUtil>.Instance.GetNextHeroQuality(unit.Quality));
		}
		#endregion Unit

		#region Resonance
		public static bool IsResonate(this Role self, long iid)
		{
			return self.ResonanceInfo.CheckUnit(iid);
		}

		/// <summary>
		/// Refreshes only after Smelt is unlocked and before UnitAwaken is unlocked; outside that
		/// window the level is left as is.
		/// </summary>
		public static void RefreshResonateLevel(this Role self, bool unlockMax = true)
		{
			if (!self.IsUnlock(UnlockType.Smelt)) return;
			if (self.IsUnlock(UnlockType.UnitAwaken)) return;

			int oldLevel = self.ResonanceInfo.UnitLevel;
			self.ResonanceInfo.RefreshHeroResonance(unlockMax);

			DA.LogResonanceUnitLevel(self.Player, self.ResonanceInfo.UnitLevel, oldLevel, self.ResonanceInfo.UnitLevel);
		}

		public static void SetResonateMaxLevel(this Role self, int level, int step)
		{
			int oldLevel = self.ResonanceInfo.UnitLevel;
			// The client message is queued only when resonated units actually changed; the level
			// log is written whenever the level was set.
			if (self.ResonanceInfo.SetResonateLevel(level, step))
			{
				if (self.ResonanceInfo.TryRefreshResonateUnits()) self.AddExtraMessage((int)SmeltType.Resonance);
				DA.LogResonanceUnitLevel(self.Player, self.ResonanceInfo.UnitLevel, oldLevel, self.ResonanceInfo.UnitLevel);
			}
		}
		#endregion Resonance

		#region Notify
		/// <summary>
		/// Object refreshes send the full read-only data of the object under key.
		/// </summary>
		private static void SendRefreshObject(this Role role, string key, DData data)
		{
			role.AddExtraMessage((int)RefreshType.object_, key, data);
		}

		/// <summary>
		/// Sends nothing when key does not resolve to an IRoleObject.
		/// </summary>
		public static void SendRefreshObject(this Role role, string key)
		{
			if (role.GetDObject<IRoleObject>(key) is IRoleObject obj)
				SendRefreshObject(role, key, obj.GetReadOnlyData());
		}

		public static void SendChanged(this IRoleObject self)
		{
			SendRefreshObject(self.Domain, self.DataKey, self.GetReadOnlyData());
		}

		private static void SendRefreshContainer(this Role role, string key, DData data, bool whole)
		{
			role.AddExtraMessage((int)RefreshType.container, key, data);
		}

		public static void SendRefreshContainer(this Role role, string key)
		{
			if (role.GetDContainer<IRoleContainer>(key) is IRoleContainer obj)
				SendRefreshContainer(role, key, obj.GetReadOnlyData(), true);
		}

		/// <summary>
		/// Sends only the changed entry, wrapped as a DData keyed by index; the value is null when
		/// index is not found.
		/// </summary>
		public static void SendChanged(this IRoleContainer self, string index)
		{
			DEntity data = self.Query(index);
			SendRefreshContainer(self.Domain, self.DataKey, new DData(index, data?.GetReadOnlyData()), false);
		}
		#endregion

		#region Activity
		public static void AddActivityProgValue(this Role role, int id, int value)
		{
			Activity act = role.GetActivity(id);
			if (act != null) act.AddProgressValue(value);
		}
		#endregion

		#region Mail
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static void FlushBagMail(this Role role)
		{
			SingleEntity<MailComponent>.Instance.FlushBagMail(role);
		}
		#endregion Mail

		#region Export
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static DData ExportBonus(this Role role)
		{
			return role.Rewards.Export();
		}

		/// <summary>
		/// Writes "_bonus" only when at least one reward is queued.
		/// </summary>
		public static void ExportBonus(this Role role, DData result)
		{
			if (role.Rewards.Count > 0)
				result.Set("_bonus", role.ExportBonus());
		}

		/// <summary>
		/// Only raises the stored maximum; a lower or equal power is ignored.
		/// </summary>
		public static void SetMaxPower(this Role self, long power)
		{
			if (power > self.MaxPower)
			{
				self.Figure.MaxPower = power;
				self.SetActionDirty();
			}
		}

		/// <summary>
		/// An explicit positive power takes precedence and leaves DirtyPower untouched. Otherwise
		/// pending DirtyPower is sent once and reset to 0, so the next export sends nothing until
		/// it changes again.
		/// </summary>
		public static void ExportPower(this Role role, DData result, long power = 0)
		{
			if (power > 0)
				result.Set("_power", power);
			else if (role.DirtyPower > 0)
			{
				result.Set("_power", role.DirtyPower);
				role.DirtyPower = 0;
			}
		}

		/// <summary>
		/// magicType 1 suppresses the reward record in every AddReward overload. Grant methods such
		/// as AddCollection use it to add items without listing them again.
		/// </summary>
		public static void AddReward(this Role role, ItemType type, long num, int magicType = 0)
		{
			if (magicType == 1) return;

			role.Rewards.Add(type, num, magicType);
		}
		public static void AddReward(this Role role, BonusInfo info, int magicType = 0)
		{
			if (magicType == 1) return;

			role.Rewards.Add(info, magicType);
		}
		public static void AddReward(this Role role, int classId, long num, int magicType = 0)
		{
			if (magicType == 1) return;

			role.Rewards.Add(classId, num, magicType);
		}
		public static void AddReward(this Role role, long iid, int classId, long num, int magicType = 0)
		{
			if (magicType == 1) return;
			role.Rewards.Add(iid, classId, num, magicType);
		}

		public static void ExportArtMsg(this Role role, DData result)
		{
			// Sends all queued artifact messages and clears the list, so each message goes out
			// once.
			if (role.ArtifactTriggers.Count > 0)
			{
				result.Set("_artifact", role.ArtifactTriggers.ToArray());
				role.ArtifactTriggers.Clear();
			}
		}

		public static void AddArtifactMsg(this Role role, string msg)
		{
			// Duplicate messages are dropped, so each distinct text is queued at most once per
			// export.
			if (role.ArtifactTriggers.Contains(msg)) return;

			role.ArtifactTriggers.Add(msg);
		}
		#endregion Export

		#region Item

		public static void AddVoucher(this Role role, long value, string logFrom, int magicType = 0)
		{
			if (value > 0)
			{
				role.Charge.Voucher += value;
				role.AddReward(ItemType.Voucher, value, magicType);
				role.AddExtraMessage((int)PortraitType.Voucher);
				LogUtil.LogVoucher(role, role.Charge.Voucher, value, logFrom, true);
			}
		}

		/// <summary>
		/// 添加伪钻石（代金券=假钻石）
		/// </summary>
		public static void AddFakeMoney(this Role role, long value, string logFrom, int magicType = 0)
		{
			// Always adds vouchers; only when VER.UseVoucherAsCash is false does it also add
			// adventure exp converted by ChargeConfig.GetVipExp.
			if (value > 0)
			{
				role.AddVoucher(value, logFrom, magicType);
				if (VER.UseVoucherAsCash == false) role.AddAdventureExp((int)ChargeConfig.GetVipExp(value), logFrom, magicType);
			}
		}

		/// <summary>
		/// Skipped entirely for players hidden during review. Exp is cumulative and compared with
		/// each next level's Exp threshold. Example: level 2, exp 150, level 3 needs 100 and level
		/// 4 needs 200, so the loop stops at level 3. Attributes are refreshed for each level
		/// gained. Item 1019 is recorded as a reward even at the maximum level.
		/// </summary>
		public static void AddAdventureExp(this Role role, int value, string logFrom, int magicType = 0)
		{
			if (value > 0)
			{
				if (role.Player.IsInReviewHide) return;
				var data = role.Charge;
				data.Exp += value;
				int level = data.Level;
				if (level < AdventureConfigCategory.Instance.MaxId)
				{
					int exp = data.Exp;
					var next = AdventureConfigCategory.Instance.Get(level + 1);
					while (next != null)
					{
						if (exp < next.Exp) break;
						level++;
						role.RefreshAdventureAttr(next, noPowerChange:false);
						next = AdventureConfigCategory.Instance.Get(level + 1);
					}
					if (level != data.Level) role.SetVipLevel(level, exp);
				}
				role.AddReward(1019, value, magicType);
			}
		}
		/// <summary>
		/// Sets level and exp, refreshes VIP attributes, notifies the client and runs VIP unlocks.
		/// </summary>
		public static void SetVipLevel(this Role role, int level, int exp)
		{
			role.Charge.Level = level;
			role.Charge.Exp = exp;
			role.CultivateData.RefreshVIPAttr();
			role.AddExtraMessage((int)PortraitType.VipLevel);
			role.AddExtraMessage((int)CultivatePointAreaType.VIP, (long)CultivatePointAreaSpecialType.VIP);
			SingleComponent<UnlockHelper>.Instance.DoUnlock(role.Player, SUIType.vip).Coroutine();
		}

		/// <summary>
		/// Subtracts value as given and counts one use per call.
		/// </summary>
		public static void UseVoucher(this Role role, long value, string logFrom)
		{
			if (value > 0)
			{
				role.Charge.Voucher -= value;
				role.Charge.VoucherTimes++;
				role.AddExtraMessage((int)PortraitType.Voucher);
				LogUtil.LogVoucher(role, role.Charge.Voucher, value, logFrom, false);
			}
		}

		public static void AddDiamond(this Role role, long value, string logFrom, int magicType = 0)
		{
			if (value > 0)
			{
				role.Profile.Diamond += value;
				role.AddReward(ItemType.Diamond, value, magicType);
				role.AddExtraMessage((int)PortraitType.Diamond);
				role.SerProfile.GainDiamond += value;
				LogUtil.LogDiamond(role, role.Profile.Diamond, value, logFrom, true);
			}
		}

		public static void UseDiamond(this Role role, int value, string logFrom)
		{
			if (value > 0)
			{
				role.Profile.Diamond -= value;
				role.AddExtraMessage((int)PortraitType.Diamond);
				role.SerProfile.UseDiamond += value;
				LogUtil.LogDiamond(role, role.Profile.Diamond, value, logFrom, false);
			}
		}

		/// <summary>
		/// Checked addition: on overflow the gold is clamped to long.MaxValue and logged. Example:
		/// Gold = long.MaxValue - 5 plus 10 gives long.MaxValue. The reward still records the full
		/// value.
		/// </summary>
		public static void AddGold(this Role role, long value, string logFrom, int magicType = 0)
		{
			if (value > 0)
			{
				try
				{
					role.Profile.Gold = checked(role.Profile.Gold + value);
				}
				catch (OverflowException ex)
				{
					role.LogError($"金币溢出 {role.Profile.Gold},{value}\n{ex}");
					role.Profile.Gold = long.MaxValue;
				}

				role.AddReward(ItemType.Gold, value, magicType);
				role.AddExtraMessage((int)PortraitType.GoldGain, magicType);
				LogUtil.LogGold(role, role.Profile.Gold, value, logFrom, true);
			}
		}

		public static void UseGold(this Role role, long value, string logFrom)
		{
			if (value > 0)
			{
				role.Profile.Gold -= value;
				role.AddExtraMessage((int)PortraitType.Gold);
				LogUtil.LogGold(role, role.Profile.Gold, value, logFrom, false);
			}
		}

		/// <summary>
		/// Same clamp-on-overflow rule as AddGold, applied to unit exp.
		/// </summary>
		public static void AddUnitExp(this Role role, long value, string logFrom, int magicType = 0)
		{
			if (value > 0)
			{
				try
				{
					role.Profile.UnitExp = checked(role.Profile.UnitExp + value);
				}
				catch (OverflowException ex)
				{
					role.LogError($"英雄经验溢出 {role.Profile.UnitExp},{value}\n{ex}");
					role.Profile.UnitExp = long.MaxValue;
				}

				role.AddReward(ItemType.HeroExp, value, magicType);
				role.AddExtraMessage((int)PortraitType.UnitExp);
				LogUtil.LogUnitExp(role, role.Profile.UnitExp, value, logFrom, true);
			}
		}

		public static void UseUnitExp(this Role role, long value, string logFrom)
		{
			if (value > 0)
			{
				role.Profile.UnitExp -= value;
				role.AddExtraMessage((int)PortraitType.UnitExp);
				LogUtil.LogUnitExp(role, role.Profile.UnitExp, value, logFrom, false);
			}
		}

		public static void AddExp(this Role role, long value, string logFrom, int magicType = 0)
		{
			if (value > 0)
			{
				// Player level-up handling is left to InternalAddExp; here only the reward is
				// recorded.
				role.Player.InternalAddExp(value);
				role.AddReward(ItemType.Exp, value, magicType);
			}
		}

		/// <summary>
		/// The first copy creates the relic entity; remaining copies become item 1034. Example:
		/// amount 3 on an unowned relic gives the relic plus 2 of item 1034. An unknown classId is
		/// logged and ignored.
		/// </summary>
		public static void AddRelic(this Role role, int classId, int amount, string logFrom, int magicType = 0)
		{
			if (amount <= 0) return;
			var conf = RelicConfigCategory.Instance.Get(classId);
			if (conf == null)
			{
				Log.Error($"Bad {nameof(RelicConfig)} of {classId}");
				return;
			}
			if (role.HasRelic(classId) == false)
			{
				amount--;
				var ens = role.Relics.New(classId.ToString(), new DData()) as RelicEns;
				ens.UpdateFigure();
				role.AddReward(classId, 1, magicType);
				role.DoUnlock(SUIType.relic);
				LogUtil.LogRelic(role, classId, 1, 1, logFrom, true);
				DA.LogRelic(role.Player, ens, "至宝获取");
			}
			if (amount > 0)
			{
				role.AddItemByClassId(1034, amount, logFrom, magicType);
			}
		}

		/// <summary>
		/// Returns true only when the collection was new. During review a hidden id is replaced by
		/// the config's ReviewReplace, or by 20085 when that is not positive. Copies beyond the
		/// first become pieces, multiplied by CommonConfig.ArtifactPiece for the quality. Example:
		/// 3 copies of an owned item with a multiplier of 10 give 30 pieces.
		/// </summary>
		public static bool AddCollection(this Role role, int classId, int amount, string logFrom, int magicType = 0)
		{
			if (amount <= 0) return false;
			var conf = CollectionConfigCategory.Instance.Get(classId);
			if (conf == null)
			{
				Log.Error($"Bad artifact of {classId}");
				return false;
			}
			if (SingleComponent<CollageHelper>.Instance.HideInReview(role.Player, classId))
			{
				classId = conf.ReviewReplace > 0 ? conf.ReviewReplace : 20085;
			}
			bool newOne = false;
			if (role.Collections.Contains(classId) == false)
			{
				newOne = true;
				amount--;
				var ens = new DData();
				role.Collections.New(classId.ToString(), ens);
				role.AddReward(classId, 1, magicType);
				LogUtil.LogArtifact(role, classId, 1, 1, logFrom, true);
			}
			if (amount > 0)
			{
				var ens = role.Collections.Get(classId);
				var growConf = CollectionGrowConfigCategory.Instance.Get(conf.Quality);
				classId = ItemHelper.GetPieceId(classId);
				// Without magicType 1, the extra copies are recorded as reward type 5 under the
				// collection id. The pieces are then added with magicType 1 so they are not
				// recorded a second time.
				if (magicType != 1)
				{
					role.Rewards.Add(ens.ID, amount, 5);
					amount *= CommonConfig.ArtifactPiece[conf.Quality];
					role.AddItem(classId, amount, logFrom, 1);
				}
				else
				{
					amount *= CommonConfig.ArtifactPiece[conf.Quality];
					role.AddItem(classId, amount, logFrom, magicType);
				}
				// All three conditions must hold. The pieces just added are spent again and
				// DItemNum of DItem is granted per piece.
				if (logFrom == "遗迹抽奖" &&// 保险起见，只在遗迹抽到时自动分解
					ens.Star >= growConf.MaxStar && // 已满星
					role.CollectionStele.AutoDecompose) // 开启了自动分解
				{
					var costIt = CollectionConfigCategory.Instance.Get(ens.ID);
					role.CostItem(classId, amount, "收藏品自动分解", true);
					role.GiveBonus(conf.DItem, conf.DItemNum * amount, "收藏品分解", 1, 0);
				}
			}
			return newOne;
		}

		/// <summary>
		/// An unowned throne is created from the first copy; extra copies beyond that are not
		/// granted and are only logged. An owned throne turns the whole amount into pieces, amount
		/// times the compose count for its quality.
		/// </summary>
		public static bool AddThrone(this Role role, int classId, int amount, string logFrom, int magicType = 0)
		{
			if (amount <= 0) return false;
			var conf = ThroneConfigCategory.Instance.Get(classId);
			if (conf == null)
			{
				Log.Error($"Bad Throne of {classId}");
				return false;
			}
			if (!role.Thrones.Contains(classId))
			{
				amount--;
				var ens = new DData();
				var e = role.Thrones.New(classId.ToString(), ens) as ThroneEns;
				role.AddReward(classId, 1, magicType);

				var throneConf = ThroneConfigCategory.Instance.Get(classId);
				if (throneConf != null && throneConf.Quality.IsQualityGreaterOrEqual(4))
				{
					role.RefreshTaskProg(TaskType.ComposeThrone);
				}
				DA.LogThroneGain(e, logFrom == "契物合成");
				role.AddTaskRecord(TaskType.DayUnlockThrone, 1);
			}
			else
			{
				int composeNum = ThroneStarConfigCategory.Instance.GetComposeNum(conf.Quality);
				role.GiveBonus(ItemHelper.GetPieceId(classId), amount * composeNum, logFrom, magicType, 0);
				amount = 0;
			}
			if (amount > 0)
			{
				Log.Error($"Repeat addition Throne of {classId} : {amount}");
			}
			return true;
		}

		/// <summary>
		/// Component units are passed to AddPart with seed 0. Otherwise the quality is rejected
		/// above the maximum and raised to the config default when lower. Each copy becomes its own
		/// entity, and Q is stored only when it differs from the config default.
		/// </summary>
		public static bool AddUnit(this Role role, int classId, int amount, string logFrom, int magicType = 0, int quality = 0, int ensType = 0, bool noRecord = false, int level = 0, int rollbackRecord = 0)
		{
			if (amount <= 0) return false;
			var conf = UnitConfigCategory.Instance.Get(classId);
			if (conf == null)
			{
				return false;
			}
			if (conf.IsComponent)
			{
				return role.AddPart(classId, logFrom, quality, amount, magicType, ensType, rewardSeed:0) != 0;
			}

			if (UnitQualityConfigCategory.Instance.GetExceedMaxQuality(classId, quality))
			{
				Log.Error($"获取单位失败: {classId}，设置品质{quality}");
				return false;
			}
			if (quality.IsQualitySmaller(conf.Quality))
			{
				quality = conf.Quality;
			}

			for (int i = 0; i < amount; i++)
			{
				var data = new DData();
				long iid = role.BuildIID();
				data.Set("UnitId", classId);
				if (quality != conf.Quality) data.Set("Q", quality);
				if (ensType > 0) data.SetInt("t", ensType);
				if(level > 0)	data.SetInt("lv", level);
				if (rollbackRecord > 0)
					data.SetInt("p5", rollbackRecord);
				var ens = role.UnitContainer.New(iid.UID(), data) as UnitEns;

				if (ens.IsNormal()) role.GainUnit(classId, quality, 1, noRecord);
				role.AddReward(iid, classId, 1, magicType);
				role.Player.AddNewUnitIId(ens.IID, i == 0); //有多个单位加进来的时候懒得保存是哪个英雄是第一个英雄了，只判断第一个
				LogUtil.LogUnit(role, ens, role.UnitContainer.GetCount(classId), 1, logFrom, true, tag: 1);
			}

			role.AddExtraMessage((int)PortraitType.AllUnitNum);

			role.ResonanceInfo.RefreshLevelLimit();

			return true;
		}

		/// <summary>
		/// Returns the IID of the entity granted or stacked, or 0 when refused. A PartEx reward id
		/// needs a PartEx unit and a seed from 1 to int.MaxValue. An unknown unit id falls back to
		/// the unit config of an item. Deprecated ids are refused.
		/// </summary>
		public static long AddPart(this Role role, int classId, string logFrom, int quality, int amount, int magicType = 0, int ensType = 0, bool upDataPower = false, long rewardSeed = 0)
		{
			if (PartExRewardConfigCategory.IsPartExRewardId(classId))
			{
				if (!PartExConfigCategory.Instance.IsPartExUnit(classId) || rewardSeed <= 0 || rewardSeed > int.MaxValue)
				{
					Log.Error($"新组件奖励拒绝发放，仅记录日志：stage=AddPart, role={role.Guid}, reward={classId}, seed={rewardSeed}, amount={amount}, from={logFrom}, error=必须使用基础ID+有效Seed");
					return 0;
				}
			}
			int actualClassId = classId;
			var conf = UnitConfigCategory.Instance.Get(classId);
			if (conf == null)
			{
				conf = ItemConfigCategory.Instance.Get(classId)?.GetUnitConfig();
				if (conf == null) return 0;
				actualClassId = conf.Id;
			}
			if (UnitConfigCategory.IsDeprecatedPartId(actualClassId))
			{
				Log.Error($"废弃组件拒绝获取: role={role.Guid}, unit={actualClassId}, reward={classId}, quality={quality}, amount={amount}, seed={rewardSeed}, from={logFrom}");
				return 0;
			}
			var serverChannel = (GameChannel)VER.Channel;
			bool isRealPart = PartExConfigCategory.Instance.IsPartExId(actualClassId);
			bool isNewPart = PartExConfigCategory.Instance.IsPartExUnit(actualClassId);
			// On AX and YY channels only new parts are accepted; elsewhere any id that is not a
			// PartEx id is accepted. Example: an AX server refused a part that is not a new part.
			bool matched = (serverChannel == GameChannel.AX ||
			                serverChannel == GameChannel.YY)
				? isNewPart
				: !isRealPart;
			if (conf.UnitType.IsPart() && !matched)
			{
				Log.Error($"组件渠道不匹配，拒绝获取: role={role.Guid}, unit={actualClassId}, type={conf.UnitType}, serverChannel={serverChannel}, accountChannel={role.Player.ChannelType}, from={logFrom}");
				return 0;
			}
			if (isNewPart)
			{
				return role.AddPartEx(actualClassId, classId, logFrom, amount, PartExAddMode.Reward, magicType, ensType, upDataPower, rewardSeed);
			}

			if (UnitQualityConfigCategory.Instance.GetExceedMaxQuality(actualClassId, quality))
			{
				Log.Error($"获取单位失败: {actualClassId}，设置品质{quality}");
				return 0;
			}

			if (quality.IsQualitySmaller(conf.Quality))
			{
				quality = conf.Quality;
			}
			// Old-style parts stack on an existing entity with the same id and quality instead of
			// creating a new one; this path never refreshes part attributes.
			var ens1 = role.UnitContainer.GetPart(actualClassId, quality);
			if (ens1 != null)
			{
				ens1.Num += amount;
				if (ens1.IsNormal()) role.GainUnit(actualClassId, quality, amount, noRecord: false);
				role.AddReward(ens1.IID, classId, amount, magicType);
				LogUtil.LogUnit(role, ens1, ens1.Num, amount, logFrom, true, tag: 1);
				role.AddRecord(RdType.get_part_count, quality, amount);
				// 紧急扭蛋成功
				role.RefreshTaskProg(TaskType.EmergGachaReset);
				role.AddExtraMessage((int)PortraitType.AllUnitNum);
				return ens1.IID;
			}

			var data = new DData();
			long iid = role.BuildIID();
			data.Set("UnitId", actualClassId);
			if (quality != conf.Quality) data.Set("Q", quality);
			if (ensType > 0) data.SetInt("t", ensType);
			// Army units start at the role's level.
			if (conf.UnitType == UnitType.Army) data.SetInt("lv", role.Level);
			var ens = role.UnitContainer.New(iid.UID(), data) as UnitEns;
			ens.Num = amount;
			// When the new quality is above the recorded one for this unit id, every team holding
			// the unit id swaps the new entity into that slot.
			int record = role.GetRecord(RdType.PartQualityCountTrans, actualClassId);
			if (QualityExtension.GetQualityDelta(quality, record) > 0)
			{
				foreach (TeamEns team in role.Player.TeamContainer.Values)
				{
					if (team.HasUnitId(actualClassId))
					{
						int slot = team.GetSlotByUnitId(actualClassId);
						if (slot != 0) team.UnitUp(slot, ens);
					}
				}
			}

			if (ens.IsNormal()) role.GainUnit(actualClassId, quality, amount, noRecord: false);
			role.AddReward(iid, classId, amount, magicType);
			LogUtil.LogUnit(role, ens, ens.Num, amount, logFrom, true, tag: 1);
			role.AddRecord(RdType.get_part_count, quality, amount);
			// 紧急扭蛋成功
			role.RefreshTaskProg(TaskType.EmergGachaReset);
			role.AddExtraMessage((int)PortraitType.AllUnitNum);
			// Part attributes are refreshed only when the caller asks, and only for a newly
			// created entity.
			if (upDataPower)
			{
				role.CultivateData.RefreshPartAddtionAttr();
				role.AddExtraMessage((int)CultivatePointAreaType.Part, (long)CultivatePointAreaSpecialType.Part);
			}
			return iid;
		}
	}
	#endregion Item
}
