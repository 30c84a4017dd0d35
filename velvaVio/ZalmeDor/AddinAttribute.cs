/*
 * Marks an assembly; its virtual BildItems hook does nothing here.
 */
using System;

namespace ZalmeDor
{
	[AttributeUsage(AttributeTargets.Assembly)]
	public class AddinAttribute:Attribute
	{
		public AddinAttribute()
		{
		}
		public virtual void BildItems()
		{}
	}
}
