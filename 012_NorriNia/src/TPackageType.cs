/*
 * Remotable RemObjects SDK record with three wide-string members. ReadComplex and WriteComplex
 * stream them in declaration order or alphabetically according to the serializer's
 * RecordStrictOrder flag. A matching activator creates empty instances.
 */
using System.Runtime.CompilerServices;
using RemObjects.SDK;
using RemObjects.SDK.Types;
namespace NorriNia
{
	[System.Reflection.ObfuscationAttribute(Exclude=true)]
	[RemObjects.SDK.RemotableAttribute(ActivatorClass=typeof(TPackageType_Activator))]
	public class TPackageType : ComplexType
	{
		private string __code;
		
		private string __text;
		
		private string __descr;
		
		/// <summary>
		/// Each of the three strings carries StreamAs WideString, consistent with the
		/// ReadWideString and WriteWideString calls below.
		/// </summary>
		[ RemObjects.SDK.StreamAsAttribute(RemObjects.SDK.StreamingFormat.WideString)]
		public virtual string code
		{
			get
			{
				return __code;
			}
			set
			{
				__code = value;
				TriggerPropertyChanged("code");
			}
		}
		
		[ RemObjects.SDK.StreamAsAttribute(RemObjects.SDK.StreamingFormat.WideString)]
		public virtual string text
		{
			get
			{
				return __text;
			}
			set
			{
				__text = value;
				TriggerPropertyChanged("text");
			}
		}
		
		[ RemObjects.SDK.StreamAsAttribute(RemObjects.SDK.StreamingFormat.WideString)]
		public virtual string descr
		{
			get
			{
				return __descr;
			}
			set
			{
				__descr = value;
				TriggerPropertyChanged("descr");
			}
		}
		
		public override void ReadComplex(Serializer aSerializer)
		{
			if (aSerializer.RecordStrictOrder)
			{
				code = aSerializer.ReadWideString( "code");
				text = aSerializer.ReadWideString( "text");
				descr = aSerializer.ReadWideString( "descr");
			}
			else
			{
				// Alphabetical order moves descr ahead of text, while code stays first in both
				// branches.
				code = aSerializer.ReadWideString( "code");
				descr = aSerializer.ReadWideString( "descr");
				text = aSerializer.ReadWideString( "text");
			}
		}
		
		public override void WriteComplex(Serializer aSerializer)
		{
			if (aSerializer.RecordStrictOrder)
			{
				aSerializer.WriteWideString( "code", code);
				aSerializer.WriteWideString( "text", text);
				aSerializer.WriteWideString( "descr", descr);
			}
			else
			{
				// Same alphabetical sequence as the non-strict read branch.
				aSerializer.WriteWideString( "code", code);
				aSerializer.WriteWideString( "descr", descr);
				aSerializer.WriteWideString( "text", text);
			}
		}
	}

	
	[System.Reflection.ObfuscationAttribute(Exclude=true, ApplyToMembers=false)]
	[RemObjects.SDK.ActivatorAttribute]
	public class TPackageType_Activator : TypeActivator
	{
		/// <summary>
		/// Creates a TPackageType with all three strings null.
		/// </summary>
		public override object CreateInstance()
		{
			return new TPackageType();
		}
	}
}
