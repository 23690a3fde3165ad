/*
 * Empty serializable data-contract base type with only a parameterless constructor.
 */
using System;
using System.Runtime.Serialization;

namespace Framework.ModelBase
{
	[Serializable,DataContract]
	public class BaseEntities
	{
		public BaseEntities()
		{
		}		
	}
}
