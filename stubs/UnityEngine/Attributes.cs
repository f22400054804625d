// Stand-in for the engine's inspector attributes.
using System;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Field)]
	public class HideInInspector : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.All)]
	public class AddComponentMenu : Attribute
	{
		/// <summary>
		/// The menu name is discarded here, unlike Unity.
		/// </summary>
		public AddComponentMenu(string menuName)
		{
		}
	}
}
