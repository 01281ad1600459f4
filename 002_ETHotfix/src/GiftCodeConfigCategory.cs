/*
 * Indexes gift code rows by their code text, ignoring case, so a code a player enters can be
 * matched to its row.
 */
using System;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
	[Config(((int) (ConfigSystemId.BnZYQQ)))]
	public class GiftCodeConfigCategory : ACategory<GiftCodeConfig>
	{
		public static GiftCodeConfigCategory Instance;

		private Dictionary<string, int> m_Code2Types =
			new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);

		protected override void OnInitialized()
		{
			base.OnInitialized();
			foreach (var code in this.dict)
			{
				// Rows with no code are skipped; Add throws on two rows whose codes differ only in
				// case.
				if (string.IsNullOrEmpty(code.Value.Code)) continue;
				
				m_Code2Types.Add(code.Value.Code, code.Key);
			}
		}

		/// <summary>
		/// 判断是否是分享码
		/// </summary>
		/// <returns></returns>
		public bool IsShareCode(string code)
		{
			return !string.IsNullOrEmpty(code) && m_Code2Types.ContainsKey(code);
		}

		public GiftCodeConfig GetShareCode(string code)
		{
			// TryGetValue throws ArgumentNullException for a null code, unlike IsShareCode, which
			// checks for null first.
			if (m_Code2Types.TryGetValue(code, out int id))
			{
				return Get(id);
			}

			return null;
		}

		public override Type ConfigType
		{
			get { return typeof (GiftCodeConfig); }
		}

		public override string ConfigFile
		{
			get { return @"GiftCodeConfig"; }
		}

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
