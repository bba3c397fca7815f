// Stands in for the TypeReferences package (ClassTypeReference, ClassExtendsAttribute): a serializable reference to a class.
using System;

namespace TypeReferences
{
	[Serializable]
	public sealed class ClassTypeReference
	{
		public Type Type { get; set; }
	}

	public abstract class ClassTypeConstraintAttribute : UnityEngine.PropertyAttribute { }

	[AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
	public sealed class ClassExtendsAttribute : ClassTypeConstraintAttribute
	{
		public ClassExtendsAttribute(Type baseType) { BaseType = baseType; }
		public Type BaseType { get; private set; }
	}
}
