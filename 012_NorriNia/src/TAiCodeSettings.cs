/*
 * Holds two remotable RemObjects SDK records: TAiCodeSettings, which owns an array of
 * TAiCodeMapping entries, and TAiCodeMapping, which pairs a wide-string value with a field. Both
 * classes stream themselves in ReadComplex and WriteComplex. The serializer's RecordStrictOrder
 * flag decides whether members go in declaration order or in alphabetical order. Each class has an
 * activator, named by its RemotableAttribute, that returns a blank instance.
 */
using System.Runtime.CompilerServices;
using RemObjects.SDK;
using RemObjects.SDK.Types;
namespace NorriNia
{
	/// <summary>
	/// Settings record whose three members are all streamed through the generic Serializer.Read and
	/// Write calls, with an explicit type token and the default format, then cast back to their
	/// types.
	/// </summary>
	[RemObjects.SDK.RemotableAttribute(ActivatorClass=typeof(TAiCodeSettings_Activator))]
	[System.Reflection.ObfuscationAttribute(Exclude=true)]
	public class TAiCodeSettings : ComplexType
	{
		private TAiMappableFields __mappedrowfield;
		
		private TAiCodeField __defaultvaluefield;
		
		/// <summary>
		/// The array travels as a single value. The setter replaces the whole array and notifies,
		/// so changing elements in place raises no notification.
		/// </summary>
		private TAiCodeMapping[] __mappings;
		
		/// <summary>
		/// The setter stores the value first and then calls TriggerPropertyChanged with the
		/// property's own name, so handlers see the new value. Every property in these types
		/// follows this pattern.
		/// </summary>
		public virtual TAiMappableFields mappedrowfield
		{
			get
			{
				return __mappedrowfield;
			}
			set
			{
				__mappedrowfield = value;
				TriggerPropertyChanged("mappedrowfield");
			}
		}
		
		public virtual TAiCodeField defaultvaluefield
		{
			get
			{
				return __defaultvaluefield;
			}
			set
			{
				__defaultvaluefield = value;
				TriggerPropertyChanged("defaultvaluefield");
			}
		}
		
		public virtual TAiCodeMapping[] mappings
		{
			get
			{
				return __mappings;
			}
			set
			{
				__mappings = value;
				TriggerPropertyChanged("mappings");
			}
		}
		
		/// <summary>
		/// Assigns through the properties, so each value read also fires a property-changed
		/// notification.
		/// </summary>
		public override void ReadComplex(Serializer aSerializer)
		{
			if (aSerializer.RecordStrictOrder)
			{
				mappedrowfield = (TAiMappableFields) aSerializer.Read("mappedrowfield", typeof(TAiMappableFields), RemObjects.SDK.StreamingFormat.Default);
				defaultvaluefield = (TAiCodeField) aSerializer.Read("defaultvaluefield", typeof(TAiCodeField), RemObjects.SDK.StreamingFormat.Default);
				mappings = (TAiCodeMapping[]) aSerializer.Read("mappings", typeof(TAiCodeMapping[]), RemObjects.SDK.StreamingFormat.Default);
			}
			else
			{
				// Non-strict order is alphabetical: defaultvaluefield, then mappedrowfield, then
				// mappings. This matches the non-strict branch of WriteComplex.
				defaultvaluefield = (TAiCodeField) aSerializer.Read("defaultvaluefield", typeof(TAiCodeField), RemObjects.SDK.StreamingFormat.Default);
				mappedrowfield = (TAiMappableFields) aSerializer.Read("mappedrowfield", typeof(TAiMappableFields), RemObjects.SDK.StreamingFormat.Default);
				mappings = (TAiCodeMapping[]) aSerializer.Read("mappings", typeof(TAiCodeMapping[]), RemObjects.SDK.StreamingFormat.Default);
			}
		}
		
		/// <summary>
		/// Each branch writes the same names in the same sequence that the matching branch of
		/// ReadComplex reads them.
		/// </summary>
		public override void WriteComplex(Serializer aSerializer)
		{
			if (aSerializer.RecordStrictOrder)
			{
				aSerializer.Write("mappedrowfield", mappedrowfield, typeof(TAiMappableFields), RemObjects.SDK.StreamingFormat.Default);
				aSerializer.Write("defaultvaluefield", defaultvaluefield, typeof(TAiCodeField), RemObjects.SDK.StreamingFormat.Default);
				aSerializer.Write("mappings", mappings, typeof(TAiCodeMapping[]), RemObjects.SDK.StreamingFormat.Default);
			}
			else
			{
				aSerializer.Write("defaultvaluefield", defaultvaluefield, typeof(TAiCodeField), RemObjects.SDK.StreamingFormat.Default);
				aSerializer.Write("mappedrowfield", mappedrowfield, typeof(TAiMappableFields), RemObjects.SDK.StreamingFormat.Default);
				aSerializer.Write("mappings", mappings, typeof(TAiCodeMapping[]), RemObjects.SDK.StreamingFormat.Default);
			}
		}
	}

	
	[System.Reflection.ObfuscationAttribute(Exclude=true, ApplyToMembers=false)]
	[RemObjects.SDK.ActivatorAttribute]
	public class TAiCodeSettings_Activator : TypeActivator
	{
		public override object CreateInstance()
		{
			return new TAiCodeSettings();
		}
	}

	
	/// <summary>
	/// One mapping entry. Instances of it make up the mappings array of TAiCodeSettings.
	/// </summary>
	[System.Reflection.ObfuscationAttribute(Exclude=true)]
	[RemObjects.SDK.RemotableAttribute(ActivatorClass=typeof(TAiCodeMapping_Activator))]
	public class TAiCodeMapping : ComplexType
	{
		private string __value;
		
		private TAiCodeField __field;
		
		[ RemObjects.SDK.StreamAsAttribute(RemObjects.SDK.StreamingFormat.WideString)]
		public virtual string value
		{
			get
			{
				return __value;
			}
			set
			{
				__value = value;
				TriggerPropertyChanged("value");
			}
		}
		
		public virtual TAiCodeField field
		{
			get
			{
				return __field;
			}
			set
			{
				__field = value;
				TriggerPropertyChanged("field");
			}
		}
		
		public override void ReadComplex(Serializer aSerializer)
		{
			// In strict order value precedes field, as declared. In the other branch field comes
			// first because f sorts before v.
			if (aSerializer.RecordStrictOrder)
			{
				value = aSerializer.ReadWideString( "value");
				field = (TAiCodeField) aSerializer.Read("field", typeof(TAiCodeField), RemObjects.SDK.StreamingFormat.Default);
			}
			else
			{
				field = (TAiCodeField) aSerializer.Read("field", typeof(TAiCodeField), RemObjects.SDK.StreamingFormat.Default);
				value = aSerializer.ReadWideString( "value");
			}
		}
		
		public override void WriteComplex(Serializer aSerializer)
		{
			if (aSerializer.RecordStrictOrder)
			{
				aSerializer.WriteWideString( "value", value);
				aSerializer.Write("field", field, typeof(TAiCodeField), RemObjects.SDK.StreamingFormat.Default);
			}
			else
			{
				aSerializer.Write("field", field, typeof(TAiCodeField), RemObjects.SDK.StreamingFormat.Default);
				aSerializer.WriteWideString( "value", value);
			}
		}
	}

	
	[RemObjects.SDK.ActivatorAttribute]
	[System.Reflection.ObfuscationAttribute(Exclude=true, ApplyToMembers=false)]
	public class TAiCodeMapping_Activator : TypeActivator
	{
		/// <summary>
		/// Creates the empty TAiCodeMapping that the class's RemotableAttribute refers to.
		/// </summary>
		public override object CreateInstance()
		{
			return new TAiCodeMapping();
		}
	}
}
