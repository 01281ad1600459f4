/*
 * Drives a timed question round. GenerateAll opens a 10-unit window and shuffles questions, and
 * TryContinue resets the deadline per answer under score and count rules. TryBalance settles the
 * round once, recording scores and rank, paying step task bonuses and clearing round state via
 * Cleanup.
 */
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
	public static partial class ThemeExtension
	{
		#region 特征

		public static bool TryBalance(this ValentineQuestion self, bool init = false)
		{
			// A round settles at most once; GenerateAll clears IsBalanced for the next one.
			if (self.IsBalanced)
			{
				return false;
			}
			int now = DateMgr.Game.Now;
			long overTime = self.OverTime;
			int score = self.Score;
			if (score > 0)
			{
				if (score > self.MaxScore)
				{
					self.MaxScore = score;
				}
				long playTime = self.PlayTime;
				int num = 0;
				if (now > playTime && now < overTime)
				{
					num = (int)(now - playTime);
				}
				else
				{
					num = (int)(overTime - playTime);
				}
				self.ProgValue = score;
				// ProgValue holds this round's score; only a new step best in ProgValue2 is sent
				// to the rank.
				if (score > self.ProgValue2)
				{
					self.ProgValue2 = score;
					long themeStepTime = self.GetConfig().GetStepTime(self);
					ThemeComponentSystem.TryInsertRank(SingleComponent<ThemeComponent>.Instance, self.Domain, self, score, themeStepTime);
				}
			}
			// With init set, task bonuses are skipped and only scoring and cleanup run.
			if (!init)
			{
				string error = ThemeComponentSystem.CheckBonusTask(SingleComponent<ThemeComponent>.Instance, self.Domain, self.ID, self.StepDays);
				if (error == null)
				{
					IThemeHandler handler = ThemeComponentSystem.GetHandler(SingleComponent<ThemeComponent>.Instance, self.ID);
					handler.DoBonusTask(self.Domain, self.StepDays);
				}
			}
			self.Cleanup(ThemeQuestionPoolConfigCategory.Instance.GetMaxIndex(self.ID));
			self.IsBalanced = true;
			return true;
		}

		public static void Cleanup(this ValentineQuestion self, int num)
		{
			self.QuestionIndex = 1;
			self.Score = 0;
			self.PlayTime = 0L;
			self.OverTime = 0L;
			ValentineQuestion.QuestionFlag.Clear(self, num);
			ValentineQuestion.QuestionValue.Clear(self, num);
		}
		public static bool TryContinue(this ValentineQuestion self, int index, int max)
		{
			if (index >= max)
			{
				return false;
			}
			if (DateMgr.Game.Now >= self.OverTime)
			{
				return false;
			}
			// Before 10 finished questions each answer sets the deadline 11 ahead; after that,
			// index 10 needs a score of at least 130 and gives 9, later ones 6.
			if (self.GetQuestionTotalFinish(max) < 10)
			{
				self.TryAddTime(11);
			}
			else if(index == 10)
			{
				if (self.Score < 130)
				{
					return false;
				}
				self.TryAddTime(9);
			}
			else
			{
				self.TryAddTime(6);
			}
			if (DateMgr.Game.Now >= self.OverTime)
			{
				return false;
			}
			// Answer order is reshuffled: four picks from four, stored 1-based in slots 1..4.
			int[] array = RandomX.I.SelectNFromM(4, 4);
			for (int i = 0; i < array.Length; i++)
			{
				self.SetRandomList(i + 1, array[i] + 1);
			}
			return true;
		}
		public static void GenerateAll(this ValentineQuestion self)
		{
			int now = DateMgr.Game.Now;
			self.QuestionIndex = 1;
			self.IsBalanced = false;
			self.ProgValue = 0;
			self.PlayTime = now;
			self.OverTime = now + 10;
			self.Generate();
		}
		public static void Generate(this ValentineQuestion self)
		{
			List<int> groupKeys = ThemeQuestionPoolConfigCategory.Instance.GetGroupKeys(self.ID);
			int count = groupKeys.Count;
			RandomX.I.Disorder(groupKeys);
			// Question slots are filled from 1 in shuffled group-key order.
			ValentineQuestion.QuestionFlag.Clear(self, 1);
			for (int i = 0; i < count; i++)
			{
				int contentId = groupKeys[i];
				self.SetQuestionValue(i + 1, contentId);
			}
			int[] array = RandomX.I.SelectNFromM(4, 4);
			for (int j = 0; j < array.Length; j++)
			{
				self.SetRandomList(j + 1, array[j] + 1);
			}
		}
		public static void TryAddTime(this ValentineQuestion self, int time)
		{
			// Replaces the deadline with now plus time rather than extending the old one.
			self.OverTime = DateMgr.Game.Now + time;
		}
		#endregion
	}
}
