/*
 * Remotable RemObjects SDK settings record with fifteen members. Most are wide strings, and the
 * rest are one boolean plus four members of mode types that are streamed through the generic Read
 * and Write. ReadComplex and WriteComplex stream the members in declaration order when the
 * serializer's RecordStrictOrder flag is set. Otherwise they use an alphabetical order that
 * ignores letter case. Every setter raises a property-changed notification named after the
 * property, and the activator supplies blank instances.
 */
using System.Runtime.CompilerServices;
using RemObjects.SDK;
using RemObjects.SDK.Types;
namespace NorriNia
{
	/// <summary>
	/// Every quantity, weight, volume, area and default dimension member here is a string rather
	/// than a number, so no numeric conversion or range check happens in this type.
	/// </summary>
	[System.Reflection.ObfuscationAttribute(Exclude=true)]
	[RemObjects.SDK.RemotableAttribute(ActivatorClass=typeof(TKolliSettings_Activator))]
	public class TKolliSettings : ComplexType
	{
		/// <summary>
		/// Declared first, so it is first in strict order, but it comes near the end in the
		/// alphabetical order.
		/// </summary>
		private string __quantity;
		
		private string __grossweight;
		
		private string __netweight;
		
		private string __grossvolume;
		
		private string __netvolume;
		
		private string __m2;
		
		/// <summary>
		/// The only boolean member. It is streamed with ReadBoolean and WriteBoolean and defaults
		/// to false on a fresh instance.
		/// </summary>
		private bool __hidekollidialog;
		
		private string __packagecode;
		
		/// <summary>
		/// The four mode members below are not strings. They go through Serializer.Read and Write
		/// with their type token and the default streaming format, and the result is cast back.
		/// </summary>
		private TSummarizeKolliWeightMode __SummarizeKolliWeightMode;
		
		private TSummarizeKolliVolumeMode __SummarizeKolliVolumeMode;
		
		/// <summary>
		/// The three default dimension members are declared together, but in alphabetical order
		/// height comes before length and width.
		/// </summary>
		private string __default_length;
		
		private string __default_width;
		
		private string __default_height;
		
		private TShowChangeDispatcherModes __ShowChangeDispatcher;
		
		private TShowChangeWayOfDeliveryModes __ShowChangeWayOfDelivery;
		
		/// <summary>
		/// StreamAs WideString makes the SDK treat this string as a wide string, matching the
		/// ReadWideString and WriteWideString calls used for it below.
		/// </summary>
		[ RemObjects.SDK.StreamAsAttribute(RemObjects.SDK.StreamingFormat.WideString)]
		public virtual string quantity
		{
			get
			{
				return __quantity;
			}
			set
			{
				__quantity = value;
				TriggerPropertyChanged("quantity");
			}
		}
		
		[ RemObjects.SDK.StreamAsAttribute(RemObjects.SDK.StreamingFormat.WideString)]
		public virtual string grossweight
		{
			get
			{
				return __grossweight;
			}
			set
			{
				__grossweight = value;
				TriggerPropertyChanged("grossweight");
			}
		}
		
		[ RemObjects.SDK.StreamAsAttribute(RemObjects.SDK.StreamingFormat.WideString)]
		public virtual string netweight
		{
			get
			{
				return __netweight;
			}
			set
			{
				__netweight = value;
				TriggerPropertyChanged("netweight");
			}
		}
		
		[ RemObjects.SDK.StreamAsAttribute(RemObjects.SDK.StreamingFormat.WideString)]
		public virtual string grossvolume
		{
			get
			{
				return __grossvolume;
			}
			set
			{
				__grossvolume = value;
				TriggerPropertyChanged("grossvolume");
			}
		}
		
		[ RemObjects.SDK.StreamAsAttribute(RemObjects.SDK.StreamingFormat.WideString)]
		public virtual string netvolume
		{
			get
			{
				return __netvolume;
			}
			set
			{
				__netvolume = value;
				TriggerPropertyChanged("netvolume");
			}
		}
		
		[ RemObjects.SDK.StreamAsAttribute(RemObjects.SDK.StreamingFormat.WideString)]
		public virtual string m2
		{
			get
			{
				return __m2;
			}
			set
			{
				__m2 = value;
				TriggerPropertyChanged("m2");
			}
		}
		
		/// <summary>
		/// Its setter notifies like the string setters, even though the member is a value type.
		/// </summary>
		public virtual bool hidekollidialog
		{
			get
			{
				return __hidekollidialog;
			}
			set
			{
				__hidekollidialog = value;
				TriggerPropertyChanged("hidekollidialog");
			}
		}
		
		[ RemObjects.SDK.StreamAsAttribute(RemObjects.SDK.StreamingFormat.WideString)]
		public virtual string packagecode
		{
			get
			{
				return __packagecode;
			}
			set
			{
				__packagecode = value;
				TriggerPropertyChanged("packagecode");
			}
		}
		
		/// <summary>
		/// Listeners receive the string SummarizeKolliWeightMode, the exact property name, so
		/// renaming the property also requires updating this literal.
		/// </summary>
		public virtual TSummarizeKolliWeightMode SummarizeKolliWeightMode
		{
			get
			{
				return __SummarizeKolliWeightMode;
			}
			set
			{
				__SummarizeKolliWeightMode = value;
				TriggerPropertyChanged("SummarizeKolliWeightMode");
			}
		}
		
		public virtual TSummarizeKolliVolumeMode SummarizeKolliVolumeMode
		{
			get
			{
				return __SummarizeKolliVolumeMode;
			}
			set
			{
				__SummarizeKolliVolumeMode = value;
				TriggerPropertyChanged("SummarizeKolliVolumeMode");
			}
		}
		
		[ RemObjects.SDK.StreamAsAttribute(RemObjects.SDK.StreamingFormat.WideString)]
		public virtual string default_length
		{
			get
			{
				return __default_length;
			}
			set
			{
				__default_length = value;
				TriggerPropertyChanged("default_length");
			}
		}
		
		[ RemObjects.SDK.StreamAsAttribute(RemObjects.SDK.StreamingFormat.WideString)]
		public virtual string default_width
		{
			get
			{
				return __default_width;
			}
			set
			{
				__default_width = value;
				TriggerPropertyChanged("default_width");
			}
		}
		
		[ RemObjects.SDK.StreamAsAttribute(RemObjects.SDK.StreamingFormat.WideString)]
		public virtual string default_height
		{
			get
			{
				return __default_height;
			}
			set
			{
				__default_height = value;
				TriggerPropertyChanged("default_height");
			}
		}
		
		public virtual TShowChangeDispatcherModes ShowChangeDispatcher
		{
			get
			{
				return __ShowChangeDispatcher;
			}
			set
			{
				__ShowChangeDispatcher = value;
				TriggerPropertyChanged("ShowChangeDispatcher");
			}
		}
		
		public virtual TShowChangeWayOfDeliveryModes ShowChangeWayOfDelivery
		{
			get
			{
				return __ShowChangeWayOfDelivery;
			}
			set
			{
				__ShowChangeWayOfDelivery = value;
				TriggerPropertyChanged("ShowChangeWayOfDelivery");
			}
		}
		
		/// <summary>
		/// Each assignment goes through a setter, so deserializing one record fires fifteen
		/// notifications in the order of the chosen branch.
		/// </summary>
		public override void ReadComplex(Serializer aSerializer)
		{
			if (aSerializer.RecordStrictOrder)
			{
				// Strict branch: declaration order, identical to the strict branch of
				// WriteComplex.
				quantity = aSerializer.ReadWideString( "quantity");
				grossweight = aSerializer.ReadWideString( "grossweight");
				netweight = aSerializer.ReadWideString( "netweight");
				grossvolume = aSerializer.ReadWideString( "grossvolume");
				netvolume = aSerializer.ReadWideString( "netvolume");
				m2 = aSerializer.ReadWideString( "m2");
				hidekollidialog = aSerializer.ReadBoolean( "hidekollidialog");
				packagecode = aSerializer.ReadWideString( "packagecode");
				SummarizeKolliWeightMode = (TSummarizeKolliWeightMode) aSerializer.Read("SummarizeKolliWeightMode", typeof(TSummarizeKolliWeightMode), RemObjects.SDK.StreamingFormat.Default);
				SummarizeKolliVolumeMode = (TSummarizeKolliVolumeMode) aSerializer.Read("SummarizeKolliVolumeMode", typeof(TSummarizeKolliVolumeMode), RemObjects.SDK.StreamingFormat.Default);
				default_length = aSerializer.ReadWideString( "default_length");
				default_width = aSerializer.ReadWideString( "default_width");
				default_height = aSerializer.ReadWideString( "default_height");
				ShowChangeDispatcher = (TShowChangeDispatcherModes) aSerializer.Read("ShowChangeDispatcher", typeof(TShowChangeDispatcherModes), RemObjects.SDK.StreamingFormat.Default);
				ShowChangeWayOfDelivery = (TShowChangeWayOfDeliveryModes) aSerializer.Read("ShowChangeWayOfDelivery", typeof(TShowChangeWayOfDeliveryModes), RemObjects.SDK.StreamingFormat.Default);
			}
			else
			{
				// Alphabetical order ignoring case. That is why quantity, which starts with a
				// lowercase q, is followed by ShowChangeDispatcher with an uppercase S. An ordinal
				// comparison would place the uppercase names before all the lowercase ones.
				default_height = aSerializer.ReadWideString( "default_height");
				default_length = aSerializer.ReadWideString( "default_length");
				default_width = aSerializer.ReadWideString( "default_width");
				grossvolume = aSerializer.ReadWideString( "grossvolume");
				grossweight = aSerializer.ReadWideString( "grossweight");
				hidekollidialog = aSerializer.ReadBoolean( "hidekollidialog");
				m2 = aSerializer.ReadWideString( "m2");
				netvolume = aSerializer.ReadWideString( "netvolume");
				netweight = aSerializer.ReadWideString( "netweight");
				packagecode = aSerializer.ReadWideString( "packagecode");
				quantity = aSerializer.ReadWideString( "quantity");
				// ShowChangeDispatcher precedes ShowChangeWayOfDelivery (d before w), and
				// SummarizeKolliVolumeMode precedes SummarizeKolliWeightMode (v before w).
				ShowChangeDispatcher = (TShowChangeDispatcherModes) aSerializer.Read("ShowChangeDispatcher", typeof(TShowChangeDispatcherModes), RemObjects.SDK.StreamingFormat.Default);
				ShowChangeWayOfDelivery = (TShowChangeWayOfDeliveryModes) aSerializer.Read("ShowChangeWayOfDelivery", typeof(TShowChangeWayOfDeliveryModes), RemObjects.SDK.StreamingFormat.Default);
				SummarizeKolliVolumeMode = (TSummarizeKolliVolumeMode) aSerializer.Read("SummarizeKolliVolumeMode", typeof(TSummarizeKolliVolumeMode), RemObjects.SDK.StreamingFormat.Default);
				SummarizeKolliWeightMode = (TSummarizeKolliWeightMode) aSerializer.Read("SummarizeKolliWeightMode", typeof(TSummarizeKolliWeightMode), RemObjects.SDK.StreamingFormat.Default);
			}
		}
		
		/// <summary>
		/// Writes the members in the same two sequences that ReadComplex reads. A member added to
		/// one method needs the same position in the matching branch of the other.
		/// </summary>
		public override void WriteComplex(Serializer aSerializer)
		{
			if (aSerializer.RecordStrictOrder)
			{
				aSerializer.WriteWideString( "quantity", quantity);
				aSerializer.WriteWideString( "grossweight", grossweight);
				aSerializer.WriteWideString( "netweight", netweight);
				aSerializer.WriteWideString( "grossvolume", grossvolume);
				aSerializer.WriteWideString( "netvolume", netvolume);
				aSerializer.WriteWideString( "m2", m2);
				aSerializer.WriteBoolean( "hidekollidialog", hidekollidialog);
				aSerializer.WriteWideString( "packagecode", packagecode);
				aSerializer.Write("SummarizeKolliWeightMode", SummarizeKolliWeightMode, typeof(TSummarizeKolliWeightMode), RemObjects.SDK.StreamingFormat.Default);
				aSerializer.Write("SummarizeKolliVolumeMode", SummarizeKolliVolumeMode, typeof(TSummarizeKolliVolumeMode), RemObjects.SDK.StreamingFormat.Default);
				aSerializer.WriteWideString( "default_length", default_length);
				aSerializer.WriteWideString( "default_width", default_width);
				aSerializer.WriteWideString( "default_height", default_height);
				aSerializer.Write("ShowChangeDispatcher", ShowChangeDispatcher, typeof(TShowChangeDispatcherModes), RemObjects.SDK.StreamingFormat.Default);
				aSerializer.Write("ShowChangeWayOfDelivery", ShowChangeWayOfDelivery, typeof(TShowChangeWayOfDeliveryModes), RemObjects.SDK.StreamingFormat.Default);
			}
			else
			{
				// Alphabetical branch, mirroring the non-strict read sequence starting at
				// default_height.
				aSerializer.WriteWideString( "default_height", default_height);
				aSerializer.WriteWideString( "default_length", default_length);
				aSerializer.WriteWideString( "default_width", default_width);
				aSerializer.WriteWideString( "grossvolume", grossvolume);
				aSerializer.WriteWideString( "grossweight", grossweight);
				aSerializer.WriteBoolean( "hidekollidialog", hidekollidialog);
				aSerializer.WriteWideString( "m2", m2);
				aSerializer.WriteWideString( "netvolume", netvolume);
				aSerializer.WriteWideString( "netweight", netweight);
				aSerializer.WriteWideString( "packagecode", packagecode);
				aSerializer.WriteWideString( "quantity", quantity);
				aSerializer.Write("ShowChangeDispatcher", ShowChangeDispatcher, typeof(TShowChangeDispatcherModes), RemObjects.SDK.StreamingFormat.Default);
				aSerializer.Write("ShowChangeWayOfDelivery", ShowChangeWayOfDelivery, typeof(TShowChangeWayOfDeliveryModes), RemObjects.SDK.StreamingFormat.Default);
				aSerializer.Write("SummarizeKolliVolumeMode", SummarizeKolliVolumeMode, typeof(TSummarizeKolliVolumeMode), RemObjects.SDK.StreamingFormat.Default);
				aSerializer.Write("SummarizeKolliWeightMode", SummarizeKolliWeightMode, typeof(TSummarizeKolliWeightMode), RemObjects.SDK.StreamingFormat.Default);
			}
		}
	}

	
	[System.Reflection.ObfuscationAttribute(Exclude=true, ApplyToMembers=false)]
	[RemObjects.SDK.ActivatorAttribute]
	public class TKolliSettings_Activator : TypeActivator
	{
		/// <summary>
		/// Returns a TKolliSettings whose strings are null and whose boolean is false, ready for
		/// the SDK to fill.
		/// </summary>
		public override object CreateInstance()
		{
			return new TKolliSettings();
		}
	}
}
