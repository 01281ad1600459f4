/*
 * Generic base that gives each component type T one static Instance, set only through SetInstance.
 * The Instance is cleared whenever any component of this generic type is disposed, even one that
 * was not the stored instance.
 */
using System;
using ETModel;
using Object = UnityEngine.Object;

namespace ETHotfix
{
	public abstract class SingleBattleComponent<T> : BattleComponent where T : BattleComponent
	{
		private static T s_Instance;
		public static T Instance => s_Instance;

		protected override void OnDisposed()
		{
			base.OnDisposed();
			s_Instance = null;
		}

		/// <summary>
		/// 设置单实例, 用于某些特殊情况
		/// </summary>
		protected void SetInstance(T inst)
		{
			s_Instance = inst;
		}
	}
}
