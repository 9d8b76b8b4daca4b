/*
 * An assembly attribute, repeatable, taking a name it does not keep.
 */
using System;

namespace vc.cppcli.attributes.bt
{
	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
	internal class CppInlineNamespaceAttribute : Attribute
	{
		public CppInlineNamespaceAttribute(string name)
		{
		}
	}
}
