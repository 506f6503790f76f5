/*
 * Holds five independent yes/no status flags for an invoice as a remotable complex type that the
 * RemObjects SDK serializer can stream. Each setter stores its value and then raises a
 * property-changed notification by name, so reading an instance from a stream fires one
 * notification per flag. ReadComplex and WriteComplex choose between two field orders depending on
 * the serializer's RecordStrictOrder setting. The paired activator supplies an empty instance to
 * read into.
 */
namespace NorriNia
{
	[global::System.Reflection.ObfuscationAttribute(Exclude=true)]
	[global::RemObjects.SDK.RemotableAttribute(ActivatorClass = typeof(TInvoiceFlags_Activator))]
	public class TInvoiceFlags : global::RemObjects.SDK.Types.ComplexType 
	{
		/// <summary>
		/// All five flags are false on a new instance, because the constructor assigns nothing.
		/// </summary>
		private global::System.Boolean __Cancelled;
		private global::System.Boolean __NotDone;
		private global::System.Boolean __Printed;
		private global::System.Boolean __Journal;
		private global::System.Boolean __Booked;
				
		public virtual global::System.Boolean Cancelled
		{
			get
			{
				return __Cancelled;
			}
			set
			{
				__Cancelled = value;
				// The setter does not compare the new value with the old one, so assigning an
				// unchanged value still raises the notification.
				base.TriggerPropertyChanged("Cancelled");
			}
		}
		public virtual global::System.Boolean NotDone
		{
			get
			{
				return __NotDone;
			}
			set
			{
				__NotDone = value;
				base.TriggerPropertyChanged("NotDone");
			}
		}
		public virtual global::System.Boolean Printed
		{
			get
			{
				return __Printed;
			}
			set
			{
				__Printed = value;
				base.TriggerPropertyChanged("Printed");
			}
		}
		public virtual global::System.Boolean Journal
		{
			get
			{
				return __Journal;
			}
			set
			{
				__Journal = value;
				base.TriggerPropertyChanged("Journal");
			}
		}
		public virtual global::System.Boolean Booked
		{
			get
			{
				return __Booked;
			}
			set
			{
				__Booked = value;
				base.TriggerPropertyChanged("Booked");
			}
		}

		public override void ReadComplex(global::RemObjects.SDK.Serializer aSerializer)
		{
		 	// The strict branch reads the flags in declaration order, and the other branch reads
		 	// them alphabetically by name. Each branch has to mirror the matching branch of
		 	// WriteComplex so that a positional reader sees the writer's sequence. For example,
		 	// with RecordStrictOrder false the writer emits Booked, Cancelled, Journal, NotDone
		 	// and Printed, and this branch reads them in that same order.
		 	if (aSerializer.RecordStrictOrder)
			{
				Cancelled = aSerializer.ReadBoolean("Cancelled");
				NotDone = aSerializer.ReadBoolean("NotDone");
				Printed = aSerializer.ReadBoolean("Printed");
				Journal = aSerializer.ReadBoolean("Journal");
				Booked = aSerializer.ReadBoolean("Booked");
				return;
			}
			Booked = aSerializer.ReadBoolean("Booked");
			Cancelled = aSerializer.ReadBoolean("Cancelled");
			Journal = aSerializer.ReadBoolean("Journal");
			NotDone = aSerializer.ReadBoolean("NotDone");
			Printed = aSerializer.ReadBoolean("Printed");
		}
		
		public override void WriteComplex(global::RemObjects.SDK.Serializer aSerializer)
		{
			if (aSerializer.RecordStrictOrder)
			{
				aSerializer.WriteBoolean("Cancelled", Cancelled);
				aSerializer.WriteBoolean("NotDone", NotDone);
				aSerializer.WriteBoolean("Printed", Printed);
				aSerializer.WriteBoolean("Journal", Journal);
				aSerializer.WriteBoolean("Booked", Booked);
				return;
			}
			aSerializer.WriteBoolean("Booked", Booked);
			aSerializer.WriteBoolean("Cancelled", Cancelled);
			aSerializer.WriteBoolean("Journal", Journal);
			aSerializer.WriteBoolean("NotDone", NotDone);
			aSerializer.WriteBoolean("Printed", Printed);
		}
		
		public TInvoiceFlags()
		{
		}
		
	}
	[global::System.Reflection.ObfuscationAttribute(Exclude=true, ApplyToMembers=false)]
	[global::RemObjects.SDK.ActivatorAttribute()]
	public class TInvoiceFlags_Activator : global::RemObjects.SDK.TypeActivator
	{
	 	public TInvoiceFlags_Activator()
		{

		}
	 	/// <summary>
	 	/// Returns a new instance with every flag false, ready to be filled by ReadComplex.
	 	/// </summary>
	 	public override object CreateInstance()
		{
			return new TInvoiceFlags();
		}
	}
	
}
