/*
 * Declares a shop entry's fields as virtual properties with protected setters, so subclasses
 * supply the values; this type reads nothing from a config source itself.
 */
using ETModel;

namespace ETHotfix
{
	public class PlayShopConfig : IConfig
	{
		public virtual int Limit { get; protected set; } 
		public virtual int Quality { get; protected set; } 
		public virtual int CostItem { get; protected set; } 
		public virtual int CostCount { get; protected set; } 
		public virtual string Attr { get; protected set; } 
		public virtual string AttrPt { get; protected set; } 
		public virtual int Sort { get; protected set; } 
		public virtual int SaleCount { get; protected set; } 
		public virtual string Name { get; protected set; } 
	}
}
