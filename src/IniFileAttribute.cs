/*
 * Marker attribute for properties only; it carries no data.
 */
using System;

namespace TestNodeConsole
{
	[AttributeUsage(AttributeTargets.Property)]
	public class IniFileAttribute : Attribute
	{
		public IniFileAttribute()
		{
		}
	}
}
