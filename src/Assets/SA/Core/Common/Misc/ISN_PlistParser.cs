/*
 * Names the value types a plist entry can hold, scalars plus containers.
 */
using System.Collections.Generic;



public enum ISD_PlistValueTypes
{
	String,
	Integer,
	Float,
	Boolean,
	/// <summary>
	/// Array and Dictionary hold nested values rather than single scalars.
	/// </summary>
	Array,
	Dictionary,
}
