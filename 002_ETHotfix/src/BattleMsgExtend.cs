/*
 * Lets a BattleComponent subscribe to and unsubscribe from events on its battle field's
 * MsgManager, with overloads for handlers taking zero to five arguments. Every method goes through
 * component.BattleField. When that is null, the Subscribe and Unsubscribe calls do nothing and
 * SubscribeOnce returns null. Persistent subscriptions are either tied to the component's
 * InstanceId or registered with no owner id, depending on autoClear. One-shot subscriptions always
 * carry the InstanceId plus a long id, and UnsubscribeOnce passes that same pair to
 * MsgManager.Once to cancel one.
 */
namespace ETHotfix
{
	public static class BattleMsgExtend
	{
		/// <summary>
		/// With autoClear true (the default), the handler is registered under component.InstanceId.
		/// With false, it goes to the MsgManager overload that takes no owner id. The other
		/// Subscribe overloads below branch the same way for their delegate types.
		/// </summary>
		public static void Subscribe(this BattleComponent component, string eventId, System.Action action, bool autoClear = true)
		{
			if (autoClear)
			{
				component.BattleField?.MsgManager.Subscribe(component.InstanceId, eventId, action);
			}
			else
			{
				component.BattleField?.MsgManager.Subscribe(eventId, action);
			}
		}

		public static void Subscribe<T>(this BattleComponent component, string eventId, System.Action<T> action, bool autoClear = true)
		{
			if (autoClear)
			{
				component.BattleField?.MsgManager.Subscribe(component.InstanceId, eventId, action);
			}
			else
			{
				component.BattleField?.MsgManager.Subscribe(eventId, action);
			}
		}

		public static void Subscribe<T, X>(this BattleComponent component, string eventId, System.Action<T, X> action, bool autoClear = true)
		{
			if (autoClear)
			{
				component.BattleField?.MsgManager.Subscribe(component.InstanceId, eventId, action);
			}
			else
			{
				component.BattleField?.MsgManager.Subscribe(eventId, action);
			}
		}

		public static void Subscribe<T, X, Y>(this BattleComponent component, string eventId, System.Action<T, X, Y> action, bool autoClear = true)
		{
			if (autoClear)
			{
				component.BattleField?.MsgManager.Subscribe(component.InstanceId, eventId, action);
			}
			else
			{
				component.BattleField?.MsgManager.Subscribe(eventId, action);
			}
		}

		public static void Subscribe<T, X, Y, Z>(this BattleComponent component, string eventId, System.Action<T, X, Y, Z> action, bool autoClear = true)
		{
			if (autoClear)
			{
				component.BattleField?.MsgManager.Subscribe(component.InstanceId, eventId, action);
			}
			else
			{
				component.BattleField?.MsgManager.Subscribe(eventId, action);
			}
		}

		public static void Subscribe<T, X, Y, Z, W>(this BattleComponent component, string eventId, System.Action<T, X, Y, Z, W> action, bool autoClear = true)
		{
			if (autoClear)
			{
				component.BattleField?.MsgManager.Subscribe(component.InstanceId, eventId, action);
			}
			else
			{
				component.BattleField?.MsgManager.Subscribe(eventId, action);
			}
		}

		/// <summary>
		/// Takes no autoClear flag and passes only the event id and delegate, not the InstanceId,
		/// however the handler was added. The generic overloads below do the same.
		/// </summary>
		public static void Unsubscribe(this BattleComponent component, string eventId, System.Action callBack)
		{
			component.BattleField?.MsgManager.Unsubscribe(eventId, callBack);
		}

		public static void Unsubscribe<T>(this BattleComponent component, string eventId, System.Action<T> callBack)
		{
			component.BattleField?.MsgManager.Unsubscribe(eventId, callBack);
		}

		public static void Unsubscribe<T, X>(this BattleComponent component, string eventId, System.Action<T, X> callBack)
		{
			component.BattleField?.MsgManager.Unsubscribe(eventId, callBack);
		}

		public static void Unsubscribe<T, X, Y>(this BattleComponent component, string eventId, System.Action<T, X, Y> callBack)
		{
			component.BattleField?.MsgManager.Unsubscribe(eventId, callBack);
		}

		public static void Unsubscribe<T, X, Y, Z>(this BattleComponent component, string eventId, System.Action<T, X, Y, Z> callBack)
		{
			component.BattleField?.MsgManager.Unsubscribe(eventId, callBack);
		}

		public static void Unsubscribe<T, X, Y, Z, W>(this BattleComponent component, string eventId, System.Action<T, X, Y, Z, W> callBack)
		{
			component.BattleField?.MsgManager.Unsubscribe(eventId, callBack);
		}

		/// <summary>
		/// Returns null without subscribing when the component has no BattleField. Otherwise it
		/// returns the OnceMsg from MsgManager.Once, keyed by the InstanceId and the id.
		/// </summary>
		public static ETModel.OnceMsg SubscribeOnce(this BattleComponent component, string eventId, System.Action action, long id = 0)
		{
			if (component.BattleField == null)
			{
				return null;
			}

			// Zero means no id was given, so a fresh one is drawn from the battle field's
			// IDGenerater. Any nonzero id is passed through unchanged, so the caller owns its
			// value. Together with InstanceId, this id is what UnsubscribeOnce needs to cancel the
			// subscription.
			if (id == 0)
			{
				id = component.BattleField.IDGenerater.Get();
			}

			return component.BattleField.MsgManager.Once.Subscribe(component.InstanceId, eventId, action, id);
		}

		/// <summary>
		/// Follows the same steps as the non-generic SubscribeOnce, for a one-argument handler. The
		/// remaining overloads repeat them for handlers with more arguments.
		/// </summary>
		public static ETModel.OnceMsg SubscribeOnce<T>(this BattleComponent component, string eventId, System.Action<T> action, long id = 0)
		{
			if (component.BattleField == null)
			{
				return null;
			}

			if (id == 0)
			{
				id = component.BattleField.IDGenerater.Get();
			}

			return component.BattleField?.MsgManager.Once.Subscribe(component.InstanceId, eventId, action, id);
		}

		public static ETModel.OnceMsg SubscribeOnce<T, X>(this BattleComponent component, string eventId, System.Action<T, X> action, long id = 0)
		{
			if (component.BattleField == null)
			{
				return null;
			}

			if (id == 0)
			{
				id = component.BattleField.IDGenerater.Get();
			}

			return component.BattleField.MsgManager.Once.Subscribe(component.InstanceId, eventId, action, id);

		}

		public static ETModel.OnceMsg SubscribeOnce<T, X, Y>(this BattleComponent component, string eventId, System.Action<T, X, Y> action, long id = 0)
		{
			if (component.BattleField == null)
			{
				return null;
			}

			if (id == 0)
			{
				id = component.BattleField.IDGenerater.Get();
			}

			return component.BattleField.MsgManager.Once.Subscribe(component.InstanceId, eventId, action, id);

		}

		public static ETModel.OnceMsg SubscribeOnce<T, X, Y, Z>(this BattleComponent component, string eventId, System.Action<T, X, Y, Z> action, long id = 0)
		{
			if (component.BattleField == null)
			{
				return null;
			}

			if (id == 0)
			{
				id = component.BattleField.IDGenerater.Get();
			}

			return component.BattleField.MsgManager.Once.Subscribe(component.InstanceId, eventId, action, id);

		}

		public static ETModel.OnceMsg SubscribeOnce<T, X, Y, Z, W>(this BattleComponent component, string eventId, System.Action<T, X, Y, Z, W> action, long id = 0)
		{
			if (component.BattleField == null)
			{
				return null;
			}

			if (id == 0)
			{
				id = component.BattleField.IDGenerater.Get();
			}

			return component.BattleField.MsgManager.Once.Subscribe(component.InstanceId, eventId, action, id);
		}

		/// <summary>
		/// Cancels a one-shot subscription by the component's InstanceId and the id that was given
		/// to, or generated by, SubscribeOnce. A null component, BattleField or MsgManager makes
		/// this call do nothing.
		/// </summary>
		public static void UnsubscribeOnce(this BattleComponent component, long id)
		{
			component?.BattleField?.MsgManager?.Once.Unsubscribe(component.InstanceId, id);
		}
	}
}
