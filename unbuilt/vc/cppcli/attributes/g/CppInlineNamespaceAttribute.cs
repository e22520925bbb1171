/*
 * Assembly attribute, allowed many times, whose constructor discards its inlineNamespace string.
 */
using System;

namespace vc.cppcli.attributes.g
{
	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
	internal class CppInlineNamespaceAttribute : Attribute
	{
		public CppInlineNamespaceAttribute(string inlineNamespace)
		{
		}
	}
}
